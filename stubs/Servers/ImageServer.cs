// Stand-in for the image server that ZenriTia's ImageUploader calls; the real server cannot be had
// here. POST images/<module> (multipart field "image") stores the file as <data>/images/<module>/<id><ext>
// and answers {success, id, url}; GET images/<module>/<file> serves it; DELETE images/<module>/<file>
// removes it. A wrong path is answered 400, a missing file 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace StandInServers
{
    internal class ImageServer
    {
        private static readonly Regex ImagePath = new Regex(@"^images/([A-Za-z0-9_-]+)(?:/([A-Za-z0-9_-]+\.[A-Za-z0-9]{1,5}))?$");
        private static readonly Regex Extension = new Regex(@"^\.[a-z0-9]{1,5}$");
        private static readonly Dictionary<string, string> ContentTypes = new Dictionary<string, string>
        {
            { ".jpg", "image/jpeg" }, { ".jpeg", "image/jpeg" }, { ".png", "image/png" }, { ".gif", "image/gif" },
            { ".bmp", "image/bmp" }, { ".wav", "audio/wav" }, { ".mp3", "audio/mpeg" }, { ".pdf", "application/pdf" }
        };
        private readonly string root;

        public ImageServer(string root)
        {
            this.root = root;
        }

        public Task HandleAsync(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            var match = ImagePath.Match(Uri.UnescapeDataString(req.Url.AbsolutePath).Trim('/'));
            if (!match.Success)
            {
                Http.Json(ctx, 400, new { success = false, error = "Invalid image path" });
                return Task.CompletedTask;
            }
            string module = match.Groups[1].Value, file = match.Groups[2].Value;
            string path = Path.Combine(root, module, file);

            if (req.HttpMethod == "POST" && file == "")
            {
                var parts = Http.ReadMultipart(req, Http.ReadBody(req));
                Part image = null;
                parts?.TryGetValue("image", out image);
                string ext = Path.GetExtension(image?.FileName ?? "").ToLowerInvariant();
                if (!Extension.IsMatch(ext) || image.Data.Length == 0)
                {
                    Http.Json(ctx, 400, new { success = false, error = "A non-empty file with an extension is needed in the field \"image\"" });
                    return Task.CompletedTask;
                }
                string id = Guid.NewGuid().ToString("N");
                Directory.CreateDirectory(Path.Combine(root, module));
                File.WriteAllBytes(Path.Combine(root, module, id + ext), image.Data);
                Console.WriteLine($"[images] stored {module}/{id}{ext}");
                Http.Json(ctx, 200, new { success = true, id, url = $"http://{req.Url.Authority}/images/{module}/{id}{ext}" });
            }
            else if (file == "" || (req.HttpMethod != "GET" && req.HttpMethod != "DELETE"))
            {
                Http.Json(ctx, 405, new { success = false, error = "Use POST images/<module>, GET or DELETE images/<module>/<file>" });
            }
            else if (!File.Exists(path))
            {
                Http.Json(ctx, 404, new { success = false, error = $"Image not found: {module}/{file}" });
            }
            else if (req.HttpMethod == "GET")
            {
                Http.Send(ctx, 200, File.ReadAllBytes(path), ContentTypes.TryGetValue(Path.GetExtension(file).ToLowerInvariant(), out var type) ? type : "application/octet-stream");
            }
            else
            {
                File.Delete(path);
                Console.WriteLine($"[images] deleted {module}/{file}");
                Http.Json(ctx, 200, new { success = true });
            }
            return Task.CompletedTask;
        }
    }
}
