/*
 * Exports the records behind the user's last saved query to an Excel workbook, sends SMS and push
 * notifications, and builds the small modal dialogs for forums, edit locks, payments, colors and
 * product choice. The export reads the stored query through the SQLite service. It rewrites that
 * query's WHERE clause so its columns carry a "c." prefix, loads matching complaints through the
 * MySQL service, and fills the sheet on a background task while a progress dialog updates on the
 * UI thread. The SMS helpers read the API reply from the shared Globals.TempSmsResponse after each
 * send. Each dialog follows one pattern: controls come from the static factory methods, and a
 * Click handler validates the input and swaps the button for a LoaderControl while it awaits the
 * MySQL service. On success the handler closes the dialog; on failure it restores the button. The
 * payment editor also recomputes the invoice's payment status and raises PaymentSaved.
 */
using Bunifu.UI.WinForms;
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZenriTia.Properties;
using System.Linq;
using System.Drawing;
using Bunifu.UI.WinForms.Utils;
using OfficeOpenXml;
using System.Data;
using Newtonsoft.Json.Linq;

namespace ZenriTia
{
    /// <summary>
    /// Each instance creates its own pair of service objects in the constructor, and every method
    /// on the instance shares them.
    /// </summary>
    internal class HelperFunctions
    {
        /// <summary>
        /// Used only by DoExcelExport, to read the saved last-query setting.
        /// </summary>
        private readonly SQLiteService sqliteService;
        /// <summary>
        /// Handles every database read and write here: complaints export data, forums and their
        /// users, edit locks, payments, invoices, product colors, products and SMS logs.
        /// </summary>
        private readonly MySqlService sqlService;

        /// <summary>
        /// Raised only by CreateEditPaymentForm, after both the payment row and the invoice's
        /// payment_status have been written, so subscribers can reload fresh figures.
        /// </summary>
        public event EventHandler PaymentSaved;

        public HelperFunctions()
        {
            sqlService = new MySqlService();
            sqliteService = new SQLiteService();
        }
        /// <summary>
        /// The method is async void, so callers cannot await it. It returns to the caller at the
        /// first await, and the rest runs later on the UI thread. It does nothing at all, and shows
        /// no message, when no last query is stored. Only the "complaints" module loads data; any
        /// other value reaches the "no records" message.
        /// </summary>
        public async void DoExcelExport(string dataModule)
        {
            // The stored text is a full SQL statement, and only its WHERE clause, between "WHERE"
            // and "ORDER BY", is reused for the export query.
            var userLastQueryInfo = sqliteService.GetAppSetting(Globals.SystemSettings["lastQuery"]);

            if (!string.IsNullOrWhiteSpace(userLastQueryInfo))
            {
                // Both searches ignore case and find the first occurrence. If either keyword is
                // missing, extractedWhereClause stays empty and the export fetch gets no filter
                // text.
                int whereIndex = userLastQueryInfo.IndexOf("WHERE", StringComparison.OrdinalIgnoreCase);
                int orderByIndex = userLastQueryInfo.IndexOf("ORDER BY", StringComparison.OrdinalIgnoreCase);
                string extractedWhereClause = "";

                if (whereIndex != -1 && orderByIndex != -1)
                {
                    // Extract WHERE clause
                    extractedWhereClause = userLastQueryInfo.Substring(whereIndex, orderByIndex - whereIndex).Trim();
                    // Splitting uses the literal upper-case "AND", so a lower-case "and" is not a
                    // separator. For example, "WHERE 1 AND status = 2" splits into "WHERE 1 " and
                    // " status = 2", which are trimmed below.
                    string[] conditions = extractedWhereClause.Split(new string[] { "AND" }, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < conditions.Length; i++)
                    {
                        string condition = conditions[i].Trim();

                        // The first piece keeps its leading WHERE keyword and is passed through
                        // untouched. In "WHERE 1 AND status = 2" that piece is "WHERE 1", so only
                        // the later condition gets the prefix.
                        if (condition.StartsWith("WHERE", StringComparison.OrdinalIgnoreCase) || condition == "1")
                        { 
                            // Keep WHERE and "1" unchanged
                            conditions[i] = condition;
                        }
                        else if (condition.Contains(".") || condition.StartsWith("("))
                        {
                            // If the column already has an alias, or the part is the search's
                            // group of tbl_complaints columns, don't modify it
                            conditions[i] = condition;
                        }
                        else
                        {
                            // Split condition into column and operator/value
                            string[] conditionParts = condition.Split(new char[] { ' ' }, 2);

                            // The prefix goes onto the column in the text before the first space, inside
                            // a function's brackets. For example, "status = 2" becomes "c.status = 2",
                            // "name LIKE '%a b%'" becomes "c.name LIKE '%a b%'" and
                            // "DATE(date_at) = CURDATE()" becomes "DATE(c.date_at) = CURDATE()".
                            if (conditionParts.Length > 1)
                            {
                                string columnName = conditionParts[0];
                                string remainingPart = conditionParts[1];
                                // LastIndexOf returns -1 when the column text has no bracket, and
                                // adding 1 makes the insert position 0, so "status" becomes
                                // "c.status". In "DATE(date_at)" the bracket is at index 4, so the
                                // prefix goes in at 5.
                                conditions[i] = columnName.Insert(columnName.LastIndexOf('(') + 1, "c.") + " " + remainingPart;
                            }
                            else
                            {
                                conditions[i] = condition; // Keep unchanged if no separate column found
                            }
                        }
                    }

                    // Rejoining with " AND " restores the spaces removed by Trim. For example,
                    // "WHERE 1" and "c.status = 2" become "WHERE 1 AND c.status = 2", and the
                    // keyword WHERE stays at the front of the text passed on.
                    extractedWhereClause = string.Join(" AND ", conditions);

                    int limitIndex = userLastQueryInfo.IndexOf("LIMIT", StringComparison.OrdinalIgnoreCase);

                    if (limitIndex != -1)
                    {
                        userLastQueryInfo.Substring(orderByIndex, limitIndex - orderByIndex).Trim(); // ORDER BY till LIMIT
                    }
                    else
                    {
                        userLastQueryInfo.Substring(orderByIndex).Trim(); // ORDER_BY to the end
                    }
                }

                // Keys are field names looked up in each record, and values are the header texts.
                // Header row and data rows both walk this same dictionary, so each value lands
                // under its own header.
                Dictionary<string, string> columnMappings;
                List<Dictionary<string, object>> filteredDocs = new List<Dictionary<string, object>>();

                // Now, we need to set the default columns we need to return per module and get the respective module data                 
                columnMappings = null;

                // For any other module name, filteredDocs stays the empty list and columnMappings
                // stays null. The count check below then stops the method before columnMappings is
                // used.
                if (dataModule == "complaints") {
                    // extractedWhereClause is empty when the saved query lacked either WHERE or
                    // ORDER BY.
                    var complaintsFilteredData = await sqlService.GetComplaintsExportData(extractedWhereClause);
                    filteredDocs = complaintsFilteredData;
                    columnMappings = Globals.complaintsExcelColumnMappings;
                }

                // An empty result shows an error box and ends the export without asking for a
                // file.
                if (filteredDocs.Count == 0)
                {
                    // If no records are found..
                    GlobalMsgs.ShowMessageBox("GeneralError", "There are no records matching criteria that can be exported.");
                    return;
                }
                else
                {
                    // The using block disposes the dialog once the export finishes or the user
                    // cancels.
                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.Filter = "Excel Files|*.xlsx";
                        saveFileDialog.Title = "Save exported Excel file";
                        saveFileDialog.FileName = "ExportedData.xlsx";

                        // Cancelling the save dialog writes nothing and shows an error message
                        // instead.
                        if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        {
                            GlobalMsgs.ShowMessageBox("GeneralError", "You did not select any file to save exported data.");
                            return;
                        }

                        string filePath = saveFileDialog.FileName;

                        // The progress dialog is shown modeless with Show, so the UI thread stays
                        // free to run the Invoke updates posted from the background loop.
                        using (var progressDialog = new ProgressDialog("Preparing to export..."))
                        {
                            // Maximum equals the record count, and Value is set to row + 1, so the
                            // bar reaches Maximum exactly on the last record; with 3 records,
                            // Values run 1, 2, 3.
                            progressDialog.progressBar.Maximum = filteredDocs.Count;
                            progressDialog.Show();

                            // Run export operation in background
                            await Task.Run(() =>
                            {
                                // The package lives in memory until SaveAs writes it to the chosen
                                // path.
                                using (var package = new ExcelPackage())
                                {
                                    var worksheet = package.Workbook.Worksheets.Add("ExportedData");

                                    // Add headers
                                    int colIndex = 1;
                                    // Worksheet cells are 1-based, so headers fill row 1 from
                                    // column 1, in the dictionary's enumeration order, in bold.
                                    foreach (var column in columnMappings)
                                    {
                                        var headerCell = worksheet.Cells[1, colIndex];
                                        headerCell.Value = column.Value;
                                        headerCell.Style.Font.Bold = true;
                                        colIndex++;
                                    }

                                    // Add rows
                                    for (int row = 0; row < filteredDocs.Count; row++)
                                    {
                                        // Record index row goes to sheet row row + 2, below the
                                        // header; record 0 lands in sheet row 2.
                                        var doc = filteredDocs[row];
                                        colIndex = 1;

                                        foreach (var column in columnMappings)
                                        {
                                            string fieldName = column.Key;
                                            // A field absent from the record becomes null, which
                                            // turns into the text "N/A" below.
                                            object fieldValue = doc.ContainsKey(fieldName) ? doc[fieldName] : null;
                                            object cellValue;

                                            // Handle date or null values
                                            if (fieldValue is DateTime dateValue)
                                            {
                                                // DateTime values are turned into text by
                                                // GeneralFunctions.FormatSQLDate, so the cell holds
                                                // a string; every other value is stored as its
                                                // ToString text.
                                                cellValue = GeneralFunctions.FormatSQLDate(dateValue);
                                            }
                                            else
                                            {
                                                cellValue = fieldValue?.ToString() ?? "N/A";
                                            }

                                            // Apply specific transformation logic
                                            if (fieldName == "status")
                                            {
                                                if (dataModule == "complaints")
                                                {
                                                    int statusValue;
                                                    // Check if fieldValue is an integer or a valid integer string
                                                    if (fieldValue is int intValue && Globals.ComplaintStatus.ContainsKey(intValue))
                                                    {
                                                        cellValue = Globals.ComplaintStatus[intValue];
                                                    }
                                                    else if (int.TryParse(fieldValue?.ToString(), out statusValue) && Globals.ComplaintStatus.ContainsKey(statusValue))
                                                    {
                                                        cellValue = Globals.ComplaintStatus[statusValue];
                                                    }
                                                    else
                                                    {
                                                        cellValue = "Unknown";
                                                    }
                                                }
                                                else
                                                {
                                                    if (fieldValue is int intValue)
                                                    {
                                                        // Outside the complaints module, a numeric status
                                                        // becomes an active or inactive label from
                                                        // GeneralFunctions.GetActiveInactiveLabel.
                                                        cellValue = GeneralFunctions.GetActiveInactiveLabel(intValue);
                                                    }
                                                    else if (int.TryParse(fieldValue?.ToString(), out int statusValue))
                                                    {
                                                        cellValue = GeneralFunctions.GetActiveInactiveLabel(statusValue);
                                                    }
                                                    else
                                                    {
                                                        cellValue = "Unknown";
                                                    }
                                                }
                                            }


                                            // Write data into the worksheet
                                            worksheet.Cells[row + 2, colIndex].Value = cellValue;
                                            // colIndex advances once per mapping, including
                                            // missing fields, so every row has the same number of
                                            // cells as the header.
                                            colIndex++;
                                        }

                                        // Update progress bar
                                        progressDialog.Invoke((Action)(() =>
                                        {
                                            progressDialog.progressBar.Value = row + 1;
                                            // The label reads, for example, "Exporting record 4 of
                                            // 10" after the fourth record.
                                            progressDialog.label.Text = $"Exporting record {row + 1} of {filteredDocs.Count}";
                                            progressDialog.label.TextAlign = ContentAlignment.MiddleLeft;
                                        }));
                                    }
                                    // Save the Excel file
                                    package.SaveAs(new FileInfo(filePath));
                                }
                            });
                            // This runs only after the background task has finished building and
                            // saving the workbook.
                            progressDialog.Close();
                        }
                        // Notify user after export completion
                        GlobalMsgs.ShowMessageBox("GeneralSuccess", "Data Export completed successfully!");
                    }
                }


            }
        }
        /// <summary>
        /// mobileNo, invoiceNo and invoiceTotal go into the JSON text exactly as passed in.
        /// variables_values joins the invoice number and total with "|", so "INV12" and "500" give
        /// "INV12|500". The method returns true only when the reply reports success.
        /// </summary>
        public async Task<bool> SendInvoiceSms(string mobileNo, string invoiceNo, string invoiceTotal)
        {
            await ApiCommService.SendSmsAsync(@"{
                        ""message_id"": ""198702"",
                        ""numbers"": """ + mobileNo + @""",
                        ""variables_values"": """ + invoiceNo + "|" + invoiceTotal + @""",
                        ""flash"": false,
                        ""schedule_time"": null
                    }");

            // The outcome is read from the shared Globals.TempSmsResponse after the await, not
            // from the return value of the send call.
            var smsResponse = Globals.TempSmsResponse;

            // A missing or blank reply counts as a failed send.
            if (string.IsNullOrWhiteSpace(smsResponse)) return false;

            try
            {
                var data = JObject.Parse(smsResponse);
                // A missing "success" key counts as 0 and a missing response.return as false. For
                // example, {"success":1,"response":{"return":true}} gives true, and any other
                // combination gives false.
                int successCode = (int?)data["success"] ?? 0;
                bool msgReceived = (bool?)data["response"]?["return"] ?? false;

                return successCode == 1 && msgReceived;
            }
            catch (Exception ex)
            {
                Globals.ConsoleLogger?.LogMessage("Error parsing SMS response: " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Sends the DLT SMS, then inserts one SMS log row whether or not the API replied. Every
        /// exception from either step goes to AppErrorHandler, so awaiting this method does not
        /// throw.
        /// </summary>
        public async Task SendAndLogSms(string mobileNo, string complaintId, string complaintLogId, string caseType)
        {
            try
            {
                await ApiCommService.SendDltSmsAsync(mobileNo, complaintId, caseType);                
                // INsert the SMS logs
                var (messageSid, apiStatus) = (default(string), default(string));
                var dataModel = new DataModel(TableSchemas.GetSmsLogSchema());

                //Set values
                dataModel.Set("complaint_id", complaintId);
                dataModel.Set("complaint_logid", complaintLogId);
                dataModel.Set("mobile", mobileNo);
                dataModel.Set("case_type", caseType);

                if (!string.IsNullOrWhiteSpace(Globals.TempSmsResponse))
                {
                    // Parse response
                    (messageSid, apiStatus) = GeneralFunctions.ParseSmsResponse(Globals.TempSmsResponse);

                    // If the parsed reply has no status, "failure" is stored. If it has no message
                    // id, the raw reply text is kept as response_data.
                    dataModel.Set("status", apiStatus ?? "failure");
                    dataModel.Set("response_data", messageSid ?? Globals.TempSmsResponse);
                }
                else
                {
                    // With no reply at all, the log row still records a failure and an explanatory
                    // text.
                    dataModel.Set("status", "failure");
                    dataModel.Set("response_data", "No response received from SMS API");
                }

                // "add" asks the model for its insert data, which is then passed to ManageSmsLogs
                // with the same mode.
                var insertSmsData = dataModel.GetData("add");

                // Insert SMS log
                await sqlService.ManageSmsLogs("add", insertSmsData);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("receiving SMS response", ex.Message, "HelperFunctions_SendAndLogSms", ex);
            }
        }
        /// <summary>
        /// Sends the case-assignment SMS to the technician's cached mobile number, or only logs a
        /// message when the cache returns an empty array.
        /// </summary>
        public async Task SendSmsToTechnician(int userId, string caseId) {
            var caseAssignedUser = GlobalCache.GetUserMobileFromCache(userId);

            if (caseAssignedUser.Length > 0)
            {
                // Only the first cached number is used, even when the cache holds more.
                var mobileNo = caseAssignedUser[0];

                Globals.ConsoleLogger?.LogMessage($"Retrieved mobile number: {caseAssignedUser}");

                // The case id goes where the complaint id is passed in SendAndLogSms, with the
                // fixed case type "case_assign_to_technician". No SMS log row is written here.
                await ApiCommService.SendDltSmsAsync(mobileNo, caseId, "case_assign_to_technician");
            }
            else
            {
                Globals.ConsoleLogger?.LogMessage("No mobile number found in cache for the given user ID.");
            }
        }
        /// <summary>
        /// Sends one push notification to every device id cached for the user; userName is used
        /// only in the message body.
        /// </summary>
        public async Task SendTechnicianDeviceNotification(int userId, string userName)
        {
            string[] caseAssignedUser = GlobalCache.GetUserDeviceIdFromCache(userId);   
            
            if(caseAssignedUser.Length > 0)
            {
                // device_token carries the whole array of the technician's device ids. user_id is
                // the signed-in sender, not the technician.
                var jsonRequest = new Dictionary<string, object>
                    {
                        { "device_token", caseAssignedUser },
                        { "msg_title", "Norsalin New Complaint Assigned" },
                        { "msg_body", $"Hi {userName}, Norsalin has submitted a new complaint for you" },
                        { "msg_type", "assigned" },
                        { "user_id", Globals.CurrentUser.UserId }
                    };


                await ApiCommService.SendTextNotification(jsonRequest);
            }
            else
            {
                Globals.ConsoleLogger?.LogMessage("No devices found.");
            }

        }
        /// <summary>
        /// Notifies every device cached for users of type "Admin". The title, body and type depend
        /// on caseType, and an unrecognised caseType logs and sends nothing.
        /// </summary>
        public async Task SendDeviceNotifications(string caseType, string complaintId = null)
        {
            // Retrieve device tokens for Admins
            var adminTokens = GlobalCache.GetDeviceIdsByUserType("Admin");

            // Ensure there are devices to notify
            if (adminTokens == null || adminTokens.Length == 0)
            {
                // With no admin devices, nothing is sent and nothing is thrown.
                Globals.ConsoleLogger?.LogMessage("No devices found.");
                return;
            }

            // Create JSON request
            var jsonRequest = new Dictionary<string, object>
            {
                { "device_token", adminTokens },
                { "user_id", Globals.CurrentUser.UserId }
            };

            // Matching ignores case, so "Resolve" and "RESOLVE" both select the resolved message.
            switch (caseType.ToLowerInvariant())
            {
                case "generate":
                    jsonRequest["msg_title"] = "Norsalin New Complaint";
                    jsonRequest["msg_body"] = "Norsalin new complaint has been registered";
                    jsonRequest["msg_type"] = "registered";
                    break;

                case "resolve":
                    jsonRequest["msg_title"] = "Norsalin Complaint Resolved";
                    // Concatenating a null complaintId adds nothing, so the body then ends after
                    // "successfully! ".
                    jsonRequest["msg_body"] = "Norsalin complaint resolved successfully! " + complaintId;
                    jsonRequest["msg_type"] = "resolved";
                    break;

                case "close":
                    jsonRequest["msg_title"] = "Norsalin Complaint Closed";
                    jsonRequest["msg_body"] = "Norsalin complaint closed successfully! " + complaintId;
                    jsonRequest["msg_type"] = "closed";
                    break;

                default:
                    Globals.ConsoleLogger?.LogMessage("Unknown caseType: " + caseType);
                    return;
            }

            await ApiCommService.SendTextNotification(jsonRequest);
        }
        /// <summary>
        /// Shows a modal dialog that inserts one forum name. ShowDialog blocks until the handler
        /// closes it on success or the user presses Esc.
        /// </summary>
        public void CreateAddForumForm()
        {
            var formDialog = DialogFactory.CreateDialog("Add Forum", size: "300x180");

            // Label
            var nameLabel = CreateLabel("Forum Name :", 20, 10);
            var txtForumName = CreateTextbox(20, 30, "");

            formDialog.Controls.Add(nameLabel);
            formDialog.Controls.Add(txtForumName);

            // Button
            var buttonPanel = CreateButtonPanel();
            var btnSubmit = CreateStyledButton("Submit", 80);
            buttonPanel.Controls.Add(btnSubmit);

            formDialog.Controls.Add(buttonPanel);

            // The handler runs on every click and creates a fresh loader each time, so a failed
            // attempt can be retried.
            btnSubmit.Click += async (s, args) =>
            {
                string forumName = txtForumName.Text.Trim();
                LoaderControl loaderControl = new LoaderControl();

                // Trim runs first, so a name of only spaces is refused and the dialog stays open.
                if (string.IsNullOrEmpty(forumName))
                {
                    GlobalMsgs.ShowMessageBox("GeneralError", "Please enter a forum name.");
                    return;
                }

                try
                {
                    // Hiding the button while the insert is awaited stops a second click from
                    // submitting the same forum twice.
                    btnSubmit.Visible = false;

                    loaderControl.ResizeLoader();
                    // Centers the loader in the button panel. For example, a 300-pixel-wide panel
                    // and a 60-pixel loader give Left (300 - 60) / 2 = 120.
                    loaderControl.Location = new Point((buttonPanel.Width - loaderControl.Width) / 2, (buttonPanel.Height - loaderControl.Height) / 2);
                    buttonPanel.Controls.Add(loaderControl);

                    var dataModel = new DataModel(TableSchemas.GetForumSchema());


                    dataModel.Set("name", forumName);

                    var insertData = dataModel.GetData("add");

                    // The loader is not removed on success because the dialog closes right after
                    // the message box.
                    await sqlService.ManageForums("add", insertData);
                    GlobalMsgs.ShowMessageBox("RecordAdd", "Forum");

                    formDialog.Close();
                }
                catch (Exception ex)
                {
                    // Remove Loader
                    buttonPanel.Controls.Remove(loaderControl);

                    // Display Button
                    btnSubmit.Visible = true;
                    // After the loader is removed and the button shown again, the error is
                    // reported, and the dialog stays open with the typed name.
                    AppErrorHandler.HandleError("adding new forum details", "Forum Addition Failed", "HelperFunctions_CreateAddForumForm", ex, true);
                }

            };

            // Close on "Esc" Key Press
            GeneralFunctions.EnableEscToClose(formDialog);

            // EnableEscToClose must be wired before this call, because ShowDialog does not return
            // until the dialog is closed.
            formDialog.ShowDialog();
        }
        /// <summary>
        /// Loads all forums before building the dialog, and lists only those whose ID is not 1, 2
        /// or 3, so those three can never be deleted from here.
        /// </summary>
        public async void CreateDeleteForumForm()
        {
            var forumsData = await sqlService.GetForums();

            Dictionary<string, int> forumNameIdMap = new Dictionary<string, int>();

            // Dialog creation waits until the forum list has loaded, so the dropdown is filled
            // before the dialog appears.
            var formDialog = DialogFactory.CreateDialog("Delete Forum", size: "300x180");

            // Dropdown
            var selectedForumDropdown = new BunifuDropdown()
            {
                Left = 20,
                Top = 30,
                Width = 240,
                Height = 25,
                Font = new Font("Segoe UI", 9, FontStyle.Regular)
            };
            selectedForumDropdown.Items.Clear();
            // Index 0 is a placeholder that names no forum; the submit handler refuses it.
            selectedForumDropdown.Items.Add("--- Select Forum ---");

            foreach (var forum in forumsData)
            {
                int forumId = Convert.ToInt32(forum["forum_id"]);
                string forumName = forum["name"].ToString();

                // Skip the forums with IDs 1, 2 and 3
                if (forumId == 1 || forumId == 2 || forumId == 3) continue;

                selectedForumDropdown.Items.Add(forumName);
                // A name seen twice appears twice in the dropdown, but both entries map to the ID
                // stored last.
                forumNameIdMap[forumName] = forumId;
            }

            selectedForumDropdown.SelectedIndex = 0;
            formDialog.Controls.Add(selectedForumDropdown);

            var nameLabel = CreateLabel("Select Forum :", 20, 10);
            formDialog.Controls.Add(nameLabel);

            // Button
            var buttonPanel = CreateButtonPanel();
            var btnSubmit = CreateStyledButton("Submit", 80);
            buttonPanel.Controls.Add(btnSubmit);

            formDialog.Controls.Add(buttonPanel);

            btnSubmit.Click += async (s, args) =>
            {
                // "<= 0" catches both the placeholder at index 0 and -1 when nothing is selected.
                if (selectedForumDropdown.SelectedIndex <= 0)
                {
                    GlobalMsgs.ShowMessageBox("NoSelection", "Forum");
                    return;
                }

                var selectedValue = selectedForumDropdown.SelectedItem?.ToString();
                if (string.IsNullOrEmpty(selectedValue) || !forumNameIdMap.ContainsKey(selectedValue))
                {
                    GlobalMsgs.ShowMessageBox("GeneralError", "Invalid forum selection.");
                    return;
                }

                // The ID is read back through the name map because the dropdown holds only the
                // names.
                int forumId = forumNameIdMap[selectedValue];

                LoaderControl loaderControl = new LoaderControl();

                // Only a Yes answer deletes anything; any other answer shows the cancel message
                // and leaves the dialog open.
                if (GlobalMsgs.ShowDialogMessageBox("ConfirmDeleteBig", "Are you sure you want to delete this forum?\n(This will delete all forum messages and users)") == DialogResult.Yes)
                {
                    // proceed with deletion
                    try
                    {
                        btnSubmit.Visible = false;

                        loaderControl.ResizeLoader();
                        loaderControl.Location = new Point((buttonPanel.Width - loaderControl.Width) / 2, (buttonPanel.Height - loaderControl.Height) / 2);
                        buttonPanel.Controls.Add(loaderControl);

                        // Deletion passes no data model, only the forum ID as text.
                        await sqlService.ManageForums("del", null, forumId.ToString());
                        GlobalMsgs.ShowMessageBox("RecordDel", "Forum");

                        formDialog.Close();
                    }
                    catch (Exception ex)
                    {
                        // Remove Loader
                        buttonPanel.Controls.Remove(loaderControl);

                        // Display Button
                        btnSubmit.Visible = true;

                        AppErrorHandler.HandleError("deleting the forum records", "Forum Delete Failed", "HelperFunctions_CreateDeleteForumForm", ex, true);
                    }
                }
                else
                {
                    // cancelled deletion
                    GlobalMsgs.ShowMessageBox("GeneralCancel", "Deletion of forum was cancelled.");
                }

            };

            // Close on "Esc" Key Press
            GeneralFunctions.EnableEscToClose(formDialog);

            formDialog.ShowDialog();
        }
        /// <summary>
        /// Lets the user pick a forum and check active chat users to add to it. Changing the forum
        /// checks its current members. Submit inserts only the checked users who are not already
        /// members, and unchecking a member removes nothing.
        /// </summary>
        public async void AssignForumUsersForm()
        {
            // Each cached active chat user becomes one checkbox, keyed by user_id.
            var usersData = GlobalCache.GetActiveChatUsers();

            // Dropdown
            var nameLabel = CreateLabel("Select Forum :", 20, 20);
            nameLabel.Font = new Font("Segoe UI", 9, FontStyle.Bold);


            var selectedForumDropdown = new BunifuDropdown()
            {
                Left = 120,
                Top = 10,
                Width = 200,
                Height = 25,
                Font = new Font("Segoe UI", 9, FontStyle.Regular)
            };
            selectedForumDropdown.Items.Clear();
            selectedForumDropdown.Items.Add("--- Select Forum ---");

            // Unlike the delete dialog, every forum is listed here, including IDs 1 to 3.
            var forumsData = await sqlService.GetForums();
            var forumNameIdMap = new Dictionary<string, int>();
            // forumId is captured by both handlers. The dropdown handler sets it, and the submit
            // handler uses it for the inserts.
            int forumId = 0;

            // The dropdown handler replaces this set on each change of forum, and submit filters
            // against whatever set it holds at click time.
            HashSet<int> assignedUserIds = new HashSet<int>();

            // Add forum items to dropdown
            foreach (var forum in forumsData)
            {
                int forumId2 = Convert.ToInt32(forum["forum_id"]);
                string forumName2 = forum["name"].ToString();
                forumNameIdMap[forumName2] = forumId2;
                selectedForumDropdown.Items.Add(forumName2);
            }

            selectedForumDropdown.SelectedIndex = 0;

            // Dialog
            var formDialog = DialogFactory.CreateDialog("Assign User(s)", "450x450", true);

            formDialog.Controls.Add(nameLabel);
            formDialog.Controls.Add(selectedForumDropdown);

            // === GroupBox and Checkboxes === //
            int checkboxWidth = 170;
            int checkboxHeight = 30;
            // Despite its name, this is the number of checkbox rows: the user count divided by 2,
            // rounded up. Five users give 3 rows.
            int columns = (int) Math.Ceiling((double) usersData.Count / 2);
            int marginLeft = 20;
            int spacing = 10;
            int numColumns = 2;
            // The group height is 20 plus 40 per row; 3 rows give 20 + 3 * 40 = 140 pixels.
            int groupBoxHeight = marginLeft + columns * (checkboxHeight + spacing); // Title + checkboxes + padding
            int col = 0, row = 0;

            GroupBox userCheckboxGroup = new GroupBox
            {
                Text = "Select Users",
                Left = marginLeft,
                Top = selectedForumDropdown.Height + 20,
                Width = 380,
                Height = groupBoxHeight,
                Font = new Font("Segoe UI", 9, FontStyle.Bold),
                Margin = new Padding(10, 5, 5, 5)
            };

            // Where we'll store access to each checkbox
            Dictionary<int, CheckBox> checkBoxes = new Dictionary<int, CheckBox>();            

            foreach (var checkboxUser in usersData)
            {
                int userId = Convert.ToInt32(checkboxUser["user_id"]);
                string label = checkboxUser["first_name"].ToString() + " " + checkboxUser["last_name"].ToString();

                // Checkbox n sits at column n % 2 and row n / 2. The third user (index 2) lands at
                // Left 20 + 0 * 180 = 20, Top 20 + 1 * 40 = 60.
                var checkbox = new CheckBox
                { 
                    Width = checkboxWidth,
                    Height = checkboxHeight,
                    Left = marginLeft + (col * (checkboxWidth + spacing)),
                    Top = marginLeft + (row * (checkboxHeight + spacing)),
                    Name = $"checkbox_{userId}",
                    Text = label,
                    Cursor = Cursors.Hand,
                    Font = new Font("Segoe UI", 9, FontStyle.Regular),
                    Margin = new Padding(5),
                };

                // If a user ID repeats, both checkboxes are shown, but only the later one is kept
                // here and read by submit.
                checkBoxes[userId] = checkbox;
                userCheckboxGroup.Controls.Add(checkbox);

                col++;
                // After the second column the layout wraps to the next row, giving two checkboxes
                // per row.
                if (col >= numColumns)
                {
                    col = 0;
                    row++;
                }
            }

            formDialog.Controls.Add(userCheckboxGroup);

            // Dropdown Change Event
            selectedForumDropdown.SelectedIndexChanged += async (s, e) =>
            {
                // All boxes are cleared first, so no tick from the previous forum carries over.
                foreach (var kvp in checkBoxes)
                {
                    kvp.Value.Checked = false;
                }

                // Picking the placeholder leaves everything unchecked and keeps assignedUserIds
                // from the last forum; submit refuses the placeholder anyway.
                if (selectedForumDropdown.SelectedIndex == 0)
                {
                    return;
                }

                var selectedForumName = selectedForumDropdown.SelectedItem?.ToString();
                if (string.IsNullOrEmpty(selectedForumName) || !forumNameIdMap.ContainsKey(selectedForumName))
                    return;

                // The text form of the ID is taken from the loaded rows for the member query,
                // while the int form used for inserts comes from the name map.
                var forumIdStr = forumsData.Where(f => f["name"].ToString() == selectedForumName).Select(f => f["forum_id"].ToString()).FirstOrDefault();
                forumId = forumNameIdMap[selectedForumName];

                var forumUsersData = await sqlService.GetForumUsers(forumIdStr, null);

                // Members of the chosen forum are collected as ints so the checkboxes, keyed by
                // int user id, can be ticked to match.
                assignedUserIds = new HashSet<int>(forumUsersData.Select(u => Convert.ToInt32(u["user_id"])));


                foreach (var kvp in checkBoxes)
                {
                    kvp.Value.Checked = assignedUserIds.Contains(kvp.Key);
                }
            };


            // Submit
            var buttonPanel = CreateButtonPanel();
            var btnSubmit = CreateStyledButton("Submit", 150);
            buttonPanel.Controls.Add(btnSubmit);

            formDialog.Controls.Add(buttonPanel);

            btnSubmit.Click += async (s, args) =>
            {
                // Index 0 is the placeholder, which names no forum.
                if (selectedForumDropdown.SelectedIndex <= 0)
                {
                    GlobalMsgs.ShowMessageBox("NoSelection", "Forum");
                    return;
                }

                // Members pre-ticked by the dropdown handler are included here, which is why the
                // next step filters them out.
                var selectedUserIds = checkBoxes
                    .Where(kvp => kvp.Value.Checked)
                    .Select(kvp => kvp.Key)
                    .ToList();

                if (selectedUserIds.Count == 0)
                {
                    GlobalMsgs.ShowMessageBox("NoSelection", "User");
                    return;
                }

                // Filter out already assigned users
                var newUsersToAssign = selectedUserIds.Where(id => !assignedUserIds.Contains(id)).ToList();

                // When every ticked user is already a member, nothing is written and the dialog
                // stays open.
                if (newUsersToAssign.Count == 0)
                {
                    GlobalMsgs.ShowMessageBox("GeneralError", "No new users to assign to selected forum.");
                    return;
                }

                // Show loader + disable button
                LoaderControl loaderControl = new LoaderControl();
                btnSubmit.Visible = false;
                loaderControl.ResizeLoader();
                loaderControl.Location = new Point((buttonPanel.Width - loaderControl.Width) / 2, (buttonPanel.Height - loaderControl.Height) / 2);
                buttonPanel.Controls.Add(loaderControl);

                try
                {
                    // Assign each user to the selected forum
                    foreach (int userIdForForum in newUsersToAssign)
                    {
                        var userDataModel = new DataModel(TableSchemas.GetForumUserSchema());

                        userDataModel.Set("forum_id", forumId);
                        userDataModel.Set("user_id", userIdForForum);

                        var insertUserData = userDataModel.GetData("add");
                        await sqlService.ManageForumUsers("add", insertUserData);
                    }

                    GlobalMsgs.ShowMessageBox("GeneralSuccess", "User(s) successfully assigned to the forum!!");
                    formDialog.Close();
                }
                catch (Exception ex)
                {
                    // Remove Loader
                    buttonPanel.Controls.Remove(loaderControl);

                    // Display Button
                    btnSubmit.Visible = true;
                    AppErrorHandler.HandleError("assigning users to the forum", "Forum Assign Failed", "HelperFunctions_AssignForumUsersForm", ex, true);
                }
            };


            // Close on "Esc" Key Press
            GeneralFunctions.EnableEscToClose(formDialog);

            formDialog.ShowDialog();

        }
        /// <summary>
        /// Clears edit locks held by the signed-in user or, for an admin only, all locks. For other
        /// users rdoOptionAll stays null, and the handler checks for that.
        /// </summary>
        public void CreateEditLockForm()
        {
            var formDialog = DialogFactory.CreateDialog("Clear Edit Locks", size: "300x180");

            var optionLabel = CreateLabel("Select Option : ", 20, 10);
            formDialog.Controls.Add(optionLabel);

            var rdoOptionMy = CreateRadioButton("Clear My Edit Locks (Acquired by yourself)", 20, 35);
            // "My" starts checked, so one option is always chosen unless the user switches to
            // "All".
            rdoOptionMy.Checked = true;
            formDialog.Controls.Add(rdoOptionMy);

            RadioButton rdoOptionAll = null;

            if(Globals.CurrentUser.UserType == Globals.UserTypes["Admin"])
            {
                rdoOptionAll = CreateRadioButton("Clear All Edit Locks (Acquired by others)", 20, 60);
                formDialog.Controls.Add(rdoOptionAll);
            }


            // Button
            var buttonPanel = CreateButtonPanel();
            var btnSubmit = CreateStyledButton("Submit", 80);
            buttonPanel.Controls.Add(btnSubmit);

            formDialog.Controls.Add(buttonPanel);

            btnSubmit.Click += async (s, args) =>
            {
                bool isRdoMyChecked = rdoOptionMy.Checked;
                // The null check covers users who are not admins, for whom the "All" option was
                // never created.
                bool isRdoAllChecked = rdoOptionAll != null && rdoOptionAll.Checked;

                LoaderControl loaderControl = new LoaderControl();

                if (!isRdoMyChecked && !isRdoAllChecked)
                {
                    GlobalMsgs.ShowMessageBox("GeneralError", "Please select an option for clearing Edit Locks.");
                    return;
                }

                try
                {
                    btnSubmit.Visible = false;

                    loaderControl.ResizeLoader();
                    loaderControl.Location = new Point((buttonPanel.Width - loaderControl.Width) / 2, (buttonPanel.Height - loaderControl.Height) / 2);
                    buttonPanel.Controls.Add(loaderControl);

                    string successMsg = String.Empty;

                    // Radio buttons in the same container exclude each other, so exactly one
                    // branch runs. "My" is tested first.
                    if (isRdoMyChecked) 
                    {
                        successMsg = "Edit locks acquired by you have been cleared successfully!";
                        // "del" with no further arguments clears only the caller's own locks; the
                        // call below passes true in the last argument to clear every lock.
                        await sqlService.ManageEditLocks("del");
                    } 
                    else if (isRdoAllChecked)
                    {
                        successMsg = "All Edit locks acquired have been cleared successfully!";
                        await sqlService.ManageEditLocks("del", null, null, null, null, isRdoAllChecked);
                    }

                    GlobalMsgs.ShowMessageBox("GeneralSuccess", successMsg);

                    formDialog.Close();
                }
                catch (Exception ex)
                {
                    // Remove Loader
                    buttonPanel.Controls.Remove(loaderControl);

                    // Display Button
                    btnSubmit.Visible = true;

                    AppErrorHandler.HandleError("deleting the edit locks", "Locks Delete Failed", "HelperFunctions_CreateEditLockForm", ex, true);
                }

            };

            // Close on "Esc" Key Press
            GeneralFunctions.EnableEscToClose(formDialog);

            formDialog.ShowDialog();
        }
        /// <summary>
        /// Shows one payment's fields in read-only text boxes. It loads the payment before building
        /// the dialog and uses only the first row returned.
        /// </summary>
        public async void CreateViewPaymentForm(string paymentId)
        {
            int startLeftLabel = 20;
            // Labels sit at x = 20 and text boxes at x = 180. Each text box is drawn 5 pixels
            // higher than its label so the text lines up.
            int startLeftTextbox = 180;
            int top = 20;
            int spacing = 30;

            // The payment id is passed straight to GetInvoicePaymentData; only the first row
            // returned is shown.
            var paymentData = await sqlService.GetInvoicePaymentData(paymentId);
            var paymentDetail = paymentData[0];

 

            var formDialog = DialogFactory.CreateDialog("View Payment Details", size: "425x300");

            // Payment Method
            formDialog.Controls.Add(CreateLabel("Payment Method:", startLeftLabel, top));
            // Missing values are shown as the "N/A" text from GeneralFunctions.GetStrValueOrNA.
            var txtPaymentMethod = CreateNormalTextbox(startLeftTextbox, top-5, GeneralFunctions.GetStrValueOrNA(paymentDetail, "payment_method"));
            txtPaymentMethod.ReadOnly = true;
            formDialog.Controls.Add(txtPaymentMethod);

            top += spacing;

            // Transaction Ref
            formDialog.Controls.Add(CreateLabel("Transaction Reference:", startLeftLabel, top));
            var txtTransactionRef = CreateNormalTextbox(startLeftTextbox, top-5, GeneralFunctions.GetStrValueOrNA(paymentDetail, "transaction_ref"));
            txtTransactionRef.ReadOnly = true;
            formDialog.Controls.Add(txtTransactionRef);

            top += spacing;

            // Amount
            formDialog.Controls.Add(CreateLabel("Amount:", startLeftLabel, top));
            var txtAmount = CreateNormalTextbox(180, top - 5, GeneralFunctions.GetStrValueOrNA(paymentDetail, "amount"));
            txtAmount.ReadOnly = true;
            formDialog.Controls.Add(txtAmount);

            top += spacing;

            // Remarks
            formDialog.Controls.Add(CreateLabel("Remarks:", startLeftLabel, top));

            var txtRemarks = CreateNormalTextbox(180, top-5, GeneralFunctions.GetStrValueOrNA(paymentDetail, "remarks"));
            txtRemarks.ReadOnly = true;
            txtRemarks.Multiline = true;
            txtRemarks.Height = 60;
            formDialog.Controls.Add(txtRemarks);

            // The remarks box is 60 pixels tall, so the next row moves down by 30 + 40 = 70
            // instead of 30.
            top += spacing + 40; // Because remarks was a textarea and now single line compare to previous fields.

            // Status
            formDialog.Controls.Add(CreateLabel("Status:", startLeftLabel, top));
            // The stored status is shown with its first letter capitalized.
            var txtStatus = CreateNormalTextbox(180, top - 5, GeneralFunctions.CapitalizeFirstLetter(GeneralFunctions.GetStrValueOrNA(paymentDetail, "status")));
            txtStatus.ReadOnly = true;
            formDialog.Controls.Add(txtStatus);

            top += spacing;

            // Created By
            formDialog.Controls.Add(CreateLabel("Created By:", startLeftLabel, top));
            var txtCreatedBy = CreateNormalTextbox(180, top - 5, GeneralFunctions.GetStrValueOrNA(paymentDetail, "created_by"));
            txtCreatedBy.ReadOnly = true;
            formDialog.Controls.Add(txtCreatedBy);

            top += spacing;

            // Close on "Esc" Key Press
            GeneralFunctions.EnableEscToClose(formDialog);

            formDialog.ShowDialog();
        }
        /// <summary>
        /// maxValue, passed in by the caller, is the invoice balance plus this payment's amount. When
        /// isFullPaid is true, the stored amount of this payment is used as the cap instead.
        /// </summary>
        public async void CreateEditPaymentForm(string paymentId, decimal maxValue, bool isFullPaid)
        {
            int startLeftLabel = 20;
            int startLeftTextbox = 180;
            int top = 20;
            // Rows are 40 pixels apart here because dropdowns and textboxes in this form are
            // taller than the plain textboxes in the view dialog.
            int spacing = 40;

            var paymentData = await sqlService.GetInvoicePaymentData(paymentId);
            var paymentDetail = paymentData[0];

            var formDialog = DialogFactory.CreateDialog("Edit Payment Details", size: "450x350");

            // Payment Method
            formDialog.Controls.Add(CreateLabel("Payment Method:", startLeftLabel, top + 5));
            // Both dropdowns start at the stored values, which are kept in lower case ("upi").
            var paymentMethod = CreatePaymentModeDropdown(startLeftTextbox, top-5, "Cash");
            // FindStringExact returns -1 when no item matches, and Math.Max turns that into index
            // 0, "Cash".
            paymentMethod.SelectedIndex = Math.Max(0, paymentMethod.FindStringExact(GeneralFunctions.GetStrValueOrNA(paymentDetail, "payment_method")));
            formDialog.Controls.Add(paymentMethod);
            top += spacing;

            // Transaction Ref
            formDialog.Controls.Add(CreateLabel("Transaction Reference:", startLeftLabel, top + 5));
            var txtTransactionRef = CreateTextbox(startLeftTextbox, top - 5, GeneralFunctions.GetStrValueOrNA(paymentDetail, "transaction_ref"));
            formDialog.Controls.Add(txtTransactionRef);
            top += spacing;

            // Amount
            formDialog.Controls.Add(CreateLabel("Amount:", startLeftLabel, top + 5));
            // The amount starts as the stored value, or the text "N/A" when it is missing; "N/A"
            // fails validation unless the user replaces it.
            var txtAmount = CreateTextbox(startLeftTextbox, top-5, GeneralFunctions.GetStrValueOrNA(paymentDetail, "amount"));
            formDialog.Controls.Add(txtAmount);
            top += spacing;

            // Remarks
            formDialog.Controls.Add(CreateLabel("Remarks:", startLeftLabel, top + 5));
    
            var txtRemarks = CreateTextbox(startLeftTextbox, top-5, GeneralFunctions.GetStrValueOrNA(paymentDetail, "remarks"));
            txtRemarks.Multiline = true;
            txtRemarks.Height = 60;
            formDialog.Controls.Add(txtRemarks);
            // The extra 25 pixels allow for the 60-pixel remarks box before the status row.
            top += spacing + 25;

            // Status
            formDialog.Controls.Add(CreateLabel("Status:", startLeftLabel, top+5));
            // Capitalizing turns a stored "completed" into "Completed", which matches the
            // case-sensitive Items.Contains check in CreateDropdown. "N/A" or an unknown status
            // falls back to index 0, "Completed".
            var ddlStatus = CreateStatusDropdown(startLeftTextbox, top-5, GeneralFunctions.CapitalizeFirstLetter(GeneralFunctions.GetStrValueOrNA(paymentDetail, "status")));
            formDialog.Controls.Add(ddlStatus);

            top += spacing;


            // Submit Buton

            var buttonPanel = CreateButtonPanel();
            var btnSubmit = CreateStyledButton("Submit", 150);

            // Our button click event
            btnSubmit.Click += async (s, args) => {

                // Each check that fails shows its own message and sets hasError, and the handler
                // then returns with the dialog still open.
                bool hasError = false;

                // Validate Payment Amount
                if (string.IsNullOrWhiteSpace(txtAmount.Text))
                {

                    MessageBox.Show("Please enter Payment Amount.");
                    hasError = true;
                }
                else
                {
                    decimal amount;
                    // decimal.TryParse uses the current culture, the same culture
                    // Convert.ToDecimal uses when the value is stored below, so any text accepted
                    // here converts again without error.
                    var isValidAmount = decimal.TryParse(txtAmount.Text, out amount);
                    if (!isValidAmount)
                    {
                        MessageBox.Show("Invalid Payment Amount entered");
                        hasError = true;
                    }
                    else
                    {
                        // Prevent paying more than balance
                        decimal payThreshold = 0;

                        // For a fully paid invoice the cap is this payment's stored amount. A
                        // payment of 800 can then be lowered but not raised above 800.
                        if (isFullPaid) {  // If invoice is fully paid, the threshold value would be the previous payment amount
                            var paymentAmount = Convert.ToDecimal(paymentDetail["amount"]);
                            payThreshold = paymentAmount;    
                        } else { 
                            // Otherwise the cap is the caller's maxValue. With a balance of 1000
                            // and this payment at 500, maxValue is 1500, so 1600 is refused.
                            payThreshold = maxValue; // The threshold value would be the balance amount received from the passin variable
                        }

                        // A cap of 0 or less turns the limit off entirely, so any amount is
                        // accepted.
                        if(payThreshold > 0 && amount > payThreshold)
                        {
                            string message = isFullPaid ? "Payment cannot be greater than previous payment amount, as the invoice is fully paid." : "Payment cannot be greater than balance amount.";

                            GlobalMsgs.ShowMessageBox("GeneralError", message);
                            hasError = true;
                        }
                    }
                }

                if (hasError)
                {
                    return;
                }

                LoaderControl loaderControl = new LoaderControl();

                try
                {

                    btnSubmit.Visible = false;

                    loaderControl.ResizeLoader();
                    loaderControl.Location = new Point((buttonPanel.Width - loaderControl.Width) / 2, (buttonPanel.Height - loaderControl.Height) / 2);
                    buttonPanel.Controls.Add(loaderControl);

                    // The chosen item is stored in lower case, for example "UPI" becomes "upi".
                    var updateStatusValue = ddlStatus.SelectedItem.ToString().ToLower();
                    var updatePaymentMethod = paymentMethod.SelectedItem.ToString().ToLower();

                    var dataModel = new DataModel(TableSchemas.GetInvoicePaymentSchema());

                    dataModel.Set("payment_method", updatePaymentMethod);
                    // The free-text fields are read through GeneralFunctions.GetSanitizedInput,
                    // not straight from the text box.
                    dataModel.Set("transaction_ref", GeneralFunctions.GetSanitizedInput(txtTransactionRef));
                    dataModel.Set("amount", Convert.ToDecimal(txtAmount.Text));
                    // Currency is always written as INR, whatever was stored before.
                    dataModel.Set("currency", "INR");
                    dataModel.Set("remarks", GeneralFunctions.GetSanitizedInput(txtRemarks));
                    dataModel.Set("status", updateStatusValue);           

                    var updatePayData = dataModel.GetData("upd");

                    // "upd" together with paymentId makes this an update of that payment row, not
                    // an insert.
                    await sqlService.ManageInvoicePayments("upd", updatePayData, paymentId);


                    // Now that we have updated the payment values, we need to get check if there are any pending payments, as per which, we need to update the invoice Payment status

                    decimal totalPendingPayment = await sqlService.GetInvoiceBalanceAsync(paymentDetail["invoice_id"].ToString());
                    var invoiceDataModel = new DataModel(TableSchemas.GetInvoiceSchema());

                    // If pending amount is 0, invoice is fully paid
                    if (totalPendingPayment == 0)
                    {
                        invoiceDataModel.Set("payment_status", "Full Paid");
                    }
                    else  //... or its Part Paid
                    {
                        invoiceDataModel.Set("payment_status", "Part Paid");
                    }

                    var updateInvoiceData= invoiceDataModel.GetData("upd");

                    await sqlService.ManageInvoices("upd", updateInvoiceData, paymentDetail["invoice_id"].ToString());


                    GlobalMsgs.ShowMessageBox("GeneralSuccess", "The payment detail(s) have been modified successfully.");

                    // The event fires after both writes succeed and before the dialog closes; it
                    // never fires on a failed save.
                    PaymentSaved?.Invoke(this, EventArgs.Empty);
                    formDialog.Close();

                }
                catch (Exception ex)
                {
                    // Remove Loader
                    buttonPanel.Controls.Remove(loaderControl);

                    // Display Button
                    btnSubmit.Visible = true;

                    AppErrorHandler.HandleError("editing the payment details", "Payment Edit Failed", "HelperFunctions_CreateEditPaymentForm", ex, true);
                }


            };

            // The button goes into the panel after its handler is attached, and the panel is added
            // to the dialog last.
            buttonPanel.Controls.Add(btnSubmit);

            formDialog.Controls.Add(buttonPanel);

            // For ComboBoxes, Set ToolTip on Hover
            GeneralFunctions.AttachHoverEventsToDropdowns(formDialog);

            // Close on "Esc" Key Press
            GeneralFunctions.EnableEscToClose(formDialog);

            formDialog.ShowDialog();
        }
        /// <summary>
        /// The panel docks to the bottom and spans the dialog's width, which is the width the
        /// loader centering in each form divides by.
        /// </summary>
        public static Panel CreateButtonPanel()
        {
            return new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 60,
                Padding = new Padding(0, 5, 0, 10),
                BackColor = Color.Transparent
            };
        }
        /// <summary>
        /// A styled button has no DialogResult, so a click never ends a modal dialog by itself:
        /// the handler closes it after a success and leaves it open, as typed, after a refusal.
        /// </summary>
        public static Button CreateStyledButton(string text="Submit", int LeftPostion = 80)
        {
            // Width is fixed at 130 and Top at 10, so only the left edge changes between dialogs.
            return new Button
            {
                Text = text,
                Left = LeftPostion,
                Width = 130,
                Height = 40,
                Top = 10,
                BackColor = Color.DodgerBlue,
                Cursor = Cursors.Hand,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Segoe UI", 10, FontStyle.Bold, GraphicsUnit.Point),
                ForeColor = SystemColors.ControlLightLight,
                ImageAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(10, 0, 0, 0),
                TextImageRelation = TextImageRelation.ImageBeforeText,
                UseVisualStyleBackColor = false,
                FlatAppearance = { BorderSize = 0 },
                Image = Resources.accept
            };
        }
        /// <summary>
        /// AutoSize sizes each label to its text, so long captions do not clip.
        /// </summary>
        public static Label CreateLabel(string displayText, int leftPos, int topPos)
        {
            return new Label
            {
                Text = displayText,
                Left = leftPos,
                Top = topPos,
                AutoSize = true,
                Font = new Font("Segoe UI", 9, FontStyle.Regular)
            };
        }
        /// <summary>
        /// Radio buttons placed in the same dialog form one group, so checking one unchecks the
        /// rest.
        /// </summary>
        private RadioButton CreateRadioButton(string text, int x, int y)
        {
            return new RadioButton
            {
                Text = text,
                Location = new Point(x, y),
                AutoSize = true,
                Font = new Font("Segoe UI", 9, FontStyle.Regular),
                Cursor = Cursors.Hand
            };
        }
        /// <summary>
        /// Used for editable inputs; the view dialog uses CreateNormalTextbox instead.
        /// </summary>
        public BunifuTextBox CreateTextbox(int leftPos, int topPos, string displayText)
        {
            return new BunifuTextBox
            {
                Left = leftPos,
                Top = topPos,
                Width = 240,
                Height = 20,
                Font = new Font("Segoe UI", 9, FontStyle.Regular),
                Text = displayText
            };
        }
        /// <summary>
        /// Plain TextBox with a single border, narrower than the styled textbox.
        /// </summary>
        public TextBox CreateNormalTextbox(int leftPos, int topPos, string displayText)
        {
            return new TextBox
            {
                Left = leftPos,
                Top = topPos,
                Width = 200,
                Height = 20,
                Font = new Font("Segoe UI", 9, FontStyle.Regular),
                Text = displayText,
                BorderStyle = BorderStyle.FixedSingle
            };
        }
        /// <summary>
        /// The item texts are capitalized, so a selectedValue must match their case to be chosen.
        /// </summary>
        public BunifuDropdown CreateStatusDropdown(int leftPos, int topPos, string selectedValue = "Completed")
        {
            return CreateDropdown(leftPos, topPos, new[] { "Completed", "Pending", "Failed" }, selectedValue);
        }
        /// <summary>
        /// "UPI" is stored in lower case as "upi" after an edit.
        /// </summary>
        public BunifuDropdown CreatePaymentModeDropdown(int leftPos, int topPos, string selectedValue = "Cash")
        {
            return CreateDropdown(leftPos, topPos, new[] { "Cash", "Cheque", "UPI" }, selectedValue);
        }
        /// <summary>
        /// Fills the dropdown from items and selects selectedValue when that exact, case-sensitive
        /// item exists; otherwise it selects index 0. "Pending" selects Pending, but "pending"
        /// selects the first item.
        /// </summary>
        public BunifuDropdown CreateDropdown(int leftPos, int topPos, IEnumerable<string> items, string selectedValue = null)
        {
            var dropdown = new BunifuDropdown()
            {
                Left = leftPos,
                Top = topPos,
                Width = 240,
                Height = 32,
                Font = new Font("Segoe UI", 9, FontStyle.Regular),
                BackColor = Color.White,
                BorderColor = Color.Silver,
                ForeColor = Color.Black
            };

            // Clearing first means the list holds exactly the given items, in their given order.
            dropdown.Items.Clear();

            foreach (var item in items)
            {
                dropdown.Items.Add(item);
            }

            if (!string.IsNullOrWhiteSpace(selectedValue) && dropdown.Items.Contains(selectedValue))
            {
                dropdown.SelectedItem = selectedValue;
            }
            else
            {
                dropdown.SelectedIndex = 0;
            }

            return dropdown;
        }
        /// <summary>
        /// Same flow as the forum add dialog, but it inserts one product color name.
        /// </summary>
        public void CreateAddColorForm()
        {
            var formDialog = DialogFactory.CreateDialog("Add Color", size: "300x180");

            // Label
            var nameLabel = CreateLabel("Color Name :", 20, 10);
            var txtColorName = CreateTextbox(20, 30, "");

            formDialog.Controls.Add(nameLabel);
            formDialog.Controls.Add(txtColorName);

            // Button
            var buttonPanel = CreateButtonPanel();
            var btnSubmit = CreateStyledButton("Submit", 80);
            buttonPanel.Controls.Add(btnSubmit);

            formDialog.Controls.Add(buttonPanel);

            btnSubmit.Click += async (s, args) =>
            {
                string colorName = txtColorName.Text.Trim();
                LoaderControl loaderControl = new LoaderControl();

                // The name is trimmed first, so a name of only spaces is refused and the dialog
                // stays open.
                if (string.IsNullOrEmpty(colorName))
                {
                    GlobalMsgs.ShowMessageBox("GeneralError", "Please enter a color name.");
                    return;
                }

                try
                {
                    btnSubmit.Visible = false;

                    loaderControl.ResizeLoader();
                    loaderControl.Location = new Point((buttonPanel.Width - loaderControl.Width) / 2, (buttonPanel.Height - loaderControl.Height) / 2);
                    buttonPanel.Controls.Add(loaderControl);

                    var dataModel = new DataModel(TableSchemas.GetColorSchema());


                    dataModel.Set("name", colorName);

                    var insertData = dataModel.GetData("add");

                    // The color name is written through ManageProductColors in "add" mode.
                    await sqlService.ManageProductColors("add", insertData);
                    GlobalMsgs.ShowMessageBox("RecordAdd", "Color");

                    formDialog.Close();
                }
                catch (Exception ex)
                {
                    // Remove Loader
                    buttonPanel.Controls.Remove(loaderControl);

                    // Display Button
                    btnSubmit.Visible = true;
                    AppErrorHandler.HandleError("adding new color details", "Color Addition Failed", "HelperFunctions_CreateAddColorForm", ex, true);
                }

            };

            // Close on "Esc" Key Press
            GeneralFunctions.EnableEscToClose(formDialog);

            formDialog.ShowDialog();
        }
        /// <summary>
        /// Returns the chosen product's id, or null when the dialog closes any other way, such as
        /// Esc. Only the Select handler sets DialogResult.OK.
        /// </summary>
        public async Task<int?> CreateSelectProductDialog()
        {
            // Load data
            var productsData = await sqlService.FetchActiveProducts();
            Dictionary<string, int> productNameIdMap = new Dictionary<string, int>();

            // Dialog
            var formDialog = DialogFactory.CreateDialog("Select Product", size: "320x200");

            // Dropdown
            var productDropdown = new BunifuDropdown()
            {
                Left = 20,
                Top = 40,
                Width = 260,
                Height = 30,
                Font = new Font("Segoe UI", 9, FontStyle.Regular)
            };
            productDropdown.Items.Clear();
            productDropdown.Items.Add("--- Select Product ---");

            // Products without a name, or with a blank one, are left out. A repeated name maps to
            // the last product id read.
            foreach (var product in productsData)
            {
          
                int productId = product.Key;
                object nameObj;
                if (product.Value.TryGetValue("name", out nameObj))
                {
                    string productName = nameObj?.ToString();
                    if (!string.IsNullOrWhiteSpace(productName))
                    {
                        productDropdown.Items.Add(productName);
                        productNameIdMap[productName] = productId;
                    }
                }
            }
            productDropdown.SelectedIndex = 0;

            // Label
            var label = CreateLabel("Select Product :", 20, 15);

            // Panel and Button
            var buttonPanel = CreateButtonPanel();
            var btnSelect = CreateStyledButton("Select", 80);

            formDialog.Controls.Add(label);
            formDialog.Controls.Add(productDropdown);
            formDialog.Controls.Add(buttonPanel);
            buttonPanel.Controls.Add(btnSelect);

            // The click handler sets this captured local before the dialog closes, so it holds the
            // choice by the time ShowDialog returns.
            int? selectedProductId = null;

            btnSelect.Click += (s, args) =>
            {
                // "<= 0" refuses both the placeholder and no selection, and leaves the dialog
                // open.
                if (productDropdown.SelectedIndex <= 0)
                {
                    GlobalMsgs.ShowMessageBox("NoSelection", "Product");
                    return;
                }

                string selectedValue = productDropdown.SelectedItem?.ToString();
                if (string.IsNullOrEmpty(selectedValue) || !productNameIdMap.ContainsKey(selectedValue))
                {
                    GlobalMsgs.ShowMessageBox("GeneralError", "Invalid product selection.");
                    return;
                }

                selectedProductId = productNameIdMap[selectedValue];
                // Setting DialogResult to OK is what the return statement checks. Closing by Esc
                // or the title bar leaves it as Cancel, and the method returns null.
                formDialog.DialogResult = DialogResult.OK;
                formDialog.Close();
            };

            // Close on "Esc" Key Press
            GeneralFunctions.EnableEscToClose(formDialog);

            // Show dialog and return result
            return formDialog.ShowDialog() == DialogResult.OK ? selectedProductId : null;
        }
    }
}
