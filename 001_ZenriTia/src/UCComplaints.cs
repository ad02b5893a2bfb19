/*
 * Shows complaints in a grid, 50 rows per page, and runs the row actions: view cases by mobile,
 * edit, review and delete. LoadComplaintsData calls GetComplaintsDataFromSQL, which counts the
 * matching records, saves the range text and last page number in fields, reads the stored sort
 * setting from SQLite and adds product names to each row. LoadComplaintsData then turns each row
 * into grid cells and passes the saved range and page values to mainForm. FilterComplaintsData and
 * the column header click handler both reload page 1 after they change the where condition or the
 * stored sort setting. Edit and delete check a record lock in lockManager first, and edit also
 * takes and releases that lock around its dialog.
 */
using Bunifu.UI.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class UCComplaints : UserControl
    {
        /// <summary>
        /// Used for record counts, paged queries, the product list, building search conditions and
        /// deleting complaints.
        /// </summary>
        private readonly MySqlService sqlService;
        /// <summary>
        /// Local settings store. The sort choice is saved here as "sqlColumn||ASC" or
        /// "sqlColumn||DESC".
        /// </summary>
        private readonly SQLiteService sqlLiteService;
        private readonly MainForm mainForm;
        private readonly MySqlEditLockManager lockManager;
        /// <summary>
        /// Set by GetComplaintsDataFromSQL during each fetch and read afterwards by
        /// LoadComplaintsData, so both values describe the page that was fetched most recently.
        /// </summary>
        private string rangeText;
        private int lastRecordsPage;
        /// <summary>
        /// One sort direction shared by all columns. Each header click flips it, so a click on a
        /// new column after an ascending sort sorts that column descending.
        /// </summary>
        private SortOrder currentSortOrder = SortOrder.None;
        /// <summary>
        /// The last where condition loaded, reused when a header click reloads the grid. It stays
        /// "1" until LoadComplaintsData runs for the first time.
        /// </summary>
        private string savedWhereCondition = "1";
        /// <summary>
        /// Product rows keyed by product id. It is replaced with a fresh copy on every page fetch
        /// and used to look up product names.
        /// </summary>
        private Dictionary<int, Dictionary<string, object>> _productsDict = new Dictionary<int, Dictionary<string, object>>();

        /// <summary>
        /// Each instance creates its own service objects. The given main form receives pagination
        /// updates and edit-completed events, and it handles switching the main panel.
        /// </summary>
        public UCComplaints(MainForm form)
        {
            InitializeComponent();
            sqlService = new MySqlService();
            sqlLiteService = new SQLiteService();
            lockManager = new MySqlEditLockManager();
            mainForm = form;
        }

        /// <summary>
        /// Clears the grid and hides the two columns that hold the complaint id and product id. The
        /// click handlers still read those hidden cells. The handler also resets the stored sort to
        /// date_at descending on every load, so a sort chosen earlier does not carry over.
        /// </summary>
        private void UCComplaints_Load(object sender, EventArgs e)
        {
            dataGridViewComplaints.Rows.Clear();
            dataGridViewComplaints.Columns["document"].Visible = false;
            dataGridViewComplaints.Columns["product"].Visible = false;
            // Only admins see the delete column. ResizeDataColumns follows the same rule when it
            // sets that column's width.
            if (Globals.CurrentUser.UserType != Globals.UserTypes["Admin"])
            {
                dataGridViewComplaints.Columns["del_act"].Visible = false;
            }
            sqlLiteService.SetAppSetting(Globals.AppFilterSettings["sortColmnComplaints"], "date_at||DESC");
            GeneralFunctions.AttachDataGridErrorLogger(dataGridViewComplaints, "UCComplaints");
        }

        /// <summary>
        /// Shows a loader while the page loads and hides it in the finally block, whether the load
        /// succeeds or fails. The grid is cleared before the fetch, so a failed fetch leaves it
        /// empty.
        /// </summary>
        public async Task LoadComplaintsData(int pageNumber, string whereCondition)
        {
            LoaderForm loaderForm = new LoaderForm();
            loaderForm.Show();
            this.savedWhereCondition = whereCondition;
            this.dataGridViewComplaints.Rows.Clear();
            try
            {
                List<Dictionary<string, object>> complaintsData = await GetComplaintsDataFromSQL(pageNumber, whereCondition);
                int srNoCount = ((pageNumber - 1) * 50) + 1;
                // GetComplaintsDataFromSQL returns an empty list when it fails, so this else
                // branch covers both a search with no matches and a failed fetch.
                if (complaintsData != null && complaintsData.Count > 0)
                {
                    foreach (var complaint in complaintsData)
                    {
                        string complaintId = GeneralFunctions.GetStrValueOrNA(complaint, "complaint_id");
                        string productId = GeneralFunctions.GetStrValueOrNA(complaint, "product_id");
                        string caseId = GeneralFunctions.GetStrValueOrNA(complaint, "case_id");
                        string addedBy = GeneralFunctions.GetStrValueOrNA(complaint, "added_by");
                        string customerName = GeneralFunctions.GetStrValueOrNA(complaint, "customer_name");
                        string customerMobile = GeneralFunctions.GetStrValueOrNA(complaint, "customer_mobile");
                        string complaintBy = GeneralFunctions.GetStrValueOrNA(complaint, "complaint_by");
                        string shopName = GeneralFunctions.GetStrValueOrNA(complaint, "shop_name");
                        string customerAddress = GeneralFunctions.GetStrValueOrNA(complaint, "customer_address");
                        string pinCode = GeneralFunctions.GetStrValueOrNA(complaint, "pin_code");
                        string productName = GeneralFunctions.GetStrValueOrNA(complaint, "product");
                        string issueDetails = GeneralFunctions.GetStrValueOrNA(complaint, "issue_details");
                        string assignTo = GeneralFunctions.GetStrValueOrNA(complaint, "assign_to");
                        string complaintCount = GeneralFunctions.GetStrValueOrNA(complaint, "complaint_count");
                        string resolveBy = GeneralFunctions.GetStrValueOrNA(complaint, "resolve_by");
                        // If the key is missing, the out variable is null. The resolve-time check
                        // below relies on that to detect missing dates.
                        string assignDate = complaint.TryGetValue("assign_date", out var assignDateObj) ? GeneralFunctions.FormatSQLDate(assignDateObj) : "N/A";
                        string resolveDate = complaint.TryGetValue("resolve_date", out var resolveDateObj) ? GeneralFunctions.FormatSQLDate(resolveDateObj) : "N/A";
                        string dateAt = complaint.TryGetValue("date_at", out var dateAtObj) ? GeneralFunctions.FormatSQLDate(dateAtObj) : "N/A";
                        // A row with no status key shows "Invalid status" instead of a label.
                        string status = complaint.TryGetValue("status", out var statusObj) ? GeneralFunctions.GetComplaintStatusLabel(statusObj) : "Invalid status";

                        // Calculate time difference
                        if (addedBy.Equals("N/A")) { addedBy = "WhatsApp"; }
                        // Resolve time stays "Pending" unless both the added date and the resolve
                        // date are present. Seconds are dropped. For example, added 10:00 and
                        // resolved 12:30 the next day gives "1 Days 2 Hours 30 Minutes", and a
                        // 45-minute span gives "45 Minutes".
                        string timeDiffFormatted = "Pending";
                        if (dateAtObj != null && resolveDateObj != null)
                        {
                            DateTime startTime = Convert.ToDateTime(dateAtObj);
                            DateTime endTime = Convert.ToDateTime(resolveDateObj);
                            TimeSpan timeDifference = endTime - startTime;
                            int days = timeDifference.Days;
                            int hours = timeDifference.Hours;
                            int minutes = timeDifference.Minutes;
                            if (days == 0 && hours == 0) { timeDiffFormatted = $"{minutes} Minutes"; }
                            else if (days == 0) { timeDiffFormatted = $"{hours} Hours {minutes} Minutes"; }
                            else { timeDiffFormatted = $"{days} Days {hours} Hours {minutes} Minutes"; }
                        }

                        // Values are positional and must follow the column order set in the
                        // designer, from the hidden document and product columns through to
                        // case_count. The three image columns after that get no value and show
                        // their column image.
                        this.dataGridViewComplaints.Rows.Add(
                            complaintId,
                            productId,
                            caseId,
                            dateAt,
                            addedBy,
                            customerName,
                            customerMobile,
                            complaintBy,
                            shopName,
                            customerAddress,
                            pinCode,
                            productName,
                            issueDetails,
                            assignTo,
                            assignDate,
                            resolveBy,
                            resolveDate,
                            status,
                            timeDiffFormatted,
                            complaintCount
                        );
                        srNoCount++;
                    }

                    // Passes the range text and last page that were set during the fetch above.
                    mainForm.UpdateLabelText("complaints", rangeText, pageNumber, lastRecordsPage, whereCondition);
                }
                else
                {
                    mainForm.HidePagination();
                    GlobalMsgs.ShowMessageBox("NoDataFound", "");
                }
                // Runs for empty results as well, so the column widths are always reset.
                ResizeDataColumns();
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading Complaints data", GlobalMsgs.MSG_LISTING_ERROR, "UCComplaints_LoadComplaintsData", ex, true);
            }
            finally
            {
                loaderForm.Hide();
            }
        }

        /// <summary>
        /// Turns off auto-sizing for every column, because the designer uses Fill mode, then sets
        /// fixed widths by index. By designer order, indexes 2 to 11 run from case_id to
        /// product_name, and 19 to 22 are case_count, edit, review and delete. Indexes 0 and 1 are
        /// hidden. Columns 12 to 18 keep their current widths.
        /// </summary>
        private void ResizeDataColumns()
        {
            foreach (DataGridViewColumn column in dataGridViewComplaints.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            dataGridViewComplaints.Columns[2].Width = 70;
            dataGridViewComplaints.Columns[3].Width = 130;
            dataGridViewComplaints.Columns[4].Width = 120;
            dataGridViewComplaints.Columns[5].Width = 120;
            dataGridViewComplaints.Columns[6].Width = 80;
            dataGridViewComplaints.Columns[7].Width = 70;
            dataGridViewComplaints.Columns[8].Width = 130;
            dataGridViewComplaints.Columns[9].Width = 120;
            dataGridViewComplaints.Columns[10].Width = 70;
            dataGridViewComplaints.Columns[11].Width = 120;
            dataGridViewComplaints.Columns[19].Width = 40;
            dataGridViewComplaints.Columns[20].Width = 40;
            dataGridViewComplaints.Columns[21].Width = 40;
            // The delete column at index 22 is hidden for everyone except admins, so it is only
            // sized for them.
            if (Globals.CurrentUser.UserType == Globals.UserTypes["Admin"])
            {
                dataGridViewComplaints.Columns[22].Width = 40;
            }

            // After the fixed widths are set, the product column fills whatever width is left.
            dataGridViewComplaints.Columns[11].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Runs for each cell, but it reads the row's complaint_by and product_name values, so
        /// every cell in a row gets the same color. "Customer" gives lavender, and any other value,
        /// including null, gives light red.
        /// </summary>
        private void dataGridViewComplaints_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;

            DataGridViewRow row = dataGridViewComplaints.Rows[e.RowIndex];
            string complaintBy = row.Cells["complaint_by"].Value?.ToString();
            string productName = row.Cells["product_name"].Value?.ToString();

            // Conditional Row Colors Based on "complaint_by", "product"
            if (complaintBy == "Customer") {
                e.CellStyle.BackColor = Color.Lavender;
            }
            else {
                e.CellStyle.BackColor = Color.FromArgb(255, 200, 200);
            }

            // "Unknown" is the name GetComplaintsDataFromSQL writes when a product id is not in
            // the product list. This case overrides both colors above.
            if (productName == "Unknown") {
                e.CellStyle.BackColor = Color.Sienna;
                e.CellStyle.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Page size is 50. Example: 120 records on page 3 gives lastRecordsPage = ceil(2.4) = 3,
        /// offset 100, and the text "Showing : 101 - 120 of 120 records". With zero records, page 1
        /// shows start 1 and end 0.
        /// </summary>
        public async Task<List<Dictionary<string, object>>> GetComplaintsDataFromSQL(int pageNumber, string whereCondition)
        {
            try
            {
                int totalRecords = await sqlService.GetTotalRecordCount("tbl_complaints", whereCondition);
                lastRecordsPage = (int)Math.Ceiling(totalRecords / 50.0);
                int offset = (pageNumber - 1) * 50;
                int start = offset + 1;
                int end = Math.Min(pageNumber * 50, totalRecords);
                rangeText = $"Showing : {start} - {end} of {totalRecords} records";
                string sortingSettings = sqlLiteService.GetAppSetting(Globals.AppFilterSettings["sortColmnComplaints"]);
                // For example, "customer_name||ASC" becomes column customer_name with ascending
                // set to true. Any direction other than ASC (case-insensitive), or a missing
                // direction, sorts descending.
                string[] sortCol = sortingSettings.Split(new[] { "||" }, StringSplitOptions.None);
                string sortColumn = sortCol.Length > 0 ? sortCol[0] : "";
                bool sortDirection = false;
                if (sortCol.Length > 1) { sortDirection = sortCol[1].Equals("ASC", StringComparison.OrdinalIgnoreCase); }

                _productsDict = await sqlService.FetchAllProducts();
                var complaintsData = await sqlService.GetSqlDataWithOrderByAndLimit("tbl_complaints", "*", whereCondition, sortColumn, sortDirection, 50, offset);

                // Adds a "product" key holding the product name, or "Unknown" if the id is not in
                // the product list. Rows with no product_id, or a null one, get no "product" key.
                // A product_id that is not numeric throws, and the catch below handles it.
                foreach (var complaint in complaintsData)
                {
                    if (complaint.ContainsKey("product_id") && complaint["product_id"] != null)
                    {
                        int pid = Convert.ToInt32(complaint["product_id"]);
                        if (_productsDict.TryGetValue(pid, out Dictionary<string, object> productDict))
                        {
                            complaint["product"] = productDict["name"];
                        }
                        else
                        {
                            complaint["product"] = "Unknown";
                        }
                    }
                }

                return complaintsData;
            }
            catch (Exception ex)
            {
                // Any failure is reported here, and an empty list is returned instead of an
                // exception, so LoadComplaintsData takes its no-data path.
                AppErrorHandler.HandleError("fetching complaints data", GlobalMsgs.MSG_FETCH_DATA_ERROR, "UCComplaints_GetComplaintsDataFromSQL", ex, true);
                return new List<Dictionary<string, object>>();
            }
        }

        /// <summary>
        /// Builds the search condition, adds a filter for technicians, and always loads page 1.
        /// </summary>
        public async Task FilterComplaintsData(string searchTerm, string userType)
        {
            string whereCondition = sqlService.BuildWhereCondition("complaints", searchTerm);
            if (userType == Globals.UserTypes["Technician"]) {
                // Limits technicians to complaints assigned to them. The user id is escaped by
                // doubling backslashes and then single quotes before it is placed between quotes.
                string techBinding = $"assign_tech_id = '{Convert.ToString(Globals.CurrentUser.UserId)?.Replace("\\", "\\\\").Replace("'", "''")}'";
                // Example: "WHERE 1 AND status = 2" becomes "WHERE 1 AND assign_tech_id = '7'  AND
                // status = 2". Replace changes every "WHERE 1" in the string. If there is no
                // "WHERE 1", the whole built condition is replaced by the technician filter alone.
                if (whereCondition.Contains("WHERE 1")) {
                    techBinding = "WHERE 1 AND " + techBinding + " ";
                    whereCondition = whereCondition.Replace("WHERE 1", techBinding);
                }
                else {
                    whereCondition = "WHERE " + techBinding;
                }
            }
            await LoadComplaintsData(1, whereCondition);
        }

        /// <summary>
        /// Shows a hand cursor over the action cells and the case count cells in data rows. Header
        /// cells have row index -1 and are skipped.
        /// </summary>
        private void dataGridViewComplaints_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == dataGridViewComplaints.Columns["edit_act"].Index) || e.ColumnIndex == dataGridViewComplaints.Columns["review_act"].Index || e.ColumnIndex == dataGridViewComplaints.Columns["del_act"].Index || e.ColumnIndex == dataGridViewComplaints.Columns["case_count"].Index)
            {
                if (e.RowIndex >= 0) { this.dataGridViewComplaints.Cursor = Cursors.Hand; }
            }
        }

        /// <summary>
        /// Restores the default cursor when the pointer leaves those same cells.
        /// </summary>
        private void dataGridViewComplaints_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == dataGridViewComplaints.Columns["edit_act"].Index) || e.ColumnIndex == dataGridViewComplaints.Columns["review_act"].Index || e.ColumnIndex == dataGridViewComplaints.Columns["del_act"].Index || e.ColumnIndex == dataGridViewComplaints.Columns["case_count"].Index)
            {
                if (e.RowIndex >= 0) { this.dataGridViewComplaints.Cursor = Cursors.Default; }
            }
        }

        /// <summary>
        /// Header and row-header clicks have a negative index and are ignored. Each branch compares
        /// the clicked column's name, so only one action runs per click.
        /// </summary>
        private async void dataGridViewComplaints_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            DataGridViewRow selectedRow = dataGridViewComplaints.Rows[e.RowIndex];
            if (dataGridViewComplaints.Columns[e.ColumnIndex].Name == "case_count")
            {
                string customerMobile = selectedRow.Cells["mobile"].Value?.ToString();
                ShowCasesByMobileDetailsDialog(customerMobile);
            }
            if (dataGridViewComplaints.Columns[e.ColumnIndex].Name == "edit_act")
            {
                // The hidden document cell holds the complaint id. An empty id opens nothing.
                string complaintId = selectedRow.Cells["document"].Value?.ToString();
                if (!string.IsNullOrEmpty(complaintId)) {
                    ShowFullDetailsDialog(complaintId);
                }
            }
            if (dataGridViewComplaints.Columns[e.ColumnIndex].Name == "review_act")
            {
                string complaintId = selectedRow.Cells["document"].Value?.ToString();
                // The product id comes from the hidden product column, not from the visible
                // product name.
                string productId = selectedRow.Cells["product"].Value?.ToString();
                string customerName = selectedRow.Cells["name"].Value?.ToString();
                string customerMobile = selectedRow.Cells["mobile"].Value?.ToString();
                if (!string.IsNullOrEmpty(complaintId))
                {
                    ShowReviewDialog(complaintId, productId, customerName, customerMobile);
                }
            }
            if (dataGridViewComplaints.Columns[e.ColumnIndex].Name == "del_act")
            {
                string complaintId = selectedRow.Cells["document"].Value?.ToString();
                if (string.IsNullOrEmpty(complaintId)) return;
                // Deletes only after the user confirms with Yes.
                if (GlobalMsgs.ShowDialogMessageBox("ConfirmDelete", "Complaint") != DialogResult.Yes) return;
                await DeleteComplaint(complaintId);
            }
        }

        /// <summary>
        /// Checks the lock without taking it, so a complaint someone is editing cannot be deleted.
        /// After a successful delete, it sends mainForm an edit-completed event for "complaints".
        /// </summary>
        private async Task DeleteComplaint(string complaintId)
        {
            if (string.IsNullOrWhiteSpace(complaintId)) { GlobalMsgs.ShowMessageBox("RecordIdMiss", "Complaint"); return; }
            try
            {
                if (await lockManager.IsRecordLocked(complaintId, "complaints")) { GlobalMsgs.ShowMessageBox("RecordLock", "Complaint"); return; }
                await sqlService.ManageComplaints("del", null, complaintId);
                GlobalMsgs.ShowMessageBox("RecordDel", "Complaint");
                EditCompletedEventArgs editEvent = new EditCompletedEventArgs("complaints");
                mainForm.HandleEditEvent(this, editEvent);
            }
            catch (Exception ex) 
            {
                AppErrorHandler.HandleError("delete complaint details", GlobalMsgs.MSG_DELETE_DATA_ERROR, "UCComplaints_DeleteComplaint", ex, true);
            }
        }

        /// <summary>
        /// Wraps the cases-by-mobile control in a fixed modal form. KeyPreview lets the form see
        /// Escape before its child controls do, so Escape closes it. ShowDialog blocks until the
        /// form closes.
        /// </summary>
        private void ShowCasesByMobileDetailsDialog(string mobile)
        {
            UCComplaintsByCase casesByMobilePopup = new UCComplaintsByCase(mobile);
            Form dialogForm = new Form();
            dialogForm.Controls.Add(casesByMobilePopup);
            dialogForm.Text = "View Complaints by Mobile";
            dialogForm.Size = new Size(900, 575);
            dialogForm.Icon = Properties.Resources.logo;
            dialogForm.AutoScroll = true;
            dialogForm.StartPosition = FormStartPosition.CenterParent;
            dialogForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            dialogForm.MaximizeBox = false;
            dialogForm.MinimizeBox = false;
            dialogForm.KeyPreview = true;
            dialogForm.ShowInTaskbar = false;
            dialogForm.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Escape) { dialogForm.Close(); } };
            dialogForm.ShowDialog();
        }

        /// <summary>
        /// The dialog size is passed to DialogFactory as a "widthxheight" string.
        /// </summary>
        private void ShowReviewDialog(string complaintId, string productId, string customerName, string customerMobile)
        {
            UCReviewForm reviewForm = new UCReviewForm(complaintId, productId, customerName, customerMobile, mainForm);
            Form dialogForm = DialogFactory.CreateDialog("Add/Edit Product Feedback", "335x455", false);
            reviewForm.Dock = DockStyle.Fill;
            dialogForm.Controls.Add(reviewForm);
            GeneralFunctions.EnableEscToClose(dialogForm);
            dialogForm.ShowDialog();
        }

        /// <summary>
        /// Returns with a message if another user holds the lock, and returns silently if the lock
        /// cannot be acquired. Once the lock is held, the finally block releases it after the modal
        /// dialog closes. The exception is when the master-edit request has already released it;
        /// the isLockReleased flag, captured by that handler, stops a second release.
        /// </summary>
        private async void ShowFullDetailsDialog(string complaintId)
        {
            bool isLockReleased = false;
            if (await lockManager.IsRecordLocked(complaintId, "complaints")) { GlobalMsgs.ShowMessageBox("RecordLock", "Complaint"); return; }
            if (!await lockManager.AcquireEditLockAsync(complaintId, "complaints")) { return; }
            try
            {
                UCEditComplaint casesByIdPopup = new UCEditComplaint(complaintId, mainForm);
                // Lets the main form handle the edit-completed event the editor raises.
                casesByIdPopup.EditEvent += new EventHandler<EditCompletedEventArgs>(mainForm.HandleEditEvent);
                Globals.RecentComplaintId = complaintId;
                // Event to detect & move to the Edit Master page
                casesByIdPopup.RequestOpenMasterEdit += async (s, e) =>
                {
                    // Releases the lock before switching to the master edit panel and sets the
                    // flag so the finally block skips its release.
                    isLockReleased = true; await lockManager.ReleaseLockAsync(complaintId, "complaints");
                    mainForm.togglePanelMain("master_edit_complaint", null);
                };
                Form dialogForm = DialogFactory.CreateDialog("Edit / View Complaint Details", "665x685", false);
                casesByIdPopup.Dock = DockStyle.Fill;
                dialogForm.Controls.Add(casesByIdPopup);
                GeneralFunctions.EnableEscToClose(dialogForm);
                dialogForm.ShowDialog();
            }
            finally { if (!isLockReleased) { await lockManager.ReleaseLockAsync(complaintId, "complaints"); } }
        }

        /// <summary>
        /// Clears the sort arrow on every header, so only the sorted column shows one.
        /// </summary>
        private void SetSortGlyph(DataGridView dgv, DataGridViewColumn sortedColumn, SortOrder sortOrder)
        {
            foreach (DataGridViewColumn col in dgv.Columns) { col.HeaderCell.SortGlyphDirection = SortOrder.None; }
            sortedColumn.HeaderCell.SortGlyphDirection = sortOrder;
        }

        /// <summary>
        /// Saves the new sort setting and reloads page 1 with the saved where condition.
        /// GetComplaintsDataFromSQL reads that setting back.
        /// </summary>
        private async void dataGridViewComplaints_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Skip Invalid Sort Columns
            if (e.ColumnIndex == 18 || e.ColumnIndex == 19 || e.ColumnIndex == 20) return;

            DataGridView dataGridView = sender as DataGridView;
            DataGridViewColumn clickedColumn = dataGridView.Columns[e.ColumnIndex];
            string sortSettings = string.Empty;

            // Maps grid column names to the field names used for sorting. For example, name maps
            // to customer_name and product_name maps to product. Columns not listed here cannot be
            // sorted.
            var columnMapping = new Dictionary<string, string>
            {
                { "case_id", "case_id" },
                { "date_at", "date_at" },
                { "added_by", "added_by" },
                { "name", "customer_name" },
                { "mobile", "customer_mobile" },
                { "complaint_by", "complaint_by" },
                { "shop_name", "shop_name" },
                { "address", "customer_address" },
                { "pin_code", "pin_code" },
                { "product_name", "product" },
                { "issue", "issue_details" },
                { "assign_to", "assign_to" },
                { "assign_date", "assign_date" },
                { "resolve_by", "resolve_by" },
                { "resolve_date", "resolve_date" },
                { "status", "status" },
                { "case_count", "complaint_count" }
            };
            if (!columnMapping.ContainsKey(clickedColumn.Name)) return;

            // The first click with no sort set sorts ascending. Every later click flips the shared
            // direction.
            if (currentSortOrder == SortOrder.Ascending)
            {
                currentSortOrder = SortOrder.Descending;
                sortSettings = columnMapping[clickedColumn.Name] + "||DESC";
            }
            else
            {
                currentSortOrder = SortOrder.Ascending;
                sortSettings = columnMapping[clickedColumn.Name] + "||ASC";
            }

            sqlLiteService.SetAppSetting(Globals.AppFilterSettings["sortColmnComplaints"], sortSettings);
            SetSortGlyph(dataGridView, clickedColumn, currentSortOrder);
            await LoadComplaintsData(1, savedWhereCondition);
        }
    }
}
