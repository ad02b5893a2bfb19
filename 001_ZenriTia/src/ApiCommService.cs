/*
 * Every method here posts to the single backend address in Globals.BackendApiUrl, and calls differ
 * only in the "action" header and the body sent. Each call builds its own HttpClient with a
 * 150-second timeout and an apikey header. Results go to Globals.ConsoleLogger when it is set, and
 * exceptions are passed to AppErrorHandler.HandleError rather than rethrown. SendDltSmsAsync
 * builds a JSON body from a fixed template and hands it to SendSmsAsync, which keeps a successful
 * reply in Globals.TempSmsResponse. The invoice and feedback methods report success as a bool,
 * while the notification and SMS methods only log.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.IO;
using System.Windows.Forms;

namespace ZenriTia
{
    /// <summary>
    /// Holds no instance state; everything shared lives in Globals.
    /// </summary>
    class ApiCommService
    {
        /// <summary>
        /// Json.NET serializes the whole dictionary as the request body. The caller gets no success
        /// flag, because failures are only logged or sent to the error handler.
        /// </summary>
        public static async Task SendTextNotification(Dictionary<string, object> requestData)
        {
            try
            {
                string jsonContent = JsonConvert.SerializeObject(requestData);
                using (var client = new HttpClient())
                {
                    // If the request runs past this timeout, HttpClient throws
                    // TaskCanceledException. The catch below turns it into a HandleError call.
                    client.Timeout = TimeSpan.FromSeconds(150);
                    // The headers are added fresh on each call because the client is new each
                    // time.
                    client.DefaultRequestHeaders.Add("action", "api_sendnotificationfin");
                    client.DefaultRequestHeaders.Add("apikey", "YOUR_API_KEY");
                    var content = new StringContent(jsonContent, System.Text.Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(Globals.BackendApiUrl, content);

                    // A non-success status does not throw. The body is read on both branches so
                    // the server's reply is logged either way.
                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        Globals.ConsoleLogger?.LogMessage($"Notification sent successfully! Response: {responseBody}");
                    }
                    else
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        Globals.ConsoleLogger?.LogMessage($"Failed to send notification. Status Code: {response.StatusCode}\nResponse: {responseBody}");
                    }
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("sending text notifications", GlobalMsgs.MSG_NOTIFICATION_SEND_ERROR, "FCMService_SendTextNotification", ex);
            }
        }

        /// <summary>
        /// Picks one of three fixed JSON templates by action. phone and caseId are pasted into the
        /// JSON text as they are, so they must not contain characters such as quotes that would
        /// need JSON escaping.
        /// </summary>
        public static async Task SendDltSmsAsync(string phone, string caseId, string action)
        {
            try
            {
                string jsonData = null;

                // The match is exact and case-sensitive. "Generate", null or any other value goes
                // to default, which logs and returns without sending anything.
                switch (action)
                {
                    case "generate":
                        jsonData = $@"{{
                        ""message_id"": ""194900"",
                        ""numbers"": ""{phone}"",
                        ""variables_values"": ""{caseId}"",
                        ""flash"": false,
                        ""schedule_time"": null
                    }}";
                        break;
                    case "assign":
                        // This template ignores caseId and sends a single space as
                        // variables_values.
                        jsonData = $@"{{
                        ""message_id"": ""194905"",
                        ""numbers"": ""{phone}"",
                        ""variables_values"": "" "",        
                        ""flash"": false,
                        ""schedule_time"": null
                    }}";
                        break;
                    case "resolve":
                        // Same shape as "generate", differing only in message_id.
                        jsonData = $@"{{
                        ""message_id"": ""194899"",
                        ""numbers"": ""{phone}"",
                        ""variables_values"": ""{caseId}"",
                        ""flash"": false,
                        ""schedule_time"": null
                    }}";
                        break;
                    default:
                        Globals.ConsoleLogger?.LogMessage("Invalid action specified for sending SMS.");
                        return;
                }

                // jsonData is always set here, because every case that reaches this line assigns
                // it and default returns first.
                await SendSmsAsync(jsonData);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("sending text sms", GlobalMsgs.MSG_SMS_SEND_ERROR, "ApiCommService_SendBsnlSmsAsync", ex);
            }
        }

        /// <summary>
        /// Sends the given JSON text unchanged, with no parsing or validation.
        /// </summary>
        public static async Task SendSmsAsync(string jsonData)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(150);
                    client.DefaultRequestHeaders.Add("apikey", "YOUR_API_KEY");
                    client.DefaultRequestHeaders.Add("action", "api_send_dlt_sms");
                    var content = new StringContent(jsonData, System.Text.Encoding.UTF8, "application/json");

                    var response = await client.PostAsync(Globals.BackendApiUrl, content);
                    if (response.IsSuccessStatusCode)
                    {
                        Globals.ConsoleLogger?.LogMessage("SMS sent successfully!");
                        // Overwritten only on success, so after a failed send it still holds
                        // whatever reply an earlier call left there.
                        Globals.TempSmsResponse = await response.Content.ReadAsStringAsync();
                        Globals.ConsoleLogger?.LogMessage($"Response: {Globals.TempSmsResponse}");
                    }
                    else
                    {
                        // On failure only the status code is logged; the body is not read.
                        Globals.ConsoleLogger?.LogMessage($"Failed to send SMS. Status code: {response.StatusCode}");
                    }
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("sending text sms", GlobalMsgs.MSG_SMS_SEND_ERROR, "ApiCommService_SendBsnlSmsAsync", ex);
            }
        }


        /// <summary>
        /// Sends the PDF and a JSON payload as one multipart form. Returns true only for a success
        /// status, and false for an error status or any exception.
        /// </summary>
        public static async Task<bool> SendInvoicePdfAsync(string filePath, string payloadJson)
        {
            using (var client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(150);
                client.DefaultRequestHeaders.Add("apikey", "YOUR_API_KEY");
                client.DefaultRequestHeaders.Add("action", "save_orderinvoice");

                try
                {
                    using (var form = new MultipartFormDataContent())
                    {
                        // Loads the whole file into memory. A missing or unreadable file throws
                        // inside the try, so the method reports it and returns false.
                        var fileContent = new ByteArrayContent(File.ReadAllBytes(filePath));
                        fileContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/pdf");

                        // The part names are fixed, and the file name comes from the path, e.g. a
                        // path ending in "A12.pdf" uploads as "A12.pdf".
                        form.Add(fileContent, "invoice_file", Path.GetFileName(filePath));
                        // With no media type given, StringContent sends this part as text/plain in
                        // UTF-8.
                        form.Add(new StringContent(payloadJson), "payload_json");

                        HttpResponseMessage response = await client.PostAsync(Globals.BackendApiUrl, form);

                        if (response.IsSuccessStatusCode)
                        {
                            Globals.ConsoleLogger?.LogMessage("Invoice sent successfully!");
                            string responseBody = await response.Content.ReadAsStringAsync();
                            Globals.ConsoleLogger?.LogMessage($"Response: {responseBody}");
                            return true;
                        }
                        else
                        {
                            Globals.ConsoleLogger?.LogMessage($"Failed to send invoice. Status code: {response.StatusCode}");
                            string responseBody = await response.Content.ReadAsStringAsync();
                            Globals.ConsoleLogger?.LogMessage($"Response: {responseBody}");
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions also give false, so a caller cannot tell a rejected request from
                    // a local error by the result alone.
                    AppErrorHandler.HandleError("sending invoice pdf","Invoice Send Failed", "ApiCommService_SendInvoicePdfAsync", ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Sends name and mobile as a JSON string in a single multipart field named payload_json.
        /// Returns true only for a success status.
        /// </summary>
        public static async Task<bool> SendFeedbackMsgAsync(string customerName, string customerMobile)
        {
            using (var client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(150);
                client.DefaultRequestHeaders.Add("apikey", "YOUR_API_KEY");
                client.DefaultRequestHeaders.Add("action", "feedback_message");

                try
                {
                    using (var form = new MultipartFormDataContent())
                    {
                        // Json.NET escapes the values, e.g. ("A","123") becomes
                        // {"data":{"customer_name":"A","customer_mobile":"123"}}. A null name is
                        // written as null.
                        var payload = new
                        {
                            data = new
                            {
                                customer_name = customerName,
                                customer_mobile = customerMobile
                            }
                        };

                        string endPoint = Globals.BackendApiUrl;
                        string jsonPayload = JsonConvert.SerializeObject(payload);

                        form.Add(new StringContent(jsonPayload), "payload_json");

                        HttpResponseMessage response = await client.PostAsync(endPoint, form);
                        // The body is read before the status check so it can be logged on both
                        // branches.
                        string responseBody = await response.Content.ReadAsStringAsync();

                        if (response.IsSuccessStatusCode)
                        {
                            Globals.ConsoleLogger?.LogMessage("Feedback message sent successfully!");
                            Globals.ConsoleLogger?.LogMessage($"Response: {responseBody}");
                            return true;
                        }
                        else
                        {
                            Globals.ConsoleLogger?.LogMessage($"Failed to send feedback message. Status: {response.StatusCode}");
                            Globals.ConsoleLogger?.LogMessage($"Response: {responseBody}");
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A timeout, network error or serialization error lands here and yields false.
                    AppErrorHandler.HandleError("sending feedback whatsapp","Feedback Send Failed", "ApiCommService_SendFeedbackMsgAsync", ex);
                    return false;
                }
            }
        }
    }
}
