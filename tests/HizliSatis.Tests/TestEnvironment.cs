using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using HizliSatis.Core.Helper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HizliSatis.Tests {
    /// <summary>A fresh working folder with settings.json, and the stand-in server on free ports.</summary>
    public class TestEnvironment : IDisposable {
        public static readonly string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        public readonly string WorkFolder = Path.Combine(Path.GetTempPath(), "hizlisatis-test-" + Guid.NewGuid().ToString("N"));
        public readonly int ErpPort = FreePort(), ApiPort = FreePort(), LisansPort = FreePort();
        IDisposable _server;

        /// <summary>IocBuilder picks the register service once per process: every test gets the TCP one (Hugin), which
        /// reaches the register stand-in at AppSettings.YazarkasaIP/YazarkasaPort. Run as the test assembly is loaded:
        /// mono builds a class's static fields (QatHelper's resolve IocBuilder's services) already when it compiles a
        /// test method that names them, before the test has made a TestEnvironment.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Hazirla() {
            SettingsManager.AppSettings = new AppSettings { YazarkasaTipi = YazarkasaTipleri.Hugin };
            var _ = IocBuilder.Instance;
            SettingsManager.AppSettings = null;
        }

        public TestEnvironment() {
            Directory.CreateDirectory(WorkFolder);
            Directory.SetCurrentDirectory(WorkFolder);
            SettingsManager.AppSettings = null;
            SettingsManager.AppSettings.ApiUrl = $"http://127.0.0.1:{ErpPort}/";
            SettingsManager.AppSettings.WebApiUrl = $"http://127.0.0.1:{ApiPort}/";
            SettingsManager.AppSettings.LisansUrl = $"http://127.0.0.1:{LisansPort}/";
            SettingsManager.AppSettings.SrvSifre = "srv";
            SettingsManager.Save();
        }

        public void StartServer() {
            _server = StubServer.Program.Start(new[] { "--erp", ErpPort.ToString(), "--api", ApiPort.ToString(),
                "--lisans", LisansPort.ToString(), "--db", Path.Combine(WorkFolder, "erp.db3") });
        }

        static readonly HashSet<int> _verilenPortlar = new HashSet<int>();

        /// <summary>A port the system calls free that this test run hasn't handed out before: the system may give a
        /// port again that a listener of an earlier test in this process has only just left.</summary>
        public static int FreePort() {
            while (true) {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                if (_verilenPortlar.Add(port)) return port;
            }
        }

        public void Dispose() {
            _server?.Dispose();
            Directory.SetCurrentDirectory(BaseDirectory);
            try { Directory.Delete(WorkFolder, true); } catch { }
        }
    }
}

namespace System.Runtime.CompilerServices {
    /// <summary>The compiler's mark for a module initializer, which .NET Framework 4.8 doesn't declare.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
