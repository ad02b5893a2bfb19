using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bunifu.UI.WinForms;
using static ZenriTia.GlobalCache;
using static ZenriTia.GlobalConstValues;

namespace ZenriTia
{
    public partial class UCMasterEditComplaint : UserControl
    {
        private readonly MySqlService sqlService;

        /// <summary>
        /// Null or empty means no complaint is loaded and no lock is taken.
        /// </summary>
        public string? complaintId { get; private set; }
        Dictionary<int, Dictionary<string, object>> _productsDict = new();
        public event EventHandler<EditCompletedEventArgs>? EditEvent;

        private string customerId = string.Empty;
        private const string ColorPlaceholder = "⚠ Color was not selected";
        private const int SW_SHOWNOACTIVATE = 4;
        private readonly ProductPopup productPopup;

        private bool sendCustomerSms;

        private readonly MySqlEditLockManager lockManager;
        private bool isNavigatingBack = false;

        /// <summary>
        /// Holds the product id loaded from the complaint, changed only when a known product name
        /// is picked.
        /// </summary>
        private int selectedProductId;
        private Dictionary<string, int> productNameToId = new();

        private IContainer components;
        private Panel panel_main;
        private Panel panel_top;
        private BunifuImageButton btnGoBack;
        private Panel panel_bottom;
        private Button btnMstUpdComplaint;
        private GroupBox groupBox4;
        private BunifuTextBox txtIssueDetails;
        private BunifuDropdown txtDropDownStatus;
        private BunifuDropdown txtDropdownComplaintBy;
        private BunifuLabel lblStatus;
        private BunifuLabel lblComplaints;
        private BunifuLabel lblIssue;
        private GroupBox groupBox1;
        private BunifuTextBox txtCustomerName;
        private BunifuLabel lblName;
        private BunifuTextBox txtMobile;
        private BunifuLabel lblMobile;
        private GroupBox groupBox3;
        private CheckBox chkBoxPurchaseDate;
        private BunifuLabel bunifuLabel2;
        private BunifuDatePicker txtPurchaseDate;
        private BunifuLabel lblProduct;
        private BunifuLabel lblPurchase;
        private BunifuTextBox txtProduct;
        private GroupBox groupBox5;
        private BunifuLabel bunifuLabel6;
        private BunifuTextBox txtBoxLocation;
        private BunifuLabel bunifuLabel3;
        private GroupBox groupBox2;
        private BunifuLabel bunifuLabel1;
        private BunifuTextBox txtShopPhone;
        private BunifuTextBox txtAddress;
        private BunifuLabel lblAddress;
        private BunifuLabel lblShopname;
        private BunifuTextBox txtShopName;
        private GroupBox groupBox6;
        private BunifuTextBox txtCaseId;
        private BunifuLabel bunifuLabel7;
        private BunifuLabel bunifuLabel8;
        private CheckBox chkBoxComplaintDate;
        private CheckBox chkBoxChangeCase;
        private GroupBox groupBox7;
        private BunifuLabel bunifuLabel9;
        private BunifuLabel bunifuLabel11;
        private BunifuLabel bunifuLabel12;
        private GroupBox groupBox8;
        private BunifuTextBox txtBoxAssignNotes;
        private BunifuDropdown dropDownAssignedTo;
        private BunifuTextBox txtBoxResolveNotes;
        private BunifuDropdown dropDownResolvedBy;
        private BunifuLabel bunifuLabel13;
        private BunifuLabel bunifuLabel10;
        private BunifuDatePicker txtComplaintDate;
        private BunifuLabel lblSendNotifications;
        private BunifuCheckBox chkBoxSendSms;
        private BunifuTextBox txtBoxPreferredTime;
        private BunifuTextBox txtBoxComplaintSource;
        private BunifuLabel lblPurchaseDate;
        private BunifuLabel bunifuLabel19;
        private BunifuLabel bunifuLabel20;
        private BunifuLabel bunifuLabel18;
        private BunifuLabel bunifuLabel14;
        private BunifuLabel bunifuLabel21;
        private BunifuLabel bunifuLabel16;
        private BunifuLabel bunifuLabel17;
        private BunifuTextBox txtBoxPinCode;
        private BunifuLabel bunifuLabel15;
        private BunifuDatePicker txtCloseDate;
        private BunifuDatePicker txtResolveDate;
        private BunifuLabel lblComplaintDate;
        private BunifuLabel bunifuLabel5;
        private BunifuDropdown drpDownAddedBy;
        private BunifuDatePicker txtAssignDate;
        private BunifuDropdown txtDropDownColor;
        private GroupBox groupBox9;
        private BunifuLabel bunifuLabel22;
        private BunifuLabel bunifuLabel23;
        private BunifuTextBox txtBoxCloseNotes;
        private BunifuDropdown dropDownClosedBy;
        private BunifuLabel bunifuLabel24;
        private BunifuLabel bunifuLabel25;

        public UCMasterEditComplaint(string? docId, MainForm form)
        {
            InitializeComponent();
            sqlService = new MySqlService();
            complaintId = docId;
            productPopup = new ProductPopup();
            lockManager = new MySqlEditLockManager();
            GeneralFunctions.CenterControl(btnMstUpdComplaint, panel_bottom);
            GeneralFunctions.DisableDropdownScroll(this);
        }

        private async void UCMasterEditComplaint_Load(object sender, EventArgs e)
        {
            GeneralFunctions.AttachHoverEventsToDropdowns(this);
            // A record already locked by another editor is refused before any lock is taken, and
            // the screen goes back through the normal go-back path.
            bool flockedRec = await lockManager.IsRecordLocked(complaintId, "complaints");
            if (flockedRec)
            {
                GlobalMsgs.ShowMessageBox("RecordLock", "Complaint");
                btnGoBack_Click(sender, e);
                return;
            }

            // Reset navigation flag
            isNavigatingBack = false;

            // Try to acquire edit lock
            if (!string.IsNullOrEmpty(complaintId))
            {
                bool lockAcquired = await lockManager.AcquireEditLockAsync(
                    entityId: complaintId,
                    entityType: "complaints"
                );

                // If the lock cannot be acquired the screen stays open but no complaint data is
                // loaded and the product popup is never wired, so every field keeps its designer
                // default.
                if (!lockAcquired)
                {
                    return;
                }

                // This call is not awaited because FetchComplaintData is async void, so the
                // product list below can load while complaint fields are still being filled in.
                FetchComplaintData(complaintId);
            }

            productPopup.Owner = ParentForm;
            productPopup.TargetControlName = "txtProduct";
            productPopup.ItemSelected += ProductPopup_ItemSelected;

            _productsDict = await sqlService.FetchActiveProducts();
            BuildProductLookup(_productsDict, productNameToId);
            productPopup.FillProducts(_productsDict, "name");

            txtPurchaseDate.MaxDate = DateTime.Today;
            txtComplaintDate.MaxDate = DateTime.Today
                .AddDays(1)
                .AddSeconds(-1);
            txtComplaintDate.Format = DateTimePickerFormat.Custom;
            txtComplaintDate.CustomFormat = "dd-MM-yyyy HH:mm:ss";
        }

        /// <summary>
        /// Escape leaves through btnGoBack_Click, which releases the edit lock.
        /// </summary>
        private void UCMasterEditComplaint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnGoBack_Click(sender, e);
            }
        }

        /// <summary>
        /// Fixed sizes are re-applied on every resize, so these fields keep their size regardless
        /// of the control's size.
        /// </summary>
        private void UCMasterEditComplaint_Resize(object sender, EventArgs e)
        {
            resetTextBoxWidthHeight(txtCustomerName);
            resetTextBoxWidthHeight(txtMobile);
            resetTextBoxWidthHeight(txtShopName);
            resetTextBoxWidthHeight(txtShopPhone);
            resetTextBoxWidthHeight(txtBoxLocation);
            resetTextBoxWidthHeight(txtCaseId);
            resetTextBoxWidthHeight(txtBoxPreferredTime);
            resetTextBoxWidthHeight(txtBoxComplaintSource);
            resetTextBoxWidthHeight(txtBoxPinCode);
            resetLargeTextBoxWidthHeight(txtIssueDetails);
            resetLargeTextBoxWidthHeight(txtBoxAssignNotes);
            resetLargeTextBoxWidthHeight(txtBoxResolveNotes);
            txtAddress.Width = 280;
            txtAddress.Height = 90;
            txtPurchaseDate.Width = 280;
            txtPurchaseDate.Height = 40;
            txtProduct.Width = 705;
            txtProduct.Height = 40;
            drpDownAddedBy.Width = 280;
        }

        private void PopulateColorDropDown(string? productColor)
        {
            txtDropDownColor.Items.Clear();

            var colorDataList = GetActiveProductColors();
            // The value "N/A" is treated the same as no color.
            bool isValidColor = !string.IsNullOrWhiteSpace(productColor) && productColor != "N/A";

            // The placeholder goes in first, so index 0 is the placeholder whenever the stored
            // color is missing.
            if (!isValidColor)
            {
                txtDropDownColor.Items.Add(ColorPlaceholder);
            }

            foreach (var (colorId, colorName) in colorDataList)
            {
                txtDropDownColor.Items.Add(colorName);
            }

            if (isValidColor)
            {
                int index = txtDropDownColor.Items.IndexOf(productColor);
                // A stored color that is no longer active is listed too, so a save keeps it.
                if (index < 0) index = txtDropDownColor.Items.Add(productColor);
                txtDropDownColor.SelectedIndex = index;
                return;
            }


            // Only a missing color reaches this point, and index 0 is then the placeholder.
            txtDropDownColor.SelectedIndex = 0;
        }

        private void PopulateComplaintStatusComboBox(int complaintStatus)
        {
            txtDropDownStatus.Items.Clear();
            foreach (var item in Globals.ComplaintStatus)
            {
                txtDropDownStatus.Items.Add(new ComboBoxItem { Text = item.Value, Value = item.Key });
            }
            txtDropDownStatus.DisplayMember = "Text";
            txtDropDownStatus.ValueMember = "Value";

            // If no item matches the stored status, no item is selected.
            foreach (var item in txtDropDownStatus.Items)
            {
                if (item is ComboBoxItem comboBoxItem && comboBoxItem.Value == complaintStatus)
                {
                    txtDropDownStatus.SelectedIndex = txtDropDownStatus.Items.IndexOf(item);
                    break;
                }
            }
        }

        private void PopulateComplaintByComboBox(string? complaintBy)
        {
            txtDropdownComplaintBy.Items.Clear();

            foreach (var item in Globals.ComplaintSource)
            {
                txtDropdownComplaintBy.Items.Add(item);
            }

            // A complaint source that is not in the list, or is null, falls back to the first
            // source.
            if (Globals.ComplaintSource.Contains(complaintBy))
            {
                txtDropdownComplaintBy.SelectedItem = complaintBy;
            }
            else
            {
                txtDropdownComplaintBy.SelectedIndex = 0;
            }
        }

        private void SetupTabOrder()
        {
            // Textboxes and dropdowns in logical order
            txtCustomerName.TabIndex = 0;
            txtMobile.TabIndex = 1;
            txtShopName.TabIndex = 2;
            txtShopPhone.TabIndex = 3;
            txtAddress.TabIndex = 4;
            txtProduct.TabIndex = 5;
            txtDropDownColor.TabIndex = 6;
            txtPurchaseDate.TabIndex = 7;
            chkBoxPurchaseDate.TabIndex = 8;
            txtDropDownStatus.TabIndex = 9;
            txtDropdownComplaintBy.TabIndex = 10;
            txtIssueDetails.TabIndex = 11;
            txtBoxLocation.TabIndex = 12;
            btnMstUpdComplaint.TabIndex = 14;

            // Ensure all main input controls can receive focus
            txtCustomerName.TabStop = true;
            txtShopName.TabStop = true;
            txtMobile.TabStop = true;
            txtProduct.TabStop = true;
            txtAddress.TabStop = true;
            txtIssueDetails.TabStop = true;
            txtDropdownComplaintBy.TabStop = true;
            txtDropDownStatus.TabStop = true;
            txtPurchaseDate.TabStop = true;
            btnMstUpdComplaint.TabStop = true;

            // Prevent label shortcut key focus issues
            lblName.TabStop = false;
            lblShopname.TabStop = false;
            lblMobile.TabStop = false;
            lblProduct.TabStop = false;
            lblAddress.TabStop = false;
            lblIssue.TabStop = false;
            lblComplaints.TabStop = false;
            lblStatus.TabStop = false;
            lblPurchase.TabStop = false;
        }

        internal async void btnGoBack_Click(object sender, EventArgs e)
        {
            // The flag is set before the awaited lock release so that focus and text events fired
            // while the screen is closing do not reopen the popup.
            isNavigatingBack = true;
            // complaintId may be null here when the screen was opened without an id.
            await lockManager.ReleaseLockAsync(complaintId, "complaints");
            productPopup.Hide();
            GeneralFunctions.GoToMainForm("complaints");
        }

        public void resetTextBoxWidthHeight(BunifuTextBox textBox)
        {
            textBox.Width = 280;
            textBox.Height = 40;
        }

        public void resetLargeTextBoxWidthHeight(BunifuTextBox textBox)
        {
            textBox.Width = 280;
            textBox.Height = 80;
        }

        private void ProductPopup_ItemSelected(string selectedItem)
        {
            txtProduct.Text = selectedItem;
            txtProduct.SelectionStart = 0;

            txtProduct.Focus();

            // selectedProductId is only changed when the name is in the lookup; otherwise it keeps
            // the id loaded from the complaint or from an earlier pick.
            if (productNameToId.TryGetValue(selectedItem, out int productId))
            {
                selectedProductId = productId;
            }

            productPopup.Hide();
        }

        private void txtProduct_TextChange(object sender, EventArgs e)
        {
            // Text changes raised while the screen is closing must not reopen the popup after
            // btnGoBack_Click has hidden it.
            if (isNavigatingBack)
            {
                return;
            }
            // The filter is a case-insensitive substring match, so "ph" matches both "Phone" and
            // "Graphite".
            string filter = txtProduct.Text.Trim().ToLower();
            List<string> filteredList = new();

            // The filter runs over the active products fetched on load.
            foreach (var kvp in _productsDict)
            {
                string name = kvp.Value["name"]?.ToString() ?? "";
                if (name.ToLower().Contains(filter))
                {
                    filteredList.Add(name);
                }
            }
            // Update the popup list with the filtered data.
            productPopup.UpdateList(filteredList);

            // Show the popup if there are results and it isn't already visible.
            if (filteredList.Count > 0 && !productPopup.Visible)
            {
                ShowProductPopup();
            }
            else if (filteredList.Count == 0 && productPopup.Visible)
            {
                productPopup.Hide();
            }
        }

        private void ShowProductPopup()
        {
            if (isNavigatingBack )
            {
                return;
            }
            if (!productPopup.Visible)
            {
                // The popup is placed in screen coordinates directly under the product box and
                // given the same width as the box.
                Point locationOnForm = txtProduct.PointToScreen(Point.Empty);

                this.productPopup.Location = new Point(locationOnForm.X, locationOnForm.Y + txtProduct.Height);
                this.productPopup.Width = txtProduct.Width;
                this.productPopup.Height = 150;
                this.productPopup.Show();
                // The popup is shown again without activation so that keyboard focus stays in the
                // product text box and typing continues there.
                ShowWindow(productPopup.Handle, SW_SHOWNOACTIVATE);
                txtProduct.Focus();
            }
        }

        private bool IsValidKeyForPopup(KeyEventArgs e)
        {
            // Editing keys, arrow keys and modifier keys do not open the popup, so Backspace or
            // Shift alone will not make it appear.
            if (e.KeyCode == Keys.Back ||
                e.KeyCode == Keys.Delete ||
                e.KeyCode == Keys.Escape ||
                e.KeyCode == Keys.Left ||
                e.KeyCode == Keys.Right ||
                e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Down ||
                e.Control || e.Alt || e.Shift)
            {
                return false;
            }
            return true;
        }

        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (productPopup == null)
            {
                return;
            }

            // Show popup if valid key and not visible
            if (IsValidKeyForPopup(e) && !productPopup.Visible)
            {
                ShowProductPopup();
            }

            ListBox listBox = productPopup.ListBoxProducts;

            if (productPopup.Visible)
            {
                // 1) Move selection down or up
                if (e.KeyCode == Keys.Down)
                {
                    if (listBox.Items.Count > 0)
                    {
                        // Down stops at the last item instead of wrapping. With nothing selected,
                        // SelectedIndex is -1, so the first press selects item 0.
                        int newIndex = listBox.SelectedIndex + 1;
                        if (newIndex >= listBox.Items.Count)
                        {
                            newIndex = listBox.Items.Count - 1;
                        }
                        listBox.SelectedIndex = newIndex;
                    }
                    e.Handled = true;
                    return;
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (listBox.Items.Count > 0)
                    {
                        // Up stops at the first item. From -1 it also lands on 0.
                        int newIndex = listBox.SelectedIndex - 1;
                        if (newIndex < 0)
                        {
                            newIndex = 0;
                        }
                        listBox.SelectedIndex = newIndex;
                    }
                    e.Handled = true;
                    return;
                }
                // 2) Close via Escape or pick via Enter
                else if (e.KeyCode == Keys.Escape)
                {
                    productPopup.Hide();
                    e.Handled = true;
                    // The key press is suppressed so that Escape does not also reach the form's
                    // KeyDown handler, which would leave the screen.
                    e.SuppressKeyPress = true;
                    return;
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    // Enter with no highlighted item falls through, so the typed text stays as it
                    // is and no product id is chosen.
                    if (listBox.SelectedItem != null)
                    {
                        ProductPopup_ItemSelected(listBox.SelectedItem.ToString()!);
                        e.Handled = true;
                    }
                }
            }

        }

        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ignore control chars like Ctrl+C, Backspace, etc.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }

            // Build what would be the new text if this key is accepted
            string oldText = txtProduct.Text;
            int start = txtProduct.SelectionStart;
            int length = txtProduct.SelectionLength;

            string newText;
            if (length > 0)
            {
                newText = oldText.Remove(start, length);
                newText = newText.Insert(start, e.KeyChar.ToString());
            }
            else
            {
                newText = oldText.Insert(start, e.KeyChar.ToString());
            }

            // Check if ANY item contains newText anywhere (case-insensitive)

            bool anyMatch = _productsDict.Values
           .Select(p => p["name"]?.ToString() ?? "")
           .Any(name => name.IndexOf(newText, StringComparison.OrdinalIgnoreCase) >= 0);
            if (!anyMatch)
            {
                e.Handled = true;
            }

        }

        private void txtProduct_Enter(object sender, EventArgs e)
        {
            ShowProductPopup();
        }

        private void txtProduct_Leave(object sender, EventArgs e)
        {
            // Hide the ProductPopup when the textbox loses focus
            productPopup.Hide();
        }

        private void chkBoxChangeCase_Click(object sender, EventArgs e)
        {
            if (chkBoxChangeCase.Checked)
            {
                txtCaseId.Enabled = true;
            }
            else
            {
                txtCaseId.Enabled = false;
            }
        }

        private void chkBoxComplaintDate_Click(object sender, EventArgs e)
        {
            if (chkBoxComplaintDate.Checked)
            {
                lblComplaintDate.Visible = false;
                txtComplaintDate.Visible = true;
            }
            else
            {
                lblComplaintDate.Visible = true;
                txtComplaintDate.Visible = false;
            }
        }

        private void chkBoxPurchaseDate_Click(object sender, EventArgs e)
        {
            if (chkBoxPurchaseDate.Checked)
            {
                lblPurchaseDate.Visible = false;
                txtPurchaseDate.Visible = true;
            }
            else
            {
                lblPurchaseDate.Visible = true;
                txtPurchaseDate.Visible = false;
            }
        }

        private void BuildProductLookup(Dictionary<int, Dictionary<string, object?>> productsDict, Dictionary<string, int> productNameToId)
        {
            // The lookup is cleared and refilled in place because the caller passes in the field
            // itself.
            productNameToId.Clear();
            // ToDictionary throws if two products share the same name, so product names must be
            // unique. Products with a null name are skipped.
            Dictionary<string, int> temp = productsDict
                .Where(p => p.Value.ContainsKey("name") && p.Value["name"] != null)
                .ToDictionary(p => p.Value["name"]!.ToString()!, p => p.Key);

            foreach (KeyValuePair<string, int> kvp in temp)
            {
                productNameToId[kvp.Key] = kvp.Value;
            }
        }

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        private void showCloseByUserData(int? closeByUserId = null)
        {
            var dataSource = GlobalCache.GetActiveAddByUser()
                .Select(u => new { UserId = u.Item1, FullName = u.Item2 })
                .ToList();

            // Index 0 is a placeholder with UserId 0, so a stored id of 0, including one converted
            // from null, selects it.
            dataSource.Insert(0, new { UserId = 0, FullName = "Select a User" });

            dropDownClosedBy.DataSource = dataSource;
            dropDownClosedBy.DisplayMember = "FullName";
            dropDownClosedBy.ValueMember = "UserId";

            if (closeByUserId.HasValue)
            {
                int index = dataSource.FindIndex(x => x.UserId == closeByUserId.Value);
                if (index != -1)
                {
                    dropDownClosedBy.SelectedIndex = index;
                }
                else
                {
                    // A stored user who is not in the active list is reported and replaced by the
                    // placeholder, so saving after this would not keep the original user.
                    GlobalMsgs.ShowMessageBox("NoUserTypeError", "norsalin user");
                    dropDownClosedBy.SelectedIndex = 0;
                }
            }
            else
            {
                dropDownClosedBy.SelectedIndex = 0;
            }
        }

        private void showAddByUserData(int? addByUserId = null)
        {

            var dataSource = GlobalCache.GetActiveAddByUser()
                .Select(u => new { UserId = u.Item1, FullName = u.Item2 })
                .ToList();

            dataSource.Insert(0, new { UserId = 0, FullName = "Select a User" });

            drpDownAddedBy.DataSource = dataSource;
            drpDownAddedBy.DisplayMember = "FullName";
            drpDownAddedBy.ValueMember = "UserId";

            if (addByUserId.HasValue)
            {
                int index = dataSource.FindIndex(x => x.UserId == addByUserId.Value);
                if (index != -1)
                {
                    drpDownAddedBy.SelectedIndex = index;
                }
                else
                {
                    GlobalMsgs.ShowMessageBox("NoUserTypeError", "norsalin user");
                    drpDownAddedBy.SelectedIndex = 0;
                }
            }
            else
            {
                drpDownAddedBy.SelectedIndex = 0;
            }
        }

        private void showTechnicianData(int? assignTechId = null)
        {
            GeneralFunctions.PopulateTechnicianDropdown(dropDownAssignedTo, "assigned to technician", assignTechId);
        }
        private void showResolveTechnicianData(int? resolveUserId = null)
        {
            GeneralFunctions.PopulateTechnicianDropdown(dropDownResolvedBy, "resolved by technician", resolveUserId);
        }

    }

}
