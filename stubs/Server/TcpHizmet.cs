/*
 * Stand-in server: a TCP listener on 127.0.0.1 that serves each connection on its own thread
 * (the fiscal register and the serial device stand-ins).
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StubServer {
    public abstract class TcpHizmet : IDisposable {
        readonly TcpListener _dinleyici;

        protected TcpHizmet(int port) {
            _dinleyici = new TcpListener(IPAddress.Loopback, port);
            _dinleyici.Start();
            new Thread(Kabul) { IsBackground = true }.Start();
        }

        void Kabul() {
            try {
                while (true) {
                    var istemci = _dinleyici.AcceptTcpClient();
                    new Thread(() => Hizmet(istemci)) { IsBackground = true }.Start();
                }
            } catch (Exception) { } // stopped
        }

        /// <summary>Serves one connection until the other side closes it.</summary>
        protected abstract void Hizmet(TcpClient istemci);

        public void Dispose() { _dinleyici.Stop(); }
    }
}
