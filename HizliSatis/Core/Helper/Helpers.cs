/*
 * Small helpers: currency names, PLU images, the network check, the theme name, and the string
 * and enum extensions the till uses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;

namespace HizliSatis.Core.Helper {
    public static class ExchangeHelper {
        static readonly string[] isimler = { "TL", "USD", "EUR", "GBP" };

        /// <summary>The name of an ERP currency number (0 = TL); 255 (none) gives "".</summary>
        public static string GetExchangeName(byte dovizCinsi) =>
            dovizCinsi < isimler.Length ? isimler[dovizCinsi] : dovizCinsi == 255 ? "" : dovizCinsi.ToString();
    }

    public static class ImageHelper {
        /// <summary>A base64 image string as an Image; null for an empty or unreadable string.</summary>
        public static Image ConvertToImage(string base64) {
            if (string.IsNullOrWhiteSpace(base64)) return null;
            try {
                using (var ms = new MemoryStream(Convert.FromBase64String(base64)))
                using (var image = Image.FromStream(ms))
                    return new Bitmap(image);
            }
            catch (FormatException) { return null; }
            catch (ArgumentException) { return null; }
        }
    }

    public static class Utils {
        /// <summary>True when a network interface other than loopback is up.</summary>
        public static bool HasInternetConnection => NetworkInterface.GetIsNetworkAvailable();
    }

    public class ThemeManager {
        public static ThemeManager Instance { get; } = new ThemeManager();

        /// <summary>
        /// Records the skin in AppSettings.ThemeName (callers Save). Applying the skin to the
        /// DevExpress look-and-feel is not done here.
        /// </summary>
        public void ChangeSkin(string skinName) {
            SettingsManager.AppSettings.ThemeName = skinName;
        }
    }

    public static class StringExtensions {
        /// <summary>True for a number typed with ',' or '.' as decimal point, and for "" (nothing typed).</summary>
        public static bool IsNumeric(this string s) => string.IsNullOrEmpty(s) || TryParse(s, out _);

        /// <summary>The typed number; 0 for "" or text that is not a number.</summary>
        public static decimal ToDecimal(this string s) {
            TryParse(s, out var d);
            return d;
        }

        static bool TryParse(string s, out decimal d) {
            d = 0;
            return s != null && decimal.TryParse(s.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }
    }

    public static class EnumExtensions {
        /// <summary>The member's [Description] text, else its name.</summary>
        public static string GetEnumItemDisplayText(this Enum value) {
            foreach (var f in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static)) {
                var d = f.GetCustomAttribute<DescriptionAttribute>();
                if (d != null && Equals(f.GetValue(null), value)) return d.Description;
            }
            return value.ToString();
        }
    }
}
