/*
 * Stand-in for System.Management (WMI), which throws under mono: answers "SELECT ... FROM Win32_OperatingSystem"
 * with Caption (PRETTY_NAME of /etc/os-release), TotalVisibleMemorySize and FreePhysicalMemory (kilobytes, from
 * /proc/meminfo MemTotal and MemAvailable). Other classes give no objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management {
    public class ObjectQuery {
        public ObjectQuery(string queryString) { QueryString = queryString; }
        public string QueryString { get; set; }
    }

    public class ManagementBaseObject : IDisposable {
        readonly Dictionary<string, object> _ozellikler;
        internal ManagementBaseObject(Dictionary<string, object> ozellikler) { _ozellikler = ozellikler; }
        public object this[string propertyName] => GetPropertyValue(propertyName);
        public object GetPropertyValue(string propertyName) {
            object deger;
            if (!_ozellikler.TryGetValue(propertyName, out deger)) throw new ManagementException("Not found: " + propertyName);
            return deger;
        }
        public void Dispose() { }
    }

    public class ManagementObject : ManagementBaseObject {
        internal ManagementObject(Dictionary<string, object> ozellikler) : base(ozellikler) { }
    }

    public class ManagementException : SystemException {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementBaseObject>, IDisposable {
        readonly List<ManagementBaseObject> _nesneler;
        internal ManagementObjectCollection(List<ManagementBaseObject> nesneler) { _nesneler = nesneler; }
        public int Count => _nesneler.Count;
        public IEnumerator<ManagementBaseObject> GetEnumerator() => _nesneler.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable {
        public ManagementObjectSearcher(string queryString) : this(new ObjectQuery(queryString)) { }
        public ManagementObjectSearcher(ObjectQuery query) { Query = query; }
        public ObjectQuery Query { get; set; }

        public ManagementObjectCollection Get() {
            var nesneler = new List<ManagementBaseObject>();
            // The select list and any WHERE clause are ignored: Caption, TotalVisibleMemorySize
            // and FreePhysicalMemory are all present whatever is selected, while WMI gives only
            // the selected properties and filters by the WHERE clause. Where /proc/meminfo is
            // missing, the memory values are null, not the numbers WMI gives.
            var kelimeler = Query.QueryString.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(kelimeler, k => k.Equals("from", StringComparison.OrdinalIgnoreCase));
            if (from >= 0 && from + 1 < kelimeler.Length && kelimeler[from + 1].Equals("Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
                nesneler.Add(new ManagementObject(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) {
                    ["Caption"] = OsRelease("PRETTY_NAME") ?? Environment.OSVersion.ToString(),
                    ["TotalVisibleMemorySize"] = MemInfo("MemTotal"),
                    ["FreePhysicalMemory"] = MemInfo("MemAvailable") ?? MemInfo("MemFree")
                }));
            return new ManagementObjectCollection(nesneler);
        }

        static string OsRelease(string anahtar) {
            if (!File.Exists("/etc/os-release")) return null;
            var satir = File.ReadLines("/etc/os-release").FirstOrDefault(s => s.StartsWith(anahtar + "="));
            return satir?.Substring(anahtar.Length + 1).Trim('"');
        }

        /// <summary>A /proc/meminfo value in kilobytes ("MemTotal:  16318412 kB").</summary>
        static ulong? MemInfo(string anahtar) {
            if (!File.Exists("/proc/meminfo")) return null;
            var satir = File.ReadLines("/proc/meminfo").FirstOrDefault(s => s.StartsWith(anahtar + ":"));
            return satir == null ? (ulong?)null : ulong.Parse(satir.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)[1]);
        }

        public void Dispose() { }
    }
}
