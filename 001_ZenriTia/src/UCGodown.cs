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
        private MainForm mainForm;
        public UCGodown(MainForm form)
        {
            InitializeComponent();
            sqlLiteService = new SQLiteService();
            dataGridViewGodown.Rows.Clear();
            mainForm = form;
            // The column stays in the grid to carry each row's document identifier but is never
            // shown.
            dataGridViewGodown.Columns["document"].Visible = false;
        }

        public async Task LoadGodownData(int pageNumber, string whereCondition )
        {
            LoaderForm loaderForm = new LoaderForm();
            loaderForm.Show();
            // Rows are cleared before every load so pages never stack up.
            dataGridViewGodown.Rows.Clear();
            try
            {
              
            }
            finally
            {
                // The loader is hidden even when loading throws.
                loaderForm.Hide();
            }
        }


        public async Task FilterGodownData(string searchTerm, string userType)
        {
            string loggedInUserName = Globals.LoggedInUserName;
            string whereCondition = "";

            // Godown owners are limited to rows they added; other user types get no condition.
            if (userType == Globals.UserTypes["Godowner"])
            {
                // Single quotes are doubled so the name stays inside one SQL string literal. For
                // example, O'Neil becomes 'O''Neil'. A null user name yields an empty literal.
                string godownerCondition = $"godowner_name  = '{loggedInUserName?.Replace("'", "''")}'";
                if (whereCondition.Contains("WHERE 1"))
                {
                    godownerCondition = $"WHERE 1 AND {godownerCondition} ";
                    whereCondition = whereCondition.Replace("WHERE 1", godownerCondition);
                 
                }
                else
                {
                    whereCondition = $"WHERE {godownerCondition}";
                }
            }
            await LoadGodownData(1, whereCondition);
        }

        private void dataGridViewGodown_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so header clicks are ignored.
            if (e.ColumnIndex == dataGridViewGodown.Columns["action"].Index && e.RowIndex >= 0)
            {
                // The hidden "document" column holds the identifier that the details view loads.
                string documentId = dataGridViewGodown.Rows[e.RowIndex].Cells["document"].Value.ToString();
                ShowFullDetailsDialog(documentId);
            }
        }
        private void dataGridViewGodown_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewGodown.Columns["action"].Index && e.RowIndex >= 0)
            {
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

            // The loop walks a snapshot copy, so removing "product_detail" from the dictionary
            // inside it does not break the enumeration.
            foreach (var kvp in document.ToList())
            {
                if (kvp.Key == "product_detail")
                {
                    string productJson = kvp.Value as string;

                    try
                    {
                        // Each item must carry both "name" and "quantity". A name is kept even
                        // when its quantity is not an integer; only parsed quantities add to the
                        // total. For example, [{name:A,quantity:2},{name:B,quantity:x}] gives "A,
                        // B" and 2.
                        var productDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(productJson);

                        if (productDetails != null)
                        {
                            foreach (var detail in productDetails)
                            {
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
                        var consoleLogger = Globals.ConsoleLogger;
                        // When the JSON is malformed, the error is only logged and the raw
                        // "product_detail" entry is still removed below.
                        consoleLogger?.LogMessage($"Error deserializing JSON: {ex.Message}");
                    }

                    document.Remove(kvp.Key);

                }
                if (productNames.Any())
                {
                    // This is written only when at least one product name was collected, so an
                    // empty or null list leaves "product" and "quantity" unset.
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
            // KeyPreview lets the form see Escape before the hosted details control handles it.
            dialogForm.KeyPreview = true;
            dialogForm.ShowInTaskbar = false;
            dialogForm.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    dialogForm.Close();
                }
            };
            // ShowDialog blocks until the dialog closes, so only one details dialog is open at a
            // time.
            dialogForm.ShowDialog();
        }
        private void UCGodown_Load(object sender, EventArgs e)
        {
          FetchLoadSalesCustomers();
        }
        private void FetchLoadSalesCustomers()     
        {
         
        }
    }
}
