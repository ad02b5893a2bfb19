/*
 * Lists return records from tbl_returns in pages of 50 rows ordered by date_at. FilterReturnsData
 * turns a search term into a where condition and loads page 1 through LoadReturnsData.
 * LoadReturnsData calls GetReturnsDataFromSQL, which counts matching records and stores the page
 * count and range text in fields before fetching one page. LoadReturnsData then fills the grid,
 * hands those fields to the main form's pagination labels and resizes the columns. Clicking an
 * Action cell opens a modal details dialog for that row's return id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class UCReturns : UserControl
    {
        private readonly MySqlService sqlService;
        private readonly MainForm mainForm;
        private readonly MySqlEditLockManager lockManager;
        /// <summary>
        /// Written by GetReturnsDataFromSQL and read by LoadReturnsData only after the fetch
        /// returns, so the fetch must run first for the label text to match the page.
        /// </summary>
        private string rangeText;
        /// <summary>
        /// Number of pages for the current filter, for example 120 records gives ceiling(120 / 50)
        /// = 3.
        /// </summary>
        private int lastRecordsPage = 0;
        /// <summary>
        /// Refreshed after each load and before the columns are resized.
        /// </summary>
        private bool isVScrollVisible = false;

        public UCReturns(MainForm form)
        {
            InitializeComponent();
            sqlService = new MySqlService();
            lockManager = new MySqlEditLockManager();

            this.mainForm = form;
        }

        private void UCReturns_Load(object sender, EventArgs e)
        {
            dataGridViewReturns.Rows.Clear();
            // The hidden column carries each row's return_id, which the Action click handler reads
            // to open the details dialog.
            dataGridViewReturns.Columns["document"].Visible = false;
            GeneralFunctions.AttachDataGridErrorLogger(dataGridViewReturns, "UCReturns");
        }

        private void ResizeDataColumns()
        {
            // One entry per grid column, in the order the columns were added, so adding or moving
            // a column means editing this list too.
            var percentages = new List<int> { 
                0, // invisible/hidden column "document"
                5,  // Column: S. No.
                0,  // Customer Name
                10, // Customer Phone
                10, // Order Id
                10, // Product Id
                10, // Damage Status
                10, // Return From
                10, // Return Date
                10, // Return Status
                10, // Date Added
                5}; // Action
            GeneralFunctions.ResizeDataColumnsByPercent(dataGridViewReturns, panelReturns, isVScrollVisible, percentages, 2);
        }

        public async Task LoadReturnsData(int pageNumber, string whereCondition)
        {
            LoaderForm loaderForm = new LoaderForm();
            loaderForm.Show();

            dataGridViewReturns.Rows.Clear();

            try
            {
                var result = await GetReturnsDataFromSQL(pageNumber, whereCondition);

                // Serial numbers carry on across pages, for example page 3 starts at (3 - 1) * 50
                // + 1 = 101.
                int serial = (pageNumber - 1) * 50 + 1;

                if (result != null && result.Count > 0)
                {
                    // add returns to the table
                    foreach (var leads in result)
                    {
                        var returnId = GeneralFunctions.GetStrValueOrNA(leads, "return_id");
                        var customerName = GeneralFunctions.GetStrValueOrNA(leads, "customer_name");
                        var customerPhone = GeneralFunctions.GetStrValueOrNA(leads, "customer_phone");
                        var orderId = GeneralFunctions.GetStrValueOrNA(leads, "order_id");
                        var productId = GeneralFunctions.GetStrValueOrNA(leads, "product_id");
                        var source = GeneralFunctions.GetStrValueOrNA(leads, "return_source");
                        var damage = GeneralFunctions.GetStrValueOrNA(leads, "product_damage");
                        var status = GeneralFunctions.GetStrValueOrNA(leads, "status");
                        // A key missing from the row gives "N/A" instead of a formatted date.
                        var returnDate = leads.TryGetValue("return_date", out var date) ? GeneralFunctions.FormatSQLDate(date) : "N/A";
                        var reason = GeneralFunctions.GetStrValueOrNA(leads, "reason");
                        var img = GeneralFunctions.GetStrValueOrNA(leads, "return_images");
                        var user = GeneralFunctions.GetStrValueOrNA(leads, "user_id");
                        var dateAt = leads.TryGetValue("date_at", out var dAt) ? GeneralFunctions.FormatSQLDate(dAt?.ToString()) : "N/A";

                        // Damage and status are stored as numeric codes and turned into labels by
                        // index. A non-numeric value such as "N/A" makes int.Parse throw, which
                        // ends the loop in the catch below and leaves the rows added so far in the
                        // grid.
                        damage = Globals.DamageProStatus[int.Parse(damage)];
                        status = Globals.ReturnProStatus[int.Parse(status)];

                        // Add the data to the DataGridView
                        dataGridViewReturns.Rows.Add(new object[] { returnId, serial.ToString(), customerName, customerPhone, orderId, productId, damage, source, returnDate, status, dateAt });
                        serial++;
                    }
                    // Pagination is updated only when rows exist, using the range and last page
                    // set during the fetch.
                    mainForm.UpdateLabelText("returns", rangeText, pageNumber, lastRecordsPage, whereCondition);
                }
                else
                {
                    // The fetch also returns an empty list after handling its own error, so a
                    // failed query ends here too.
                    mainForm.HidePagination();
                    GlobalMsgs.ShowMessageBox("NoDataFound", "");
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading returns data", GlobalMsgs.MSG_LISTING_ERROR, "UCReturns_LoadReturnsData", ex, true);
            }
            finally
            {
                // The finally block runs on success, on empty results and on errors, so the loader
                // always closes and the columns are always resized.
                loaderForm.Hide();

                // Checked after the rows are filled, because the scroll bar appears only when the
                // rows overflow, and it changes the width left for the columns.
                isVScrollVisible = GeneralFunctions.HasVScrollBar(dataGridViewReturns);
                ResizeDataColumns();
            }
        }

        public async Task<List<Dictionary<string, object>>> GetReturnsDataFromSQL(int pageNumber, string whereCondition)
        {
            try
            {
                var totalCount = await sqlService.GetTotalRecordCount("tbl_returns", whereCondition);
                // The cast to double keeps the division from truncating before the ceiling is
                // taken.
                lastRecordsPage = (int)Math.Ceiling((double)totalCount / 50);

                // For page 2 of 120 records: offset 50, start 51, end min(100, 120) = 100. On page
                // 3: start 101, end 120.
                int offset = (pageNumber - 1) * 50;
                int start = offset + 1;
                int end = Math.Min(pageNumber * 50, totalCount);

                rangeText = $"Showing : {start} - {end} of {totalCount} records";
                // Fetches at most 50 rows, skipping offset rows, ordered by date_at.
                return await sqlService.GetSqlDataWithOrderByAndLimit("tbl_returns", "*", whereCondition, "date_at", false, 50, offset);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("getting the Returns data", GlobalMsgs.MSG_FETCH_DATA_ERROR, "UCReturns_GetReturnsDataFromSQL", ex, true);
                return new List<Dictionary<string, object>>();
            }
        }

        public async Task FilterReturnsData(string searchTerm)
        {
            // The "returns" key selects the condition that BuildWhereCondition builds for this
            // table.
            string whereCondition = sqlService.BuildWhereCondition("returns", searchTerm);
            // A new search always starts back at page 1.
            await LoadReturnsData(1, whereCondition);
        }

        private void dataGridViewReturns_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex >= 0 leaves out clicks on the column header.
            if (e.ColumnIndex == dataGridViewReturns.Columns["action"].Index && e.RowIndex >= 0)
            {
                // Get return id
                string returnId = dataGridViewReturns.Rows[e.RowIndex].Cells["document"].Value.ToString();
                // The id comes from the hidden document column, not from the visible serial
                // number.
                ShowFullDetailsDialog(returnId);
            }
        }

        #region Hover Gimmicks
        private void dataGridViewReturns_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewReturns.Columns["action"].Index && e.RowIndex >= 0)
            {
                dataGridViewReturns.Cursor = Cursors.Hand; // Change the cursor to a hand when hovering over the action column
            }
        }

        private void dataGridViewReturns_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewReturns.Columns["action"].Index && e.RowIndex >= 0)
            {
                dataGridViewReturns.Cursor = Cursors.Default; // Change the cursor back to default when leaving the action column
            }
        }
        #endregion

        #region Dialog Operations
        private void ShowFullDetailsDialog(string documentId)
        {
            var userDetailsControl = new UCReturnDetails(documentId, mainForm);
            // ShowDialog below blocks until the dialog is closed, by Esc or otherwise.
            var dialog = DialogFactory.CreateDialog("View Returns Details", "525x620", false);

            dialog.Controls.Add(userDetailsControl);
            GeneralFunctions.EnableEscToClose(dialog);
            dialog.ShowDialog();
        }
        #endregion
    }
}
