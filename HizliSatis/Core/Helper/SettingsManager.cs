/*
 * The program's settings: AppSettings is read from settings.json in the working folder on first
 * access and written back by Save().
 */
using System.IO;
using Newtonsoft.Json;

namespace HizliSatis.Core.Helper {
    public static class SettingsManager {
        public static string SettingsPath => Path.Combine(Directory.GetCurrentDirectory(), "settings.json");

        static AppSettings _appSettings;

        public static AppSettings AppSettings {
            get {
                if (_appSettings == null) {
                    _appSettings = File.Exists(SettingsPath)
                        ? JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(SettingsPath)) ?? new AppSettings()
                        : new AppSettings();
                }
                return _appSettings;
            }
            set { _appSettings = value; }
        }

        public static void Save() {
            File.WriteAllText(SettingsPath, JsonConvert.SerializeObject(AppSettings, Formatting.Indented));
        }
    }

    public partial class AppSettings {
        public string ApiUrl { get; set; } = "http://127.0.0.1:8090/";
        public string SrvSifre { get; set; }
    }
}
