/*
 * Shows godown records in a grid, 50 rows per page, read through MySqlService and sorted on
 * date_at. FilterGodownData turns a search term into a WHERE clause, adds an owner filter for
 * Godowner users and loads page 1 through LoadGodownData. LoadGodownData also sends the range text
 * and page count to MainForm, which drives the pagination. Each row keeps its godown_id in a
 * hidden column, and clicking a row's action cell opens a modal details dialog for that id. On
 * Load the control starts loading the party cache without waiting for it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZenriTia.Properties;
using static System.Net.WebRequestMethods;

namespace ZenriTia
{
    public partial class UCGodown : UserControl
    {
        SQLiteService sqlLiteService;
        private readonly MySqlService sqlService = new MySqlService();
        private MainForm mainForm;
        public UCGodown(MainForm form)
        {
            InitializeComponent();
            sqlLiteService = new SQLiteService();
            dataGridViewGodown.Rows.Clear();
            mainForm = form;
            // This column holds the godown_id that the action click reads back, so it stays in the
            // grid but is hidden.
            dataGridViewGodown.Columns["document"].Visible = false;
        }

        public async Task LoadGodownData(int pageNumber, string whereCondition )
        {
            LoaderForm loaderForm = new LoaderForm();
            loaderForm.Show();
            // Clearing before the fetch means rows from the previous page never remain; if the
            // query fails, the grid stays empty.
            dataGridViewGodown.Rows.Clear();
            try
            {
                int totalCount = await sqlService.GetTotalRecordCount("tbl_godown", whereCondition);
                // Page 3 gives offset 100, so the rows shown are records 101 to 150.
                int offset = (pageNumber - 1) * 50;
                var godownData = await sqlService.GetSqlDataWithOrderByAndLimit("tbl_godown", "*", whereCondition, "date_at", false, 50, offset);

                // With zero rows, totalCount goes unused and the pagination is hidden.
                if (godownData.Count > 0)
                {
                    // The serial number carries on across pages, so the first row of page 3 is
                    // numbered 101.
                    int serial = offset + 1;
                    foreach (var row in godownData)
                    {
                        // This replaces the record's product_detail JSON with joined product names
                        // and a summed quantity.
                        var godown = ProcessGodownDocument(row);
                        // The values must follow the grid's column order, starting with the hidden
                        // document column; the action column shows its default image. A record
                        // with no godown_id or date_at key throws here, and the load ends in the
                        // catch.
                        dataGridViewGodown.Rows.Add(godown["godown_id"], serial++,
                            GeneralFunctions.GetStrValueOrNA(godown, "seller_name"),
                            GeneralFunctions.GetStrValueOrNA(godown, "customer_name"),
                            GeneralFunctions.GetStrValueOrNA(godown, "product"),
                            GeneralFunctions.GetStrValueOrNA(godown, "quantity"),
                            GeneralFunctions.GetStrValueOrNA(godown, "godown_type"),
                            GeneralFunctions.GetStrValueOrNA(godown, "status"),
                            GeneralFunctions.GetStrValueOrNA(godown, "godowner_name"),
                            GeneralFunctions.FormatSQLDate(godown["date_at"]));
                    }
                    // With 120 records on page 3, offset is 100 and 20 rows come back. That gives
                    // "Showing : 101 - 120 of 120 records", and Ceiling(120/50) gives 3 pages.
                    string rangeText = $"Showing : {offset + 1} - {offset + godownData.Count} of {totalCount} records";
                    mainForm.UpdateLabelText("godown", rangeText, pageNumber, (int)Math.Ceiling((double)totalCount / 50), whereCondition);
                }
                else
                {
                    mainForm.HidePagination();
                    GlobalMsgs.ShowMessageBox("NoDataFound", "");
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading godown data", GlobalMsgs.MSG_LISTING_ERROR, "UCGodown_LoadGodownData", ex, true);
            }
            finally
            {
                // The loader is hidden whether the load succeeded, found nothing or failed.
                loaderForm.Hide();
            }
        }

        /// <summary>
        /// The record is found by its id alone; sellerId is the signed-in user. Null when the
        /// record cannot be read.
        /// </summary>
        public async Task<GodownDetailsResponse> GetGodownDetailsAsync(string sellerId, string documentId)
        {
            try
            {
                // Only the first record returned for the id is used.
                var records = await sqlService.GetGodownData(documentId);
                // Empty columns are left out, so the details screen skips them.
                return records.Count == 0 ? null : new GodownDetailsResponse
                {
                    res = records[0].Where(kv => kv.Value != null).ToDictionary(kv => kv.Key, kv => kv.Value)
                };
            }
            catch (Exception ex)
            {
                // An error returns null, the same as a missing record, so callers cannot tell the
                // two apart.
                AppErrorHandler.HandleError("fetching godown details", GlobalMsgs.MSG_FETCH_DATA_ERROR, "UCGodown_GetGodownDetailsAsync", ex, false);
                return null;
            }
        }

        /// <summary>
        /// Puts the shopkeeper named as the record's customer in GlobalServerSpace.customerRes;
        /// null when there is none, as for a Godown In entry.
        /// </summary>
        public async Task FetchAndDisplayGodownDetailsCustomerAsync(string documentId, string documentType)
        {
            // Resetting first means a failed or empty lookup leaves null, not the customer from
            // the previous record.
            GlobalServerSpace.customerRes = null;
            try
            {
                var records = await sqlService.GetGodownData(documentId);
                // This is null when no record comes back or its customer_name is null.
                string customerName = records.FirstOrDefault()?["customer_name"]?.ToString();
                GlobalServerSpace.customerRes = (await sqlService.GetPartyData(customerName, "name")).FirstOrDefault();
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("fetching the godown customer", GlobalMsgs.MSG_FETCH_DATA_ERROR, "UCGodown_FetchAndDisplayGodownDetailsCustomerAsync", ex, false);
            }
        }


        public async Task FilterGodownData(string searchTerm, string userType)
        {
            string loggedInUserName = Globals.LoggedInUserName;
            // An empty term lists every row, also those whose searched columns are NULL.
            string whereCondition = string.IsNullOrEmpty(searchTerm) ? "WHERE 1" : sqlService.BuildWhereCondition("godown", searchTerm);

            // Godown owners are limited to rows they added; other user types get the search alone.
            if (userType == Globals.UserTypes["Godowner"])
            {
                // Single quotes in the user name are doubled, so a'b becomes 'a''b'.
                string godownerCondition = $"godowner_name  = '{loggedInUserName?.Replace("'", "''")}'";
                if (whereCondition.Contains("WHERE 1"))
                {
                    // For an empty term, "WHERE 1" becomes "WHERE 1 AND godowner_name  = 'name' ".
                    godownerCondition = $"WHERE 1 AND {godownerCondition} ";
                    whereCondition = whereCondition.Replace("WHERE 1", godownerCondition);
                 
                }
                else
                {
                    whereCondition = $"WHERE {godownerCondition}";
                }
            }
            // A new search always starts on page 1.
            await LoadGodownData(1, whereCondition);
        }

        private void dataGridViewGodown_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 means the header, which is ignored.
            if (e.ColumnIndex == dataGridViewGodown.Columns["action"].Index && e.RowIndex >= 0)
            {
                // The hidden document column holds the godown_id added in LoadGodownData.
                string documentId = dataGridViewGodown.Rows[e.RowIndex].Cells["document"].Value.ToString();
                ShowFullDetailsDialog(documentId);
            }
        }
        private void dataGridViewGodown_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewGodown.Columns["action"].Index && e.RowIndex >= 0)
            {
                // The hand cursor marks the action cells as clickable; the leave handler sets it
                // back.
                dataGridViewGodown.Cursor = Cursors.Hand;
            }
        }

        private void dataGridViewGodown_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewGodown.Columns["action"].Index && e.RowIndex >= 0)
            {
                dataGridViewGodown.Cursor = Cursors.Default;
            }
        }
        private Dictionary<string, object> ProcessGodownDocument(Dictionary<string, object> document)
        {

            List<string> productNames = new List<string>();
            int totalQuantity = 0;

            // The loop runs over a copy because the body removes and adds keys. Changing a
            // Dictionary while enumerating it throws.
            foreach (var kvp in document.ToList())
            {
                if (kvp.Key == "product_detail")
                {
                    string productJson = kvp.Value as string;

                    try
                    {
                        // product_detail should be a JSON array of objects with string fields,
                        // such as name and quantity.
                        var productDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(productJson);

                        if (productDetails != null)
                        {
                            foreach (var detail in productDetails)
                            {
                                // Items missing a name or a quantity are skipped. An item with a
                                // non-integer quantity keeps its name but adds nothing, so "2" and
                                // "x" give a total of 2.
                                if (detail.ContainsKey("name") && detail.ContainsKey("quantity"))
                                {
                                    productNames.Add(detail["name"]);

                                    if (int.TryParse(detail["quantity"], out int quantity))
                                    {
                                        totalQuantity += quantity;
                                    }
                                }
                            }
                        }
                    }
                    catch (Newtonsoft.Json.JsonException ex)
                    {
                        // Bad JSON is only logged. The row is still shown, without the product and
                        // quantity from product_detail.
                        var consoleLogger = Globals.ConsoleLogger;
                        consoleLogger?.LogMessage($"Error deserializing JSON: {ex.Message}");
                    }

                    // The raw JSON is removed even when it could not be parsed.
                    document.Remove(kvp.Key);

                }
                // Once names have been collected, they overwrite any product and quantity columns.
                // Two items A and B give "A, B". With no valid items, the record's own values
                // stay.
                if (productNames.Any())
                {
                    document["product"] = string.Join(", ", productNames);
                    document["quantity"] = totalQuantity;
                }
            }

            return document;
        }

        private void ShowFullDetailsDialog(string documentId)
        {
            var detailsControl = new UCGodownDetails(documentId, mainForm);
            var dialogForm = new Form();
            dialogForm.Controls.Add(detailsControl);
            dialogForm.Text = "View Godown Details";
            dialogForm.Size = new Size(620, 640);
            dialogForm.Icon = Resources.logo;
            dialogForm.StartPosition = FormStartPosition.CenterParent;
            dialogForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            dialogForm.MaximizeBox = false;
            dialogForm.MinimizeBox = false;
            // KeyPreview lets the form see Escape even while the details control has focus.
            dialogForm.KeyPreview = true;
            dialogForm.ShowInTaskbar = false;
            dialogForm.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    dialogForm.Close();
                }
            };
            // ShowDialog blocks until the dialog is closed.
            dialogForm.ShowDialog();
        }
        private void UCGodown_Load(object sender, EventArgs e)
        {
          // The method is not awaited, so the cache loads while the control is already showing.
          FetchLoadSalesCustomers();
        }
        private async void FetchLoadSalesCustomers()     
        {
            // The catch keeps an exception from escaping this async void method, where nothing
            // could observe it.
            try
            {
                await GlobalCache.LoadPartiesAsync();
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading the shopkeepers", GlobalMsgs.MSG_FETCH_DATA_ERROR, "UCGodown_FetchLoadSalesCustomers", ex, false);
            }
        }
    }
}
