/*
 * Stand-in server (not the real ERP): one process on 127.0.0.1 holding the ERP data service
 * (HTTP, SQLite database made from erp.sql). Ports come from the arguments:
 *   StubServer.exe --erp 8090 [--db erp.db3]
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace StubServer {
    public static class Program {
        public static void Main(string[] args) {
            using (Start(args)) {
                Console.WriteLine("StubServer running; Ctrl+C stops it.");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
        }

        /// <summary>Starts every service named in the arguments; disposing the result stops them.</summary>
        public static IDisposable Start(string[] args) {
            var options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2) options[args[i].TrimStart('-')] = args[i + 1];
            var services = new List<IDisposable>();
            string db;
            options.TryGetValue("db", out db);
            if (options.ContainsKey("erp"))
                services.Add(new ErpService(int.Parse(options["erp"]), new ErpDatabase(db ?? "erp.db3")));
            return new Host(services);
        }

        class Host : IDisposable {
            readonly List<IDisposable> _services;
            public Host(List<IDisposable> services) { _services = services; }
            public void Dispose() { _services.ForEach(s => s.Dispose()); }
        }
    }
}
