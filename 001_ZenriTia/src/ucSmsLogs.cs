/*
 * Shows SMS log records in the grid one page of 50 at a time, and opens the details of a single
 * log. LoadSmsLogData clears the grid and awaits GetSmsLogDataFromSQL. That method counts the
 * records matching the filter, stores the page count and a range caption in fields, and then
 * fetches one page of logs joined with their complaint's case_id. The loader relabels the event
 * codes, fills the rows and passes the stored caption and page count to the main form, so the
 * fetch must finish before that call. Clicking the view icon loads the log's full record by its
 * hidden id and shows its JSON response in a modal dialog. Clicking a case id switches the main
 * form to the matching complaint.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Linq;
using Bunifu.UI.WinForms;
using System.Threading.Tasks;

namespace ZenriTia
{
    public partial class UCSmsLogs : UserControl
    {
        /// <summary>
        /// Gives access to the MySQL queries used here: the record count, the joined page query and
        /// the single-log lookup.
        /// </summary>
        private readonly MySqlService sqlService;
        private readonly SQLiteService sqlLiteService;
        private readonly MainForm mainForm;

        /// <summary>
        /// Set by GetSmsLogDataFromSQL on each fetch and read afterwards by LoadSmsLogData when it
        /// updates the pagination label.
        /// </summary>
        private string rangeText;
        /// <summary>
        /// Number of 50-record pages for the current filter, or 0 when nothing matches.
        /// </summary>
        private int lastRecordsPage;

        public UCSmsLogs(MainForm form)
        {
            InitializeComponent();
            sqlLiteService = new SQLiteService();
            sqlService = new MySqlService();
            this.mainForm = form;
        }

        /// <summary>
        /// The hidden document column holds each row's log_id, which the view-icon click later uses
        /// to look up the full log.
        /// </summary>
        private void UCSmsLogs_Load(object sender, EventArgs e)
        {
            dataGridViewSmsLogs.Rows.Clear();
            dataGridViewSmsLogs.Columns["document"].Visible = false;
            GeneralFunctions.AttachDataGridErrorLogger(dataGridViewSmsLogs, "UCSmsLogs");
        }

        /// <summary>
        /// Turns off auto-sizing for every column, fixes the width of the icon column and lets the
        /// date column take the remaining space.
        /// </summary>
        private void ResizeDataColumns()
        {
            foreach (DataGridViewColumn column in dataGridViewSmsLogs.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            // Indexes follow the column order set in the designer: 6 is the action icon and 5 is
            // date_at, so reordering the columns there changes what this resizes.
            dataGridViewSmsLogs.Columns[6].Width = 50;
            dataGridViewSmsLogs.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        public async Task LoadSmsLogData(int pageNumber, string whereCondition)
        {
            this.dataGridViewSmsLogs.Rows.Clear();

            MainForm mainForm = this.FindForm() as MainForm;

            try
            {
                List<Dictionary<string, object>> data = await GetSmsLogDataFromSQL(pageNumber, whereCondition);

                // Running position of the first record on the page; for example, page 3 gives (3 -
                // 1) * 50 + 1 = 101.
                int sno = (pageNumber - 1) * 50 + 1;

                if (data != null && data.Count > 0)
                {
                    foreach (var record in data)
                    {
                        string id = GeneralFunctions.GetStrValueOrNA(record, "log_id");
                        string case_id = GeneralFunctions.GetStrValueOrNA(record, "case_id");
                        string mobile = GeneralFunctions.GetStrValueOrNA(record, "mobile");
                        string case_type = GeneralFunctions.GetStrValueOrNA(record, "case_type");
                        string status = GeneralFunctions.GetStrValueOrNA(record, "status");
                        // A row without a date_at key shows "N/A"; otherwise the value goes
                        // through FormatSQLDate.
                        string date_at = record.TryGetValue("date_at", out var dateValue) ? GeneralFunctions.FormatSQLDate(dateValue) : "N/A";
                        // Only the raw codes generate, assign and resolve get readable labels; any
                        // other case_type is shown as it is.
                        if(case_type == "generate")
                        {
                            case_type = "Case Generated";
                        }
                        if (case_type == "assign")
                        {
                            case_type = "Case Assigned";
                        }
                        if (case_type == "resolve")
                        {
                            case_type = "Case Resolved";
                        }
                        // The six values fill the columns from document to date_at in order, and
                        // the action cell keeps its column's default image.
                        dataGridViewSmsLogs.Rows.Add(id, case_id, mobile, case_type, status, date_at);

                        sno++;
                    }

                    // The range caption and page count come from the fetch that just ran under the
                    // same whereCondition.
                    mainForm.UpdateLabelText("sms_logs", rangeText, pageNumber, lastRecordsPage, whereCondition);
                }
                else
                {
                    // An empty page, including the empty list returned after a fetch error, hides
                    // pagination and shows a no-data message.
                    mainForm.HidePagination();
                    GlobalMsgs.ShowMessageBox("NoDataFound");
                }
                ResizeDataColumns();
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading SMS Log data",
                GlobalMsgs.MSG_LISTING_ERROR, "UCSmsLogs_LoadSmsLogData", ex);
            }
        }

        public async Task<List<Dictionary<string, object>>> GetSmsLogDataFromSQL(int pageNumber, string whereCondition)
        {
            try
            {
                // The total is counted under the same whereCondition as the page.
                int totalRecordsCount = await sqlService.GetSmsLogRecordCount(whereCondition);
                // For example, 120 records give Math.Ceiling(2.4) = 3 pages, and 0 records give 0.
                lastRecordsPage = (int)Math.Ceiling(totalRecordsCount / 50.0);
                int offset = (pageNumber - 1) * 50;

                int startRecord = offset + 1;
                // The range is capped at the total: on page 3 of 120 records it reads 101 - 120.
                int endRecord = Math.Min(pageNumber * 50, totalRecordsCount);

                rangeText = $"Showing : {startRecord} - {endRecord} of {totalRecordsCount} records";

                string tableName = "tbl_sms_logs";

                var joins = new List<(string JoinType, string JoinTable, string JoinFirstCol, string JoinSecondCol)>
                {
                    ("INNER JOIN", "tbl_complaints", "tbl_sms_logs.complaint_id", "tbl_complaints.complaint_id")
                };

                // Include case_id from complaints in selected columns
                var columns = new List<string>
                {
                    "tbl_sms_logs.log_id",
                    "tbl_sms_logs.mobile",
                    "tbl_sms_logs.case_type",
                    "tbl_sms_logs.status",
                    "tbl_sms_logs.date_at",
                    "tbl_complaints.case_id"
                };

                // Build join clause
                var (joinsQuery, finalColumnList) = sqlService.BuildJoinClause(tableName, joins, columns);

                // Asks for at most 50 rows, starting at the page's offset (100 on page 3), ordered
                // by tbl_sms_logs.date_at with the flag false.
                return await sqlService.GetJoinSqlDataWithOrderByAndLimit(joinsQuery, finalColumnList, whereCondition, "tbl_sms_logs.date_at", false, 50, offset);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("getting SMS Log data", GlobalMsgs.MSG_FETCH_DATA_ERROR,
                "UCSmsLogs_GetSmsLogDataFromSQL", ex);
                // Returning an empty list instead of throwing sends LoadSmsLogData down its
                // no-data branch.
                return new List<Dictionary<string, object>>();
            }
        }

        /// <summary>
        /// Both column checks run on each click, and RowIndex &gt;= 0 skips clicks on the header
        /// row.
        /// </summary>
        private async void dataGridViewSmsLogs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewSmsLogs.Columns["action"].Index && e.RowIndex >= 0)
            {
                // The list query does not select response_data, so the full record is fetched
                // again by the log_id kept in the hidden document column.
                string id = dataGridViewSmsLogs.Rows[e.RowIndex].Cells["document"].Value?.ToString();
                List<Dictionary<string, object>> record = await sqlService.GetSmsLogsDataById(id);
                string jsonData = record[0]["response_data"]?.ToString();
                string mobile = record[0]["mobile"]?.ToString();
                string dateAt = record[0]["date_at"]?.ToString();
                // A blank or whitespace response shows a message instead of opening the dialog.
                if (!string.IsNullOrWhiteSpace(jsonData))
                {
                    ShowJsonDialog(jsonData, mobile, dateAt);
                }
                else
                {
                    GlobalMsgs.ShowMessageBox("NoResponseData");
                }
            }
            if (e.ColumnIndex == dataGridViewSmsLogs.Columns["case_id"].Index && e.RowIndex >= 0)
            {
                string case_id = dataGridViewSmsLogs.Rows[e.RowIndex].Cells["case_id"].Value?.ToString();
                // "N/A" cells (an SMS without a complaint) do nothing; the id is quoted as text.
                if (!string.IsNullOrEmpty(case_id) && case_id != "N/A")
                {
                    MainForm mainForm = this.FindForm() as MainForm;
                    mainForm.togglePanelMain("complaints","WHERE case_id = '" + case_id.Replace("'", "''") + "'");
                }
            }
        }

        /// <summary>
        /// Shows a hand cursor only over the data cells of the two clickable columns; the leave
        /// handler below puts the default cursor back.
        /// </summary>
        private void dataGridViewSmsLogs_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewSmsLogs.Columns["action"].Index || e.ColumnIndex == dataGridViewSmsLogs.Columns["case_id"].Index)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridViewSmsLogs.Cursor = Cursors.Hand;
                }
            }
        }

        private void dataGridViewSmsLogs_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewSmsLogs.Columns["action"].Index || e.ColumnIndex == dataGridViewSmsLogs.Columns["case_id"].Index)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridViewSmsLogs.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The JSON is parsed before any control is built, so invalid text only reports an error
        /// and no dialog appears.
        /// </summary>
        public static void ShowJsonDialog(string jsonData, string mobile, string dateAt)
        {
            JObject parsedJson;
            try
            {
                parsedJson = JObject.Parse(jsonData);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("parsing Invalid JSON",
                GlobalMsgs.MSG_JSON_PARSE_ERROR, "UCSmsLogs_ShowJsonDialog", ex);
                return;
            }

            Form dialog = DialogFactory.CreateDialog("SMS Log Details", "550x450", resizable: false);
            GeneralFunctions.EnableEscToClose(dialog);

            // Vertical layout: the Mobile row sits at 20, Date/Time at 55, the response header at
            // 95, and the JSON controls start at 135.
            int startY = 20;
            Label lblHeader1 = new Label
            {
                Text = "Mobile",
                Location = new System.Drawing.Point(15, startY + 5),
                Width = 125
            };
            dialog.Controls.Add(lblHeader1);

            TextBox txtMobile = new TextBox
            {
                Text = mobile,
                Location = new System.Drawing.Point(150, startY),
                Width = 370,
                ReadOnly = true
            };
            dialog.Controls.Add(txtMobile);

            startY += 35;

            Label lblHeader2 = new Label
            {
                Text = "Date/Time",
                Location = new System.Drawing.Point(15, startY + 5),
                Width = 125
            }; dialog.Controls.Add(lblHeader2);

            TextBox txtDateAt = new TextBox
            {
                Text = GeneralFunctions.FormatSQLDate(dateAt),
                Location = new System.Drawing.Point(150, startY),
                Width = 370,
                ReadOnly = true
            };
            dialog.Controls.Add(txtDateAt);

            startY += 40;

            Label lblHeader = new Label
            {
                Text = "-- Response from Server --",
                Location = new System.Drawing.Point(15, startY),
                Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Bold),
                AutoSize = true
            };
            dialog.Controls.Add(lblHeader);

            startY += 40;

            // AddControlsForJToken advances startY by ref, so the Okay button is placed below
            // however many controls the JSON produced.
            GeneralFunctions.AddControlsForJToken(parsedJson, dialog, ref startY);

            // Centred horizontally: half the client width minus half of the 80-pixel button width.
            Button btnOkay = new Button
            {
                Text = "Okay",
                Width = 80,
                Height = 30,
                Location = new System.Drawing.Point((dialog.ClientSize.Width / 2) - 40, startY + 10),
                Anchor = AnchorStyles.Bottom
            };
            btnOkay.Click += (sender, e) => dialog.Close();
            dialog.Controls.Add(btnOkay);

            // Modal: the call returns only after the dialog is closed, for example with the Okay
            // button.
            dialog.ShowDialog();
        }
    }
}
