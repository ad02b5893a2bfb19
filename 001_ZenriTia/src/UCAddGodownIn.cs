/*
 * Records stock coming into a godown from a supplier: the user picks a supplier from the cached
 * list, opens a scrollable panel of product and quantity rows built at runtime, and submits. Each
 * row's controls carry a shared row number in their names, and the total label and the submit
 * handler find the controls through these name prefixes. Submit turns the filled rows into a JSON
 * product list, saves the entry through MySqlService.ManageGodown, and then sends a notification
 * to admin devices. The rows depend on state kept in fields: rowCount, the cached product list,
 * the runtime panel and the total label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;
using System.Net.Http;
using Newtonsoft.Json;
using static ZenriTia.AddCustomerModal;

namespace ZenriTia
{
    public partial class UCAddGodownIn : UserControl
    {
        private SQLiteService sqlLiteService;
        private readonly MySqlService sqlService = new MySqlService();
        Globals globals;
        /// <summary>
        /// Counts rows ever added, not rows on screen: RemoveRow never lowers it, so each row keeps
        /// a unique number and new rows go below all earlier ones.
        /// </summary>
        private int rowCount;
        /// <summary>
        /// Active products loaded once in the constructor; AddRow copies this list for each row's
        /// product box, so it must be filled before the first row is built.
        /// </summary>
        private List<Product> proformattedList;
        private Panel dynamicPanel;
        /// <summary>
        /// Set on the first click of the add-product control, so the first row is created only
        /// once.
        /// </summary>
        private bool isPanelCreated;

        private Label txtTotalCount;
        public UCAddGodownIn()
        {
            GeneralFunctions.AttachHoverEventsToDropdowns(this);
            InitializeComponent();
            InitializeDynamicPanel();
            sqlLiteService = new SQLiteService();
            globals = new Globals();
        
            // ShowProductData runs before any row can exist, because rows are only added from
            // click handlers after construction.
            ShowSupplierData();
            ShowProductData();
         
            InitializeTotalCountLabel();

        }

        private void ShowSupplierData()
        {
            txtDropSupplier.DisplayMember = "Name";
            // Suppliers are added as whole objects and shown by their Name property; the submit
            // handler reads their DocId and Name back by reflection.
            txtDropSupplier.Items.AddRange(GlobalCache.GetSuppliers());
        }
        private void ShowProductData()
        {
            proformattedList = GlobalCache.GetActiveProducts();
        }
        private void InitializeTotalCountLabel()
        {

             // Created hidden and shown together with the row panel; UpdateTotalQuantity writes
             // its text whenever a quantity changes.
             txtTotalCount = new Label
            {
                Text = "Total Quantity: 0",
                Location = new System.Drawing.Point(550, 40),
                AutoSize = true,
                Font = new System.Drawing.Font("Segoi UI", 9, System.Drawing.FontStyle.Bold),
                Visible = false
            };
            Controls.Add(txtTotalCount);
        }

        private void InitializeDynamicPanel()
        {
            dynamicPanel = new Panel
            {
                AutoScroll = true,
                Location = new System.Drawing.Point(430, 60),
                Size = new System.Drawing.Size(400, 200),
                BorderStyle = BorderStyle.FixedSingle,
                Visible=false
            
            };
            Controls.Add(dynamicPanel);

        }
        private void AddFirstRow()
        {
            AddRow(dynamicPanel);
        }

        private void AddRow(Panel panel)
        {
            // Rows are 35 pixels apart, and the first row is moved to 10 so it clears the border:
            // rowCount 0 gives 10, 1 gives 35, 2 gives 70.
            int topMargin = rowCount * 35;
            topMargin = (topMargin == 0) ? 10 : topMargin;
            // Incremented before naming, so the first row's controls end in 1, for example
            // txtProductName1 and txtQuantity1.
            rowCount++;

            var txtProductName = new System.Windows.Forms.ComboBox
            {
                Name = "txtProductName" + rowCount,
                Location = new System.Drawing.Point(10, topMargin),
                Size = new System.Drawing.Size(150, 30),

                DropDownStyle = ComboBoxStyle.DropDown
            };
            // Each row gets its own copy, so picking a product in one row leaves the others.
            txtProductName.DataSource = new List<Product>(proformattedList);
            txtProductName.DisplayMember = "Name";
            txtProductName.ValueMember = "DocId";
            txtProductName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtProductName.AutoCompleteSource = AutoCompleteSource.ListItems;
            panel.Controls.Add(txtProductName);



            var txtQuantity = new Bunifu.UI.WinForms.BunifuTextBox()
            {
                Name = "txtQuantity" + rowCount,
                Location = new System.Drawing.Point(180, topMargin),
                Size = new System.Drawing.Size(80, 8),
                Font = new System.Drawing.Font("Segoi UI", 8),
                PlaceholderText = "Quantity",
                Padding = new Padding(0),
                Margin = new Padding(0)
            };
            // The total is recomputed from every quantity box on each keystroke instead of being
            // adjusted by the change.
            txtQuantity.TextChanged += (sender, e) => UpdateTotalQuantity();
            panel.Controls.Add(txtQuantity);


            var btnAdd = new System.Windows.Forms.Button
            {
                Name = "btnAdd" + rowCount,
                Text = "+",
                Location = new System.Drawing.Point(290, topMargin),
                Size = new System.Drawing.Size(30, 25)
            };
            // Any row's plus button appends a new row at the bottom, not under the row that was
            // clicked.
            btnAdd.Click += (sender, e) => AddRow(panel);
            panel.Controls.Add(btnAdd);





            // The first row never gets a minus button, so the panel always keeps at least that
            // row.
            if (rowCount > 1)
            {
                var btnRemove = new System.Windows.Forms.Button
                {
                    Name = "btnRemove" + rowCount,
                    Text = "-",
                    Location = new System.Drawing.Point(350, topMargin),
                    Size = new System.Drawing.Size(30, 25)
                };
                // The lambda captures this row's four controls, so a click removes exactly that
                // row whatever other rows have been added or removed.
                btnRemove.Click += (sender, e) => RemoveRow(panel, txtProductName, txtQuantity, btnAdd, btnRemove);
                panel.Controls.Add(btnRemove);

            }


        }



        private void UpdateTotalQuantity()
        {
            int totalQuantity = 0;
            foreach (Control control in dynamicPanel.Controls)
            {
                // Text that is not a whole number is ignored, so quantities "5", "abc" and "3"
                // give a total of 8.
                if (control is Bunifu.UI.WinForms.BunifuTextBox txtQuantity &&
                    control.Name.StartsWith("txtQuantity") &&
                    int.TryParse(txtQuantity.Text, out int quantity))
                {
                    totalQuantity += quantity;
                }
            }

            txtTotalCount.Text = $"Total Quantity: {totalQuantity}";
        }


        private void RemoveRow(Panel panel, params Control[] controls)
        {
            foreach (Control control in controls)
            {
                // Each control is detached from the panel before it is disposed, and the total is
                // then recomputed without the removed quantity.
                panel.Controls.Remove(control);
                control.Dispose();
            }
            UpdateTotalQuantity();
        }


        private void btnAddpro_Click(object sender, EventArgs e)
        {
            // Later clicks only make the panel and total visible again and keep the rows that were
            // already entered.
            if (!isPanelCreated)
            {
                dynamicPanel.Visible = true;
                AddFirstRow();
                isPanelCreated = true;
                txtTotalCount.Visible = true;
            }
            else
            {
                dynamicPanel.Visible = true;
                txtTotalCount.Visible = true;

            }
        }





        private async void btnAddGodownIn_Click(object sender, EventArgs e)
        {
            object selectedSupplier = (object)txtDropSupplier.SelectedItem;
            // Both values come back null when no supplier is selected, and supplierName then goes
            // out as the text "null".
            object DocId = selectedSupplier?.GetType().GetProperty("DocId")?.GetValue(selectedSupplier, null);
            object supplierName = selectedSupplier?.GetType().GetProperty("Name")?.GetValue(selectedSupplier, null);
            // The submit button is hidden and a loader is shown for the whole save, and each early
            // return below puts the button back.
            btnAddGodownIn.Visible = false;
            var loaderControl = new LoaderControl();
            loaderControl.Size = loaderControl.PreferredSize;

            loaderControl.Location = new System.Drawing.Point((panel_bottom.Width - loaderControl.Width) / 2, (panel_bottom.Height - loaderControl.Height) / 2);
            panel_bottom.Controls.Add(loaderControl);




            bool hasEmptyFields = false;
            List<ProductDetail> modelList = new List<ProductDetail>();
             foreach (Control control in dynamicPanel.Controls)
            {
                if (control is ComboBox txtProductName && control.Name.StartsWith("txtProductName"))
                {
                    var selectedProduct = txtProductName.SelectedItem as Product;
                    // The row number is taken from the product box name, so txtProductName3 is
                    // paired with txtQuantity3.
                    var txtQuantity = dynamicPanel.Controls.Find("txtQuantity" + control.Name.Substring("txtProductName".Length), true).FirstOrDefault() as Bunifu.UI.WinForms.BunifuTextBox;

                    // Rows with no product chosen are skipped; a chosen product with an empty
                    // quantity stops the loop and fails validation.
                    if (txtQuantity != null && selectedProduct!=null)
                    {
                        if (string.IsNullOrEmpty(txtQuantity.Text) || selectedProduct == null)
                        {
                            hasEmptyFields = true;
                            break; 
                        }

                        else
                        {
                            ProductDetail modal = new ProductDetail()
                            {
                                name=selectedProduct.Name,
                                quantity = txtQuantity.Text
                            };
                            modelList.Add(modal);
                        }
                       
                    }
                }
             
            }

             
            // Display a message box if any of the text fields are empty
            if (hasEmptyFields)
            {
                MessageBox.Show("Please add product and quantity.", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                 panel_bottom.Controls.Remove(loaderControl);
                btnAddGodownIn.Visible = true;
                return;  }
            else if (string.IsNullOrEmpty(Newtonsoft.Json.JsonConvert.SerializeObject(modelList)) ||
                Newtonsoft.Json.JsonConvert.SerializeObject(modelList) == "[]")
            {
                MessageBox.Show("Please add product.", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                panel_bottom.Controls.Remove(loaderControl);
                btnAddGodownIn.Visible = true;
                return;
            }

            var godownData = new
            {
                supplier_name = supplierName,
                supplier_id = DocId,
                status = "1",
                products = Newtonsoft.Json.JsonConvert.SerializeObject(modelList),
                godowner_name = Globals.LoggedInUserName,
                user_id = Globals.CurrentUser.UserId,
                godown_type = "in"
            };

            // Only the keys set below go to ManageGodown; supplier_id and user_id are built into
            // godownData but are not copied here.
            Dictionary<string, object> jsonObject = new Dictionary<string, object>();
            jsonObject["seller_name"] = godownData.supplier_name ?? "null";
            jsonObject["godowner_name"] = godownData.godowner_name ?? "null";
            jsonObject["godown_type"] = godownData.godown_type ?? "null";
            jsonObject["status"] = godownData.status;
            jsonObject["product_detail"] = godownData.products;
            // Local time in a sortable "yyyy-MM-dd HH:mm:ss" form, used for both the update and
            // the creation time.
            jsonObject["update_at"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jsonObject["date_at"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            try
            {
                await sqlService.ManageGodown("add", jsonObject);
            }
            catch (Exception ex)
            {
                // A failed save returns before any notification is sent and restores the submit
                // button so the user can try again.
                AppErrorHandler.HandleError("saving the Godown In entry", GlobalMsgs.MSG_RUNNING_OPS_ERROR, "UCAddGodownIn_btnAddGodownIn_Click", ex, true);
                panel_bottom.Controls.Remove(loaderControl);
                btnAddGodownIn.Visible = true;
                return;
            }

            string[] AdminDevices = GlobalCache.GetDeviceIdsByUserType("Admin");
            // The notification is sent only when at least one admin device is cached; otherwise a
            // message is written to the console logger.
            if (AdminDevices.Length > 0)
            {
                Dictionary<string, object> requestBody = new Dictionary<string, object>
                {
                     { "device_token", AdminDevices },
                     { "msg_title", "Norsalin New Godown IN" },
                     { "msg_body", "Norsalin new Godown IN have been registered" },
                     { "msg_type", "godownin" },
                     { "user_id", Globals.CurrentUser.UserId }
                };
                await ApiCommService.SendTextNotification(requestBody);
            }
            else
            {
                Globals.ConsoleLogger?.LogMessage($"No devices found.");
            }

            // The loader is removed and the button shown again only when the confirmation dialog
            // returns OK.
            if (GlobalMsgs.ShowDialogMessageBox("RecordAdd", "Godown In") == DialogResult.OK)
            {
              
                    panel_bottom.Controls.Remove(loaderControl);
                    btnAddGodownIn.Visible = true;
                
            }
        }
        private void UCAddGodownIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape leaves this screen and returns to the main form's godown view.
                GeneralFunctions.GoToMainForm("godown");
            }
        }
    }
}
