/*
 * Stand-in for the till's serial devices (no real hardware): the scale, the cash drawer or the customer pole display,
 * each on 127.0.0.1:<port> as a serial device server offers a serial line (mono's SerialPort can't open a
 * pseudo-terminal: it sets DTR, which a pty refuses). What arrives is what the device would get on its serial line.
 *   Terazi:  "W" CR LF -> "S <kg>" (steady) or "U <kg>" (not steady) CR LF. The weight on the pan is set with the
 *            line "AGIRLIK <kg>" or "AGIRLIK U <kg>" (or the Agirlik/Sabit properties).
 *   Cekmece: ESC p m t1 t2 opens the drawer (AcilmaSayisi counts it).
 *   Ekran:   FF clears, printable characters are shown (Yazi).
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StubServer {
    public class SeriCihaz : TcpHizmet {
        public enum Turler { Terazi, Cekmece, Ekran }

        readonly Turler _tur;
        public decimal Agirlik { get; set; }
        public bool Sabit { get; set; } = true;
        public int AcilmaSayisi { get; private set; }
        public string Yazi { get; private set; } = "";

        public SeriCihaz(Turler tur, int port) : base(port) {
            _tur = tur;
        }

        protected override void Hizmet(TcpClient istemci) {
            using (istemci)
            try {
                var akis = istemci.GetStream();
                var satir = new StringBuilder();
                int b, esc = -1;
                while ((b = akis.ReadByte()) != -1) {
                    if (_tur == Turler.Cekmece) {
                        if (b == 0x1B) esc = 0;
                        else if (esc == 0) esc = b == 'p' ? 1 : -1;
                        else if (esc >= 1 && ++esc == 4) { AcilmaSayisi++; Console.WriteLine("Çekmece açıldı"); esc = -1; }
                    } else if (_tur == Turler.Ekran) {
                        if (b == 0x0C) Yazi = "";
                        else if (b >= 0x20) Yazi += (char)b;
                    } else if (b == '\n') {
                        var cevap = TeraziIstegi(satir.ToString().Trim());
                        if (cevap != null) { var veri = Encoding.ASCII.GetBytes(cevap + "\r\n"); akis.Write(veri, 0, veri.Length); }
                        satir.Clear();
                    } else satir.Append((char)b);
                }
                if (_tur == Turler.Ekran) Console.WriteLine("Ekran: " + Yazi);
            } catch (Exception) { } // the till went away
        }

        string TeraziIstegi(string istek) {
            if (istek == "W") return (Sabit ? "S " : "U ") + Agirlik.ToString("0.000", CultureInfo.InvariantCulture);
            var parca = istek.Split(' ');
            if (parca[0] != "AGIRLIK") return null;
            Sabit = parca.Length == 2;
            Agirlik = decimal.Parse(parca[parca.Length - 1], CultureInfo.InvariantCulture);
            return "OK";
        }

    }
}
