/*
 * Stand-in server: a small JSON-over-HTTP host on 127.0.0.1 that hands each request to Handle.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer {
    public abstract class HttpService : IDisposable {
        readonly HttpListener _listener = new HttpListener();

        protected HttpService(int port) {
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        /// <summary>Answers one request: path without leading slash, method, JSON body (or null).
        /// A <see cref="Reply"/> result sets the status code.</summary>
        protected abstract object Handle(string path, string method, JToken body, HttpListenerRequest request);

        /// <summary>A body sent with a status code other than 200.</summary>
        protected class Reply {
            public int Status;
            public object Body;
        }

        void Loop() {
            while (_listener.IsListening) {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        void Answer(HttpListenerContext context) {
            int status = 200;
            string text;
            try {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                var json = string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body);
                var result = Handle(context.Request.Url.AbsolutePath.Trim('/'), context.Request.HttpMethod, json, context.Request);
                if (result is Reply reply) { status = reply.Status; result = reply.Body; }
                text = result as string ?? JsonConvert.SerializeObject(result);
            }
            catch (Exception ex) {
                status = ex is FileNotFoundException ? 404 : 500;
                text = JsonConvert.SerializeObject(new { success = false, message = ex.Message });
            }
            var data = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        public void Dispose() { _listener.Stop(); _listener.Close(); }
    }
}
