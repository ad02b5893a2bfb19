// Stand-in for the backend API (POST /api with "apikey" and "action" headers) that ZenriTia's
// ApiCommService calls for push notifications, DLT SMS, invoice PDFs and feedback messages; the
// backend and the gateways and devices behind it cannot be had here. It checks each request, answers
// in the form the code parses, and appends every request with its answer as one JSON line to the
// request log, so that a run can be read back. Received invoice PDFs are kept under <data>/invoices.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace StandInServers
{
    internal class BackendApi
    {
        private static readonly Regex Mobile = new Regex(@"^\d{10}$");
        private readonly string apiKey = Program.Setting("ApiKey", "YOUR_API_KEY");
        private readonly string invoiceFolder;
        private readonly string logFile;
        private readonly object logLock = new object();

        public BackendApi(string dataFolder, string logFile)
        {
            invoiceFolder = Path.Combine(dataFolder, "invoices");
            this.logFile = logFile;
        }

        public Task HandleAsync(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string action = req.Headers["action"];
            byte[] body = Http.ReadBody(req);
            var parts = Http.ReadMultipart(req, body);
            int status = 200;
            object answer;
            try
            {
                if (req.Url.AbsolutePath.Trim('/') != "api" || req.HttpMethod != "POST")
                    (status, answer) = (404, Fail("Not found"));
                else if (req.Headers["apikey"] != apiKey)
                    (status, answer) = (401, Fail("Invalid API key"));
                else
                    answer = action switch
                    {
                        "api_sendnotificationfin" => Notification(JObject.Parse(Encoding.UTF8.GetString(body))),
                        "api_send_dlt_sms" => Sms(JObject.Parse(Encoding.UTF8.GetString(body))),
                        "save_orderinvoice" => Invoice(parts),
                        "feedback_message" => Feedback(parts),
                        _ => throw new ArgumentException("Unknown action: " + action)
                    };
            }
            catch (Exception ex) when (ex is JsonException || ex is ArgumentException || ex is InvalidCastException)
            {
                status = 400;
                answer = action == "api_send_dlt_sms"
                    ? new { success = 0, response = new { @return = false, message = ex.Message } }
                    : Fail(ex.Message);
            }

            object request = parts == null
                ? ParseOrText(Encoding.UTF8.GetString(body))
                : parts.ToDictionary(p => p.Key, p => p.Value.FileName == null ? ParseOrText(p.Value.Text) : $"{p.Value.FileName} ({p.Value.Data.Length} bytes)");
            string line = JsonConvert.SerializeObject(new { time = DateTime.Now.ToString("o"), action, status, request, response = answer });
            lock (logLock)
            {
                File.AppendAllText(logFile, line + Environment.NewLine);
            }
            Console.WriteLine($"[backend] {action}: {status}");
            Http.Json(ctx, status, answer);
            return Task.CompletedTask;
        }

        private static object Fail(string message)
        {
            return new { success = 0, error = message };
        }

        private static object ParseOrText(string text)
        {
            try
            {
                return JToken.Parse(text);
            }
            catch (JsonException)
            {
                return text;
            }
        }

        private static string Require(JToken obj, string field)
        {
            string value = (string)obj?[field];
            if (string.IsNullOrWhiteSpace(value)) throw new ArgumentException(field + " is required");
            return value;
        }

        /// <summary>
        /// Nothing reaches a device: each token gets a new random message_id, so success means only
        /// that the request passed these checks.
        /// </summary>
        private static object Notification(JObject body)
        {
            var tokens = body["device_token"] as JArray ?? throw new ArgumentException("device_token must be a list of device tokens");
            Require(body, "msg_title");
            Require(body, "msg_body");
            return new
            {
                success = 1,
                message = $"Notification sent to {tokens.Count} device(s)",
                results = tokens.Select(t => new { device_token = (string)t, message_id = Guid.NewGuid().ToString("N") }).ToList()
            };
        }

        /// <summary>
        /// No SMS is sent: numbers are only matched against ten digits, and request_id is the first
        /// 16 hex digits of a random GUID.
        /// </summary>
        private static object Sms(JObject body)
        {
            string template = Require(body, "message_id");
            string variables = (string)body["variables_values"] ?? throw new ArgumentException("variables_values is required");
            var numbers = Require(body, "numbers").Split(',').Select(n => n.Trim()).ToList();
            var invalid = numbers.Where(n => !Mobile.IsMatch(n)).ToList();
            if (invalid.Count > 0)
                return new { success = 1, response = new { @return = false, message = "Invalid number(s): " + string.Join(",", invalid) } };
            return new
            {
                success = 1,
                response = new
                {
                    @return = true,
                    request_id = Guid.NewGuid().ToString("N").Substring(0, 16),
                    message = new[] { $"Template {template} sent to {numbers.Count} number(s) with values '{variables}'" }
                }
            };
        }

        /// <summary>
        /// The PDF is only written to the invoices folder, replacing any file of that name; no
        /// message goes to the party.
        /// </summary>
        private object Invoice(Dictionary<string, Part> parts)
        {
            if (parts == null || !parts.TryGetValue("invoice_file", out var file) || string.IsNullOrEmpty(file.FileName))
                throw new ArgumentException("invoice_file is required");
            if (file.Data.Length < 5 || Encoding.ASCII.GetString(file.Data, 0, 5) != "%PDF-")
                throw new ArgumentException("invoice_file is not a PDF");
            var payload = JObject.Parse(PayloadJson(parts));
            foreach (var key in new[] { "mmpl", "party", "invoice" })
            {
                if (!(payload[key] is JObject)) throw new ArgumentException($"payload_json.{key} is required");
            }
            string invoiceNo = Require(payload["invoice"], "invoice_no");

            Directory.CreateDirectory(invoiceFolder);
            string fileName = Path.GetFileName(file.FileName);
            File.WriteAllBytes(Path.Combine(invoiceFolder, fileName), file.Data);
            return new { success = 1, message = $"Invoice {invoiceNo} sent to {(string)payload["party"]["name"]}", file = fileName, bytes = file.Data.Length };
        }

        /// <summary>
        /// Checks the name and a ten-digit mobile and sends nothing.
        /// </summary>
        private static object Feedback(Dictionary<string, Part> parts)
        {
            var data = JObject.Parse(PayloadJson(parts))["data"] ?? throw new ArgumentException("payload_json.data is required");
            string name = Require(data, "customer_name");
            string mobile = Require(data, "customer_mobile");
            if (!Mobile.IsMatch(mobile)) throw new ArgumentException("customer_mobile must have 10 digits");
            return new { success = 1, message = $"Feedback message sent to {name} ({mobile})" };
        }

        private static string PayloadJson(Dictionary<string, Part> parts)
        {
            if (parts == null || !parts.TryGetValue("payload_json", out var payload)) throw new ArgumentException("payload_json is required");
            return payload.Text;
        }
    }
}
