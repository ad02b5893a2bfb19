/*
 * Shows one page of up to 50 user records in a grid and opens an edit dialog for a chosen row.
 * LoadUsersData calls GetUsersDataFromSQL, which sets the total-page and range-text fields before
 * returning the rows; LoadUsersData then fills the grid, passes those fields to the main form's
 * paging label and greys out edit icons the current user may not use. A click on the edit icon
 * checks the same user-type rules again. It then takes an edit lock on that user, shows the dialog
 * modally and releases the lock afterwards.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bunifu.UI.WinForms;
using MySqlConnector;
using Newtonsoft.Json;
using ZenriTia.Properties;

namespace ZenriTia
{
    public partial class UCUsers : UserControl
    {
        private readonly MySqlService sqlService;
        private readonly SQLiteService sqlLiteService;
        private readonly MainForm mainForm;
        private readonly MySqlEditLockManager lockManager;
        /// <summary>
        /// Set by GetUsersDataFromSQL and read by LoadUsersData just after, so both fields describe
        /// the page most recently fetched.
        /// </summary>
        private string rangeText;
        private int lastRecordsPage;
        /// <summary>
        /// Recomputed after every load, because whether a vertical scrollbar shows changes the
        /// width left for the columns.
        /// </summary>
        private bool isVScrollVisible;

        public UCUsers(MainForm form)
        {
            InitializeComponent();

            sqlLiteService = new SQLiteService();
            sqlService = new MySqlService();
            lockManager = new MySqlEditLockManager();
            mainForm = form;
        }

        //-------------------------- Private Methods
        private void UCUsers_Load(object sender, EventArgs e)
        {
            dataGridViewUsers.Rows.Clear();
            // The hidden document column holds the user_id; row actions read the id from it rather
            // than from any visible cell.
            dataGridViewUsers.Columns["document"].Visible = false; 

            // Only Admins see the module-permission columns; everyone else has them hidden.
            if (Globals.CurrentUser.UserType != Globals.UserTypes["Admin"])
            {
                dataGridViewUsers.Columns["user_mgmt"].Visible = false;
                dataGridViewUsers.Columns["mst_edit"].Visible = false;
            }

            GeneralFunctions.AttachDataGridErrorLogger(dataGridViewUsers, "UCUsers");
        }

        private void ResizeDataColumns()
        {
            // One width percentage per grid column, in the order the columns are added (document
            // first, action last); the document column gets 0 because it is hidden.
            var columnPercentages = new List<int> { 0, 5, 10, 10, 0, 8, 8, 8, 8, 8, 10, 5 };

            GeneralFunctions.ResizeDataColumnsByPercent(dataGridViewUsers, panelUsers, isVScrollVisible, columnPercentages, 4);
        }

        public async Task LoadUsersData(int pageNumber, string whereCondition)
        {
            LoaderForm loaderForm = new LoaderForm();
            loaderForm.Show();

            dataGridViewUsers.Rows.Clear();
            try
            {
                var usersData = await GetUsersDataFromSQL(pageNumber, whereCondition);
                // Numbering continues across pages: page 3 starts at (3 - 1) * 50 + 1 = 101.
                int serialNumber = (pageNumber - 1) * 50 + 1;
                if (usersData != null && usersData.Count > 0)
                {
                    foreach (var user in usersData)
                    {
                        var user_id = GeneralFunctions.GetStrValueOrNA(user, "user_id");
                        var first_name = GeneralFunctions.GetStrValueOrNA(user, "first_name");
                        var last_name = GeneralFunctions.GetStrValueOrNA(user, "last_name");
                        var email = GeneralFunctions.GetStrValueOrNA(user, "email");
                        var mobile = GeneralFunctions.GetStrValueOrNA(user, "mobile");
                        var user_type = GeneralFunctions.GetStrValueOrNA(user, "user_type");

                        // Get module permissions
                        var json = user.TryGetValue("user_modules", out var mods) && mods != null
                            ? mods.ToString()
                            : "{}";
                        // A missing or null user_modules value becomes "{}", and a null
                        // deserialization result becomes an empty dictionary, so the flag lookups
                        // below always have a dictionary to search.
                        var modules = JsonConvert.DeserializeObject<Dictionary<string, int>>(json)
                                     ?? new Dictionary<string, int>();

                        // Map the integer flags to "Yes"/"No"
                        var user_mgmt = modules.TryGetValue("user_mgmt", out var um)
                                       ? GeneralFunctions.GetYesNoLabel(um) : "N/A";
                        var mst_edit = modules.TryGetValue("show_mst_edit", out var me)
                                       ? GeneralFunctions.GetYesNoLabel(me) : "N/A";

                        // Status & date formatting
                        var status = user.TryGetValue("status", out var stVal)
                                       ? GeneralFunctions.GetActiveInactiveLabel(stVal) : "N/A";
                        var date_at = user.TryGetValue("date_at", out var dVal)
                                       ? GeneralFunctions.FormatSQLDate(dVal?.ToString()) : "N/A";

                        // Eleven values fill the columns from document to date_at; the action cell
                        // gets no value, so the column's default edit image is shown.
                        dataGridViewUsers.Rows.Add(
                            user_id,
                            serialNumber.ToString(),
                            first_name,
                            last_name,
                            email,
                            mobile,
                            user_type,
                            user_mgmt,
                            mst_edit,
                            status,
                            date_at
                        );

                        serialNumber++;
                    }
                    mainForm.UpdateLabelText("users", rangeText, pageNumber, lastRecordsPage, whereCondition);
                    // Runs only after every row exists, since it swaps icons on rows already in
                    // the grid.
                    HideAllAdminActions();
                }
                else
                {
                    // This branch is also reached when the fetch failed, because
                    // GetUsersDataFromSQL returns an empty list on error.
                    mainForm.HidePagination();
                    GlobalMsgs.ShowMessageBox("NoDataFound", "");
                }
            }

            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading the Users data", GlobalMsgs.MSG_LISTING_ERROR, "UCUsers_LoadUsersData", ex, true);
            }
            finally
            {
                // In finally so the loader closes and the columns are resized even if filling the
                // grid throws.
                loaderForm.Hide();

                isVScrollVisible = GeneralFunctions.HasVScrollBar(dataGridViewUsers);
                ResizeDataColumns();
            }
        }

        /// <summary>
        /// Replaces the action image with a disabled icon; it changes only the picture, and the
        /// click handler enforces the same rules on its own.
        /// </summary>
        public void HideAllAdminActions()
        {
            int actionIndex = dataGridViewUsers.Columns["action"].Index;
            int userTypeIndex = dataGridViewUsers.Columns["user_type"].Index;
            int docIndex = dataGridViewUsers.Columns["document"].Index;

            string loggedInUserType = Globals.CurrentUser.UserType;
            string loggedInUserId = Globals.CurrentUser.UserId;

            foreach (DataGridViewRow row in dataGridViewUsers.Rows)
            {
                if (row.IsNewRow) continue;

                // The row type is compared with the literal "Admin", ignoring case, while the
                // logged-in type is compared with Globals.UserTypes entries.
                string rowUserType = row.Cells[userTypeIndex].Value?.ToString();
                // The user_id comes from the hidden document column, to be matched against the
                // logged-in user's id.
                string rowUserId = row.Cells[docIndex].Value?.ToString();

                // SubAdmin cannot edit Admins
                if (loggedInUserType == Globals.UserTypes["SubAdmin"]
                    && string.Equals(rowUserType, "Admin", StringComparison.OrdinalIgnoreCase))
                {
                    row.Cells[actionIndex].Value = Resources.edit_disable;
                }

                // Admin can only edit their own admin profile
                if (loggedInUserType == Globals.UserTypes["Admin"]
                    && string.Equals(rowUserType, "Admin", StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(rowUserId, loggedInUserId, StringComparison.OrdinalIgnoreCase))
                {
                    row.Cells[actionIndex].Value = Resources.edit_disable;
                }
            }
        }

        //------------------------- MySQL Functions
        public async Task<List<Dictionary<string, object>>> GetUsersDataFromSQL(int pageNumber, string whereCondition)
        {
            try
            {
                // Appending an AND clause needs whereCondition to already hold a condition; the
                // two listed user_id values are left out of both the count and the page query.
                whereCondition += " AND user_id != '0' AND user_id != '20'";

                int totalRecords = await sqlService.GetTotalRecordCount("tbl_users", whereCondition);

                // The total page count is rounded up: 120 records give ceil(2.4) = 3 pages.
                lastRecordsPage = (int)Math.Ceiling((double)totalRecords / 50);

                int offset = (pageNumber - 1) * 50;
                int startRecord = offset + 1;
                // This clamps the last page: page 3 of 120 records gives offset 100, start 101,
                // and end min(150, 120) = 120.
                int endRecord = Math.Min(pageNumber * 50, totalRecords);

                rangeText = $"Showing : {startRecord} - {endRecord} of {totalRecords} records";

                // Rows are sorted by date_at; the false argument is passed as the ordering flag,
                // and 50 rows are taken from the offset.
                return await sqlService.GetSqlDataWithOrderByAndLimit("tbl_users", "*", whereCondition, "date_at", false, 50, offset);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("getting the Users data", GlobalMsgs.MSG_FETCH_DATA_ERROR, "UCUsers_GetUsersDataFromSQL", ex, true);
                // Returning an empty list instead of throwing sends LoadUsersData to its no-data
                // path.
                return new List<Dictionary<string, object>>();
            }
        }

        public async Task FilterUsersData(string searchTerm)
        {
            string whereClause =sqlService.BuildWhereCondition("users", searchTerm);
            // A new search always starts again from page 1.
            await LoadUsersData(1, whereClause); 
        }

        //-------------------------- Events
        private void dataGridViewUsers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // Header clicks have RowIndex -1 and are ignored.
            if (e.ColumnIndex == dataGridViewUsers.Columns["action"].Index && e.RowIndex >= 0)
            {
                string user_id = dataGridViewUsers.Rows[e.RowIndex].Cells["document"].Value?.ToString();
                string user_type = dataGridViewUsers.Rows[e.RowIndex].Cells["user_type"].Value?.ToString();

                string logged_user_type = Globals.CurrentUser.UserType;

                // Editing is allowed when an Admin opens a non-Admin, an Admin opens their own
                // record, or a SubAdmin opens a non-Admin. Any other case, including other user
                // types, ends in the denial message.
                if ((logged_user_type == Globals.UserTypes["Admin"]
                        && user_type != Globals.UserTypes["Admin"]) ||
                    ((logged_user_type == Globals.UserTypes["Admin"]
                        && user_id == Globals.CurrentUser.UserId) ||
                        (logged_user_type == Globals.UserTypes["SubAdmin"]
                        && user_type != Globals.UserTypes["Admin"])))
                {
                    ShowFullDetailsDialog(user_id);
                }
                else 
                {
                    MessageBox.Show("You are not authorised to edit Admin details", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void dataGridViewUsers_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewUsers.Columns["action"].Index && e.RowIndex >= 0)
            {
                dataGridViewUsers.Cursor = Cursors.Hand;
            }
        }

        private void dataGridViewUsers_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewUsers.Columns["action"].Index && e.RowIndex >= 0)
            {
                dataGridViewUsers.Cursor = Cursors.Default;
            }
        }

        //-------------------------- Edit user popup screen
        private async void ShowFullDetailsDialog(string userId)
        {
            // A record that another session has locked is refused with a message.
            bool locked = await lockManager.IsRecordLocked(userId, "users");
            if (locked)
            {
                GlobalMsgs.ShowMessageBox("RecordLock", "User");
                return;
            }

            // If the lock cannot be acquired, the method returns without showing a message.
            if (!await lockManager.AcquireEditLockAsync(userId, "users"))
                return;

            try
            {
                var editUserControl = new UCEditUser(userId, mainForm);
                // Edits made in the dialog are raised to the main form's handler, so other views
                // can react to them.
                editUserControl.EditEvent += mainForm.HandleEditEvent;

                Form editForm = DialogFactory.CreateDialog("Edit User Details", "475x600", false);
                editUserControl.Dock = DockStyle.Fill;
                editForm.Controls.Add(editUserControl);
                GeneralFunctions.EnableEscToClose(editForm);
                // ShowDialog blocks until the dialog closes, so the lock is held for the whole
                // editing session.
                editForm.ShowDialog();
            }
            finally
            {
                // In finally so the lock is released even if building or showing the dialog
                // throws.
                await lockManager.ReleaseLockAsync(userId, "users");
            }
        }
    }
}
