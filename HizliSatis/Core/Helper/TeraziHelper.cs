/*
 * The scale (terazi) on AppSettings.TeraziPort, and its price file at AppSettings.TeraziPath.
 * Weight request: "W" CR LF; answer: "S <kg>" (steady) or "U <kg>" (not steady), CR LF, the weight with a dot.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace HizliSatis.Core.Helper {
    public static class TeraziHelper {
        static readonly byte[] AgirlikIstegi = Encoding.ASCII.GetBytes("W\r\n");

        /// <summary>True when a scale answers a weight request on the port.</summary>
        public static bool CheckPort(string port) {
            try {
                AgirlikOku(port);
                return true;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>The weight in kg; -1 when the scale is not steady or does not answer, 0 when no scale port is set.</summary>
        public static decimal GetAgirlikVeri() {
            var port = SettingsManager.AppSettings.TeraziPort;
            if (string.IsNullOrWhiteSpace(port)) return 0;
            try {
                var agirlik = AgirlikOku(port);
                return agirlik ?? -1;
            } catch (Exception) {
                return -1;
            }
        }

        /// <summary>The weight of a steady scale, null when it is not steady; throws on no or a malformed answer.</summary>
        static decimal? AgirlikOku(string port) {
            var cevap = DeviceHelper.PortaYaz(port, AgirlikIstegi, true).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (cevap.Length != 2 || (cevap[0] != "S" && cevap[0] != "U")) throw new FormatException("Terazi yanıtı anlaşılamadı");
            var agirlik = decimal.Parse(cevap[1], CultureInfo.InvariantCulture);
            return cevap[0] == "S" ? agirlik : (decimal?)null;
        }

        /// <summary>Writes the scale's price file at TeraziPath: one line per item, its public property values
        /// separated by ';'. False when no path is set or the file can't be written.</summary>
        public static bool WriteFile<T>(IEnumerable<T> veri) {
            var yol = SettingsManager.AppSettings.TeraziPath;
            if (string.IsNullOrWhiteSpace(yol)) return false;
            var ozellikler = typeof(T).GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
            try {
                File.WriteAllLines(yol, veri.Select(x => x is string s ? s
                    : string.Join(";", ozellikler.Select(p => Convert.ToString(p.GetValue(x), CultureInfo.InvariantCulture)))));
                return true;
            } catch (Exception) {
                return false;
            }
        }
    }
}
