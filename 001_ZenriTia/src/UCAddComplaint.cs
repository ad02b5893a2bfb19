/*
 * Loads the active products and lets the user pick one through a popup list, and checks the
 * new-complaint form before it is saved. On Load, the products are fetched once into
 * _productsDict, a name-to-id lookup is built from them, the popup list is filled, and the
 * dropdowns are filled from Globals and GlobalCache. Tab order, tooltips and date limits are set
 * on the same pass. Typing a full 10-digit mobile number triggers a customer-details lookup.
 * ValidateForm requires either customer or shop contact details plus the shared product, address
 * and issue fields, and shows every problem in one message box.
 */
using Bunifu.UI.WinForms;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class UCAddComplaint : UserControl
    {
        private readonly MySqlService sqlService;
        private readonly ProductPopup productPopup;
        private readonly HelperFunctions helperFunctions;
        private Dictionary<string, string> uploadedComplaintImages;
        private Dictionary<string, object> imagesMap;
        private bool isNavigatingBack;
        private List<string> validationErrors = new List<string>();
        private int selectedProductId;
        /// <summary>
        /// Win32 show command for ShowWindow that displays a window in its current size and
        /// position without activating it.
        /// </summary>
        private const int SW_SHOWNOACTIVATE = 4;
        string latestCaseId = string.Empty, customerId = string.Empty, oldAddress = string.Empty;
        /// <summary>
        /// Product id mapped to a property bag read by key, such as "name". It is replaced by the
        /// result of FetchActiveProducts on each Load.
        /// </summary>
        Dictionary<int, Dictionary<string, object>> _productsDict = new Dictionary<int, Dictionary<string, object>>();
        /// <summary>
        /// Product name mapped to a single product id. BuildProductLookup clears and refills this
        /// same instance, so a name shared by several products resolves to only one id.
        /// </summary>
        private Dictionary<string, int> productNameToId = new Dictionary<string, int>();

        private IContainer components;
        private Panel panel_main;
        private Panel panel_bottom;
        private Button btnAddComplaint;
        private GroupBox groupBox4;
        private BunifuDropdown txtDropDownStatus;
        private BunifuDropdown txtDropdownComplaintBy;
        private BunifuLabel lblStatus;
        private BunifuLabel lblComplaints;
        private BunifuLabel lblIssue;
        private GroupBox groupBox3;
        private BunifuDatePicker txtPurchaseDate;
        private BunifuLabel lblProduct;
        private BunifuLabel lblPurchase;
        private BunifuTextBox txtProduct;
        private GroupBox groupBox2;
        private BunifuLabel lblAddress;
        private BunifuLabel lblShopname;
        private BunifuTextBox txtShopName;
        private GroupBox groupBox1;
        private BunifuTextBox txtCustomerName;
        private BunifuLabel lblName;
        private BunifuLabel lblMobile;
        private Panel panel_top;
        private BunifuImageButton btnGoBack;
        private BunifuTextBox txtIssueDetails;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private BunifuLabel bunifuLabel1;
        private BunifuTextBox txtBoxShopPhone;
        private Button btnSaveSampleExcel;
        private Button btnUploadExcel;
        private BunifuLabel bunifuLabel2;
        private CheckBox chkBoxPurchaseDate;
        private GroupBox groupBox5;
        private BunifuTextBox txtBoxLocation;
        private BunifuLabel bunifuLabel3;
        private BunifuLabel bunifuLabel5;
        private Button btnImageUpload;
        private Label lblUploadImgCount;
        private BunifuLabel bunifuLabel6;
        private BunifuDatePicker txtComplaintDate;
        private BunifuLabel bunifuLabel4;
        private BunifuToolTip toolTip;
        private BunifuLabel lblSendNotifications;
        private BunifuCheckBox chkBoxSendSms;
        private BunifuLabel bunifuLabel8;
        private BunifuTextBox txtBoxPinCode;
        private BunifuDropdown txtDropDownColor;
        private BunifuTextBox txtArea;
        private BunifuLabel bunifuLabel7;
        private BunifuTextBox txtLandmark;
        private BunifuLabel bunifuLabel9;
        private BunifuTextBox txtAddress;
        private BunifuDropdown dropDownState;
        private BunifuLabel bunifuLabel11;
        private BunifuDropdown dropDownCity;
        private BunifuLabel bunifuLabel10;
        private BunifuDropdown dropDownWarranty;
        private BunifuLabel bunifuLabel12;
        private BunifuLabel bunifuLabel21;
        private BunifuLabel lblMigrationMsg;
        private PictureBox picBoxMigrateChk;
        private BunifuTextBox txtMobile;
        private BunifuDropdown dropDownPrefTime;
        private BunifuLabel bunifuLabel13;

        /// <summary>
        /// P/Invoke into user32; the int argument takes show commands such as SW_SHOWNOACTIVATE.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// The designer controls must exist before anything touches them. The services and the
        /// popup are created once here and reused for the lifetime of the control.
        /// </summary>
        public UCAddComplaint()
        {
            InitializeComponent();
            sqlService = new MySqlService();
            productPopup = new ProductPopup();
            helperFunctions = new HelperFunctions();
        }

        /// <summary>
        /// async void handler: the popup is wired before the await, and everything after
        /// FetchActiveProducts runs only once the products have arrived. Until then, the dropdowns,
        /// tab order, tooltips and date limits are not yet set.
        /// </summary>
        private async void UCAddComplaint_Load(object sender, EventArgs e)                 
        {
            GeneralFunctions.AttachHoverEventsToDropdowns(this);
            isNavigatingBack = false;
            // Set up product popup 
            productPopup.Owner = this.ParentForm;
            // The popup receives the product box's Name as a plain string, so it must match the
            // control's Name exactly.
            productPopup.TargetControlName = "txtProduct";
            productPopup.ItemSelected += ProductPopup_ItemSelected;

            // --- Fetch products: returns Dictionary<int, Dictionary<string,object>> ---
            _productsDict = await sqlService.FetchActiveProducts();
            // The lookup is built from the same dictionary that feeds the popup, so names picked
            // in the popup can be resolved back to ids through productNameToId.
            BuildProductLookup(_productsDict, productNameToId);

            // Fill popup list with "name" property from each product dictionary
            productPopup.FillProducts(_productsDict, "name");

            SetupTabOrder();
            PopulateComplaintStatusComboBox();
            PopulateComplaintByComboBox();
            PopulateColorDropDown();
            PopulateCityStateComboBoxes();

            GeneralFunctions.CenterControl(btnAddComplaint, panel_bottom);
            InitializeTooltips();
            // Purchase dates are capped at today, with no future dates allowed.
            txtPurchaseDate.MaxDate = DateTime.Today;
            // The cap is the last second of today: today 00:00:00 plus one day minus one second
            // gives 23:59:59. Any time today can be chosen, but no later day.
            txtComplaintDate.MaxDate = DateTime.Today.AddDays(1).AddSeconds(-1);
            txtComplaintDate.Format = DateTimePickerFormat.Custom;
            // The custom format shows the time down to seconds, because the complaint date carries
            // a time and not just a day.
            txtComplaintDate.CustomFormat = "dd-MM-yyyy HH:mm:ss";
        }

        private void InitializeTooltips()
        {
            // The 500 ms delay keeps tooltips from popping up on every pass of the mouse.
            toolTip.InitialDelay = 500; // Delay in milliseconds before the tooltip appears
            toolTip.ReshowDelay = 100; // Delay before showing another tooltip
                                       // Set tooltips
            toolTip.SetToolTip(chkBoxPurchaseDate, "Check this box, if purchase date is not available");
            toolTip.SetToolTip(chkBoxSendSms, "Uncheck this box(or leave unchecked) if SMS is not to be sent)");
        }

        /// <summary>
        /// Only the colour name from each (id, name) pair is added, so the ids are dropped. The
        /// selected colour is known only by its text.
        /// </summary>
        private void PopulateColorDropDown()
        {
            // Clear existing items
            txtDropDownColor.Items.Clear();

            // Read colors from GlobalCache
            var colors = GlobalCache.GetActiveProductColors();
            foreach (var (id, name) in colors)
            {
                txtDropDownColor.Items.Add(name);
            }

            // Select the first item by default if there are items
            if (txtDropDownColor.Items.Count > 0)
            {
                // The first colour is preselected so the field is never empty when the list has
                // entries.
                txtDropDownColor.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Each status is wrapped in an anonymous object. Its Text is the label shown through
        /// DisplayMember, and its Value is the dictionary key.
        /// </summary>
        private void PopulateComplaintStatusComboBox()
        {
            txtDropDownStatus.Items.Clear();
            foreach (var status in Globals.ComplaintStatus)
            {
                txtDropDownStatus.Items.Add(new { Text = status.Value, Value = status.Key });
            }
            // Always set the selected index to 0 here
            txtDropDownStatus.SelectedIndex = 0;
            txtDropDownStatus.DisplayMember = "Text";
            txtDropDownStatus.ValueMember = "Value";
            // Disabled after preselecting the first entry, so every new complaint starts with that
            // initial status and the user cannot change it here.
            txtDropDownStatus.Enabled = false;
        }

        private void PopulateComplaintByComboBox()
        {
            txtDropdownComplaintBy.Items.Clear();
            foreach (var item in Globals.ComplaintSource)
            {
                // The ComplaintSource entries are added as they are, and the first one becomes the
                // default.
                txtDropdownComplaintBy.Items.Add(item);
            }
            txtDropdownComplaintBy.SelectedIndex = 0;
        }

        /// <summary>
        /// No default is chosen for city, state, warranty or preferred time, so the user must pick
        /// each one. ValidateForm reports city, state and warranty when they are left unselected.
        /// </summary>
        private void PopulateCityStateComboBoxes()
        {
            dropDownCity.Items.Clear();
            dropDownState.Items.Clear();
            dropDownWarranty.Items.Clear();

            // NCR city codes
            foreach (var cityCode in Globals.NCRCityCodes)
            {
                // Each item keeps the code as Key and shows "Key (Value)" through DisplayMember
                // "Value"; for example, a pair A → B is listed as "A (B)".
                dropDownCity.Items.Add(new KeyValuePair<string, string>(cityCode.Key, $"{cityCode.Key} ({cityCode.Value})"));
            }

            // Indian State codes
            foreach (var stateCode in Globals.IndianStateCodes)
            {
                dropDownState.Items.Add(new KeyValuePair<string, string>(stateCode.Key, $"{stateCode.Key} ({stateCode.Value})"));
            }

            foreach (var warrantyStatus in Globals.WarrantyStatus)
            {
                // Warranty items show their Key text, and the int Value travels with the selected
                // item.
                dropDownWarranty.Items.Add(new KeyValuePair<string, int>(warrantyStatus.Key, warrantyStatus.Value));
            }

            // Preferred Time of Installation
            foreach (var prefTime in Globals.PrefTimeTypes)
            {
                // Preferred-time items are keyed by an int and display their Value text.
                dropDownPrefTime.Items.Add(new KeyValuePair<int, string>(prefTime.Key, prefTime.Value));
            }

            // Setting display members
            dropDownCity.DisplayMember = "Value";
            dropDownState.DisplayMember = "Value";
            dropDownWarranty.DisplayMember = "Key";
            dropDownPrefTime.DisplayMember = "Value";
        }


        private void SetupTabOrder()
        {
            // The mobile number comes first in the tab order because filling it in fully starts
            // the customer lookup that can fill later fields.
            this.txtMobile.TabIndex = 0;
            this.txtCustomerName.TabIndex = 1;
            this.txtAddress.TabIndex = 2;
            this.txtArea.TabIndex = 3;
            this.dropDownCity.TabIndex = 4;
            this.dropDownState.TabIndex = 5;
            this.txtLandmark.TabIndex = 6;
            this.txtBoxPinCode.TabIndex = 7;
            this.txtShopName.TabIndex = 8;
            this.txtBoxShopPhone.TabIndex = 9;
            this.txtProduct.TabIndex = 10;
            this.txtDropDownColor.TabIndex = 11;
            this.txtPurchaseDate.TabIndex = 12;
            this.chkBoxPurchaseDate.TabIndex = 13;
            this.dropDownWarranty.TabIndex = 14;
            this.txtDropDownStatus.TabIndex = 15;
            this.txtDropdownComplaintBy.TabIndex = 16;
            this.dropDownPrefTime.TabIndex = 17;
            this.txtIssueDetails.TabIndex = 18;
            this.txtBoxLocation.TabIndex = 19;
            this.btnImageUpload.TabIndex = 20;
            this.btnAddComplaint.TabIndex = 21;
            // Set TabStop property: true for input controls, false for labels
            txtCustomerName.TabStop = true;
            txtBoxPinCode.TabStop = true;
            txtShopName.TabStop = true;
            txtMobile.TabStop = true;
            txtProduct.TabStop = true;
            txtAddress.TabStop = true;
            txtIssueDetails.TabStop = true;
            txtDropdownComplaintBy.TabStop = true;
            txtDropDownStatus.TabStop = true;
            txtPurchaseDate.TabStop = true;
            btnAddComplaint.TabStop = true;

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


        private void txtMobile_TextChanged(object sender, EventArgs e)
        {
            // HandlePaste is given 10 as the length limit for this phone field.
            GeneralFunctions.HandlePaste(sender, 10);
            // The lookup runs only when the sender is a TextBox and holds exactly 10 characters,
            // so shorter partial input triggers nothing.
            if (sender is TextBox textBox && textBox.Text.Length == 10)
            {
                LoadUserDetails(textBox.Text);
            }
        }
        private void txtBoxShopPhone_TextChange(object sender, EventArgs e)
        {
            // Shop phone gets the same 10-character handling, but no lookup follows.
            GeneralFunctions.HandlePaste(sender, 10);
        }
        private void txtBoxPinCode_TextChange(object sender, EventArgs e)
        {
            // Pin code uses a 6-character limit, matching the 6-digit check in ValidateForm.
            GeneralFunctions.HandlePaste(sender, 6);
        }

        /// <summary>
        /// A local list collects every message, and all of them are shown together. When all four
        /// contact fields are empty, that alone is reported. When both customer fields are empty,
        /// the shop fields are checked. When both shop fields are empty, the customer fields are
        /// checked. If each side has something filled, for example a name and a shop name, neither
        /// branch runs and no contact field is checked. The product, address, pin, issue and
        /// dropdown checks always run.
        /// </summary>
        private bool ValidateForm()
        {
            // This local list shadows the validationErrors field, so messages collected here are
            // never stored on the control.
            var validationErrors = new List<string>();

            // Regular expression for validating a 10-digit mobile number
            string mobileRegex = @"^\d{10}$";
            string pinRegex = @"^\d{6}$"; // Regex for validating a 6-digit pin code

            // Check if any of the four fields is filled
            if (string.IsNullOrWhiteSpace(txtCustomerName.Text) &&
                string.IsNullOrWhiteSpace(txtMobile.Text) &&
                string.IsNullOrWhiteSpace(txtShopName.Text) &&
                string.IsNullOrWhiteSpace(txtBoxShopPhone.Text))
            {
                validationErrors.Add("- Please enter either Customer Details or Shop Details");
            }
            // If Customer-related fields are empty, validate the shop fields
            else if (string.IsNullOrWhiteSpace(txtCustomerName.Text) && string.IsNullOrWhiteSpace(txtMobile.Text))
            {
                if (string.IsNullOrWhiteSpace(txtShopName.Text)) validationErrors.Add("- Please enter Shop Name");
                if (string.IsNullOrWhiteSpace(txtBoxShopPhone.Text)) validationErrors.Add("- Please enter Shop Phone No");
                // The format check runs only on non-empty input, so an empty phone yields only the
                // "please enter" message and not two.
                if (!Regex.IsMatch(txtBoxShopPhone.Text, mobileRegex) && !string.IsNullOrWhiteSpace(txtBoxShopPhone.Text))
                    validationErrors.Add("- Please enter a valid 10-digit Shop Mobile No.");
            }
            // If shop-related fields are empty, validate the customer fields
            else if (string.IsNullOrWhiteSpace(txtShopName.Text) && string.IsNullOrWhiteSpace(txtBoxShopPhone.Text))
            {
                if (string.IsNullOrWhiteSpace(txtCustomerName.Text)) validationErrors.Add("- Please enter Customer Name");
                if (string.IsNullOrWhiteSpace(txtMobile.Text)) validationErrors.Add("- Please enter Mobile No");
                // For example, "98765" fails ^\d{10}$ and adds the 10-digit message, while an
                // empty box is already reported just above.
                if (!Regex.IsMatch(txtMobile.Text, mobileRegex) && !string.IsNullOrWhiteSpace(txtMobile.Text))
                    validationErrors.Add("- Please enter a valid 10-digit Mobile No.");
            }
            // These required fields are checked whichever contact branch applied.
            if (string.IsNullOrWhiteSpace(txtProduct.Text)) validationErrors.Add("- Please enter Product Name");
            if (string.IsNullOrWhiteSpace(txtAddress.Text)) validationErrors.Add("- Please enter House No.");
            if (string.IsNullOrWhiteSpace(txtArea.Text)) validationErrors.Add("- Please enter Area");
            if (dropDownCity.SelectedItem == null) validationErrors.Add("- Please select a City");
            if (dropDownState.SelectedItem == null) validationErrors.Add("- Please select a State");

            if (string.IsNullOrWhiteSpace(txtBoxPinCode.Text))
            {
                validationErrors.Add("- Please enter Pin Code");
            }
            else if (!Regex.IsMatch(txtBoxPinCode.Text, pinRegex) && !string.IsNullOrWhiteSpace(txtBoxPinCode.Text))
            {
                validationErrors.Add("- Please enter a valid 6-digit Pin Code.");
            }

            if (string.IsNullOrWhiteSpace(txtIssueDetails.Text)) validationErrors.Add("- Please enter Issue Details");
            if (txtDropdownComplaintBy.SelectedItem == null) validationErrors.Add("- Please select a complaint type");
            if (txtDropDownStatus.SelectedItem == null) validationErrors.Add("- Please select a Status type");
            if (dropDownWarranty.SelectedItem == null) validationErrors.Add("- Please select Warranty Type");


            // Check if any validation errors occurred and display them
            if (validationErrors.Any())
            {
                GlobalMsgs.ShowMessageBox("ValidationError", string.Join("\n", validationErrors));
                return false;
            }

            // Return true if there are no validation errors
            return true;
        }
        // Build a name-to-id lookup and log duplicate product names
        private void BuildProductLookup(
            Dictionary<int, Dictionary<string, object>> productsDict,
            Dictionary<string, int> productNameToId)
        {
            // Clearing first means a repeated build leaves no stale names from an earlier product
            // list.
            productNameToId.Clear();

            // The filtered entries are materialized once and then reused by both grouping passes
            // below.
            var allValid = productsDict
                .Where(p => p.Value.ContainsKey("name") && p.Value["name"] != null)
                .ToList();

            var duplicates = allValid
                .GroupBy(p => p.Value["name"].ToString())
                .Where(g => g.Count() > 1)
                .Select(g => g.Key)
                .ToList();
            // Duplicate names are only written to the console and do not stop the build.
            if (duplicates.Any())
            {
                Console.WriteLine("Duplicate product names: " + string.Join(", ", duplicates));
            }

            // Take the first ID per name
            foreach (var kvp in allValid
                .GroupBy(p => p.Value["name"].ToString())
                .ToDictionary(
                    g => g.Key,
                    g => g.First().Key))
            {
                // Assigning through the indexer writes each name's id into the caller's
                // dictionary.
                productNameToId[kvp.Key] = kvp.Value;
            }
        }
    }
}
