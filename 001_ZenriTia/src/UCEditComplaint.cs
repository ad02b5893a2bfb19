/*
 * Shows one complaint in a five-tab editor and fills each tab from data fetched once from the
 * database. The load handler queues showComplaintData. That call runs LoadMainComplaintDataAsync,
 * which reads the complaint, its product, the customer and the logs into fields, and asks the user
 * to pick a product when none matches. Each LoadTab method then reads only those fields, and
 * loadedTabs records which tabs are already filled so switching tabs doesn't refill them. The
 * status dropdown offers different choices to admins and to other users, based on the current
 * status code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZenriTia
{
    public partial class UCEditComplaint : UserControl
    {
        /// <summary>
        /// Id given to the constructor; every query in LoadMainComplaintDataAsync, including the
        /// product write-back, uses it.
        /// </summary>
        private string complaintId;
        /// <summary>
        /// Set in LoadTab0_MainInfo from the complaint's case id.
        /// </summary>
        private string case_id;
        /// <summary>
        /// Set in LoadTab0_MainInfo to the customer's mobile, or to the shop phone when the
        /// customer mobile is null or whitespace.
        /// </summary>
        private string mobile;
        /// <summary>
        /// Copied from the complaint in LoadTab0_MainInfo; when true it also ticks chkBoxSendSms.
        /// </summary>
        private bool sendCustomerSms;
        /// <summary>
        /// Status code as a string, assigned only on the non-admin path of
        /// PopulateComplaintStatusComboBox.
        /// </summary>
        private string currentStatus;
        /// <summary>
        /// Null until LoadMainComplaintDataAsync succeeds; every tab loader returns at once while
        /// it is null, and the tab handler records tab indexes only once it is set.
        /// </summary>
        private Complaint currentComplaint;
        /// <summary>
        /// Null when no customer row matches the complaint's mobile; LoadTab1_CustomerInfo reads it
        /// with null-conditionals, so the address boxes then come out empty.
        /// </summary>
        private Customer currentCustomer;
        /// <summary>
        /// SMS log rows for this complaint, fetched in LoadMainComplaintDataAsync.
        /// </summary>
        private List<Dictionary<string, object>> smsTrackLogs;
        /// <summary>
        /// Complaint log rows fetched with the main data; LoadTab4_Logs renders them, or a
        /// placeholder label when this is null or empty.
        /// </summary>
        private List<Dictionary<string, object>> complaintLogsData;
        private readonly MySqlService sqlService;
        private readonly HelperFunctions helperFunctions;
        /// <summary>
        /// A new UCComplaints built in the constructor from the same MainForm.
        /// </summary>
        private readonly UCComplaints ucComplaints;
        private readonly MainForm mainForm;

        private IContainer components;
        private Panel panel1;
        private GroupBox groupBox3;
        private Bunifu.UI.WinForms.BunifuLabel txtSource;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel12;
        private Bunifu.UI.WinForms.BunifuLabel txtStatus;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel11;
        private Bunifu.UI.WinForms.BunifuLabel lblCaseId;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel8;
        private Bunifu.UI.WinForms.BunifuLabel lblPreferredTime;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel27;
        private Bunifu.UI.WinForms.BunifuLabel txtBoxComplaintBy;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel29;
        private Bunifu.UI.WinForms.BunifuSeparator bunifuSeparator1;
        private Bunifu.UI.WinForms.BunifuLabel lblAddedBy;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel30;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private TabPage tabPage5;
        private GroupBox groupBox6;
        private Panel flowPanelComplaintLogs;
        private Bunifu.UI.WinForms.BunifuDataGridView dataGridViewComplaintLogs;
        /// <summary>
        /// LoadTab4_Logs adds row values by position and sets widths by column index, so these
        /// columns' order in the grid decides where each value lands.
        /// </summary>
        private DataGridViewTextBoxColumn document;
        private DataGridViewTextBoxColumn date_at;
        private DataGridViewTextBoxColumn added_by;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn assigned_to;
        private DataGridViewImageColumn action;
        private DataGridViewImageColumn sms_details;
        private TabPage tabPage4;
        private Bunifu.UI.WinForms.BunifuLabel lblOtherImgCount;
        private Bunifu.UI.WinForms.BunifuLabel lblTechImgCount;
        private Bunifu.UI.WinForms.BunifuLabel lblCustImgCount;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel34;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel44;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel32;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel31;
        private GroupBox groupBox13;
        private FlowLayoutPanel flowPanelTechImg;
        private GroupBox groupBox12;
        private FlowLayoutPanel flowPanelUploadedImg;
        private GroupBox groupBox9;
        private FlowLayoutPanel flowPanelCustImg;
        private TabPage tabPage3;
        private TabPage tabPage2;
        private GroupBox groupBox5;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel22;
        private TextBox txtBoxSavedLocation;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel5;
        private TextBox txtBoxAddress;
        private TextBox txtBoxPostalCode;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel20;
        private GroupBox groupBox1;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel1;
        private TextBox txtBoxShopName;
        private TextBox txtBoxShopPhone;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel23;
        private GroupBox groupBox2;
        private TextBox txtBoxCustomer;
        private TextBox txtBoxMobile;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel6;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel4;
        private TabPage tabPage1;
        private GroupBox groupBox4;
        private Panel panelOtherActions;
        private Bunifu.UI.WinForms.BunifuTextBox txtBoxLocation;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel17;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel2;
        /// <summary>
        /// Holds the values of Globals.PrefTimeTypes; LoadTab0_MainInfo selects the complaint's
        /// preferred time by matching one of these strings.
        /// </summary>
        private Bunifu.UI.WinForms.BunifuDropdown drpDwnPrefTime;
        private CheckBox chkBoxSendSms;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel9;
        /// <summary>
        /// Items are anonymous objects with Text and Value properties; a "-- Select --" entry with
        /// Value -1 always comes first.
        /// </summary>
        private Bunifu.UI.WinForms.BunifuDropdown txtdropDownStatus;
        private Panel panel_bottom;
        private Button btnOpenEdit;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton btnUpdateSubmit;
        private TabControl tabControl;
        private GroupBox groupBox8;
        private TextBox txtBoxProductColor;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel3;
        private TextBox txtBoxProduct;
        private TextBox txtBoxPurchaseDate;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel7;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel10;
        private GroupBox groupBox7;
        private TextBox txtBoxIssue;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel13;
        private TextBox txtBoxDateAt;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel15;
        private GroupBox groupBox14;
        private TextBox txtBoxAssignDate;
        private TextBox txtBoxAssignTo;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel14;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel16;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel18;
        private TextBox txtBoxAssignNotes;
        private GroupBox groupBox15;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel19;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel21;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel24;
        private TextBox txtBoxResolvedBy;
        private TextBox txtBoxResolvedDate;
        private TextBox txtBoxResolveComments;
        private GroupBox groupBox16;
        private TextBox txtBoxClosedBy;
        private TextBox txtBoxCloseComments;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel26;
        private TextBox txtBoxClosedDate;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel28;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel33;
        private TextBox txtBoxWarranty;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel35;
        private TextBox txtBoxArea;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel36;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel39;
        private TextBox txtBoxLandmark;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel38;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel37;
        private TextBox txtBoxState;
        private TextBox txtBoxCity;
        private Panel panelExtendedAction;
        private Panel panelResolveActions;
        private GroupBox groupBox11;
        private Bunifu.UI.WinForms.BunifuTextBox txtBoxServiceCharge;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel25;
        private Bunifu.UI.WinForms.BunifuTextBox txtBoxSpareParts;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel40;
        private Bunifu.UI.WinForms.BunifuSeparator bunifuSeparator2;
        private Bunifu.UI.WinForms.BunifuLabel lblResolveNotes;
        private Bunifu.UI.WinForms.BunifuTextBox txtResolveNotes;
        private Bunifu.UI.WinForms.BunifuDropdown dropDownResolvedBy;
        private Bunifu.UI.WinForms.BunifuLabel lblResolvedBy;
        private Panel panelAssignActions;
        private Panel panelCloseActions;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel41;
        private Bunifu.UI.WinForms.BunifuTextBox txtClosingNotes;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel42;
        private TextBox txtBoxSpares;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel43;
        private TextBox txtBoxCharges;
        private GroupBox groupBox10;
        private Bunifu.UI.WinForms.BunifuTextBox txtAssignNotes;
        private Bunifu.UI.WinForms.BunifuDropdown dropdownFirstName;
        private Bunifu.UI.WinForms.BunifuLabel lblassgindhfto;
        private Bunifu.UI.WinForms.BunifuLabel lblAssingdfnote;

        public event EventHandler<EditCompletedEventArgs> EditEvent;

        public event System.EventHandler RequestOpenMasterEdit;



        /// <summary>
        /// Indexes of tabs already filled for the current complaint; showComplaintData clears it
        /// before reloading.
        /// </summary>
        private HashSet<int> loadedTabs = new HashSet<int>();

        /// <summary>
        /// Only stores the id and form and builds the helper services; no data is fetched until the
        /// control's Load event.
        /// </summary>
        public UCEditComplaint(string id, MainForm form)
        {
            InitializeComponent();
            sqlService = new MySqlService();
            helperFunctions = new HelperFunctions();
            complaintId = id;
            ucComplaints = new UCComplaints(form);
            mainForm = form;
        }

        private void UCEditComplaint_Load(object sender, EventArgs e)
        {
            // Wires shared hover handlers onto the dropdowns inside this control.
            GeneralFunctions.AttachHoverEventsToDropdowns(this);

            // Queued with BeginInvoke, so the complaint loads only after this handler returns, and
            // LoadPrefTimeDrpDown has already filled the items LoadTab0_MainInfo selects from.
            this.BeginInvoke((Action)(() =>
            {
                showComplaintData(complaintId);
            }));

            LoadPrefTimeDrpDown();

            // The master-edit button is shown to admins, and to sub-admins only when they hold the
            // "show_mst_edit" module.
            if (Globals.CurrentUser.UserType == Globals.UserTypes["Admin"] || (Globals.CurrentUser.UserType == Globals.UserTypes["SubAdmin"] && Globals.CurrentUser.HasModule("show_mst_edit")))
            {
                btnOpenEdit.Visible = true;
            }
        }


        /// <summary>
        /// Fills a tab the first time it is selected for the current complaint; async void because
        /// tab 3 awaits image loading.
        /// </summary>
        private async void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = tabControl.SelectedIndex;

            // Skip if already loaded once
            if (loadedTabs.Contains(index)) return;

            // Indexes without a case load nothing, but are still recorded below once a complaint
            // exists.
            switch (index)
            {
                case 0:
                    LoadTab0_MainInfo();
                    break;
                case 1:
                    LoadTab1_CustomerInfo();
                    break;
                case 2:
                    LoadTab2_ProductInfo();
                    break;
                case 3:
                    await LoadTab3_ImagesAsync();
                    break;
                case 4:
                    LoadTab4_Logs();
                    break;
            }

            // The index is recorded only once a complaint is loaded, so a tab selected before the
            // deferred load finishes is filled again the next time it is selected. For tab 3 the
            // index is added only after the awaited image load finishes.
            if (currentComplaint != null) loadedTabs.Add(index);
        }


        /// <summary>
        /// Clears first, so calling it again does not duplicate the preferred-time entries.
        /// </summary>
        private void LoadPrefTimeDrpDown()
        {
            drpDwnPrefTime.Items.Clear();
            foreach (string item in Globals.PrefTimeTypes.Values)
            {
                drpDwnPrefTime.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills the assigned-to dropdown through the shared helper, passing the label text and the
        /// complaint's assigned technician id, or null when none is set.
        /// </summary>
        private void showTechnicianData(int? assignTechId = null)
        {
            GeneralFunctions.PopulateTechnicianDropdown(dropdownFirstName,
                "assigned to technician", assignTechId);
        }

        /// <summary>
        /// Same as showTechnicianData, but for the resolved-by dropdown and the complaint's
        /// resolving technician id.
        /// </summary>
        private void showResolvedTechnicianData(int? resolveUserId = null)
        {
            GeneralFunctions.PopulateTechnicianDropdown(dropDownResolvedBy,
                "resolved by technician", resolveUserId);
        }

        /// <summary>
        /// Admins get every key in Globals.ComplaintStatus. Other users get a set chosen by the
        /// current code. For example, a non-admin on code 0 gets the placeholder plus keys 1, 2 and
        /// 3, in the order Globals.ComplaintStatus lists them. Keys absent from that dictionary are
        /// dropped by the Where filter below.
        /// </summary>
        private void PopulateComplaintStatusComboBox(int selectedStatusCode)
        {
            IEnumerable<int> statusKeysToShow;


            if (Globals.CurrentUser.UserType == Globals.UserTypes["Admin"])
            {
                statusKeysToShow = Globals.ComplaintStatus.Select(status => status.Key);
            }
            else
            {

                txtdropDownStatus.Items.Clear();

                switch (selectedStatusCode)
                {
                    case 2:
                        // "Assigned" → allow Resolved and Closed
                        statusKeysToShow = new[] { 1, 3 }; // Resolved, Closed
                        break;

                    case 0:
                        // "Pending" → allow Assigned, Resolved, and Closed
                        statusKeysToShow = new[] { 1, 2, 3 }; // Assigned, Resolved, Closed
                        break;

                    case 1: // "Resolved"
                    case 3: // "Closed"
                        statusKeysToShow = new[] { 1 }; // Only "Resolved"
                        break;

                    default:
                        // fallback: show all options
                        statusKeysToShow = Globals.ComplaintStatus.Select(status => status.Key);
                        break;
                }

                // Recorded only here, so for admins currentStatus keeps whatever value it already
                // held.
                currentStatus = selectedStatusCode.ToString();

                // Code 1 locks the dropdown for non-admins, so a resolved complaint's status
                // cannot be changed from here.
                if (selectedStatusCode == 1)
                {
                    txtdropDownStatus.Enabled = false;
                }
            }


            // Rebuilt on every call, so reloading the same complaint leaves no stale entries.
            txtdropDownStatus.Items.Clear();

            // Add default selection item
            txtdropDownStatus.Items.Add(new {
                Text = "-- Select --",
                Value = -1
            });


            // Filter and populate the dropdown
            foreach (var item in Globals.ComplaintStatus
                .Where(status => statusKeysToShow.Contains(status.Key)))
            {
                // Each entry carries the status name as Text and its integer key as Value,
                // matching the DisplayMember and ValueMember set below.
                txtdropDownStatus.Items.Add(new {
                    Text = item.Value,
                    Value = item.Key
                });
            }

            // These strings must match the anonymous objects' property names, or the dropdown
            // cannot show the text or read the value.
            txtdropDownStatus.DisplayMember = "Text";
            txtdropDownStatus.ValueMember = "Value";

            // Select first item by default if available
            if (txtdropDownStatus.Items.Count > 0)
                txtdropDownStatus.SelectedIndex = 0;
        }


        /// <summary>
        /// Reloads everything for the given id. On failure nothing is marked loaded and the tabs
        /// stay as they are. On success tab 0 is filled and recorded before it is selected, so the
        /// change handler sees it as loaded and skips it.
        /// </summary>
        private async void showComplaintData(string complaintId)
        {
            loadedTabs.Clear(); // Reset load state

            if (await LoadMainComplaintDataAsync(complaintId))
            {
                // Load Tab 0 immediately (main info)
                LoadTab0_MainInfo();
                loadedTabs.Add(0); // Mark as loaded
                tabControl.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Returns false when the id is blank, when no complaint row exists, when the user cancels
        /// the product choice, when the chosen product cannot be read back, or when the update
        /// throws. Only the first complaint row is used. On true, currentComplaint, currentCustomer
        /// and both log lists are set.
        /// </summary>
        private async Task<bool> LoadMainComplaintDataAsync(string complaintId)
        {
            if (string.IsNullOrWhiteSpace(complaintId))
            {
                Globals.ConsoleLogger?.LogMessage("Complaint ID is empty");
                return false;
            }

            var complaintData = await sqlService.GetComplaintData(complaintId);
            if (complaintData.Count == 0)
            {
                GlobalMsgs.ShowMessageBox("RecordNotFound", "Complaint");
                return false;
            }

            // 🔹 Fetch product data
            var productData = await sqlService.GetProductData(complaintData[0]["product_id"].ToString(), "id");

            // A complaint whose product_id matches no product blocks loading until a product is
            // chosen and saved on the complaint.
            if (productData.Count == 0)
            {
                MessageBox.Show(
                "This complaint has no valid product assigned.\n" +
                "Please select a product to continue.",
                "Product Required",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning
                );

                int? selectedProductId = null;
                string productColor = null;


                // The picker is seeded with the complaint's stored product text; the id and colour
                // are taken only when it closes with OK.
                using (var popup = new SelectProductPopup(complaintData[0]["product"].ToString()))
                {
                    var result = popup.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        selectedProductId = popup.SelectedProductId;
                        productColor = popup.SelectedProductColor;
                        _ = popup.SelectedProductName;
                    }
                }


                // User cancelled product selection → leave complaint unchanged
                if (selectedProductId == null)
                {
                    btnOpenEdit.Enabled = false;
                    btnUpdateSubmit.Enabled = false;
                    return false;
                }

                try
                {

                    // 3️⃣ Build DataModel and update complaint
                    var model = new DataModel(TableSchemas.GetComplaintSchema());
                    model.Set("product_id", selectedProductId.Value);
                    model.Set("product_color", productColor);

                    Dictionary<string, object> complaintDataToUpdate = model.GetData("upd");
                    await sqlService.ManageComplaints("upd", complaintDataToUpdate, complaintId);


                    // 4️⃣ Reload fresh complaint data (IMPORTANT)
                    productData = await sqlService.GetProductData(selectedProductId.Value.ToString(), "id");

                    if (productData.Count == 0)
                    {
                        GlobalMsgs.ShowMessageBox("GeneralError", "Failed to load selected product.");
                        return false;
                    }

                    complaintData = await sqlService.GetComplaintData(complaintId);
                }
                catch (Exception ex)
                {
                    // An exception from the update or either reload is passed to the shared error
                    // handler, and the load reports failure.
                    AppErrorHandler.HandleError("updating complaint product", "Failed to update product",
                        "UCEditComplaint_LoadMainComplaintDataAsync", ex);
                    return false;
                }


            }

            // The customer is looked up by the complaint's customer_mobile; no match leaves
            // currentCustomer null instead of failing.
            var customerData = await sqlService.GetCustomerData(complaintData[0]["customer_mobile"].ToString());

            // Merges the first complaint row with the first product row into the Complaint that
            // all tabs read.
            currentComplaint = GeneralFunctions.MapToComplaint(complaintData[0], productData[0]);
            currentCustomer = customerData.Count > 0 ? GeneralFunctions.MapToCustomer(customerData[0]) : null;

            // Load logs for Tab 4
            smsTrackLogs = await sqlService.GetSmsLogsData(complaintId);
            complaintLogsData = await sqlService.GetComplaintLogsAsync(complaintId, "complaint_id");

            return true;
        }


        /// <summary>
        /// Fills the status, technician, label and note controls from currentComplaint. The status
        /// dropdown is populated before the technician dropdowns.
        /// </summary>
        private void LoadTab0_MainInfo()
        {
            if (currentComplaint == null) return;

            case_id = currentComplaint.CaseId.ToString();
            mobile = string.IsNullOrWhiteSpace(currentComplaint.CustomerMobile)
                             ? currentComplaint.ShopPhone
                             : currentComplaint.CustomerMobile;
            sendCustomerSms = currentComplaint.SendCustomerSms;

            // Only ever ticks the box, so when the flag is false the checkbox keeps its current
            // state.
            if (sendCustomerSms == true)
            {
                chkBoxSendSms.Checked = true;
            }


            int statusCode = Convert.ToInt32(currentComplaint.Status);
            PopulateComplaintStatusComboBox(statusCode);

            if (currentComplaint.AssignTechId != null) showTechnicianData(currentComplaint.AssignTechId);
            else showTechnicianData(null);

            if (currentComplaint.ResolveTechId != null) showResolvedTechnicianData(currentComplaint.ResolveTechId);
            else showResolvedTechnicianData(null);

            lblCaseId.Text = ": " + case_id;
            // Codes missing from Globals.ComplaintStatus show as "Unknown" instead of raising a
            // lookup error.
            txtStatus.Text = ": " + (Globals.ComplaintStatus.ContainsKey(statusCode) 
                ? Globals.ComplaintStatus[statusCode] : "Unknown");
            txtSource.Text = ": " + currentComplaint.ComplaintSource;
            txtBoxComplaintBy.Text = ": " + currentComplaint.ComplaintBy;
            lblPreferredTime.Text = ": " + currentComplaint.PreferredTime;
            lblAddedBy.Text = ": " + currentComplaint.AddedBy;
            // The submit writes both back, so they start from the complaint's own values.
            if (currentComplaint.CustomerLocation != "N/A") txtBoxLocation.Text = currentComplaint.CustomerLocation;
            // Works only if the stored preferred time equals one of the strings added by
            // LoadPrefTimeDrpDown.
            drpDwnPrefTime.SelectedItem = currentComplaint.PreferredTime;

            // "N/A" values are not copied, so the note boxes stay empty for them.
            if (currentComplaint.AssignNotes != "N/A") txtAssignNotes.Text = currentComplaint.AssignNotes;
            if (currentComplaint.ResolveNotes != "N/A") txtResolveNotes.Text = currentComplaint.ResolveNotes;
            if (currentComplaint.CloseNotes != "N/A") txtClosingNotes.Text = currentComplaint.CloseNotes;
        }

        /// <summary>
        /// Name, phones, pin code and saved location come from the complaint. House number, area,
        /// city, state and landmark come from the customer record, and are empty when there is
        /// none.
        /// </summary>
        private void LoadTab1_CustomerInfo()
        {
            if (currentComplaint == null) return;

            txtBoxCustomer.Text = currentComplaint.CustomerName;
            txtBoxMobile.Text = currentComplaint.CustomerMobile;
            txtBoxShopName.Text = currentComplaint.ShopName;
            txtBoxShopPhone.Text = currentComplaint.ShopPhone;

            txtBoxAddress.Text = currentCustomer?.HouseNo;
            txtBoxArea.Text = currentCustomer?.Area;
            txtBoxCity.Text = currentCustomer?.City;
            txtBoxState.Text = currentCustomer?.State;
            txtBoxLandmark.Text = currentCustomer?.Landmark;

            txtBoxPostalCode.Text = currentComplaint.PinCode;
            txtBoxSavedLocation.Text = currentComplaint.CustomerLocation;
        }

        /// <summary>
        /// Read-only product and history view: dates go through FormatSQLDate, and the warranty
        /// flag becomes "In Warranty" or "Out of Warranty".
        /// </summary>
        private void LoadTab2_ProductInfo()
        {
            if (currentComplaint == null) return;

            txtBoxProduct.Text = currentComplaint.Product;
            txtBoxProductColor.Text = currentComplaint.ProductColor;
            txtBoxPurchaseDate.Text = GeneralFunctions.FormatSQLDate(currentComplaint.PurchaseDate);
            txtBoxIssue.Text = currentComplaint.IssueDetails;
            txtBoxDateAt.Text = GeneralFunctions.FormatSQLDate(currentComplaint.DateAt);

            txtBoxAssignTo.Text = currentComplaint.AssignTo;
            txtBoxAssignDate.Text = GeneralFunctions.FormatSQLDate(currentComplaint.AssignDate);
            txtBoxAssignNotes.Text = currentComplaint.AssignNotes;

            txtBoxResolvedBy.Text = currentComplaint.ResolveBy;
            txtBoxResolveComments.Text = currentComplaint.ResolveNotes;
            txtBoxResolvedDate.Text = GeneralFunctions.FormatSQLDate(currentComplaint.ResolveDate);

            txtBoxClosedBy.Text = currentComplaint.CloseBy;
            txtBoxCloseComments.Text = currentComplaint.CloseNotes;
            txtBoxClosedDate.Text = GeneralFunctions.FormatSQLDate(currentComplaint.CloseDate);

            txtBoxWarranty.Text = currentComplaint.WarrantyStatus ? "In Warranty" : "Out of Warranty";
            txtBoxCharges.Text = currentComplaint.ServiceCharge;
            txtBoxSpares.Text = currentComplaint.SpareParts;
        }

        /// <summary>
        /// The customer's single image value is trimmed and wrapped as a one-entry JSON object
        /// under key "1"; for example, " a.jpg " becomes {"1":"a.jpg"}. A blank value becomes "{}".
        /// The three panels are then loaded one after another.
        /// </summary>
        private async Task LoadTab3_ImagesAsync()
        {
            if (currentComplaint == null) return;

            string jsonImages;
            if (!string.IsNullOrWhiteSpace(currentComplaint.CustomerUploadedImg))
            {
                var wrapper = new Dictionary<string, string>
                {
                    { "1", currentComplaint.CustomerUploadedImg.Trim() }
                };
                jsonImages = JsonConvert.SerializeObject(wrapper);
            }
            else
            {
                jsonImages = JsonConvert.SerializeObject(new Dictionary<string, string>());
            }

            await GeneralFunctions.LoadAndDisplayImagesAsync(jsonImages, flowPanelCustImg,
                "No image uploaded by the customer/shopkeeper.", lblCustImgCount);

            // Technician and other images are passed on as stored; each call gets its own
            // empty-state message and count label.
            await GeneralFunctions.LoadAndDisplayImagesAsync(currentComplaint.TechnicianImages, flowPanelTechImg,
                "No images uploaded by Technician.", lblTechImgCount);

            await GeneralFunctions.LoadAndDisplayImagesAsync(currentComplaint.ComplaintImages, flowPanelUploadedImg,
                "No other images uploaded.", lblOtherImgCount);
        }

        /// <summary>
        /// Renders the cached complaint logs into the grid, or shows a red placeholder label in the
        /// log panel when there are none.
        /// </summary>
        private void LoadTab4_Logs()
        {
            // Step 0: Fallback if logs error or empty
            if (complaintLogsData == null || complaintLogsData.Count == 0)
            {
                // The panel is cleared so repeated calls don't stack several placeholder labels.
                flowPanelComplaintLogs.Controls.Clear();

                Label lblNoData = new Label
                {
                    Text = "No log data found for this complaint.",
                    AutoSize = true,
                    Font = new Font("Segoe UI", 10, FontStyle.Italic),
                    ForeColor = Color.Red,
                    Padding = new Padding(10),
                    Location = new Point(flowPanelComplaintLogs.Left + 20, flowPanelComplaintLogs.Top + 20)
                };

                flowPanelComplaintLogs.Controls.Add(lblNoData);
                return;
            }

            // Step 1: Clear old rows and hide document column
            dataGridViewComplaintLogs.Rows.Clear();
            dataGridViewComplaintLogs.Columns["document"].Visible = false;

            // Step 2: Add rows
            foreach (var log in complaintLogsData)
            {
                // Each value is read through GetStrValueOrNA. Only the date falls back to "N/A"
                // here when its key is absent.
                string logId = GeneralFunctions.GetStrValueOrNA(log, "log_id");

                string formattedDate;
                if (log.TryGetValue("date_at", out object date))
                    formattedDate = GeneralFunctions.FormatSQLDate(date);
                else
                    formattedDate = "N/A";

                // The added-by text is the first and last name joined by one space.
                string addedBy = GeneralFunctions.GetStrValueOrNA(log, "first_name") + " " +
                                 GeneralFunctions.GetStrValueOrNA(log, "last_name");
                string assignedTo = GeneralFunctions.GetStrValueOrNA(log, "assignee_name");
                string complaintStatus = GeneralFunctions.GetStrValueOrNA(log, "status");

                // Five values fill the grid's first five columns by position; the two image
                // columns get no value here.
                dataGridViewComplaintLogs.Rows.Add(
                    logId,
                    formattedDate,
                    addedBy,
                    complaintStatus,
                    assignedTo
                );
            }

            // Step 3: Disable autosize on all columns
            foreach (DataGridViewColumn column in dataGridViewComplaintLogs.Columns)
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            // Step 4: Assign fixed widths for actual configured columns (AFTER disabling AutoSize)
            dataGridViewComplaintLogs.Columns[1].Width = 180;  // date
            dataGridViewComplaintLogs.Columns[2].Width = 100;  // added_by
            dataGridViewComplaintLogs.Columns[3].Width = 60;  // Status
            dataGridViewComplaintLogs.Columns[4].Width = 80;  // assigned_to
            dataGridViewComplaintLogs.Columns[5].Width = 50;  // action
            dataGridViewComplaintLogs.Columns[6].Width = 50;  // sms_details

            // Step 5: Let the date column stretch to fill the rest of the view
            dataGridViewComplaintLogs.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
    }
}
