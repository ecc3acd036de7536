/*
 * The customer pole display (20 characters) on AppSettings.DisplayPort: FF clears it, then the text is written.
 * A display that can't be reached is skipped, so a sale never stops for it.
 */
using System;
using System.Text;

namespace HizliSatis.Core.Helper {
    public class LcdHelper {
        const byte Temizle = 0x0C;

        public void Write(decimal tutar) => Gonder(tutar.ToString("N2").PadLeft(20));

        public void Clear() => Gonder("");

        void Gonder(string yazi) {
            var port = SettingsManager.AppSettings.DisplayPort;
            if (string.IsNullOrWhiteSpace(port)) return;
            var veri = new byte[yazi.Length + 1];
            veri[0] = Temizle;
            Encoding.ASCII.GetBytes(yazi, 0, yazi.Length, veri, 1);
            try {
                DeviceHelper.PortaYaz(port, veri, false);
            } catch (Exception) { }
        }
    }
}
