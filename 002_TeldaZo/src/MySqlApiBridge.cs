/*
 * Sends JSON descriptions of queries to an HTTP SQL service as an alternative to a direct MySQL
 * connection. The select and update methods build an anonymous payload, and PostAsync serializes
 * it once. PostAsync then signs method, timestamp, client name, API key and that same JSON text
 * with HMAC-SHA256, using a base64 secret read from the local SQLite settings. The request goes
 * out with identifying headers, and the response body is turned into dictionaries.
 * CanReachApiAsync is a separate static health probe with its own short-lived HttpClient and only
 * the key header.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace TeldaZo
{
    /// <summary>
    /// One entry of the "columns" array in a select payload; Raw is true only for entries that
    /// MySqlDatabase.ConvertColumnList built from SqlRaw.
    /// </summary>
    public class ApiColumnDefinition
    {
        [JsonProperty("name")]
        public string Name { get; set; } = "";

        [JsonProperty("raw")]
        public bool Raw { get; set; }
    }

    public class MySqlApiBridge
    {
        /// <summary>
        /// Created once per bridge with a fixed BaseAddress; MySqlDatabase creates one bridge per
        /// instance.
        /// </summary>
        private readonly HttpClient _httpClient;
        

        /// <summary>
        /// apiBaseUrl must be an absolute URI or the Uri constructor throws UriFormatException; it
        /// needs a trailing slash so relative request paths append rather than replace its last
        /// segment.
        /// </summary>
        public MySqlApiBridge(string apiBaseUrl)
        {
            _httpClient = new HttpClient { BaseAddress = new Uri(apiBaseUrl) };
        }

        /// <summary>
        /// Returns true only for a 2xx answer from the health path. Any exception, including a
        /// malformed base URL or a network failure, is written to the console and yields false, so
        /// a refused key, a server error and an unreachable host all look the same to the caller.
        /// </summary>
        public static async Task<bool> CanReachApiAsync()
        {
            // ServicePointManager settings are process-wide, so this limits every later HTTPS
            // connection in the process to TLS 1.2.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            string fullUrl = Globals.MySQLApiServer;
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(fullUrl);
                    client.DefaultRequestHeaders.Add(Globals.MySQLApiKeyHeader, Globals.MySQLApiKeyValue);

                    client.DefaultRequestHeaders.UserAgent.ParseAdd(Globals.AppUserAgent);

                    var response = await client.GetAsync(Globals.MySQLHealthApiUrl);
                    return response.IsSuccessStatusCode;
                }
            }
            catch (HttpRequestException ex)
            {
                Console.WriteLine("[HTTP ERROR] " + ex.Message);
                Console.WriteLine("[INNER] " + ex.InnerException?.Message);
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ERROR] " + ex.Message);
                Console.WriteLine("[INNER] " + ex.InnerException?.Message);
                return false;
            }
        }
        
        /// <summary>
        /// The payload keys are the anonymous property names exactly, such as "orderBy" and
        /// "sortDir"; Json.NET includes null properties by default, so omitted arguments are sent
        /// as JSON null.
        /// </summary>
        public async Task<List<Dictionary<string, object>>> SelectDataApiAsync(string table, List<ApiColumnDefinition> columns = null, object whereDsl = null, string orderBy = null, string sortDir = null, int? limit = null, int? offset = null)
        {
            var payload = new
            {
                type = "select",
                table = table,
                columns = columns,
                where = whereDsl,
                orderBy = orderBy,
                sortDir = sortDir,
                limit = limit,
                offset = offset
            };

            // ParseListResponse throws HttpRequestException for a non-2xx status before reading
            // the body.
            HttpResponseMessage response = await PostAsync(Globals.MySQLApiUrl, payload);
            return await ParseListResponse(response);
        }
        
        public async Task<Dictionary<string, object>> UpdateDataApiAsync(string table, Dictionary<string, object> values, Dictionary<string, object> where)
        {
            var payload = new
            {
                type = "update",
                table = table,
                values = values,
                where = where
            };

            HttpResponseMessage response = await PostAsync(Globals.MySQLApiUrl, payload);
            // ParseSingleResponse does not check the status code, so a JSON error body comes back
            // as an ordinary dictionary.
            return await ParseSingleResponse(response);
        }

        private async Task<HttpResponseMessage> PostAsync(string url, object data)
        {
            // Ensure secure TLS version
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            // The secret is read from SQLite on each request. A missing setting gives null, which
            // makes Convert.FromBase64String throw ArgumentNullException, and non-base64 text
            // throws FormatException; both happen before anything is sent.
            var encoded = Globals.GetAppSetting(Globals.SystemSettings["apiBase64"]);
            var apiKey = Globals.MySQLApiKeyValue;

            // Round-trip "o" format of a UTC time: ISO 8601 with seven fractional digits and a
            // trailing Z, sent unchanged in the timestamp header.
            var timestamp = DateTime.UtcNow.ToString("o");
            var method = "POST"; // Uppercase
            var client = Globals.MySQLApiClientValue;

            var json = JsonConvert.SerializeObject(data);

            // Five fields joined by "\n" in this fixed order. Changing the order, the separator or
            // the JSON text after this point produces a different signature from the same inputs.
            var toSign = $"{method}\n{timestamp}\n{client}\n{apiKey}\n{json}";
            
            byte[] decodedSecret = Convert.FromBase64String(encoded);
            var encoding = Encoding.UTF8;
            string signature;
            using (var hmac = new HMACSHA256(decodedSecret))
            {
                // HMAC-SHA256 yields 32 bytes, which base64 encodes as 44 characters.
                signature = Convert.ToBase64String(hmac.ComputeHash(encoding.GetBytes(toSign)));
            }
            
            var request = new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = new StringContent(json, Encoding.UTF8, "application/json")
            };

            // Used when no user is signed in, for example during startup calls.
            var username = string.IsNullOrWhiteSpace(Globals.CurrrentUserName)? "TeldaZo AppService" : Globals.CurrrentUserName;

            request.Headers.Add(Globals.MySQLApiKeyHeader, apiKey);
            request.Headers.Add(Globals.MySQLApiClientHeader, client);
            request.Headers.Add(Globals.MySQLApiTimeStampHeader, timestamp);
            request.Headers.Add(Globals.MySQLApiSignatureHeader, signature);
            request.Headers.Add(Globals.MySQLApiUsernameHeader, username);

            request.Headers.UserAgent.ParseAdd(Globals.AppUserAgent);

            // Network failures surface here as HttpRequestException to the select or update
            // caller; there is no retry.
            return await _httpClient.SendAsync(request);
        }

        /// <summary>
        /// A JSON body of null yields an empty list. An object or any other non-array body raises
        /// JsonException, which is rethrown with the raw body text in the message.
        /// </summary>
        private async Task<List<Dictionary<string, object>>> ParseListResponse(HttpResponseMessage response)
        {
            response.EnsureSuccessStatusCode();

            var json_string = await response.Content.ReadAsStringAsync();

            try
            {
                var json_results = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(json_string);
                return json_results ?? new List<Dictionary<string, object>>();
            }
            catch (JsonException ex)
            {
                // Failed to parse as a List<Dictionary<string, object>>
                throw new Exception("Failed to parse response as list: " + json_string, ex);
            }
        }

        /// <summary>
        /// An object body becomes the dictionary, and a body of literal null returns null. Valid
        /// JSON that is not an object is wrapped, so a body of 5 yields {"result": 5}. Text that is
        /// not JSON at all ends in a generic exception.
        /// </summary>
        public async Task<Dictionary<string, object>> ParseSingleResponse(HttpResponseMessage response)
        {
            var json_string = await response.Content.ReadAsStringAsync();

            try
            {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(json_string);
            }
            catch (JsonException)
            {
                // If it fails, wrap whatever was returned as { "result": ... }
                object extract;
                try
                {
                    extract = JsonConvert.DeserializeObject<object>(json_string);
                }
                catch
                {
                    throw new Exception("Invalid response format from API");
                }

                return new Dictionary<string, object>
                {
                    { "result", extract }
                };
            }
        }
    }
}
