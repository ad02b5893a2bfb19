/*
 * Collects an outgoing godown entry (seller, customer, invoice number and a variable list of
 * product and quantity rows), saves it through MySqlService and then notifies admin devices. Load
 * fills the seller dropdown, the product list and the customer names from GlobalCache, and creates
 * the total label. The Add Product click reveals the dynamic panel and adds the first row, and
 * every quantity edit recomputes the running total. Submit pairs each product combo with its
 * quantity box by a shared numeric name suffix, validates, saves, notifies and resets. Load must
 * run before any row is added, because rows copy proformattedList and update txtTotalCount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class UCAddGodownOut : UserControl
    {
        private SQLiteService sqlLiteService;
        private readonly MySqlService sqlService = new MySqlService();
        private Globals globals;
        /// <summary>
        /// Counts rows ever added and is never decremented by RemoveRow, so it sets both the
        /// vertical offset and the name suffix. After rows 1 to 3 exist and row 2 is removed, the
        /// next row is named 4 and placed at top 105.
        /// </summary>
        private int rowCount = 0;
        private Panel dynamicPanel;
        /// <summary>
        /// Guards against adding a second first row when Add Product is clicked again.
        /// </summary>
        private bool isPanelCreated;
        /// <summary>
        /// Filled by ShowProductData on Load; AddRow copies it into each product combo, and a null
        /// list there would make the copy throw.
        /// </summary>
        private List<Product> proformattedList;
        private Label txtTotalCount;

        public UCAddGodownOut()
        {
            InitializeComponent();
            InitializeDynamicPanel();
            sqlLiteService = new SQLiteService();
            globals = new Globals();
        }
        /// <summary>
        /// Maps each customer name to (Name, Email, Contact, ShopNo, PinCode, Address); submit
        /// looks up the selected name here to build the customer JSON.
        /// </summary>
        private Dictionary<string, (string, string, string, string, string, string)> userDetails;

        private void ShowUserData()
        {
            try
            {
                var customers = GlobalCache.GetSaleCustomers();
                if (customers.Any())
                {
                    userDetails = new Dictionary<string, (string, string, string, string, string, string)>();

                    // The Select has a side effect, and ToArray forces it to run so the dictionary
                    // is filled. With duplicate names the last customer's tuple wins, while the
                    // name array keeps every copy.
                    string[] userNames = customers.Select(u =>
                    { 
                        userDetails[u.Name] = (u.Name, u.Email, u.Contact, u.ShopNo, u.PinCode, u.Address); 
                        return u.Name; 
                    }).ToArray();

                    AutoCompleteStringCollection autoCompleteCollection = new AutoCompleteStringCollection();
                    autoCompleteCollection.AddRange(userNames);

                    txtCustomerOut.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtCustomerOut.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtCustomerOut.AutoCompleteCustomSource = autoCompleteCollection;

                    // Clearing first stops a repeated call from doubling the list.
                    txtCustomerOut.Items.Clear();
                    txtCustomerOut.Items.AddRange(userNames);
                }
                else
                {
                    MessageBox.Show("No users found.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // On failure the combo keeps whatever it held before and the error is routed
                // through the shared handler.
                AppErrorHandler.HandleError("getting users data", GlobalMsgs.MSG_FETCH_DATA_ERROR, nameof(UCAddGodownOut) + "_" + nameof(ShowUserData), ex);   
            }
        }
       
        /// <summary>
        /// Supplier objects are added as they are; submit reads their DocId and Name by reflection
        /// rather than a cast.
        /// </summary>
        private void ShowSellerData()
        {
            txtDropSeller.DisplayMember = "Name";
            txtDropSeller.Items.AddRange(GlobalCache.GetSuppliers());
        }


        private void ShowProductData()
        {
            proformattedList = GlobalCache.GetActiveProducts();
        }

        private void InitializeTotalCountLabel()
        {
            // Kept hidden until the product panel is shown; created on Load, so
            // UpdateTotalQuantity and the Add Product click depend on Load having run.
            txtTotalCount = new Label
            {
                Text = "Total Quantity: 0",
                Location = new Point(550, 40),
                AutoSize = true,
                Font = new Font("Segoi UI", 9, FontStyle.Bold),
                Visible = false
            };
            Controls.Add(txtTotalCount);
        }
        private void InitializeDynamicPanel()
        {
            // Created in the constructor, so it exists before Load and before any row is added.
            dynamicPanel = new Panel
            {
                AutoScroll = true,
                Location = new System.Drawing.Point(430, 60),
                Size = new System.Drawing.Size(400, 200),
                BorderStyle = BorderStyle.FixedSingle,
                Visible = false,
            };
            this.Controls.Add(dynamicPanel);
        }

        private void AddFirstRow()
        {
            AddRow(dynamicPanel);
        }
        private void AddRow(Panel panel)
        {
            // The first row gets 10 rather than 0, and later rows step by 35: row 1 at 10, row 2
            // at 35, row 3 at 70.
            int top = rowCount * 35;
            if(top == 0)
            {
                top = 10;
            }
            // Incremented before naming, so suffixes start at 1, e.g. "txtProductName1" with
            // "txtQuantity1"; submit relies on this pairing.
            rowCount++;

            ComboBox beatInput = new ComboBox
            {
                Name = "txtProductName" + rowCount,
                Location = new Point(10, top),
                Size = new Size(150, 30),
                DropDownStyle = ComboBoxStyle.DropDown
            };
            // A separate list per combo gives each its own binding position; if combos shared one
            // list on the same binding context, choosing a product in one row would change every
            // row.
            beatInput.DataSource = new List<Product>(proformattedList);
            beatInput.DisplayMember = "Name";
            beatInput.ValueMember = "DocId";
            beatInput.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            beatInput.AutoCompleteSource = AutoCompleteSource.ListItems;
            panel.Controls.Add(beatInput);

            var beatInput2 = new Bunifu.UI.WinForms.BunifuTextBox
            {
                Name = "txtQuantity" + rowCount,
                Location = new Point(180, top),
                Size = new Size(80, 8),
                Font = new Font("Segoi UI", 8),
                PlaceholderText = "Quantity",
                Padding = new Padding(0),
                Margin = new Padding(0),
            };
            // Every keystroke recomputes the whole total rather than adjusting it by a difference.
            beatInput2.TextChanged += (sender, e) => UpdateTotalQuantity();
            panel.Controls.Add(beatInput2);

            Button addButton = new Button { Name = "btnAdd" + rowCount, Text = "+", Location = new Point(290, top), Size = new Size(30, 25) };
            // Any row's + button appends a new row at the bottom, not below that row.
            addButton.Click += (sender, e) => AddRow(panel);
            panel.Controls.Add(addButton);

            // The first row gets no remove button, so it can't be removed.
            if (rowCount > 1)
            {
                Button removeButton = new Button { Name = "btnRemove" + rowCount, Text = "-", Location = new Point(350, top), Size = new Size(30, 25) };
                // The closure captures this row's controls, so the button removes exactly its own
                // row, including itself.
                removeButton.Click += (sender, e) => RemoveRow(panel, beatInput, beatInput2, addButton, removeButton);
                panel.Controls.Add(removeButton);
            }
        }


        /// <summary>
        /// Sums every quantity box by name prefix and skips text that isn't an integer: "5", "x"
        /// and "3" give 8.
        /// </summary>
        private void UpdateTotalQuantity()
        {
            int totalQuantity = 0;

            foreach (Control control in dynamicPanel.Controls)
            {
                if (control is Bunifu.UI.WinForms.BunifuTextBox txtBox && control.Name.StartsWith("txtQuantity"))
                {
                    if (int.TryParse(txtBox.Text, out int quantity))
                    {
                        totalQuantity += quantity;
                    }
                }
            }

            txtTotalCount.Text = $"Total Quantity: {totalQuantity}";
        }


        /// <summary>
        /// Each control is removed before it is disposed, and the total is recomputed so the
        /// removed quantity drops out.
        /// </summary>
        private void RemoveRow(Panel panel, params Control[] controls)
        {
            foreach (var control in controls)
            {
                panel.Controls.Remove(control);
                control.Dispose();
            }
            UpdateTotalQuantity();
        }


        /// <summary>
        /// Only the first click adds a row; later clicks just show the panel and label again.
        /// </summary>
        private void btnOutPro_Click(object sender, EventArgs e)
        {
            if (!isPanelCreated)
            {

                dynamicPanel.Visible = true;
                AddFirstRow();
                isPanelCreated = true;
                txtTotalCount.Visible = true;

            }
            else
            {
                dynamicPanel.Visible = true; // Show the panel if it already exists
                txtTotalCount.Visible = true;
            }
        }

        private async void btnAddGodownOut_Click(object sender, EventArgs e)
        {
            object sellerInstance = txtDropSeller.SelectedItem;
            // With no seller selected both values are null, and the save dictionary later stores
            // them as the string "null".
            object sellerIdValue = sellerInstance?.GetType().GetProperty("DocId")?.GetValue(sellerInstance, null);
            object sellerNameValue = sellerInstance?.GetType().GetProperty("Name")?.GetValue(sellerInstance, null);

            // Hides the button behind a centred loader; each exit path below removes the loader
            // and shows the button again.
            btnAddGodownOut.Visible = false;
            var loaderControl = new LoaderControl();
            loaderControl.Size = loaderControl.PreferredSize;
            loaderControl.Location = new Point(
                (panel_bottom.Width - loaderControl.Width) / 2,
                (panel_bottom.Height - loaderControl.Height) / 2);
            panel_bottom.Controls.Add(loaderControl);

            var status = "1";
            bool allValid = true;
            List<ProductDetail> billItemsList = new List<ProductDetail>();

            // Rows whose combo has no matched product are skipped silently. Only a selected
            // product with an empty quantity fails validation and stops the loop, and the quantity
            // is kept as typed text, not parsed.
            foreach (Control control in dynamicPanel.Controls)
            {
                if (control is ComboBox comboBox && control.Name.StartsWith("txtProductName"))
                {
                    Product selectedItem = comboBox.SelectedItem as Product;
                    var detail = dynamicPanel.Controls.Find("txtQuantity" + control.Name.Substring("txtProductName".Length), true).FirstOrDefault() as Bunifu.UI.WinForms.BunifuTextBox;
                    if (detail != null && selectedItem != null)
                    {
                        if (String.IsNullOrEmpty(detail.Text) || selectedItem == null)
                        {
                            allValid = false;
                            break;
                        }
                        else
                        {
                            var billItems = new ProductDetail
                            {
                                name = selectedItem.Name,
                                quantity = detail.Text
                            };
                            billItemsList.Add(billItems);
                        }
                    }
                }
            }

            if (!allValid)
            {
                MessageBox.Show("Please add product and quantity.", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                panel_bottom.Controls.Remove(loaderControl);
                btnAddGodownOut.Visible = true;
                return;
            }

            // An empty list serializes to "[]", which is the case rejected here when no row
            // qualified.
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(billItemsList);
            if (string.IsNullOrEmpty(json) || json == "[]")
            {
                MessageBox.Show("Please add product.", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                panel_bottom.Controls.Remove(loaderControl);
                btnAddGodownOut.Visible = true;
                return;
            }

            string customerDetailsjson = null;
            // Only a customer chosen from the list counts; the selected item is the name string,
            // used both as customer_id and as the dictionary key.
            if (txtCustomerOut.SelectedItem != null)
            {
                string selectedUserName = txtCustomerOut.SelectedItem.ToString();
                if (userDetails.TryGetValue(selectedUserName, out var userDetail))
                {
                    CustomerDetails customerDetails = new ZenriTia.CustomerDetails();
                    customerDetails.Address = userDetail.Item6;
                    customerDetails.shop_name = userDetail.Item4;
                    customerDetails.Mobile = userDetail.Item3;
                    customerDetails.Email = userDetail.Item2;
                    var customerId = txtCustomerOut.SelectedItem;
                    var customerName = userDetail.Item1;
                    
                    customerDetailsjson = Newtonsoft.Json.JsonConvert.SerializeObject(customerDetails);

                    var values = new
                    {
                        seller_name = sellerNameValue,
                        seller_id = sellerIdValue,
                        customer_id = customerId,
                        customer_name = customerName,
                        status = status,
                        invoice_no = txtInvoiceNo.Text,
                        customer_details = customerDetailsjson,
                        product_detail = json,
                        entry_user = Globals.LoggedInUserName,
                        entry_user_id = Globals.CurrentUser.UserId,
                        godown_type = "out"
                    };

                    // Only these fields go to the save call; both timestamps are local time
                    // formatted as "yyyy-MM-dd HH:mm:ss".
                    var updateData = new Dictionary<string, object> {
                        { "seller_name", values.seller_name ?? "null" },
                        { "customer_name", values.customer_name ?? "null" },
                        { "status", values.status },
                        { "godown_type", values.godown_type },
                        { "godowner_name", values.entry_user },
                        { "product_detail", values.product_detail },
                        { "customer_detail", values.customer_details },
                        { "invoice", values.invoice_no },
                        { "update_at", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                        { "date_at", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
                    };

                    try
                    {
                        // On failure the handler reports the error, the button comes back, and the
                        // method returns before any notification is sent.
                        await sqlService.ManageGodown("add", updateData);
                    }
                    catch (Exception ex)
                    {
                        AppErrorHandler.HandleError("saving the Godown Out entry", GlobalMsgs.MSG_RUNNING_OPS_ERROR, "UCAddGodownOut_btnAddGodownOut_Click", ex, true);
                        panel_bottom.Controls.Remove(loaderControl);
                        btnAddGodownOut.Visible = true;
                        return;
                    }

                    // Only devices registered to Admin users are notified; with none, a console
                    // message is logged and the dialog still shows.
                    var deviceIds = GlobalCache.GetDeviceIdsByUserType("Admin");
                    if (deviceIds.Length > 0)
                    {
                        await ApiCommService.SendTextNotification(new Dictionary<string, object> {
                            { "device_token",  deviceIds},
                            { "msg_title", "Norsalin New Godown OUT" },
                            { "msg_body", "Norsalin new godown out have been registered" },
                            { "msg_type", "godownout" },
                            { "user_id", Globals.CurrentUser.UserId }
                        });
                    }
                    else
                    {
                        Globals.ConsoleLogger?.LogMessage("No devices found.");
                    }
                    // The loader removal and form reset happen only when the dialog returns OK.
                    DialogResult result = GlobalMsgs.ShowDialogMessageBox("RecordAdd", "Godown Out");
                    if (result == DialogResult.OK)
                    {
                        panel_bottom.Controls.Remove(loaderControl);
                        btnAddGodownOut.Visible = true;
                        GeneralFunctions.ResetFormFields(this);
                    }
                }
            }
            else
            {
                MessageBox.Show("Please select Customer Name.", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                panel_bottom.Controls.Remove(loaderControl);
                btnAddGodownOut.Visible = true;
            }
        }


        /// <summary>
        /// Escape leaves this control and returns to the main form's godown view.
        /// </summary>
        private void UCAddGodownOut_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                GeneralFunctions.GoToMainForm("godown");
            }
        }

        /// <summary>
        /// Forces the invoice box to 260 by 40 on every resize, overriding its designer size of 206
        /// by 39.
        /// </summary>
        private void UCAddGodownOut_Resize(object sender, EventArgs e)
        {
            txtInvoiceNo.Width = 260;
            txtInvoiceNo.Height = 40;
        }

        /// <summary>
        /// The order matters: products must be loaded before any row is added, and the label must
        /// exist before quantities change or the panel is shown.
        /// </summary>
        private void UCAddGodownOut_Load(object sender, EventArgs e)
        {
            GeneralFunctions.AttachHoverEventsToDropdowns(this);
            ShowSellerData();
            ShowProductData();
            ShowUserData();
            InitializeTotalCountLabel();
        }
    }
}
