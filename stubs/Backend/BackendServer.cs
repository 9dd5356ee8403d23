// Stands in for the company's web API: an HttpListener on 127.0.0.1 (a free port) serving a data folder.
// A request for Ctrl/Action?QUERY answers data/Ctrl/Action/QUERY.json, else data/Ctrl/Action.json, else 404,
// for GET and POST alike. QUERY is the query text after '?', URL-decoded, each character a file name
// cannot hold (/ \ : * ? " < > | and control characters) replaced by '_': Job/List?a=1&b=x%2Fy -> Job/List/a=1&b=x_y.json.
// In served text "http://backend" stands for this server (BaseUri without its last '/'), so data can point
// further base URLs (e.g. a partner API's) here too. Every request is printed and kept in Requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace EvnoTro.Backend
{
    public sealed class BackendRequest
    {
        public string Method { get; set; }
        public string Path { get; set; }   // path and query, URL-decoded, no host, no leading '/'
        public string Body { get; set; }
        public override string ToString() => $"{Method} {Path} {Body}".TrimEnd();
    }

    public sealed class BackendServer : IDisposable
    {
        public const string Placeholder = "http://backend";
        readonly HttpListener listener = new HttpListener();
        readonly string folder;
        public List<BackendRequest> Requests { get; } = new List<BackendRequest>();
        public string BaseUri { get; }

        public BackendServer(string dataFolder)
        {
            folder = Path.GetFullPath(dataFolder);
            for (int attempt = 0; ; attempt++)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                BaseUri = $"http://127.0.0.1:{port}/";
                listener.Prefixes.Clear();
                listener.Prefixes.Add(BaseUri);
                try { listener.Start(); break; }
                catch (HttpListenerException) when (attempt < 5) { }
            }
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync(); } catch { return; }
                try { Answer(ctx); } catch (Exception e) { Console.WriteLine("[backend] error: " + e.Message); }
            }
        }

        void Answer(HttpListenerContext ctx)
        {
            var rq = ctx.Request;
            string body = rq.HasEntityBody ? new StreamReader(rq.InputStream, rq.ContentEncoding).ReadToEnd() : null;
            string raw = rq.RawUrl.TrimStart('/');
            int q = raw.IndexOf('?');
            string path = Uri.UnescapeDataString(q < 0 ? raw : raw.Substring(0, q)).TrimStart('/');
            string query = q < 0 ? "" : Uri.UnescapeDataString(raw.Substring(q + 1));
            var request = new BackendRequest { Method = rq.HttpMethod, Path = query == "" ? path : path + "?" + query, Body = body };
            lock (Requests) Requests.Add(request);
            Console.WriteLine("[backend] " + request);
            string file = Path.Combine(folder, path);
            string safe = new string(query.Select(c => c < ' ' || "/\\:*?\"<>|".IndexOf(c) >= 0 ? '_' : c).ToArray());
            string hit = new[] { query == "" ? null : Path.Combine(file, safe + ".json"), file + ".json" }
                .FirstOrDefault(f => f != null && Path.GetFullPath(f).StartsWith(folder) && File.Exists(f));
            var rs = ctx.Response;
            if (hit == null) { rs.StatusCode = 404; Console.WriteLine("[backend] 404 " + path); }
            else
            {
                var bytes = Encoding.UTF8.GetBytes(File.ReadAllText(hit).Replace(Placeholder, BaseUri.TrimEnd('/')));
                rs.ContentType = "application/json; charset=utf-8";
                rs.ContentLength64 = bytes.Length;
                rs.OutputStream.Write(bytes, 0, bytes.Length);
            }
            rs.Close();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch { }
        }
    }
}
