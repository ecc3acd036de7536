/*
 * The till's serial devices: opening the cash drawer (çekmece) on AppSettings.CekmecePort, and the shared way the
 * scale, drawer and pole display are reached. A port is a serial port name (COM3, /dev/ttyUSB0) opened with
 * System.IO.Ports.SerialPort at 9600 8N1, or "host:port" for a device behind a serial device server (raw TCP;
 * also how the stand-ins are reached, as mono's SerialPort can't open a pseudo-terminal).
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;

namespace HizliSatis.Core.Helper {
    public static class DeviceHelper {
        public const int Sure = 1000;
        /// <summary>ESC p 0 25 250: the drawer kick pulse on pin 2.</summary>
        static readonly byte[] CekmeceKomutu = { 0x1B, 0x70, 0x00, 0x19, 0xFA };

        /// <summary>Opens the cash drawer; false when no port is set or it can't be reached.</summary>
        public static bool CekmeceAc() {
            var port = SettingsManager.AppSettings.CekmecePort;
            if (string.IsNullOrWhiteSpace(port)) return false;
            try {
                PortaYaz(port, CekmeceKomutu, false);
                return true;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>Writes to the device on the port and, if asked, reads one answer line (without CR/LF).
        /// Throws when the port can't be opened or no answer comes within a second.</summary>
        internal static string PortaYaz(string port, byte[] veri, bool cevapBekle) {
            IDisposable kaynak = null;
            Stream akis;
            var parca = port.Split(':');
            int tcpPort;
            try {
                if (parca.Length == 2 && int.TryParse(parca[1], out tcpPort)) {
                    var tcp = new TcpClient();
                    kaynak = tcp;
                    if (!tcp.ConnectAsync(parca[0], tcpPort).Wait(Sure)) throw new IOException("Port açılamadı: " + port);
                    akis = tcp.GetStream();
                    akis.ReadTimeout = Sure;
                } else {
                    var seri = new SerialPort(port, 9600, Parity.None, 8, StopBits.One) { ReadTimeout = Sure, WriteTimeout = Sure };
                    kaynak = seri;
                    seri.Open();
                    akis = seri.BaseStream;
                }
            } catch {
                kaynak?.Dispose();
                throw;
            }
            using (kaynak) {
                akis.Write(veri, 0, veri.Length);
                akis.Flush();
                if (!cevapBekle) return null;
                var cevap = new StringBuilder();
                int b;
                while ((b = akis.ReadByte()) != '\n') {
                    if (b == -1) throw new IOException("Cihaz bağlantıyı kapattı: " + port);
                    if (b != '\r') cevap.Append((char)b);
                }
                return cevap.ToString();
            }
        }
    }
}
