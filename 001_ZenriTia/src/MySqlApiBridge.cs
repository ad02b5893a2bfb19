/*
 * Builds JSON payloads for select, insert, update and delete requests and posts them, HMAC-signed,
 * to the SQL API, returning rows or a single result object. The three select methods share
 * SelectAsync and differ only in the operation type and whether the source goes under "table" or
 * "from"; the write methods build their payloads inline. Every request passes through PostAsync,
 * which reads the signing secret from the local SQLite settings and adds key, client, timestamp,
 * signature and username headers. Selects are read by ParseListResponse, which rejects a
 * non-success status, while writes are read by ParseSingleResponse, which reads the body whatever
 * the status.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace ZenriTia
{
    /// <summary>
    /// Sends reads and writes as signed JSON payloads to the SQL API when the database cannot be
    /// reached directly (API mode).
    /// </summary>
    public class MySqlApiBridge
    {
        /// <summary>
        /// One client per bridge, reused for every request this instance sends.
        /// </summary>
        private readonly HttpClient _httpClient;

        public MySqlApiBridge(string apiBaseUrl)
        {
            // new Uri throws on a null or malformed base URL, so a bad setting fails when the
            // bridge is built rather than at the first request.
            _httpClient = new HttpClient { BaseAddress = new Uri(apiBaseUrl) };
        }

        public async Task<List<Dictionary<string, object>>> SelectDataApiAsync(string table, List<ApiColumnDefinition> columns, object whereDsl, string orderBy, string sortDir, List<string> groupBy, int? limit, int? offset)
        {
            return await SelectAsync("select", "table", table, columns, whereDsl, orderBy, sortDir, groupBy, limit, offset);
        }

        public async Task<List<Dictionary<string, object>>> SelectRawDataApiAsync(string table, List<ApiColumnDefinition> columns, object whereDsl, string orderBy, string sortDir, List<string> groupBy, int? limit, int? offset)
        {
            return await SelectAsync("select_raw", "table", table, columns, whereDsl, orderBy, sortDir, groupBy, limit, offset);
        }

        /// <summary>
        /// fromClause is the base table with its joins, e.g. "tbl_forums f INNER JOIN tbl_forum_users u ON ...".
        /// </summary>
        public async Task<List<Dictionary<string, object>>> SelectRawJoinDataApiAsync(string fromClause, List<ApiColumnDefinition> columns, object whereDsl, string orderBy, string sortDir, List<string> groupBy, int? limit, int? offset)
        {
            // Same payload as the table selects except the key is "from", so the API receives the
            // joined clause in place of a table name.
            return await SelectAsync("select_join", "from", fromClause, columns, whereDsl, orderBy, sortDir, groupBy, limit, offset);
        }

        public async Task<Dictionary<string, object>> InsertDataApiAsync(string table, Dictionary<string, object> values)
        {
            // Serialized with the property names type, table and values, which are the JSON keys
            // the API reads.
            var payload = new { type = "insert", table, values };
            return await ParseSingleResponse(await PostAsync(Globals.MySQLApiUrl, payload));
        }

        public async Task<Dictionary<string, object>> UpdateDataApiAsync(string table, Dictionary<string, object> values, Dictionary<string, object> where)
        {
            // where carries the column/value pairs that pick the rows to change, beside the new
            // values.
            var payload = new { type = "update", table, values, where };
            return await ParseSingleResponse(await PostAsync(Globals.MySQLApiUrl, payload));
        }

        public async Task<Dictionary<string, object>> DeleteDataApiAsync(string table, Dictionary<string, object> where)
        {
            var payload = new { type = "delete", table, where };
            return await ParseSingleResponse(await PostAsync(Globals.MySQLApiUrl, payload));
        }

        private async Task<List<Dictionary<string, object>>> SelectAsync(string type, string sourceKey, string source, List<ApiColumnDefinition> columns, object whereDsl, string orderBy, string sortDir, List<string> groupBy, int? limit, int? offset)
        {
            // A dictionary rather than an anonymous object because the source key ("table" or
            // "from") varies by caller; null entries such as an absent limit or offset still go
            // out as JSON null under Newtonsoft's default settings.
            var payload = new Dictionary<string, object>
            {
                { "type", type },
                { sourceKey, source },
                { "columns", columns },
                { "where", whereDsl },
                { "orderBy", orderBy },
                { "sortDir", sortDir },
                { "groupBy", groupBy },
                { "limit", limit },
                { "offset", offset }
            };

            HttpResponseMessage response = await PostAsync(Globals.MySQLApiUrl, payload);
            return await ParseListResponse(response);
        }

        private async Task<HttpResponseMessage> PostAsync(string url, object data)
        {
            // Sets the process-wide protocol on ServicePointManager before each send, so TLS 1.2
            // is in force for this and any later connection.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            // The HMAC secret is the Base64 local setting apiBase64; a missing setting throws.
            var encoded = new SQLiteService().GetAppSetting(Globals.SystemSettings["apiBase64"]);
            var apiKey = Globals.MySQLApiKeyValue;
            // Round-trip ("o") format of a UTC time, which ends in "Z"; the same string is signed
            // and sent in the timestamp header, so both must come from this one value.
            var timestamp = DateTime.UtcNow.ToString("o");
            var method = Globals.MySQLApiSentMethod;
            var client = Globals.MySQLApiClientValue;
            // The body is serialized once, and this same string is both signed and sent;
            // serializing again could change the bytes and break the signature.
            var json = JsonConvert.SerializeObject(data);

            // Signed: method, timestamp, client, key and the exact body sent, one per line.
            var toSign = $"{method}\n{timestamp}\n{client}\n{apiKey}\n{json}";
            string signature;
            // Convert.FromBase64String throws on a null setting or invalid Base64, so no request
            // leaves without a usable key.
            using (var hmac = new HMACSHA256(Convert.FromBase64String(encoded)))
            {
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(toSign)));
            }

            // The HTTP verb comes from the same setting that is signed, keeping the signed method
            // and the sent method the same.
            var request = new HttpRequestMessage(new HttpMethod(method), url)
            {
                Content = new StringContent(json, Encoding.UTF8, "application/json")
            };

            // A blank or missing login, e.g. before anyone has signed in, is reported under a
            // fixed service name.
            var username = string.IsNullOrWhiteSpace(Globals.LoggedInUserName) ? "ZenriTia AppService" : Globals.LoggedInUserName;

            request.Headers.Add(Globals.MySQLApiKeyHeader, apiKey);
            request.Headers.Add(Globals.MySQLApiClientHeader, client);
            request.Headers.Add(Globals.MySQLApiTimeStampHeader, timestamp);
            request.Headers.Add(Globals.MySQLApiSignatureHeader, signature);
            request.Headers.Add(Globals.MySQLApiUsernameHeader, username);
            request.Headers.UserAgent.ParseAdd(Globals.AppUserAgent);

            return await _httpClient.SendAsync(request);
        }

        private async Task<List<Dictionary<string, object>>> ParseListResponse(HttpResponseMessage response)
        {
            // Throws on a non-success status before the body is read, so an error body never
            // reaches the list parser.
            response.EnsureSuccessStatusCode();

            var json = await response.Content.ReadAsStringAsync();
            try
            {
                // A JSON "null" body deserializes to null and becomes an empty list, so callers
                // can iterate without a null check.
                return JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(json) ?? new List<Dictionary<string, object>>();
            }
            catch (JsonException ex)
            {
                // The raw body is kept in the message to show what the API sent instead of a list.
                throw new Exception("Failed to parse response as list: " + json, ex);
            }
        }

        /// <summary>
        /// An error body that is a JSON object is returned like a result; any other JSON value is
        /// wrapped under "result".
        /// </summary>
        private async Task<Dictionary<string, object>> ParseSingleResponse(HttpResponseMessage response)
        {
            var json = await response.Content.ReadAsStringAsync();
            try
            {
                // A JSON "null" body gives null here, which is returned as it is.
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            }
            catch (JsonException)
            {
                try
                {
                    // Reached for a valid non-object value, e.g. the array [1,2] fails as a
                    // dictionary but parses as an object and comes back as { "result": [1,2] }.
                    return new Dictionary<string, object> { { "result", JsonConvert.DeserializeObject<object>(json) } };
                }
                catch (JsonException)
                {
                    // Only text that is not JSON at all ends here.
                    throw new Exception("Invalid response format from API");
                }
            }
        }
    }
}
