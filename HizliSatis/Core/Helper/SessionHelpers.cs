/*
 * Who is signed in and on which machine: the signed-in cashier, the offline flag, the register
 * pairing, and the machine code (a hash of the machine name and its machine id or MAC address).
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using HizliSatis.Core.Dto;

namespace HizliSatis.Core.Helper {
    public static class LogonHelper {
        public static KasiyerDto User { get; set; }
        /// <summary>True while the ERP data service can't be reached.</summary>
        public static bool IsOffline { get; set; }
        public static bool UserIsAuthenticated { get; set; }
        public static string MachineId => SecurityHelper.GetMachineCode();
    }

    public static class ActiveSession {
        public static KasiyerDto ActiveUser { get; set; }
        /// <summary>True once the fiscal register has been paired with the till.</summary>
        public static bool YazarkasaEslestirildi { get; set; }
    }

    public static class SecurityHelper {
        static string machineCode;

        /// <summary>The same 16 hex digits, in groups of four, every time on one machine.</summary>
        public static string GetMachineCode() {
            if (machineCode != null) return machineCode;
            var id = new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" }
                .Where(File.Exists).Select(f => File.ReadAllText(f).Trim()).FirstOrDefault(s => s != "");
            if (id == null)
                id = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString()).Where(s => s != "")
                    .OrderBy(s => s).FirstOrDefault() ?? "";
            using (var sha = SHA256.Create()) {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant() + "|" + id));
                var hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
                machineCode = string.Join("-", Enumerable.Range(0, 4).Select(i => hex.Substring(i * 4, 4)));
            }
            return machineCode;
        }
    }
}
