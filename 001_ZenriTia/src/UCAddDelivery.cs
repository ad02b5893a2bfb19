/*
 * Records a delivery visit. Choosing a customer fills the contact fields from a cached customer
 * list. Choosing the shop status "Open" reveals an Order section, whose product and quantity rows
 * are built at run time, and a Payment section. Picked images are previewed, uploaded, and their
 * relative paths kept one per line in a hidden label. On submit the form is checked, the rows,
 * payment values and image paths are turned into JSON, the record goes to the MySQL service, and
 * Admin devices are notified. The Load handler must run first because it creates the order panel
 * and labels and loads the lists that the other handlers read.
 */
using Bunifu.UI.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static ZenriTia.Globals;

namespace ZenriTia
{
    public partial class UCAddDelivery : UserControl
    {
        private SQLiteService sqlLiteService;
        private readonly MySqlService sqlService = new MySqlService();
        /// <summary>
        /// Counts every order row ever created and supplies both the name suffix and the vertical
        /// position of the next row. It is never reduced on removal, so suffixes stay unique.
        /// </summary>
        private int rowCount = 0;
        /// <summary>
        /// Filled in Load; each order row binds to its own copy of this list.
        /// </summary>
        private List<Product> proformattedList;

        private Panel dynamicPanel;
        /// <summary>
        /// Lets btnOrder_Click add the first row only once for the life of the control.
        /// </summary>
        private bool isPanelCreated = false;
        private Label txtTotalCount;
        private Label panelLabel;
        /// <summary>
        /// Keyed by the shop name shown in txtCustName; holds the values that
        /// TxtCustName_SelectedValueChanged copies into the form.
        /// </summary>
        private Dictionary<string, (string id, string contactPerson, string mobile, string market, string pinCode, string address)> userDetails;

        public UCAddDelivery()
        {
            InitializeComponent();
            sqlLiteService = new SQLiteService();
        }

        private void ShowUserData()
        {
            try
            {
                // Each cached customer is a tuple: Item2 is the displayed name and key, Item1 the
                // id, and Item3 to Item7 the contact person, mobile, market, pin code and address,
                // in the order the tuple below stores them.
                var users = GlobalCache.GetSaleCustomers();

                if (users.Any())
                {
                    userDetails = new Dictionary<string, (string, string, string, string, string, string)>();

                    // The Select both fills the dictionary and yields the names, and ToArray
                    // forces it to run. If two customers share a name, the indexer keeps the last
                    // one's details while the combo lists the name twice.
                    var usernames = users.Select(u =>
                    {
                        userDetails[u.Item2] = (u.Item1, u.Item3, u.Item4, u.Item5, u.Item6, u.Item7);
                        return u.Item2;
                    }).ToArray();

                    var source = new AutoCompleteStringCollection();
                    source.AddRange(usernames);

                    txtCustName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtCustName.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtCustName.AutoCompleteCustomSource = source;

                    // Clearing first means a repeated call replaces the list instead of appending
                    // to it.
                    txtCustName.Items.Clear();
                    txtCustName.Items.AddRange(usernames);

                    txtCustName.SelectedValueChanged += TxtCustName_SelectedValueChanged;
                }
                else
                {
                    MessageBox.Show("No users found.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // A failure while loading customers is reported through the shared handler rather
                // than escaping from Load.
                AppErrorHandler.HandleError("submitting delivery details",
                    GlobalMsgs.MSG_DELIVERY_ADD_ERROR,
                    "UCAddDelivery_ShowUserData",
                    ex, true);
            }
        }

        private void TxtCustName_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the combo holds text that is not a chosen item, and in
            // that case the fields are left as they are.
            if (txtCustName.SelectedItem != null)
            {
                var serName = txtCustName.SelectedItem.ToString();
                if (userDetails.TryGetValue(serName, out var details))
                {
                    txtEmail.Text = details.contactPerson;
                    txtMobile.Text = details.mobile;
                    txtShopename.Text = details.market;
                    txtPinNo.Text = details.pinCode;
                    txtAddress.Text = details.address;
                }
                else
                {
                    // A chosen name with no entry in the dictionary empties the dependent fields,
                    // so values from an earlier customer are not kept.
                    ClearFields();
                }
            }
        }

        private void ClearFields()
        {
            txtEmail.Text = string.Empty;
            txtMobile.Text = string.Empty;
            txtShopename.Text = string.Empty;
            txtPinNo.Text = string.Empty;
            txtAddress.Text = string.Empty;
        }

        private void ShowProductData()
        {
            // This must run before the first AddRow, because each row copies this list as its data
            // source.
            proformattedList = GlobalCache.GetActiveProducts();
        }

        private void InitializeTotalCountLabel()
        {
            // The label is created hidden and is shown only while the Order section is open.
            // UpdateTotalQuantity rewrites its text.
            txtTotalCount = new Label
            {
                Text = "Total Quantity: 0",
                Location = new System.Drawing.Point(550, 320),
                AutoSize = true,
                Font = new Font("Segoi UI", 9, FontStyle.Bold),
                Visible = false
            };
            panel_main.Controls.Add(txtTotalCount);
        }

        private void InitializeDynamicPanel()
        {
            panelLabel = new Label
            {
                Text = "Order Box",
                Location = new System.Drawing.Point(310, 320),
                AutoSize = true,
                Font = new Font("Segoi UI", 9, FontStyle.Bold),
                Visible = false
            };
            panel_main.Controls.Add(panelLabel);

            // Order rows are placed at absolute positions inside this scrolling panel. It is
            // created hidden and shown by btnOrder_Click.
            dynamicPanel = new Panel
            {
                AutoScroll = true,
                Location = new System.Drawing.Point(310, 340),
                Size = new System.Drawing.Size(410, 190),
                BorderStyle = BorderStyle.FixedSingle,
                Visible = false
            };
            panel_main.Controls.Add(dynamicPanel);
        }

        private void AddFirstRow()
        {
            AddRow(dynamicPanel);
        }

        private void AddRow(Panel panel)
        {
            // Row n is placed at y = 35*(n-1)+10, so the first row is at 10, the second at 45 and
            // the third at 80. Because rowCount is not reduced on removal, a row added after a
            // removal still goes below the lowest position used so far.
            int yOffset = rowCount * 35;
            yOffset = (yOffset == 0) ? 10 : yOffset + 10;
            rowCount++;

            var txtProductName = new ComboBox()
            {
                Name = $"txtProductName{rowCount}",
                Location = new System.Drawing.Point(10, yOffset),
                Size = new Size(150, 20),
                DropDownStyle = ComboBoxStyle.DropDown,
            }; txtProductName.DisplayMember = "Name";
            // Each row gets its own copy, so picking a product in one row leaves the others.
            txtProductName.DataSource = new List<Product>(proformattedList);
            // Submit reads SelectedItem as a Product and sends its Name, not this value.
            txtProductName.ValueMember = "DocId";
            txtProductName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtProductName.AutoCompleteSource = AutoCompleteSource.ListItems;
            panel.Controls.Add(txtProductName);

            var txtQuantity = new BunifuTextBox()
            {
                Name = $"txtQuantity{rowCount}",
                Location = new System.Drawing.Point(180, yOffset),
                Size = new System.Drawing.Size(80, 8),
                Font = new System.Drawing.Font("Segoi UI", 8),
                PlaceholderText = "Quantity",
                Padding = new Padding(0),
                Margin = new Padding(0)
            };
            // Every edit recomputes the total from all rows instead of adjusting it by a
            // difference.
            txtQuantity.TextChanged += (sender, e) => UpdateTotalQuantity();
            panel.Controls.Add(txtQuantity);


            var btnAdd = new Button()
            {
                Name = $"btnAdd{rowCount}",
                Text = "+",
                Location = new System.Drawing.Point(290, yOffset),
                Size = new Size(30, 25),
            };
            // The "+" button on any row appends a new row at the bottom, not directly after that
            // row.
            btnAdd.Click += (sender, e) => AddRow(panel);
            panel.Controls.Add(btnAdd);

            // The first row gets no "-" button, so it cannot be removed.
            if (rowCount > 1)
            {
                var btnRemove = new Button()
                {
                    Name = $"btnRemove{rowCount}",
                    Text = "-",
                    Location = new System.Drawing.Point(350, yOffset),
                    Size = new Size(30, 25),
                };
                // The lambda captures exactly this row's four controls, so the click removes only
                // its own row.
                btnRemove.Click += (sender, e) => RemoveRow(panel, txtProductName, txtQuantity, btnAdd, btnRemove);
                panel.Controls.Add(btnRemove);
            }
        }

        private void UpdateTotalQuantity()
        {
            int totalQuantity = 0;

            // Only controls whose name starts with txtQuantity are summed. Text that is not an
            // int, such as "", "2.5" or "abc", adds nothing, so "3", "abc" and "5" total 8.
            foreach (Control control in dynamicPanel.Controls)
            {
                if (control is BunifuTextBox txtQuantity && control.Name.StartsWith("txtQuantity"))
                {
                    if (int.TryParse(txtQuantity.Text, out int quantity))
                    {
                        totalQuantity += quantity;
                    }
                }
            }

            txtTotalCount.Text = $"Total Quantity: {totalQuantity}"; // Update label
        }

        /// <summary>
        /// Removes the given controls from the panel, disposes them, then updates the total.
        /// </summary>
        private void RemoveRow(Panel panel, params Control[] controls)
        {
            foreach (var control in controls)
            {
                panel.Controls.Remove(control);
                control.Dispose();
            }
            // Recounting after removal drops the removed row's quantity from the total.
            UpdateTotalQuantity(); // Update count after removing a row
        }

        private void TxtDropStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtDropStatus.SelectedItem != null)
            {
                // The test is against the designer item text "Open"; btnAddDelivery_Click tests
                // the same string to decide which fields to send.
                if (txtDropStatus.SelectedItem.ToString() == "Open")
                {
                    // This shows only the Order and Payment buttons; their sections appear when
                    // one of those buttons is clicked.
                    bobOpenStaus.Visible = true;
                }
                else
                {
                    // Any other status hides every Open-only section. Rows and payment values
                    // already entered are kept, only hidden.
                    bobOpenStaus.Visible = false;
                    dynamicPanel.Visible = false;
                    bobPaymentBox.Visible = false;
                    panelLabel.Visible = false;
                    txtTotalCount.Visible = false;

                }
            }
        }

        private Image ResizeImage(System.Drawing.Image image, int width, int height)
        {
            // The whole source is drawn onto a new bitmap of exactly width by height, so the
            // aspect ratio is not kept: 400x200 becomes 100x100. The caller owns the returned
            // bitmap.
            Bitmap resizedImage = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(resizedImage))
            {
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.DrawImage(image, 0, 0, width, height);
            }
            return resizedImage; // Return the resized image
        }

        private bool ValidateForm()
        {
            var errors = new List<string>();

            // Mobile validation
            string pattern = @"^\d{10}$";
            // An empty or blank mobile gives one message. Otherwise the text must be exactly ten
            // digits and nothing else, so "98765 43210" or "+919876543210" fails.
            if (string.IsNullOrWhiteSpace(txtMobile.Text))
            {
                errors.Add("- Please enter Mobile No");
            }
            else if (!System.Text.RegularExpressions.Regex.IsMatch(txtMobile.Text, pattern))
            {
                errors.Add("- Please enter a valid 10-digit Mobile No.");
            }

            // Combo validation
            if (txtCustName.SelectedItem is null)
            {
                errors.Add("- Please select User Shop Name");
            }
            // txtDropStatus is a DropDownList, and its initial "Select" text is not an item, so
            // SelectedItem stays null until the user picks a status.
            if (txtDropStatus.SelectedItem is null)
            {
                errors.Add("- Please select User Shop Status");
            }
            // All messages are collected and shown together, one per line, so the user sees every
            // problem in one box.
            if (errors.Any())
            {
                GlobalMsgs.ShowMessageBox("ValidationError", string.Join("\n", errors));
                return false;
            }
            return true;
        }

        private void btnPayment_Click(object sender, EventArgs e)
        {
            // Order and Payment act as two tabs: each click highlights its own button, greys the
            // other, and shows only its own section.
            btnOrder.BackColor = Color.Gray;
            btnPayment.BackColor = Color.DodgerBlue;
            dynamicPanel.Visible = false;
            bobPaymentBox.Visible = true;
            txtTotalCount.Visible = false;
            panelLabel.Visible = false;
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            btnOrder.BackColor = Color.DodgerBlue;
            btnPayment.BackColor = Color.Gray;
            dynamicPanel.Visible = true;
            panelLabel.Visible = true;
            txtTotalCount.Visible = true;
            bobPaymentBox.Visible = false;
            // Rows survive switching to Payment and back, because the panel is only hidden.
            if (!isPanelCreated)
            {
                AddFirstRow();
                isPanelCreated = true;
            }

        }

        private async void btnImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Image Files|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                openFileDialog.Multiselect = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // A new pick replaces the previews and uploaded paths of the previous pick.
                    flowLayoutPanelshow.Controls.Clear(); // Clear previous images
                    txtPath.Text = string.Empty;

                    foreach (string filePath in openFileDialog.FileNames)
                    {
                        try
                        {
                            // The preview is added before the upload, so a file whose upload fails
                            // keeps its thumbnail but adds no line to txtPath.
                            System.Drawing.Image originalImage = System.Drawing.Image.FromFile(filePath);

                            // The image is scaled to 100x100 and then shown stretched in a 50x50
                            // box.
                            System.Drawing.Image resizedImage = ResizeImage(originalImage, 100, 100);

                            Panel imagePanel = new Panel
                            {
                                Width = 50,
                                Height = 50,
                                Margin = new Padding(5)
                            };

                            PictureBox pictureBox = new PictureBox
                            {
                                Image = resizedImage,
                                Width = 50,
                                Height = 50,
                                SizeMode = PictureBoxSizeMode.StretchImage,
                                Dock = DockStyle.Top
                            };
                            Label fileNameLabel = new Label
                            {
                                Text = Path.GetFileName(filePath),
                                AutoSize = false,
                                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                                Dock = DockStyle.Bottom,
                                Height = 30
                            };

                            imagePanel.Controls.Add(pictureBox);
                            imagePanel.Controls.Add(fileNameLabel);
                            flowLayoutPanelshow.Controls.Add(imagePanel);

                            byte[] imageBytes = File.ReadAllBytes(filePath);
                            // The save reads one path, relative to the image server, a line.
                            ImageUploader.UploadResult result = await ImageUploader.UploadImageAsync(imageBytes, filePath, "delivery");
                            // Each file is awaited in turn, so the lines in txtPath follow the
                            // order of FileNames. The server prefix is stripped, and each path
                            // ends with a newline that submit later splits on.
                            txtPath.Text += result.Url.Replace(Globals.ImageApiServer, "") + Environment.NewLine;
                        }
                        catch (Exception ex)
                        {
                            // An error for one file is reported, and the loop continues with the
                            // next file.
                            AppErrorHandler.HandleError("processing delivery image",
                                GlobalMsgs.MSG_IMG_UPLOAD_ERROR,
                                "UCAddDelivery_btnImageClick",
                                ex, true);
                        }
                    }
                }
            }
        }

        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The limit of 10 matches the ten-digit rule in ValidateForm.
            GeneralFunctions.HandleNumericKeyPress(sender, e, 10);
        }
        private void txtPinNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pin codes are given a limit of 6.
            GeneralFunctions.HandleNumericKeyPress(sender, e, 6);
        }
        private void btnGoBack_Click(object sender, EventArgs e)
        {
            GeneralFunctions.GoToMainForm("delivery");
        }
        private void UCAddDelivery_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape leaves the screen in the same way as the back button.
            if (e.KeyCode == Keys.Escape)
            {
                GeneralFunctions.GoToMainForm("delivery");
            }
        }
        private async void btnAddDelivery_Click(object sender, EventArgs e)
        {
            // On failed validation nothing on screen changes apart from the message box.
            if (!ValidateForm()) return;

            string status = txtDropStatus.SelectedItem as string;

            // The submit button is hidden while the save is awaited, and a loader is centred in
            // its place: a 280x50 panel and a 100x40 loader give (90, 5).
            btnAddDelivery.Visible = false;
            LoaderControl loader = new LoaderControl();
            loader.Size = loader.PreferredSize;
            loader.Location = new System.Drawing.Point(
                (panel_bottom.Width - loader.Width) / 2,
                (panel_bottom.Height - loader.Height) / 2
            );

            panel_bottom.Controls.Add(loader);

            Dictionary<string, object> data = new Dictionary<string, object>();
            List<ProductDetail> productDetails = new List<ProductDetail>();

            // Each product combo is paired with its quantity box by numeric suffix, so
            // txtProductName3 finds txtQuantity3. Rows with no product chosen or an empty quantity
            // are skipped. The quantity is sent as text without parsing, so "abc" is sent as it
            // stands.
            foreach (Control control in dynamicPanel.Controls)
            {
                if (control is ComboBox txtProductName && control.Name.StartsWith("txtProductName"))
                {
                    var selectedProduct = txtProductName.SelectedItem as Product;
                    var txtQuantity = dynamicPanel.Controls.Find("txtQuantity" + control.Name.Substring("txtProductName".Length), true).FirstOrDefault() as BunifuTextBox;

                    if (txtQuantity != null && selectedProduct != null && !string.IsNullOrEmpty(txtQuantity.Text))
                    {
                        var detail = new ProductDetail
                        {
                            name = selectedProduct.Name,
                            quantity = txtQuantity.Text,
                        };
                        productDetails.Add(detail);
                    }
                }
            }

            // With no usable rows this is an empty JSON array.
            string productDetailsJson = JsonConvert.SerializeObject(productDetails);
            // RemoveEmptyEntries drops the empty piece after the trailing newline.
            // "a.jpg\r\nb.jpg\r\n" becomes two paths, and then {Image1: a.jpg, Image2: b.jpg}.
            var paths = txtPath.Text
                .Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                .ToList();
            var imageDict = paths
                .Select((url, index) => new { Key = $"Image{index + 1}", Value = url })
                .ToDictionary(x => x.Key, x => x.Value);

            if (status == "Open")
            {
                // Payment values are sent as typed. The payment method is an empty string if none
                // was chosen.
                var paymentDetails = new Dictionary<string, string>
                {
                    { "bill_no", txtBillNo.Text },
                    { "payment_method", txtDropPayMethod.SelectedItem?.ToString() ?? string.Empty },
                    { "amount", txtPayAmount.Text },
                    { "notes", txtPayNotes.Text }
                };
                var paymentDetailsJson = JsonConvert.SerializeObject(paymentDetails);
                // Only the keys copied into data below reach ManageDeliveries; user_id and type in
                // this object are not copied.
                var loginDetails = new
                {
                    add_by = LoggedInUserName,
                    user_id = CurrentUser.UserId,
                    type = "Delivery",
                    customer_name = txtCustName.Text,
                    mobile = txtMobile.Text,
                    email = txtEmail.Text,
                    shop_no = txtShopename.Text,
                    pin_code = txtPinNo.Text,
                    address = txtAddress.Text,
                    status = txtDropStatus.SelectedItem?.ToString(),
                    meeting_conversation = txtMeetMssage.Text,
                    order_details = productDetailsJson,
                    payment_detail = paymentDetailsJson,
                    image = imageDict
                };
                data["add_by"] = loginDetails.add_by;
                data["customer_name"] = loginDetails.customer_name;
                data["mobile"] = loginDetails.mobile;
                data["email"] = loginDetails.email;
                data["payment_detail"] = loginDetails.payment_detail;
                data["shop_no"] = loginDetails.shop_no;
                data["pin_code"] = loginDetails.pin_code;
                data["address"] = loginDetails.address;
                data["status"] = loginDetails.status;
                data["meeting_conversation"] = loginDetails.meeting_conversation;
                data["order_details"] = loginDetails.order_details;
                // The image map is stored as a JSON string, and both timestamps use local time in
                // the same format.
                data["image"] = JsonConvert.SerializeObject(loginDetails.image);
                data["date_at"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                data["update_at"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                // The record for a status other than Open has no order_details or payment_detail
                // key.
                var loginDetails = new
                {
                    add_by = LoggedInUserName,
                    user_id = CurrentUser.UserId,
                    type = "Delivery",
                    customer_name = txtCustName.Text,
                    mobile = txtMobile.Text,
                    email = txtEmail.Text,
                    shop_no = txtShopename.Text,
                    pin_code = txtPinNo.Text,
                    address = txtAddress.Text,
                    status = txtDropStatus.SelectedItem?.ToString(),
                    meeting_conversation = txtMeetMssage.Text,
                    order_details = productDetailsJson,
                    image = imageDict
                };
                data["add_by"] = loginDetails.add_by;
                data["customer_name"] = loginDetails.customer_name;
                data["mobile"] = loginDetails.mobile;
                data["email"] = loginDetails.email;
                data["shop_no"] = loginDetails.shop_no;
                data["pin_code"] = loginDetails.pin_code;
                data["address"] = loginDetails.address;
                data["status"] = loginDetails.status;
                data["meeting_conversation"] = loginDetails.meeting_conversation;
                data["image"] = JsonConvert.SerializeObject(loginDetails.image);
                data["date_at"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                data["update_at"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            try
            {
                // If the save throws, the loader is removed and the button restored so the user
                // can retry, and no notification is sent.
                await sqlService.ManageDeliveries("add", data);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("submitting delivery details", GlobalMsgs.MSG_DELIVERY_ADD_ERROR, "UCAddDelivery_btnAddDeliveryClick", ex, true);
                panel_bottom.Controls.Remove(loader);
                btnAddDelivery.Visible = true;
                return;
            }

            // The notification goes out only after a successful save, to the devices of Admin
            // users. When there are none, the case is only logged.
            var deviceIds = GlobalCache.GetDeviceIdsByUserType("Admin");

            if (deviceIds.Length > 0)
            {
                var payload = new Dictionary<string, object>
                {
                    { "device_token", deviceIds},
                    { "msg_title", "Norsalin New Delivery" },
                    { "msg_body", "Norsalin new delivery have been registered" },
                    { "user_id",Globals.CurrentUser.UserId },
                };

                await ApiCommService.SendTextNotification(payload);
            }
            else
            {
                Globals.ConsoleLogger?.LogMessage("No devices found.");
            }

            // The loader is removed and the form reset only when the dialog returns OK. txtPath is
            // cleared here as well, so old image paths are not sent with the next record.
            if (GlobalMsgs.ShowDialogMessageBox("RecordAdd", "Delivery") == DialogResult.OK)
            {
                panel_bottom.Controls.Remove(loader);
                btnAddDelivery.Visible = true;
                GeneralFunctions.ResetFormFields(this);
                txtPath.Text = string.Empty;
            }
        }

        private void UCAddDelivery_Load(object sender, EventArgs e)
        {
            // The order matters. InitializeDynamicPanel creates the panel and label that the
            // status and order handlers use. ShowProductData fills the list before any row exists.
            // InitializeTotalCountLabel creates the label that UpdateTotalQuantity writes.
            GeneralFunctions.AttachHoverEventsToDropdowns(this);
            InitializeDynamicPanel();
            txtDropStatus.SelectedIndexChanged += TxtDropStatus_SelectedIndexChanged;
            ShowUserData();
            ShowProductData();
            InitializeTotalCountLabel();
        }

        private void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            btnOrder.BackColor = Color.DodgerBlue;
        }

        private void btnOrder_MouseHover(object sender, EventArgs e)
        {
            btnOrder.BackColor = Color.DodgerBlue;
        }

        private void btnOrder_MouseLeave(object sender, EventArgs e)
        {
            // On leave, the button stays highlighted while its section is open and goes back to
            // grey otherwise.
            if (dynamicPanel.Visible)
            {
                btnOrder.BackColor = Color.DodgerBlue;
            }
            else
            {
                btnOrder.BackColor = Color.Gray;
            }
        }

        private void btnPayment_MouseEnter(object sender, EventArgs e)
        {
            btnPayment.BackColor = Color.DodgerBlue;
        }

        private void btnPayment_MouseHover(object sender, EventArgs e)
        {
            btnPayment.BackColor = Color.DodgerBlue;
        }

        private void btnPayment_MouseLeave(object sender, EventArgs e)
        {
            // This mirrors the Order button: the highlight is kept only while the payment box is
            // visible.
            if (bobPaymentBox.Visible)
            {
                btnPayment.BackColor = Color.DodgerBlue;
            }
            else
            {
                btnPayment.BackColor = Color.Gray;
            }
        }

        private void UCAddDelivery_Resize(object sender, EventArgs e)
        {
            // On every resize the boxes get fixed sizes, not sizes in proportion to the control.
            // The overrides below leave txtMeetMssage at 220x40 and the address and notes boxes at
            // 260x80.
            resetTextBoxWidthHeight(txtEmail);
            resetTextBoxWidthHeight(txtMobile);
            resetTextBoxWidthHeight(txtShopename);
            resetTextBoxWidthHeight(txtPinNo);
            resetTextBoxWidthHeight(txtAddress);
            resetTextBoxWidthHeight(txtMeetMssage);
            resetTextBoxWidthHeight(txtBillNo);
            resetTextBoxWidthHeight(txtPayAmount);
            resetTextBoxWidthHeight(txtPayNotes);
            txtMeetMssage.Width = 220;
            txtAddress.Height = 80;
            txtPayNotes.Height = 80;
        }

        public void resetTextBoxWidthHeight(BunifuTextBox textBox)
        {
            // Sets a fixed 260x40 whatever the box's earlier size; callers change single
            // dimensions afterwards.
            textBox.Width = 260;
            textBox.Height = 40; 
        }
    }
}
