/*
 * Stand-in server (not the real ERP): one process on 127.0.0.1 holding the ERP data service and
 * the program's web API (HTTP, sharing one SQLite database made from erp.sql) and the licence
 * server (HTTP, refuses everything), the fiscal register (TCP) and the serial devices (scale, cash drawer, pole
 * display; TCP, see SeriCihaz.cs). Ports come from the arguments; each service is optional:
 *   StubServer.exe --erp 8090 [--api 8091] [--lisans 8092] [--db erp.db3] [--yazarkasa 8093]
 *                  [--terazi 8094] [--cekmece 8095] [--ekran 8096]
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
            string path;
            options.TryGetValue("db", out path);
            var db = options.ContainsKey("erp") || options.ContainsKey("api") ? new ErpDatabase(path ?? "erp.db3") : null;
            if (options.ContainsKey("erp")) services.Add(new ErpService(int.Parse(options["erp"]), db));
            if (options.ContainsKey("api")) services.Add(new WebApiService(int.Parse(options["api"]), db));
            if (options.ContainsKey("lisans")) services.Add(new LisansService(int.Parse(options["lisans"])));
            if (options.ContainsKey("yazarkasa")) services.Add(new YazarkasaStandIn(int.Parse(options["yazarkasa"])));
            if (options.ContainsKey("terazi")) services.Add(new SeriCihaz(SeriCihaz.Turler.Terazi, int.Parse(options["terazi"])));
            if (options.ContainsKey("cekmece")) services.Add(new SeriCihaz(SeriCihaz.Turler.Cekmece, int.Parse(options["cekmece"])));
            if (options.ContainsKey("ekran")) services.Add(new SeriCihaz(SeriCihaz.Turler.Ekran, int.Parse(options["ekran"])));
            return new Host(services);
        }

        class Host : IDisposable {
            readonly List<IDisposable> _services;
            public Host(List<IDisposable> services) { _services = services; }
            public void Dispose() { _services.ForEach(s => s.Dispose()); }
        }
    }
}
