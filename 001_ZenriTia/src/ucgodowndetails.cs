using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Bunifu.UI.WinForms.BunifuButton;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Group = System.Windows.Forms.GroupBox;
using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using TextBox = System.Windows.Forms.TextBox;
using UserControl = System.Windows.Forms.UserControl;

namespace ZenriTia
{
    public partial class UCGodownDetails : UserControl
    {
        private string documentId;
        SQLiteService SQLiteService;
        UCGodown ucGodown;
        public UCGodownDetails(string docId, MainForm form)
        {
            InitializeComponent();
            SQLiteService = new SQLiteService();
            documentId = docId;
            ucGodown = new UCGodown(form);
            loadGodownDetails(documentId);
        }
        /// <summary>
        /// Runs from the constructor as async void, so the constructor returns before any data
        /// arrives and every field below fills in later on the UI thread. An exception thrown here
        /// does not reach the code that created the control.
        /// </summary>
        private async void loadGodownDetails(string documentId)
        {
            var godownDetails = await ucGodown.GetGodownDetailsAsync(GlobalSpace.UserSellerId, documentId);
            GlobalFunction documentParser = new GlobalFunction();

            if (godownDetails != null)
            {
                // Parse the JSON in 'res' if it's not already an object
                JToken parsedData;
                // The res payload can come back as raw JSON text, as an already parsed JObject, or
                // as some other CLR object. All three are normalised into one JToken so the key
                // lookups below work the same way.
                if (godownDetails.res is string resString)
                {
                    parsedData = JToken.Parse(resString);
                }
                else if (godownDetails.res is JObject resObject)
                {
                    parsedData = resObject;
                }
                else
                {
                    parsedData = JToken.FromObject(godownDetails.res);
                }

                // Deserialize into Dictionary<string, object> to handle dynamic content
                var jsonData = parsedData.ToObject<Dictionary<string, object>>();
                txtBoxAddBy.Text = GeneralFunctions.GetStrValueOrNA(jsonData, "godowner_name");
                lblGodownStatus.Text = GeneralFunctions.GetStrValueOrNA(jsonData, "godown_type");

                // Fetch and display customer details
                await ucGodown.FetchAndDisplayGodownDetailsCustomerAsync(documentId, "Order");
                // Reads the customer payload from shared static state that the previous awaited
                // call fills. That call must finish first, or this line reads whatever an earlier
                // load left there.
                var customerRes = GlobalServerSpace.customerRes;
                Debug.WriteLine($"customerRes: {customerRes}");

                // Only the "name" entry is used from this dictionary. A null or empty result
                // leaves the designer's empty text in txtBoxCustName instead of "N/A".
                Dictionary<string, string> customerDetailsDict = documentParser.ParseDocument(customerRes);

                if (customerDetailsDict != null && customerDetailsDict.Count > 0)
                {
                    // Populate customer details
                    txtBoxCustName.Text = customerDetailsDict.ContainsKey("name") ? customerDetailsDict["name"] : "N/A";
                }

                // Check that customer_detail is in a valid JSON format
                if (jsonData.ContainsKey("customer_detail") && jsonData["customer_detail"] is string customerDetailStr)
                {
                    // Cheap bracket check that screens out plain, non-JSON strings before
                    // attempting a parse. For example, "abc" is skipped, while "{...}" and "[...]"
                    // are tried.
                    if (!string.IsNullOrWhiteSpace(customerDetailStr) &&
                        (customerDetailStr.StartsWith("{") && customerDetailStr.EndsWith("}") ||
                         customerDetailStr.StartsWith("[") && customerDetailStr.EndsWith("]")))
                    {
                        // Parse failures are only written to the debug output, so a malformed
                        // customer_detail does not stop the rest of the screen from loading.
                        try
                        {
                            JsonConvert.DeserializeObject<Dictionary<string, string>>(customerDetailStr);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine($"JSON parse error for customer_detail: {ex.Message}");
                        }
                    }
                }

                // Display customer details inside a TableLayoutPanel
                try
                {
                    DisplayCustomerDetails(jsonData);
                }
                catch (JsonException ex)
                {
                    Debug.WriteLine($"JSON parse error for customer_detail: {ex.Message}");
                }
                // Runs after DisplayCustomerDetails. If product_detail is not valid JSON for the
                // product list, an error is shown and type, seller, supplier, payment date and
                // invoice are still set.
                try
                {
                    DisplayProductDetails(jsonData);
                }
                catch (JsonException ex)
                {
                    Debug.WriteLine($"JSON parse error for product_detail: {ex.Message}");
                    CustomMessageBox.Show("Error loading product details.");
                }

                // A missing "type" becomes the empty string, so only the exact, case-sensitive
                // value "returns" changes the group title.
                string type = jsonData.ContainsKey("type") ? jsonData["type"].ToString() : "";

                if (type == "returns")
                    groupBoxGodown.Text = "Returns Details";  // Change title if type is 'returns'


                // Display seller/supplier detail if present
                if (jsonData.ContainsKey("seller_detail") && jsonData["seller_detail"] is string sd && !string.IsNullOrWhiteSpace(sd))
                {
                    // Malformed or mis-shaped JSON is only written to the debug output.
                    try
                    {
                        DisplaySellerDetails(jsonData);
                    }
                    catch (JsonException jse)
                    {
                        Debug.WriteLine("JSON.NET: " + jse.Message);
                    }
                }

                // Seller and supplier are checked independently, so a record can fill both tables,
                // one of them, or neither.
                if (jsonData.ContainsKey("supplier_detail") && jsonData["supplier_detail"] is string sup && !string.IsNullOrWhiteSpace(sup))
                {
                    try
                    {
                        DisplaySupplierDetails(jsonData);
                    }
                    catch (JsonException jse)
                    {
                        Debug.WriteLine("JSON.NET: " + jse.Message);
                    }
                }

                // Set payment date
                if (jsonData.ContainsKey("payment_date") && jsonData["payment_date"] is string payDate && !string.IsNullOrWhiteSpace(payDate))
                {
                    // The date string is shown exactly as received, with no parsing or
                    // reformatting.
                    textBoxPaymentDate.Text = payDate;
                }
                else
                {
                    textBoxPaymentDate.Text = "N/A"; // Or any default value
                }

                // Set invoice
                if (jsonData.ContainsKey("invoice") && jsonData["invoice"] is string invoice && !string.IsNullOrWhiteSpace(invoice))
                {
                    textBoxInvoice.Text = invoice;
                }
                else
                {
                    textBoxInvoice.Text = "N/A"; // Or any default value
                }
            }
            else
            {
                CustomMessageBox.Show("Error fetching godown details.");
            }

            
        }

        /// <summary>
        /// Builds a two-column key/value table from the customer_detail JSON object and adds it to
        /// panelCustomerDetails. It expects a flat object whose values convert to strings. Nested
        /// objects or arrays make deserialization throw.
        /// </summary>
        private void DisplayCustomerDetails(Dictionary<string, object> data)
        {
            // Make sure the key exists
            if (data.ContainsKey("customer_detail"))
            {
                // Deserialize JSON string into a dictionary
                var details = JsonConvert.DeserializeObject<Dictionary<string, string>>(data["customer_detail"].ToString());

                // A JSON literal null deserializes to null, and in that case nothing is added to
                // the panel.
                if (details != null)
                {
                    // List of keys to exclude from display
                    List<string> excludedKeys = new List<string> { "date_at", "name", "update_at", "type", "add_by", "status", "id" };

                    // RowCount is set from the total entry count, including excluded keys. This
                    // leaves spare rows; for example, 9 entries with 3 excluded gives 10 rows but
                    // only rows 1 to 6 are filled.
                    TableLayoutPanel table = new TableLayoutPanel
                    {
                        AutoSize = true,
                        ColumnCount = 2,
                        RowCount = details.Count + 1,
                        Padding = new System.Windows.Forms.Padding(10),
                        Dock = DockStyle.None,
                        AutoSizeMode  = AutoSizeMode.GrowAndShrink,
                        CellBorderStyle = TableLayoutPanelCellBorderStyle.Single
                    };

                    // Rows start at 1, so row 0 stays empty in this table.
                    int row = 1;
                    foreach (var kvp in details)
                    {
                        // Skip excluded keys
                        if (!excludedKeys.Contains(kvp.Key))
                        {
                            // Add Key label
                            table.Controls.Add(new Label
                            {
                                Text = $"{kvp.Key}",
                                Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold)
                            }, 0, row);
                            // Add Value label with AutoEllipsis and fixed width
                            table.Controls.Add(new Label
                            {
                                Text = $"{kvp.Value}",
                                Font = new System.Drawing.Font("Arial", 9),
                                AutoEllipsis = true,
                                Width = 200 // Set a specific width
                            }, 1, row);

                            row++;
                        }
                    }

                    // Add the TableLayoutPanel to the panelCustomerDetails
                    panelCustomerDetails.Controls.Add(table);
                    // Each call adds another table without clearing earlier ones, so calling this
                    // twice stacks two tables in the panel.
                    panelCustomerDetails.AutoScroll = true; // Enable scrolling if content is too large
                }
            }
        }

        // Function to parse and display product details inside a container (e.g., a Panel or GroupBox)
        private void DisplayProductDetails(Dictionary<string, object> data)
        {
            // The product_detail value is turned back into text with ToString and then parsed as a
            // JSON array of GodownProductDetail.
            if (data.ContainsKey("product_detail"))
            {
                // Deserialize product JSON string into a list of GodownProductDetail
                var products = JsonConvert.DeserializeObject<List<GodownProductDetail>>(data["product_detail"].ToString());

                // A JSON null leaves the product panel empty. An empty array still adds a table
                // that holds just the header row.
                if (products != null)
                {
                    // Create a TableLayoutPanel for product details
                    TableLayoutPanel table = new TableLayoutPanel
                    {
                        AutoSize = true,
                        ColumnCount = 3, // Show Name, Price, Quantity
                        RowCount = products.Count + 1,
                        Padding = new System.Windows.Forms.Padding(10),
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        Dock = DockStyle.None,
                        CellBorderStyle = TableLayoutPanelCellBorderStyle.Single
                    };

                    // Add header row
                    table.Controls.Add(new Label { Text = "Name", Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold) }, 0, 0);
                    table.Controls.Add(new Label { Text = "Price", Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold) }, 1, 0);
                    table.Controls.Add(new Label { Text = "Qty", Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold) }, 2, 0);

                    // Row 0 holds the headers, so product rows start at 1. For example, 3 products
                    // fill rows 1 to 3 out of RowCount 4.
                    int row = 1;
                    foreach (var product in products)
                    {
                        // Display name, price, and quantity for each product
                        table.Controls.Add(new Label { Text = product.Name, Font = new System.Drawing.Font("Arial", 9) }, 0, row);
                        // Price and Quantity are assigned straight to Label.Text, so they are
                        // shown exactly as stored, with no number formatting.
                        table.Controls.Add(new Label { Text = product.Price, Font = new System.Drawing.Font("Arial", 9) }, 1, row);
                        table.Controls.Add(new Label { Text = product.Quantity, Font = new System.Drawing.Font("Arial", 9) }, 2, row);
                        row++;
                    }

                    // Add the TableLayoutPanel to the panelProductDetails container
                    panelProductDetails.Controls.Add(table);
                    panelProductDetails.AutoScroll = true; // Enable scrolling if too many products
                }
            }
        }

        // Function to parse and display seller details
        private void DisplaySellerDetails(Dictionary<string, object> data)
        {
            // Ensure the key exists
            if (data.ContainsKey("seller_detail"))
            {
                // Deserialize JSON string into a dictionary
                var details = JsonConvert.DeserializeObject<Dictionary<string, string>>(data["seller_detail"].ToString());

                // The seller list excludes a different set of keys than the customer and supplier
                // lists. Here name, id, type, status and add_by are shown.
                if (details != null)
                {
                    // List of keys to exclude from display
                    List<string> excludedKeys = new List<string> { "avatar", "updateId", "date_at", "update_at" };

                    TableLayoutPanel table = new TableLayoutPanel
                    {
                        AutoSize = true,
                        ColumnCount = 2,
                        RowCount = details.Count + 1,
                        Padding = new System.Windows.Forms.Padding(10),
                        Dock = DockStyle.None,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        CellBorderStyle = TableLayoutPanelCellBorderStyle.Single
                    };

                    // Rows start at 1 here too, leaving row 0 empty.
                    int row = 1;
                    foreach (var kvp in details)
                    {
                        // Skip excluded keys
                        if (!excludedKeys.Contains(kvp.Key))
                        {
                            // Add Key label
                            table.Controls.Add(new Label
                            {
                                Text = $"{kvp.Key}",
                                Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold)
                            }, 0, row);
                            // Add Value label with AutoEllipsis and fixed width
                            table.Controls.Add(new Label
                            {
                                Text = $"{kvp.Value}",
                                Font = new System.Drawing.Font("Arial", 9),
                                AutoEllipsis = true,
                                Width = 200 // Set a specific width
                            }, 1, row);

                            row++;
                        }
                    }

                    // Add the TableLayoutPanel to the panelSellerDetails
                    panelSellerDetails.Controls.Add(table);
                    panelSellerDetails.AutoScroll = true; // Enable scrolling if content is too large

                    // Set the Location and Size for the groupBoxSeller
                    groupBoxSeller.Location = new System.Drawing.Point(16, 0 + 50);
                    groupBoxSeller.Size = new System.Drawing.Size(540, 465);
                    panelSellerDetails.Height = 400;
                }
            }
        }

        // Function to parse and display supplier details
        private void DisplaySupplierDetails(Dictionary<string, object> data)
        {
            // Ensure the key exists
            if (data.ContainsKey("supplier_detail"))
            {
                // Deserialize JSON string into a dictionary
                var details = JsonConvert.DeserializeObject<Dictionary<string, string>>(data["supplier_detail"].ToString());

                if (details != null)
                {
                    // List of keys to exclude from display
                    List<string> excludedKeys = new List<string> { "date_at", "name", "update_at", "type", "add_by", "status", "id" };

                    TableLayoutPanel table = new TableLayoutPanel
                    {
                        AutoSize = true,
                        ColumnCount = 2,
                        RowCount = details.Count + 1,
                        Padding = new System.Windows.Forms.Padding(10),
                        Dock = DockStyle.None,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        CellBorderStyle = TableLayoutPanelCellBorderStyle.Single
                    };

                    int row = 1;
                    foreach (var kvp in details)
                    {
                        // Skip excluded keys
                        if (!excludedKeys.Contains(kvp.Key))
                        {
                            // Add Key label
                            table.Controls.Add(new Label
                            {
                                Text = $"{kvp.Key}",
                                Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold)
                            }, 0, row);
                            // Add Value label with AutoEllipsis and fixed width
                            table.Controls.Add(new Label
                            {
                                Text = $"{kvp.Value}",
                                Font = new System.Drawing.Font("Arial", 9),
                                AutoEllipsis = true,
                                Width = 200 // Set a specific width
                            }, 1, row);

                            row++;
                        }
                    }

                    // Add the TableLayoutPanel to the panelSupplierDetails
                    panelSupplierDetails.Controls.Add(table);
                    panelSupplierDetails.AutoScroll = true; // Enable scrolling if content is too large

                    // Set the Location and Size for the groupBoxSupplier
                    groupBoxSupplier.Location = new System.Drawing.Point(16, 0 + 50);
                    // Mirrors the seller layout: same location and size. If both seller and
                    // supplier details are present, the two group boxes end up at the same spot on
                    // the tab.
                    groupBoxSupplier.Size = new System.Drawing.Size(540, 465);
                    panelSupplierDetails.Height = 400;
                }
            }
        }

    }
}
