using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace WeltaRia.Tests
{
    /// <summary>
    /// A web service on a free loopback port that answers every request with one status and a
    /// body that may depend on the path, for the answers the store stand-in never gives;
    /// ApiService is pointed at it while a FakeServer lives. One listener serves the whole run.
    /// </summary>
    sealed class FakeServer : IDisposable
    {
        private static readonly FieldInfo BaseUrl = typeof(Repo.ApiService).GetField("_baseUrl", BindingFlags.NonPublic | BindingFlags.Static)!;
        private static readonly HttpListener Listener = new HttpListener();
        private static int _status;
        private static Func<string, string> _bodyFor = path => "";
        private static string? _url;
        private readonly string _saved;

        public FakeServer(int status, string body) : this(status, path => body)
        {
        }

        public FakeServer(int status, Func<string, string> bodyFor)
        {
            (_status, _bodyFor) = (status, bodyFor);
            _url ??= Listen();
            _saved = (string)BaseUrl.GetValue(null);
            PointApiAt(_url);
        }

        private static string Listen()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            Listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var context = await Listener.GetContextAsync();
                    var bytes = System.Text.Encoding.UTF8.GetBytes(_bodyFor(context.Request.Url.AbsolutePath));
                    context.Response.StatusCode = _status;
                    context.Response.ContentType = "application/json";
                    await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
            return $"http://127.0.0.1:{port}/api";
        }

        public static void PointApiAt(string url) => BaseUrl.SetValue(null, url);

        public void Dispose() => PointApiAt(_saved);
    }
}
