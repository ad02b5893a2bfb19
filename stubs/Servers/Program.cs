// Stand-in servers: the SQL API, the image server and the backend API that ZenriTia and TeldaZo call
// over HTTP cannot be had here, so this program serves small working copies of them on 127.0.0.1
// until it is killed. Ports, data folder, key and secret come from App.config.
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace StandInServers
{
    internal static class Program
    {
        private static void Main()
        {
            string data = Path.GetFullPath(Setting("DataFolder", "stubs-data"));
            Directory.CreateDirectory(data);
            Start(Setting("SqlApiPort", "21212"), new SqlApi().HandleAsync);
            Start(Setting("ImageServerPort", "21213"), new ImageServer(Path.Combine(data, "images")).HandleAsync);
            Start(Setting("BackendApiPort", "21214"), new BackendApi(data, Path.Combine(data, Setting("BackendLogFile", "backend-requests.log"))).HandleAsync);
            Console.WriteLine("Stand-in servers running, data folder " + data);
            Thread.Sleep(Timeout.Infinite);
        }

        internal static string Setting(string key, string fallback)
        {
            return ConfigurationManager.AppSettings[key] ?? fallback;
        }

        private static void Start(string port, Func<HttpListenerContext, Task> handle)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{int.Parse(port)}/");
            listener.Start();
            Console.WriteLine($"Listening on http://127.0.0.1:{port}/");
            Task.Run(async () =>
            {
                while (true)
                {
                    var ctx = await listener.GetContextAsync();
                    _ = Task.Run(async () =>
                    {
                        try
                        {
                            await handle(ctx);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine($"{ctx.Request.HttpMethod} {ctx.Request.Url}: {ex.Message}");
                            Http.Json(ctx, 500, new { success = false, error = ex.Message });
                        }
                    });
                }
            });
        }
    }

    internal class Part
    {
        public string FileName;
        public byte[] Data;
        public string Text => Encoding.UTF8.GetString(Data);
    }

    internal static class Http
    {
        // Latin-1 maps bytes to chars one to one, so multipart bodies can be split as text.
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        public static void Json(HttpListenerContext ctx, int status, object body)
        {
            Send(ctx, status, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body)), "application/json; charset=utf-8");
        }

        public static void Send(HttpListenerContext ctx, int status, byte[] data, string contentType)
        {
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = contentType;
                ctx.Response.ContentLength64 = data.Length;
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is InvalidOperationException || ex is ObjectDisposedException)
            {
                // The client went away or the answer was already sent.
            }
        }

        public static byte[] ReadBody(HttpListenerRequest req)
        {
            using (var ms = new MemoryStream())
            {
                req.InputStream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>Parts of a multipart/form-data body by field name; null when the body is not multipart.</summary>
        public static Dictionary<string, Part> ReadMultipart(HttpListenerRequest req, byte[] body)
        {
            var boundary = Regex.Match(req.ContentType ?? "", @"^multipart/form-data;.*boundary=""?([^"";]+)""?", RegexOptions.IgnoreCase);
            if (!boundary.Success) return null;

            var parts = new Dictionary<string, Part>();
            foreach (string section in Latin1.GetString(body).Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None))
            {
                int headerEnd = section.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (headerEnd < 0) continue;
                string headers = section.Substring(0, headerEnd);
                var name = Regex.Match(headers, @";\s*name=(""([^""]*)""|[^;\s]+)", RegexOptions.IgnoreCase);
                if (!name.Success) continue;
                var file = Regex.Match(headers, @";\s*filename=(""([^""]*)""|[^;\s]+)", RegexOptions.IgnoreCase);
                string content = section.Substring(headerEnd + 4);
                if (content.EndsWith("\r\n")) content = content.Substring(0, content.Length - 2);
                parts[Unquote(name)] = new Part { FileName = file.Success ? Unquote(file) : null, Data = Latin1.GetBytes(content) };
            }
            return parts;
        }

        private static string Unquote(Match m)
        {
            return m.Groups[2].Success ? m.Groups[2].Value : m.Groups[1].Value;
        }
    }
}
