// Stand-in for the SQL API server (GET api/sql/health, POST api/sql/query) that the MySqlApiBridge of
// ZenriTia and of TeldaZo call in API mode; the real server cannot be had here. It checks the key
// and the HMAC signature the bridges send, then runs each payload on MariaDB with every value as a
// parameter. Identifiers are checked, since they cannot be parameters.
using MySqlConnector;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace StandInServers
{
    internal class SqlApi
    {
        private static readonly Regex Identifier = new Regex(@"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)?$");
        // Raw columns and join clauses: words, numbers, 'text', `names`, operators and parentheses only.
        private static readonly Regex RawToken = new Regex(@"\G(?:\s+|'[^'\\]*'|`[A-Za-z0-9_]+`|[A-Za-z_][A-Za-z0-9_]*|\d+(?:\.\d+)?|[(),.*=<>!+\-/%])");
        private static readonly HashSet<string> RawBanned = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "union", "into", "outfile", "dumpfile", "load_file", "sleep", "benchmark", "get_lock", "procedure", "for", "lock"
        };

        private readonly string connectionString = Program.Setting("ConnectionString", "Server=127.0.0.1;Port=3306;Database=zenritia;Uid=app_user;Pwd=YOUR_DB_PASSWORD");
        private readonly string apiKey = Program.Setting("ApiKey", "YOUR_API_KEY");
        private readonly byte[] secret = Convert.FromBase64String(Program.Setting("apiBase64", ""));

        public async Task HandleAsync(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string path = req.Url.AbsolutePath.Trim('/');
            bool health = path == "api/sql/health" && req.HttpMethod == "GET";
            if (!health && (path != "api/sql/query" || req.HttpMethod != "POST"))
            {
                Http.Json(ctx, 404, Error("Not found: " + req.HttpMethod + " " + path));
                return;
            }
            if (req.Headers["X-Api-Key"] != apiKey)
            {
                Http.Json(ctx, 401, Error("Invalid API key"));
                return;
            }
            if (health)
            {
                using (var conn = new MySqlConnection(connectionString))
                {
                    await conn.OpenAsync();
                }
                Http.Json(ctx, 200, new { status = "ok" });
                return;
            }

            string body = Encoding.UTF8.GetString(Http.ReadBody(req));
            string toSign = $"{req.HttpMethod}\n{req.Headers["X-Timestamp"]}\n{req.Headers["X-Client-App"]}\n{req.Headers["X-Api-Key"]}\n{body}";
            string signature;
            using (var hmac = new HMACSHA256(secret))
            {
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(toSign)));
            }
            if (string.IsNullOrEmpty(req.Headers["X-Timestamp"]) || req.Headers["X-Signature"] != signature)
            {
                Http.Json(ctx, 401, Error("Invalid signature"));
                return;
            }

            try
            {
                var payload = JObject.Parse(body);
                var result = await ExecuteAsync(payload);
                Console.WriteLine($"[sql] {req.Headers["X-Name"]}: {payload["type"]} {payload["table"] ?? payload["from"]}");
                Http.Json(ctx, 200, result);
            }
            catch (Exception ex) when (ex is JsonException || ex is ArgumentException || ex is InvalidCastException || ex is FormatException)
            {
                Http.Json(ctx, 400, Error(ex.Message));
            }
            catch (MySqlException ex)
            {
                Http.Json(ctx, 500, Error(ex.Message));
            }
        }

        private static object Error(string message)
        {
            return new { success = false, error = message };
        }

        private async Task<object> ExecuteAsync(JObject p)
        {
            string type = (string)p["type"];
            using (var conn = new MySqlConnection(connectionString))
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = type switch
                {
                    "select" or "select_raw" => BuildSelect(p, Quote((string)p["table"]), cmd),
                    "select_join" => BuildSelect(p, Raw((string)p["from"]), cmd),
                    "insert" => BuildInsert(p, cmd),
                    "update" => BuildUpdate(p, cmd),
                    "delete" => $"DELETE FROM {Quote((string)p["table"])}{WhereMap(p["where"], cmd)}",
                    _ => throw new ArgumentException("Unknown payload type: " + type)
                };
                await conn.OpenAsync();

                if (type.StartsWith("select"))
                {
                    var rows = new List<Dictionary<string, object>>();
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            var row = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            }
                            rows.Add(row);
                        }
                    }
                    return rows;
                }

                int affected = await cmd.ExecuteNonQueryAsync();
                if (type == "insert")
                {
                    return new Dictionary<string, object> { { "success", true }, { "insert_id", cmd.LastInsertedId } };
                }
                return new Dictionary<string, object> { { "success", affected > 0 }, { "rows_affected", affected } };
            }
        }

        private static string BuildSelect(JObject p, string source, MySqlCommand cmd)
        {
            var columns = (p["columns"] as JArray ?? new JArray())
                .Select(c => (bool?)c["raw"] == true ? Raw((string)c["name"]) : Quote((string)c["name"])).ToList();
            var sql = new StringBuilder($"SELECT {(columns.Count > 0 ? string.Join(", ", columns) : "*")} FROM {source}");

            var where = p["where"];
            if (where is JObject)
                sql.Append(" WHERE ").Append(Condition(where, cmd));
            else if (where != null && where.Type != JTokenType.Null)
                throw new ArgumentException("where must be a condition or a group");

            if (p["groupBy"] is JArray groupBy && groupBy.Count > 0)
                sql.Append(" GROUP BY ").Append(string.Join(", ", groupBy.Select(g => Quote((string)g))));

            string orderBy = (string)p["orderBy"];
            if (!string.IsNullOrEmpty(orderBy))
            {
                string dir = ((string)p["sortDir"])?.ToUpperInvariant();
                if (!string.IsNullOrEmpty(dir) && dir != "ASC" && dir != "DESC")
                    throw new ArgumentException("sortDir must be ASC or DESC");
                sql.Append($" ORDER BY {Quote(orderBy)} {(string.IsNullOrEmpty(dir) ? "ASC" : dir)}");
            }

            long? limit = (long?)p["limit"], offset = (long?)p["offset"];
            if (limit.HasValue || offset.HasValue)
                sql.Append($" LIMIT {limit ?? long.MaxValue}");
            if (offset.HasValue)
                sql.Append($" OFFSET {offset}");
            return sql.ToString();
        }

        private static string BuildInsert(JObject p, MySqlCommand cmd)
        {
            var values = Values(p);
            return $"INSERT INTO {Quote((string)p["table"])} ({string.Join(", ", values.Select(v => Quote(v.Name)))}) " +
                   $"VALUES ({string.Join(", ", values.Select(v => Param(cmd, v.Value)))})";
        }

        private static string BuildUpdate(JObject p, MySqlCommand cmd)
        {
            var values = Values(p);
            if (values.Count == 0) throw new ArgumentException("values must name at least one column");
            return $"UPDATE {Quote((string)p["table"])} SET {string.Join(", ", values.Select(v => $"{Quote(v.Name)} = {Param(cmd, v.Value)}"))}{WhereMap(p["where"], cmd)}";
        }

        private static List<JProperty> Values(JObject p)
        {
            return (p["values"] as JObject ?? throw new ArgumentException("values must be an object")).Properties().ToList();
        }

        /// <summary>
        /// The update/delete "where" is the bridges' parameter map: each key is a column compared
        /// for equality (null: IS NULL). An empty or absent map means every row.
        /// </summary>
        private static string WhereMap(JToken where, MySqlCommand cmd)
        {
            if (where == null || where.Type == JTokenType.Null) return "";
            var parts = (where as JObject ?? throw new ArgumentException("where must be an object of column: value"))
                .Properties()
                .Select(w => w.Value.Type == JTokenType.Null ? $"{Quote(w.Name)} IS NULL" : $"{Quote(w.Name)} = {Param(cmd, w.Value)}")
                .ToList();
            return parts.Count == 0 ? "" : " WHERE " + string.Join(" AND ", parts);
        }

        /// <summary>The where-DSL: {field, operator, value} or {"and"|"or": [items]}.</summary>
        private static string Condition(JToken item, MySqlCommand cmd)
        {
            var o = item as JObject ?? throw new ArgumentException("where item must be an object");
            foreach (var logical in new[] { "and", "or" })
            {
                if (o[logical] is JArray items)
                    return items.Count == 0 ? "1=1" : "(" + string.Join($" {logical.ToUpperInvariant()} ", items.Select(i => Condition(i, cmd))) + ")";
            }

            string field = Quote((string)o["field"]);
            string op = ((string)o["operator"])?.ToLowerInvariant();
            JToken value = o["value"];
            switch (op)
            {
                case "=": case "!=": case "<>": case "<": case ">": case "<=": case ">=": case "like": case "not like": case "regexp":
                    return $"{field} {op.ToUpperInvariant()} {Param(cmd, value)}";
                case "in": case "not in":
                    var list = value as JArray ?? throw new ArgumentException(op + " needs a list value");
                    if (list.Count == 0) return op == "in" ? "0=1" : "1=1";
                    return $"{field} {op.ToUpperInvariant()} ({string.Join(", ", list.Select(v => Param(cmd, v)))})";
                case "is null": case "is not null":
                    return $"{field} {op.ToUpperInvariant()}";
                default:
                    throw new ArgumentException("Unsupported operator: " + op);
            }
        }

        /// <summary>
        /// Adds a parameter. "@todayStart"/"@tomorrowStart" are the placeholders the clients'
        /// MySqlDslConverter writes for DATE(col) = CURDATE(); they become today's and tomorrow's midnight.
        /// </summary>
        private static string Param(MySqlCommand cmd, JToken token)
        {
            object value;
            if (token == null || token.Type == JTokenType.Null) value = DBNull.Value;
            else if (token is JValue v)
                value = (v.Value as string) == "@todayStart" ? DateTime.Today
                      : (v.Value as string) == "@tomorrowStart" ? DateTime.Today.AddDays(1)
                      : v.Value;
            else value = token.ToString(Formatting.None);

            string name = "@p" + cmd.Parameters.Count;
            cmd.Parameters.AddWithValue(name, value);
            return name;
        }

        private static string Quote(string name)
        {
            string plain = name?.Replace("`", "");
            if (plain == null || !Identifier.IsMatch(plain))
                throw new ArgumentException("Invalid identifier: " + name);
            return string.Join(".", plain.Split('.').Select(part => $"`{part}`"));
        }

        private static string Raw(string expression)
        {
            int end = 0;
            for (var m = RawToken.Match(expression ?? ""); m.Success && m.Length > 0; m = m.NextMatch())
            {
                if (RawBanned.Contains(m.Value)) end = -1;
                if (end >= 0) end = m.Index + m.Length;
            }
            if (string.IsNullOrWhiteSpace(expression) || end != expression.Length || expression.Contains("--") || expression.Contains("/*"))
                throw new ArgumentException("Invalid raw SQL expression: " + expression);
            return expression;
        }
    }
}
