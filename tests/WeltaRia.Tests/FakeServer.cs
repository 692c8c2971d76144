using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace WeltaRia.Tests
{
    /// <summary>
    /// A web service on a free loopback port that answers every request with one fixed status and
    /// body, for the answers the store stand-in never gives (a body can depend on the path); ApiService is pointed at it while
    /// the fake lives.
    /// </summary>
    sealed class FakeServer : IDisposable
    {
        private static readonly FieldInfo BaseUrl = typeof(Repo.ApiService).GetField("_baseUrl", BindingFlags.NonPublic | BindingFlags.Static)!;
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _saved;

        public FakeServer(int status, string body) : this(status, path => body)
        {
        }

        public FakeServer(int status, Func<string, string> bodyFor)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    var context = await _listener.GetContextAsync();
                    var bytes = System.Text.Encoding.UTF8.GetBytes(bodyFor(context.Request.Url.AbsolutePath));
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json";
                    await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
            _saved = (string)BaseUrl.GetValue(null);
            PointApiAt($"http://127.0.0.1:{port}/api");
        }

        public static void PointApiAt(string url) => BaseUrl.SetValue(null, url);

        public void Dispose()
        {
            PointApiAt(_saved);
            _listener.Close();
        }
    }
}
