/*
 * Shows tbl_products in pages of 50 rows in a grid whose hidden "document" column holds each
 * product's ID, with edit and delete icon columns; only admins see the delete column.
 * GetProductsDataFromSQL counts the matching records and sets the range text and last-page fields,
 * and LoadProductsData then passes them to MainForm's pagination. FilterProductsData saves its
 * WHERE condition, so reloads after an edit or a delete keep the same filter and page. Before
 * editing, the record's lock is checked and then acquired, and it is released in a finally block
 * once the dialog closes; deleting only checks the lock, then asks for confirmation.
 */
using Bunifu.UI.WinForms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZenriTia.Properties;

namespace ZenriTia
{
    /// <summary>
    /// A display text paired with an integer value, for use as a combo box item; the combo box
    /// shows Text because ToString returns it.
    /// </summary>
    public class ComboBoxItem
    {
        public string Text { get; set; }  // Display text in ComboBox
        public int Value { get; set; }    // Hidden value

        // Override ToString() to make ComboBox display the Text property
        public override string ToString()
        {
            return Text;
        }
    }


    public partial class UCProducts : UserControl
    {
        private readonly MySqlService sqlService;
        private readonly MainForm mainForm;
        private readonly MySqlEditLockManager lockManager;

        /// <summary>
        /// Written by GetProductsDataFromSQL and read by LoadProductsData straight after it, so
        /// both hold the figures from the latest query.
        /// </summary>
        private string rangeText;
        private int lastRecordsPage;
        /// <summary>
        /// Set only by FilterProductsData; it is reused when the grid reloads after an edit or a
        /// delete.
        /// </summary>
        private string lastWhereCondition;

        private int currentPage;
        private bool isVScrollVisible;

        public UCProducts(MainForm form)
        {
            InitializeComponent();
            sqlService = new MySqlService();
            lockManager = new MySqlEditLockManager();
            this.mainForm = form;
        }

        private void UCProducts_Load(object sender, EventArgs e)
        {
            dataGridViewProducts.Rows.Clear();
            dataGridViewProducts.Columns["document"].Visible = false;

            // The delete column is hidden for every user type except Admin.
            if (Globals.CurrentUser.UserType != Globals.UserTypes["Admin"])
            {
                dataGridViewProducts.Columns["del_act"].Visible = false;
            }

            GeneralFunctions.AttachDataGridErrorLogger(dataGridViewProducts, nameof(UCProducts));
        }

        public async Task LoadProductsData(int pageNumber, string whereCondition)
        {
            // Show the loader
            LoaderForm loaderForm = new LoaderForm();
            loaderForm.Show();

            currentPage = pageNumber;
            dataGridViewProducts.Rows.Clear();

            try
            {
                List<Dictionary<string, object>> data = await GetProductsDataFromSQL(pageNumber, whereCondition);

                // This is the serial number of the first row on the page; for example, page 3
                // starts at (3 - 1) * 50 + 1 = 101.
                int slNoStart = (pageNumber - 1) * 50 + 1;

                if (data != null && data.Count > 0)
                {
                    foreach (var staff in data)
                    {
                        string productId = GeneralFunctions.GetStrValueOrNA(staff, "product_id");
                        string name = GeneralFunctions.GetStrValueOrNA(staff, "name");
                        string hsn = GeneralFunctions.GetStrValueOrNA(staff, "hsn_code");
                        string gstrate  = GeneralFunctions.GetStrValueOrNA(staff, "gst_rate");
                        string status = staff.TryGetValue("status", out var statusRaw) ? GeneralFunctions.GetActiveInactiveLabel(statusRaw) : "N/A";

                        string dateAt = staff.TryGetValue("date_at", out var dateAtRaw)
                            ? GeneralFunctions.FormatSQLDate(dateAtRaw?.ToString())
                            : "N/A";

                        // Values are added in column order, so productId lands in the hidden
                        // document column and the edit and delete image columns keep their
                        // defaults.
                        dataGridViewProducts.Rows.Add(
                            productId, slNoStart.ToString(), name, hsn, gstrate, status, dateAt);
                        slNoStart++;
                    }

                    // Pagination is updated only when rows came back; otherwise it is hidden and a
                    // no-data message is shown.
                    mainForm.UpdateLabelText("products", rangeText, pageNumber, lastRecordsPage, whereCondition);
                }
                else
                {
                    mainForm.HidePagination();
                    GlobalMsgs.ShowMessageBox("NoDataFound", "");
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading products data", GlobalMsgs.MSG_LISTING_ERROR, "UCProducts_LoadProductsData", ex, true);
            }
            finally
            {
                // Hide the loader
                loaderForm.Hide();
                // The scrollbar check runs after the rows are added, so the column widths allow
                // for a scrollbar that the new rows brought in.
                isVScrollVisible = GeneralFunctions.HasVScrollBar(dataGridViewProducts);
                ResizeDataColumns();
            }
        }

        private void ResizeDataColumns()
        {
            // Percentages per column (index → %)
            List<int> columnPercents = new List<int>
            {
                0,     // 0 document
                5,     // 1 S.No
                0,    // 2 Product Name
                10,    // 3 HSN code
                10,    // 4 GST Rate
                10,    // 5 Status
                12,    // 6 Date of Addition
                3,     // 7 Edit icon
                0,     // 8 All
            };

            // The list already has nine entries, so the loop never runs; admins then get 3% for
            // the delete column, which is visible only to them.
            if (Globals.CurrentUser.UserType == Globals.UserTypes["Admin"])
            {
                while (columnPercents.Count <= 8) columnPercents.Add(0);
                columnPercents[8] = 3;
            }

            GeneralFunctions.ResizeDataColumnsByPercent(
                dataGridViewProducts,
                panelProducts,
                this.isVScrollVisible,
                columnPercents,
                2);
        }

        public async Task<List<Dictionary<string, object>>> GetProductsDataFromSQL(int pageNumber, string whereCondition)
        {
            try
            {
                int recordsCount = await sqlService.GetTotalRecordCount("tbl_products", whereCondition);

                // Rounds up, so 101 records give 3 pages and 0 records give 0 pages.
                lastRecordsPage = (int)Math.Ceiling(recordsCount / 50.0);

                int offset = (pageNumber - 1) * 50;
                int startRecord = offset + 1;
                // The end is clamped to the total, so page 3 of 101 records reads "Showing : 101 -
                // 101 of 101 records".
                int endRecord = Math.Min(pageNumber * 50, recordsCount);

                // Store it in the variable for reuse
                rangeText = $"Showing : {startRecord} - {endRecord} of {recordsCount} records";

                // Fetches at most 50 rows, skipping offset rows, sorted on date_at.
                return await sqlService.GetSqlDataWithOrderByAndLimit("tbl_products", "*", whereCondition, "date_at", false, 50, offset);

            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("getting Products Data", GlobalMsgs.MSG_RETRIEVE_DATA_ERROR, "UCProducts_GetProductsDataFromSQL", ex, true);
                // An empty list sends LoadProductsData into its no-data branch instead of
                // throwing.
                return new List<Dictionary<string, object>>();
            }
        }

        public async Task FilterProductsData(string searchTerm)
        {
            string whereCondition = sqlService.BuildWhereCondition("products", searchTerm);
            lastWhereCondition = whereCondition;
            // A new search always starts again at page 1.
            await LoadProductsData(1, whereCondition);
        }

        private void dataGridViewProducts_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Shows the hand cursor over the two icon columns; header cells (row -1) are skipped,
            // and CellLeave restores the default cursor.
            if (e.ColumnIndex == dataGridViewProducts.Columns["edit_act"].Index || e.ColumnIndex == dataGridViewProducts.Columns["del_act"].Index)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridViewProducts.Cursor = Cursors.Hand;
                }
            }
        }

        private void dataGridViewProducts_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewProducts.Columns["edit_act"].Index || e.ColumnIndex == dataGridViewProducts.Columns["del_act"].Index)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridViewProducts.Cursor = Cursors.Default;
                }
            }
        }

        private async void dataGridViewProducts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewProducts.Columns["edit_act"].Index && e.RowIndex >= 0)
            {
                // Each product's ID is read from the hidden document column, not from anything the
                // user can see.
                string productId = dataGridViewProducts.Rows[e.RowIndex].Cells["document"].Value.ToString();
                string productName = dataGridViewProducts.Rows[e.RowIndex].Cells["product_name"].Value.ToString();
                string productStatus = dataGridViewProducts.Rows[e.RowIndex].Cells["status"].Value.ToString();
                await ShowFullDetailsDialog(productId, productName, productStatus);
            }

            if (e.ColumnIndex == dataGridViewProducts.Columns["del_act"].Index && e.RowIndex >= 0)
            {
                string productId = dataGridViewProducts.Rows[e.RowIndex].Cells["document"].Value.ToString();
                await DeleteProduct(productId);
            }
        }

        public async Task ShowFullDetailsDialog(string productId, string productName, string productStatus)
        {
            bool acquired = false;

            // A record locked elsewhere is refused before any lock is taken here.
            if (await lockManager.IsRecordLocked(productId, "products"))
            {
                GlobalMsgs.ShowMessageBox("RecordLock", "Product");
                return;
            }

            // An empty ID means a new product: no lock is taken and the dialog is titled "Add
            // Product".
            if (!string.IsNullOrWhiteSpace(productId))
            {
                acquired = await lockManager.AcquireEditLockAsync(productId, "products");
                if (!acquired)
                {
                    // When the lock cannot be acquired, the method returns without showing a
                    // message.
                    return;
                }
            }

            try
            {
                UCAddProduct ucProduct = new UCAddProduct(productId);

                Form dialogForm = DialogFactory.CreateDialog(
                    string.IsNullOrWhiteSpace(productId)
                        ? "Add Product"
                        : "Edit Product Details"
                    , "395x305", false
                );

                ucProduct.Dock = DockStyle.Fill;
                dialogForm.Controls.Add(ucProduct);

                GeneralFunctions.EnableEscToClose(dialogForm);
                dialogForm.ShowDialog();

                // The grid is reloaded only when the dialog reports a confirmed save, keeping the
                // current page and filter.
                if (ucProduct.IsConfirmed)
                {
                    await LoadProductsData(currentPage, lastWhereCondition);
                }
            }
            finally
            {
                // Only a lock this call acquired is released, even when the dialog throws.
                if (acquired && !string.IsNullOrWhiteSpace(productId))
                {
                    await lockManager.ReleaseLockAsync(productId, "products");
                }
            }
        }

        private async Task DeleteProduct(string productId)
        {
            if (string.IsNullOrEmpty(productId))
            {
                Globals.ConsoleLogger?.LogMessage("Product ID is empty");
                return;
            }

            // Deleting checks whether the record is locked but takes no lock itself.
            if (await lockManager.IsRecordLocked(productId, "products"))
            {
                GlobalMsgs.ShowMessageBox("RecordLock", "Product");
                return;
            }

            var result = GlobalMsgs.ShowDialogMessageBox("ConfirmDelete", "product");

            if (result == DialogResult.Yes)
            {
                // After the delete, the current page is reloaded with the saved filter before the
                // success message is shown.
                await sqlService.ManageProducts("del", null, productId);
                await LoadProductsData(currentPage, lastWhereCondition);

                GlobalMsgs.ShowMessageBox("RecordDel", "Product");
            }
        }

    }
}
