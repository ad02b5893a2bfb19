/*
 * Lists shopkeeper records from tbl_parties in a paged grid and lets the user edit or delete a
 * record from buttons in each row. LoadPartiesData drives every load: it awaits
 * GetPartiesDataFromSQL, which sets the rangeText and lastRecordsPage fields as a side effect
 * before returning one page of rows, then fills the grid and hands those fields to the main form's
 * pagination. Both filter methods build a where condition and restart at page 1. Edit and delete
 * both consult the edit-lock manager under the "shopkeepers" key, and edit holds its lock for as
 * long as its modal dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace ZenriTia
{
    public partial class UCParties : UserControl
    {
        private readonly MySqlService sqlService;
        private readonly MainForm mainForm;
        /// <summary>
        /// Written by GetPartiesDataFromSQL and read by LoadPartiesData after the await, so they
        /// always describe the most recent count query.
        /// </summary>
        private string rangeText;
        private int lastRecordsPage;
        /// <summary>
        /// Set in LoadPartiesData's finally block, after the rows are in place, and read by
        /// ResizeDataColumns.
        /// </summary>
        private bool isVScrollVisible;
        private readonly MySqlEditLockManager lockManager;

        public UCParties(MainForm form)
        {
            InitializeComponent();
            sqlService = new MySqlService();
            lockManager = new MySqlEditLockManager();
            mainForm = form;
        }

        /// <summary>
        /// The document column only carries the party_id that the click handlers read back, so it
        /// is hidden; the delete column is hidden for non-admins, which matches the zero width
        /// ResizeDataColumns gives it for them.
        /// </summary>
        private void UCParties_Load(object sender, EventArgs e)
        {
            dataGridViewParties.Rows.Clear();
            dataGridViewParties.Columns["document"].Visible = false;
            if (Globals.CurrentUser.UserType != Globals.UserTypes["Admin"])
            {
                dataGridViewParties.Columns["del_act"].Visible = false;
            }
            GeneralFunctions.AttachDataGridErrorLogger(dataGridViewParties, "UCParties");
        }

        private void ResizeDataColumns()
        {
            // Column width percentages
            List<int> columnWidths = new List<int>
            {
                0, 4, 10, 0, 9, 9, 7, 9, 9, 5, 9, 4, 3, 0
            };
            // Entries map by position onto the 14 grid columns, from document to del_act; index 13
            // is del_act, which gets 3 percent only for admins and stays 0 otherwise.
            if (Globals.CurrentUser.UserType == Globals.UserTypes["Admin"])
            {
                while (columnWidths.Count <= 13)
                    columnWidths.Add(0);
                columnWidths[13] = 3;
            }
            GeneralFunctions.ResizeDataColumnsByPercent(dataGridViewParties, panelParties, isVScrollVisible, columnWidths, 3);
        }


        // Fetch and Load Data into DataGridView
        public async Task LoadPartiesData(int pageNumber, string whereCondition)
        {
            // The loader is shown before the grid is cleared and hidden in the finally block, so
            // it closes on success and on error alike.
            LoaderForm loadingForm = new LoaderForm();
            loadingForm.Show();

            dataGridViewParties.Rows.Clear();

            try
            {
                List<Dictionary<string, object>> data = await GetPartiesDataFromSQL(pageNumber, whereCondition);
                // When GetPartiesDataFromSQL fails, it returns an empty list, so a fetch error
                // also lands here and hides the pagination.
                if (data != null && data.Count > 0)
                {
                    foreach (var rowData in data)
                    {
                        string partyId = GeneralFunctions.GetStrValueOrNA(rowData, "party_id");
                        string document = GeneralFunctions.GetStrValueOrNA(rowData, "party_uid");
                        string partyName = GeneralFunctions.GetStrValueOrNA(rowData, "name");
                        string address = GeneralFunctions.GetStrValueOrNA(rowData, "address");
                        string city = GeneralFunctions.GetStrValueOrNA(rowData, "city");
                        string state = GeneralFunctions.GetStrValueOrNA(rowData, "state");
                        string pincode = GeneralFunctions.GetStrValueOrNA(rowData, "pincode");
                        string market = GeneralFunctions.GetStrValueOrNA(rowData, "market_name");
                        string id_no = GeneralFunctions.GetStrValueOrNA(rowData, "party_tally_id");
                        string gstin = GeneralFunctions.GetStrValueOrNA(rowData, "gstin");
                        string contact = GeneralFunctions.GetStrValueOrNA(rowData, "sales_person");
                        string visit_day = GeneralFunctions.GetStrValueOrNA(rowData, "visit_day");
                        string phone = GeneralFunctions.GetStrValueOrNA(rowData, "mobile");
                        // A missing status or date_at key yields "N/A" instead of throwing.
                        string status = rowData.TryGetValue("status", out var statusRaw) ?
                                        GeneralFunctions.GetActiveInactiveLabel(statusRaw) : "N/A";
                        string date_at = rowData.TryGetValue("date_at", out var dateRaw) ?
                                         GeneralFunctions.FormatSQLDate(dateRaw?.ToString()) : "N/A";
                        address = $"{address}, {city}, {state}";
                        // Convert.ToInt32 throws on a non-numeric party_uid, including the "N/A"
                        // fallback; that exception ends the loop, keeps the rows already added and
                        // goes to the catch block.
                        int partyIdConverted = Convert.ToInt32(document);
                        // The twelve values fill the first twelve columns in order; the edit and
                        // delete image columns get no value, so each shows its column's image.
                        dataGridViewParties.Rows.Add(
                            partyId,                    // Hidden document
                            partyIdConverted,           // S. No.
                            date_at,                    // Creation Date
                            partyName,                  // Name of the Party
                            gstin,                      // GSTIN No.
                            contact,                    // Sales Person
                            phone,                      // Phone
                            visit_day,                  // Visit Day
                            address,                    // Address
                            pincode,                    // Pincode
                            market,                     // Market Name
                            status                      // Status
                        );
                    }
                    // Update pagination controls                                
                    mainForm.UpdateLabelText("shopkeepers", rangeText, pageNumber, lastRecordsPage, whereCondition);
                }
                else
                {
                    mainForm.HidePagination();
                    GlobalMsgs.ShowMessageBox("NoDataFound", "");
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading the Shopkeepers data", GlobalMsgs.MSG_LISTING_ERROR, "UCParties_LoadPartiesData", ex, true);
            }
            finally
            {
                loadingForm.Hide();
                // Measured after the rows are added, so the column resize uses the real scrollbar
                // state.
                isVScrollVisible = GeneralFunctions.HasVScrollBar(dataGridViewParties);
                ResizeDataColumns();
            }
        }

        // Fetch Data from SQL
        public async Task<List<Dictionary<string, object>>> GetPartiesDataFromSQL(int pageNumber, string whereCondition)
        {
            try
            {
                int totalRecords = await sqlService.GetTotalRecordCount("tbl_parties", whereCondition);
                int recordsPerPage = 50;
                // With 120 records: 120 / 50 = 2.4, rounded up to 3 pages; on page 3, offset =
                // 100, start = 101, end = min(150, 120) = 120, giving "Showing : 101 - 120 of 120
                // records".
                lastRecordsPage = (int)Math.Ceiling(totalRecords / (double)recordsPerPage);
                int offset = (pageNumber - 1) * recordsPerPage;
                int start = offset + 1;
                int end = Math.Min(pageNumber * recordsPerPage, totalRecords);
                rangeText = $"Showing : {start} - {end} of {totalRecords} records";

                // Skips offset rows and returns at most recordsPerPage rows; the count and this
                // query both use the same whereCondition, so the range text matches the page.
                return await sqlService.GetSqlDataWithOrderByAndLimit("tbl_parties", "*", whereCondition, "date_at", false, recordsPerPage, offset);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("getting the Shopkeepers data", GlobalMsgs.MSG_FETCH_DATA_ERROR, "UCParties_GetPartiesDataFromSQL", ex, true);
                return new List<Dictionary<string, object>>();
            }
        }
        public async Task FilterPartiesData(string searchTerm, string userType)
        {
            string whereCondition = sqlService.BuildWhereCondition("parties", searchTerm);
            await LoadPartiesData(1, whereCondition);
        }
        private async void dataGridViewParties_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row or outside a column give negative indexes and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewRow selectedRow = dataGridViewParties.Rows[e.RowIndex];

            if (dataGridViewParties.Columns[e.ColumnIndex].Name == "edit_act")
            {
                string document = dataGridViewParties.Rows[e.RowIndex].Cells["document"].Value?.ToString();
                // ShowFullDetailsDialog is async void, so this handler returns without waiting for
                // the lock checks or the dialog.
                ShowFullDetailsDialog(document);
            }
            if (dataGridViewParties.Columns[e.ColumnIndex].Name == "del_act")
            {
                string document = selectedRow.Cells["document"].Value?.ToString();
                if (string.IsNullOrEmpty(document)) { return; }
                // The party is deleted only when the user answers Yes.
                if (GlobalMsgs.ShowDialogMessageBox("ConfirmDeleteBig", "Are you sure you want to delete this shopkeeper?\r\nThis will delete all the invoices made for this shopkeeper") == DialogResult.Yes)
                {
                    await DeleteParty(document);
                }
            }
        }
        public async Task FilterPartiesData(string searchTerm)
        {
            string whereCondition = sqlService.BuildWhereCondition("parties", searchTerm);
            await LoadPartiesData(1, whereCondition);
        }
        private void dataGridViewParties_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hand cursor is set only over data rows of the edit and delete columns;
            // CellMouseLeave restores the default under the same conditions.
            if (e.ColumnIndex == dataGridViewParties.Columns["edit_act"].Index || e.ColumnIndex == dataGridViewParties.Columns["del_act"].Index)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridViewParties.Cursor = Cursors.Hand;
                }
            }
        }
        private void dataGridViewParties_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewParties.Columns["edit_act"].Index || e.ColumnIndex == dataGridViewParties.Columns["del_act"].Index)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridViewParties.Cursor = Cursors.Default;
                }
            }
        }
        private async void ShowFullDetailsDialog(string partyId)
        {
            // A record already locked gets a message; a failed acquire returns with no message.
            if (await lockManager.IsRecordLocked(partyId, "shopkeepers"))
            {
                GlobalMsgs.ShowMessageBox("RecordLock", "Shopkeeper");
                return;
            }
            if (!await lockManager.AcquireEditLockAsync(partyId, "shopkeepers"))
            {
                return;
            }

            // The try starts only after the lock is acquired, so the finally block releases only a
            // lock this call holds.
            try
            {
                UCEditParty editDetailsUC = new UCEditParty(partyId, mainForm);
                editDetailsUC.EditEvent += mainForm.HandleEditEvent;

                var editDialog = DialogFactory.CreateDialog("Edit Party Details", "850x675", false);

                editDetailsUC.Dock = DockStyle.Fill;
                editDialog.Controls.Add(editDetailsUC);

                GeneralFunctions.EnableEscToClose(editDialog);
                // ShowDialog blocks until the dialog closes, so the lock is held for the whole
                // edit session.
                editDialog.ShowDialog();
            }
            finally
            {
                await lockManager.ReleaseLockAsync(partyId, "shopkeepers");
            }
        }

        private async Task DeleteParty(string partyId)
        {
            // A blank id is logged and ignored without a message to the user.
            if (string.IsNullOrWhiteSpace(partyId))
            {
                Globals.ConsoleLogger?.LogMessage("Shopkeeper ID is empty");
                return;
            }

            try
            {
                // Delete only checks the lock and takes none itself; it refuses while another
                // session holds an edit lock on this record.
                if (await lockManager.IsRecordLocked(partyId, "shopkeepers"))
                {
                    GlobalMsgs.ShowMessageBox("RecordLock", "Shopkeeper");
                    return;
                }
                await sqlService.ManageParty("del", null, partyId);
                GlobalMsgs.ShowMessageBox("RecordDel", "Shopkeeper");
                // Completion goes through mainForm.HandleEditEvent with the "shopkeepers" key, the
                // same handler that UCEditParty's EditEvent is wired to.
                EditCompletedEventArgs args = new EditCompletedEventArgs("shopkeepers");
                mainForm.HandleEditEvent(this, args);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("deleting shopkeeper details", GlobalMsgs.MSG_DELETE_DATA_ERROR, "UCParties_DeleteParty", ex, true);
            }
        }
    }
}
