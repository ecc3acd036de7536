/*
 * Reads and writes one object as a JSON file; the helpers that keep layouts, receipts and
 * counters in the working folder use it.
 */
using System.IO;
using Newtonsoft.Json;

namespace HizliSatis.Core.Extensions {
    public static class JsonFileExtensions {
        /// <summary>The file's object, or default(T) when the file is missing.</summary>
        public static T ReadJsonFile<T>(this string path) {
            return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : default(T);
        }

        /// <summary>Writes the object, creating the file's folder when needed.</summary>
        public static void WriteJsonFile<T>(this T value, string path) {
            var folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            File.WriteAllText(path, JsonConvert.SerializeObject(value, Formatting.Indented));
        }
    }
}
