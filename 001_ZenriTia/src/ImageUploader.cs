using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZenriTia
{
    /// <summary>
    /// Client of the image server at Globals.ImageApiServer: POST images/&lt;module&gt; (multipart
    /// field "image") answers {id, url}; GET and DELETE images/&lt;module&gt;/&lt;file&gt;.
    /// </summary>
    public static class ImageUploader
    {
        public class UploadResult
        {
            public string Url { get; set; }
            public string Id { get; set; }
        }

        private static readonly HttpClient client = new HttpClient();

        public static async Task<UploadResult> UploadImageAsync(byte[] imageData, string filePath, string moduleName)
        {
            using (var form = new MultipartFormDataContent())
            {
                form.Add(new ByteArrayContent(imageData), "image", Path.GetFileName(filePath));
                var response = await client.PostAsync(GetServerUri("images/" + moduleName), form);
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<UploadResult>(await response.Content.ReadAsStringAsync());
            }
        }

        /// <summary>imageName is "&lt;module&gt;/&lt;file name&gt;".</summary>
        public static async Task<bool> DeleteImageAsync(string imageName)
        {
            var response = await client.DeleteAsync(GetServerUri("images/" + imageName));
            return response.IsSuccessStatusCode;
        }

        /// <summary>imageUrl is a full URL or a path relative to the image server, as stored.</summary>
        public static async Task<Image> DownloadImageAsync(string imageUrl)
        {
            byte[] data = await client.GetByteArrayAsync(GetServerUri(imageUrl));
            using (var stream = new MemoryStream(data))
            using (var image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        internal static Uri GetServerUri(string path)
        {
            return new Uri(new Uri(Globals.ImageApiServer), path);
        }
    }
}
