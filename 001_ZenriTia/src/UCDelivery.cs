/*
 * Lists delivery records in pages of 50 and opens a modal details dialog when a row's action image
 * is clicked. FilterDeliveryData builds a WHERE clause from the search term. For delivery users it
 * also limits rows to their own add_by name, then loads page 1 through LoadDeliveryData.
 * LoadDeliveryData fills the grid and passes the shown range, page count and the same WHERE clause
 * back to the owning MainForm. The hidden document column carries each row's delivery_id for the
 * click handler, and loading the control also refreshes the global parties cache.
 */
using Bunifu.UI.WinForms;
using Bunifu.UI.WinForms.BunifuButton;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZenriTia.Properties;

namespace ZenriTia
{
    public partial class UCDelivery : UserControl
    {
        private readonly SQLiteService sqlLiteService;
        private readonly MySqlService sqlService = new MySqlService();
        private readonly MainForm mainForm;

        public UCDelivery(MainForm form)
        {
            InitializeComponent();
            sqlLiteService = new SQLiteService();
            dataGridViewDelivery.Rows.Clear();
            mainForm = form;
            // The column stays in the grid, only hidden, because the action click handler reads
            // each row's delivery_id from it.
            dataGridViewDelivery.Columns["document"].Visible = false;
        }

        public async Task LoadDeliveryData(int pageNumber, string whereCondition)
        {

            // The loader is hidden in the finally block, so it closes after a filled page, an
            // empty result or an error.
            LoaderForm loadingForm = new LoaderForm();
            loadingForm.Show();

            // Rows are cleared before the queries run, so a failed load leaves an empty grid
            // rather than the previous page.
            dataGridViewDelivery.Rows.Clear();

            try
            {
                int totalCount = await sqlService.GetTotalRecordCount("tbl_deliveries", whereCondition);
                // Page 3 gives offset (3 - 1) * 50 = 100, so the query skips 100 rows and returns
                // rows 101 to 150.
                int offset = (pageNumber - 1) * 50;
                var deliveries = await sqlService.GetSqlDataWithOrderByAndLimit("tbl_deliveries", "*", whereCondition, "date_at", false, 50, offset);

                if (deliveries.Count > 0)
                {
                    // Serial numbers continue across pages, so page 3 starts at 101 rather than 1.
                    int serial = offset + 1;
                    foreach (var delivery in deliveries)
                    {
                        // Values are given in column order: document, s_no, then the text columns
                        // up to date_at. The action cell is left to show its column image.
                        dataGridViewDelivery.Rows.Add(delivery["delivery_id"], serial++,
                            GeneralFunctions.GetStrValueOrNA(delivery, "customer_name"),
                            GeneralFunctions.GetStrValueOrNA(delivery, "mobile"),
                            GeneralFunctions.GetStrValueOrNA(delivery, "email"),
                            GeneralFunctions.GetStrValueOrNA(delivery, "meeting_conversation"),
                            GeneralFunctions.GetStrValueOrNA(delivery, "address"),
                            GeneralFunctions.FormatSQLDate(delivery["date_at"]));
                    }
                    // With 120 matching records on page 3, this reads "Showing : 101 - 120 of 120
                    // records", and the page count is Math.Ceiling(120 / 50.0) = 3.
                    string rangeText = $"Showing : {offset + 1} - {offset + deliveries.Count} of {totalCount} records";
                    mainForm.UpdateLabelText("delivery", rangeText, pageNumber, (int)Math.Ceiling((double)totalCount / 50), whereCondition);
                }
                else
                {
                    // An empty page hides the pagination controls, so MainForm gets no range text
                    // for it.
                    mainForm.HidePagination();
                    GlobalMsgs.ShowMessageBox("NoDataFound", "");
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading delivery data", GlobalMsgs.MSG_LISTING_ERROR, "UCDelivery_LoadDeliveryData", ex, true);
            }
            finally
            {
                loadingForm.Hide();
            }
        }

        public async Task FilterDeliveryData(string searchTerm, string userType)
        {
            string loggedInUserName = Globals.LoggedInUserName;
            // An empty term lists every row, also those whose searched columns are NULL.
            string whereCondition = string.IsNullOrEmpty(searchTerm) ? "WHERE 1" : sqlService.BuildWhereCondition("delivery", searchTerm);

            // Delivery users can see only their own data
            if (userType == Globals.UserTypes["Delivery"])
            {
                // Single quotes in the name are doubled so that it stays inside one SQL string
                // literal.
                string userFilter = $"add_by  = '{loggedInUserName?.Replace("'", "''")}'";

                // The user filter is spliced after the search condition's "WHERE 1" prefix.
                if (whereCondition.Contains("WHERE 1"))
                {
                    // string.Replace changes every "WHERE 1" in the clause. With an empty search
                    // the clause becomes "WHERE 1 AND add_by  = 'name' ".
                    userFilter = $"WHERE 1 AND {userFilter} ";
                    whereCondition = whereCondition.Replace("WHERE 1", userFilter);
                }
                else
                {
                    // Without the "WHERE 1" prefix, the clause becomes the user filter alone.
                    whereCondition = $"WHERE {userFilter}";
                }
            }

            // Each new filter restarts at page 1.
            await LoadDeliveryData(1, whereCondition);
        }

        private void dataGridViewDelivery_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, so header clicks do not open a dialog.
            if (e.ColumnIndex == dataGridViewDelivery.Columns["action"].Index && e.RowIndex >= 0)
            {
                string _document = dataGridViewDelivery.Rows[e.RowIndex].Cells["document"].Value.ToString();
                ShowFullDetailsDialog(_document);
            }
        }

        /// <summary>
        /// The hand cursor appears only over data cells of the action column. The leave handler
        /// restores the default cursor for the same cells.
        /// </summary>
        private void dataGridViewDelivery_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewDelivery.Columns["action"].Index && e.RowIndex >= 0)
            {
                dataGridViewDelivery.Cursor = Cursors.Hand;
            }
        }

        private void dataGridViewDelivery_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewDelivery.Columns["action"].Index && e.RowIndex >= 0)
            {
                dataGridViewDelivery.Cursor = Cursors.Default;
            }
        }

        private void ShowFullDetailsDialog(string documentId)
        {
            // Create an instance of the UserControl to display the details
            UCDeliveryDetails deliveryDetailsControl = new UCDeliveryDetails(documentId, mainForm);

            // Create a custom form to act as a dialog
            Form dialogForm = new Form
            {

                Controls = { deliveryDetailsControl }, // Add the UserControl to the dialog
                Text = "View Delivery Details",       // Title of the dialog
                Size = new Size(620, 640),          // Dialog size
                Icon = Resources.logo,
                StartPosition = FormStartPosition.CenterParent, // Center on the main form
                FormBorderStyle = FormBorderStyle.FixedDialog, // Non-resizable border
                MaximizeBox = false,
                MinimizeBox = false,
                KeyPreview = true, // Ensure the form can capture key events
                ShowInTaskbar = false
            };

            // Add event listener to allow closing with Escape key
            dialogForm.KeyDown += (sender, e) =>
            {
                // KeyPreview on the dialog lets the form see Escape before the hosted details
                // control does.
                if (e.KeyCode == Keys.Escape)
                {
                    dialogForm.Close(); // Close the dialog
                }
            };

            // ShowDialog blocks here until the dialog is closed by Escape or by its close button.
            dialogForm.ShowDialog(); // Show the form as a modal dialog
        }

        private void UCDelivery_Load(object sender, EventArgs e)
        {
            // The async void call is not awaited, so loading finishes while the cache is still
            // being fetched. Its errors are caught inside the method.
            FetchLoadSalesCustomers();
        }

        private async void FetchLoadSalesCustomers()
        {
            try
            {
                await GlobalCache.LoadPartiesAsync();
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading the shopkeepers", GlobalMsgs.MSG_FETCH_DATA_ERROR, "UCDelivery_FetchLoadSalesCustomers", ex, false);
            }
        }
    }
}
