using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DaldaZa.Tests
{
    /// <summary>An HttpListener on a free 127.0.0.1 port that answers each request with the given function.</summary>
    public sealed class LocalHttpServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public string BaseUrl { get; }

        public LocalHttpServer(Func<HttpListenerRequest, string, string> answer)
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch { return; }
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    byte[] bytes = Encoding.UTF8.GetBytes(answer(context.Request, body) ?? "");
                    context.Response.ContentType = "text/html; charset=utf-8";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() { listener.Close(); }
    }
}
