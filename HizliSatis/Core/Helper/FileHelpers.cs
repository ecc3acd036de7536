/*
 * Files in the working folder: paths, the quick-access layouts under Layout/, the unfinished
 * receipt evrak.json, the parked receipts (PARK*.json under AppSettings.ParkDosyaYolu) and the last
 * sync dates (sync.json).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Extensions;

namespace HizliSatis.Core.Helper {
    public static class IOHelper {
        /// <summary>The working folder, which holds settings.json and the program's files.</summary>
        public static string GetAppPath() => Directory.GetCurrentDirectory();

        public static string Combine(params string[] paths) => Path.Combine(paths);

        /// <summary>The names, without extension, of the files in root/sub that match the pattern.</summary>
        public static List<string> GetFiles(string root, string sub, string pattern) {
            var folder = Combine(root, sub);
            if (!Directory.Exists(folder)) return new List<string>();
            return Directory.GetFiles(folder, pattern).Select(Path.GetFileNameWithoutExtension).OrderBy(s => s).ToList();
        }
    }

    public static class LayoutHelper {
        public static string GetDefaultDirectory() => IOHelper.Combine(IOHelper.GetAppPath(), "Layout");

        /// <summary>The object in Layout/file, or null when the file is missing.</summary>
        public static T Get<T>(string file) => IOHelper.Combine(GetDefaultDirectory(), file).ReadJsonFile<T>();

        public static void Save<T>(T value, string file) => value.WriteJsonFile(IOHelper.Combine(GetDefaultDirectory(), file));
    }

    /// <summary>Receipts kept as JSON files in one folder.</summary>
    public abstract class EvrakDosyaHelper {
        protected abstract string Klasor { get; }

        string Yol(string dosyaAdi) => IOHelper.Combine(Klasor, dosyaAdi);

        public bool Exists(string dosyaAdi) => File.Exists(Yol(dosyaAdi));

        public T Get<T>(string dosyaAdi) => Yol(dosyaAdi).ReadJsonFile<T>();

        public void Save(EvrakDto evrak, string dosyaAdi) => evrak.WriteJsonFile(Yol(dosyaAdi));

        /// <summary>Deletes the file if it is there.</summary>
        public void ParkSil(string dosyaAdi) {
            if (Exists(dosyaAdi)) File.Delete(Yol(dosyaAdi));
        }
    }

    /// <summary>The unfinished receipt, offered again after a restart.</summary>
    public class LastDocumentHelper : EvrakDosyaHelper {
        public static LastDocumentHelper Instance { get; } = new LastDocumentHelper();
        protected override string Klasor => IOHelper.GetAppPath();
    }

    /// <summary>Parked (suspended) receipts.</summary>
    public class DocSuspensionHelper : EvrakDosyaHelper {
        public static DocSuspensionHelper Instance { get; } = new DocSuspensionHelper();
        protected override string Klasor => string.IsNullOrEmpty(SettingsManager.AppSettings.ParkDosyaYolu)
            ? IOHelper.Combine(IOHelper.GetAppPath(), "Park") : SettingsManager.AppSettings.ParkDosyaYolu;
    }

    /// <summary>The date each kind of data was last synced; a reset kind is synced in full next time.</summary>
    public class SyncHelper {
        public static SyncHelper Instance { get; } = new SyncHelper();
        static string Dosya => IOHelper.Combine(IOHelper.GetAppPath(), "sync.json");
        readonly object kilit = new object();

        Dictionary<SyncTypes, DateTime> Oku() => Dosya.ReadJsonFile<Dictionary<SyncTypes, DateTime>>() ?? new Dictionary<SyncTypes, DateTime>();

        /// <summary>DateTime.MinValue when the kind was never synced or was reset.</summary>
        public DateTime GetLastDate(SyncTypes tip) {
            lock (kilit) return Oku().TryGetValue(tip, out var tarih) ? tarih : DateTime.MinValue;
        }

        public void SetLastDate(SyncTypes tip, DateTime tarih) {
            lock (kilit) { var d = Oku(); d[tip] = tarih; d.WriteJsonFile(Dosya); }
        }

        public void ResetLastDate(SyncTypes tip) {
            lock (kilit) { var d = Oku(); if (d.Remove(tip)) d.WriteJsonFile(Dosya); }
        }
    }
}
