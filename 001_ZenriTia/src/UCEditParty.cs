/*
 * Loads one shopkeeper record by id into the detail fields and a list of contact rows, then writes
 * the edited values back. The fields map ties each column name to its control, so the same keys
 * fill the form on load and build the update data on save; status and contact_details are handled
 * apart from it. Contact rows exist only as children of flowPanelContacts and are read back
 * through ContactRows, while AddContactRow, RemoveContactRow and RefreshRowButtons keep the
 * primary flag and the add and remove buttons consistent. A save validates every row, sends an
 * "upd" through MySqlService, raises EditEvent and closes the host form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZenriTia
{
    /// <summary>
    /// Edits one shopkeeper (tbl_parties) and its contacts, kept as JSON in contact_details. The
    /// host dialog holds the "shopkeepers" edit lock and closes after a save.
    /// </summary>
    public partial class UCEditParty : UserControl
    {
        private readonly MySqlService sqlService = new MySqlService();
        private readonly string partyId;
        /// <summary>
        /// Maps column name to control, and only Text is read or written, so the sales-person
        /// dropdown (DropDown style) saves whatever name is typed, even one not in its list.
        /// </summary>
        private readonly Dictionary<string, Control> fields;

        public event EventHandler<EditCompletedEventArgs> EditEvent;

        public UCEditParty(string id, MainForm form)
        {
            InitializeComponent();
            partyId = id;
            fields = new Dictionary<string, Control>
            {
                { "name", txtName }, { "gstin", txtGstin }, { "address", txtAddress }, { "market_name", txtMarketName },
                { "city", txtCity }, { "state", txtState }, { "pincode", txtPincode }, { "party_tally_id", txtTallyId },
                { "email", txtEmail }, { "mobile", txtMobile }, { "sales_person", drpDownSalesPerson }, { "visit_day", txtVisitDay }
            };
        }

        /// <summary>
        /// Rows in on-screen order, as the flow panel holds them; row numbers in validation
        /// messages and the saved JSON both follow this order.
        /// </summary>
        private IEnumerable<ContactRowControl> ContactRows => flowPanelContacts.Controls.OfType<ContactRowControl>();

        private async void UCEditParty_Load(object sender, EventArgs e)
        {
            GeneralFunctions.AttachHoverEventsToDropdowns(this);
            drpDownStatus.Items.AddRange(Globals.ItemStatus.Values.ToArray());
            drpDownSalesPerson.Items.AddRange(GlobalCache.GetActiveSalesManUser().Select(u => u.FullName).ToArray());
            try
            {
                var records = await sqlService.GetPartyData(partyId, "id");
                if (records == null || records.Count == 0)
                {
                    GlobalMsgs.ShowMessageBox("RecordNotFound", "Shopkeeper");
                    return;
                }

                // Only the first returned record is used.
                var party = records[0];
                foreach (var field in fields)
                {
                    field.Value.Text = GeneralFunctions.GetStringFieldValue(party, field.Key);
                }
                // On an unknown status code TryGetValue leaves status null, so no status is
                // selected.
                Globals.ItemStatus.TryGetValue(Convert.ToInt32(party["status"]), out string status);
                drpDownStatus.SelectedItem = status;

                // A null parse result adds no rows, and the finally block then supplies the
                // default row.
                var contacts = JsonConvert.DeserializeObject<List<ContactInfo>>(GeneralFunctions.GetStringFieldValue(party, "contact_details"));
                foreach (var contact in contacts ?? new List<ContactInfo>())
                {
                    AddContactRow(contact);
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("fetching shopkeeper details", GlobalMsgs.MSG_RETRIEVE_DATA_ERROR, "UCEditParty_Load", ex);
            }
            finally
            {
                // A shopkeeper without contacts starts with one empty primary row.
                if (!ContactRows.Any())
                {
                    // Also runs after the not-found return and after a caught error, so the panel
                    // always ends up with at least one row.
                    AddContactRow(new ContactInfo { IsPrimary = true });
                }
            }
        }

        /// <summary>
        /// The row gets the party id first, so its mobile check leaves this shopkeeper out.
        /// </summary>
        private void AddContactRow(ContactInfo contact)
        {
            var row = new ContactRowControl { PartyId = partyId };
            row.ContactName = contact.Name;
            row.Mobile = contact.Mobile;
            row.IsPrimary = contact.IsPrimary;
            // A row added from the add button starts with IsPrimary false.
            row.AddClicked += (s, e) => AddContactRow(new ContactInfo());
            row.RemoveClicked += (s, e) => RemoveContactRow(row);
            // Each row's radio sits in its own container, so the other rows are cleared here.
            row.PrimaryChanged += (s, e) =>
            {
                foreach (var other in ContactRows.Where(r => r != row))
                {
                    other.IsPrimary = false;
                }
            };
            flowPanelContacts.Controls.Add(row);
            // Set after adding, as the row rescales to the font it takes from the panel.
            row.Width = flowPanelContacts.ClientSize.Width - 25;
            RefreshRowButtons();
        }

        private void RemoveContactRow(ContactRowControl row)
        {
            flowPanelContacts.Controls.Remove(row);
            if (row.IsPrimary)
            {
                // RefreshRowButtons hides the remove button when one row remains, so after this
                // removal at least one row is left for First() to take over the primary flag; the
                // removed row is already out of ContactRows.
                ContactRows.First().IsPrimary = true;
            }
            row.Dispose();
            RefreshRowButtons();
        }

        /// <summary>
        /// Only the last row adds, and the only row cannot be removed.
        /// </summary>
        private void RefreshRowButtons()
        {
            var rows = ContactRows.ToList();
            foreach (var row in rows)
            {
                // With three rows only the third shows Add and all three show Remove; with one row
                // it shows Add but no Remove.
                row.ShowAddButton(row == rows.Last());
                row.ShowRemoveButton(rows.Count > 1);
            }
        }

        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            var errors = new List<string>();
            int rowNumber = 1;
            foreach (var row in ContactRows)
            {
                // rowNumber starts at 1 and rises for every row, valid or not, so each message
                // names the row's screen position.
                if (!row.ValidateRow(rowNumber++, out string rowErrors))
                {
                    errors.Add(rowErrors);
                }
            }
            if (errors.Count > 0)
            {
                GlobalMsgs.ShowMessageBox("ValidationError", string.Join("\n", errors));
                return;
            }

            var data = fields.ToDictionary(f => f.Key, f => (object)f.Value.Text.Trim());
            // Reverse lookup from the shown text to its code; with nothing selected FirstOrDefault
            // yields a default pair and the saved status is 0.
            data["status"] = Globals.ItemStatus.FirstOrDefault(x => x.Value == drpDownStatus.SelectedItem?.ToString()).Key;
            // Contacts are rebuilt from the rows with trimmed name and mobile and stored as one
            // JSON string, replacing the whole stored list.
            data["contact_details"] = JsonConvert.SerializeObject(ContactRows.Select(r => new ContactInfo
            {
                IsPrimary = r.IsPrimary,
                Name = r.ContactName.Trim(),
                Mobile = r.Mobile.Trim()
            }));

            // Stays disabled on success because the form closes; it is re-enabled only in the
            // catch so the user can retry.
            btnUpdate.Enabled = false;
            try
            {
                await sqlService.ManageParty("upd", data, partyId);
                GlobalMsgs.ShowMessageBox("RecordEdit", "Shopkeeper");
                // Raised after the confirmation message and before closing, tagged "shopkeepers"
                // for the listener.
                EditEvent?.Invoke(this, new EditCompletedEventArgs("shopkeepers"));
                FindForm()?.Close();
            }
            catch (Exception ex)
            {
                btnUpdate.Enabled = true;
                AppErrorHandler.HandleError("updating shopkeeper details", "Shopkeeper Update Failed", "UCEditParty_btnUpdate_Click", ex);
            }
        }
    }
}
