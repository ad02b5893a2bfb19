/*
 * Event handlers for a complaint edit screen. On update, the form fields are gathered into a
 * complaint DataModel, and the customer is added or updated first so the complaint can carry its
 * customer id. The complaint update and an update log entry are then written through sqlService.
 * After the user confirms, the edit lock is released, EditEvent is raised and the hosting form
 * closes. Typing a full mobile number calls LoadUserDetails, which resets customerId and refills
 * the customer fields from the first matching record. The save path later reads customerId to
 * choose between adding and updating the customer.
 */
using Bunifu.UI.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class UCMasterEditComplaint : UserControl
    {
        /// <summary>
        /// Builds the whole update in memory before any write, then awaits the database calls in a
        /// fixed order: customer, then complaint, then log.
        /// </summary>
        private async void btnMstUpdComplaint_Click(object sender, EventArgs e)
        {
            // Read once at the start so the value saved is the one checked when the button was
            // pressed.
            bool sendCustomerSms = chkBoxSendSms.Checked;

            // Parses technician items shown as text. For "{ UserId = 3, FullName = A B, IsActive =
            // True }", group 1 is "3" and group 2 is "A B", because the greedy name group
            // backtracks to the ", IsActive = " part.
            Regex regex = new Regex(@"UserId = (\S+), FullName = ([^}]+), IsActive = ([^}]+)");
            // Same as above for added-by items, which have no IsActive part. For "{ UserId = 5,
            // FullName = A B }", group 1 is "5" and group 2 is "A B " (trimmed when saved).
            Regex regex2 = new Regex(@"UserId = (\S+), FullName = ([^}]+)");
            DataModel complaintModel = new DataModel(TableSchemas.GetComplaintSchema());

            // Index 0 of the added-by list is treated as the placeholder choice.
            if (drpDownAddedBy.SelectedIndex == 0)
            {
                // Prompt the user to select a different option
                GlobalMsgs.ShowMessageBox("GeneralError", "Please select a Norsalin User for assigning add complaint.");
                return; // Let the user correct it.
            }
            string addedBy = drpDownAddedBy.SelectedItem?.ToString().Trim();
            // If the text does not match, both groups are empty strings, so added_by and
            // added_by_id are set to empty values instead of throwing.
            Match addBy = regex2.Match(addedBy ?? string.Empty);

            complaintModel.Set("update_at", DateTime.Now);
            complaintModel.Set("added_by", addBy.Groups[2].Value.Trim());
            complaintModel.Set("added_by_id", addBy.Groups[1].Value);

            DataModel customerModel = new DataModel(TableSchemas.GetCustomerSchema());
            customerModel.Set("name", GeneralFunctions.GetSanitizedInput(txtCustomerName));
            customerModel.Set("mobile", GeneralFunctions.GetSanitizedInput(txtMobile));
            customerModel.Set("address", GeneralFunctions.GetSanitizedInput(txtAddress));
            customerModel.Set("pin_code", GeneralFunctions.GetSanitizedInput(txtBoxPinCode));
            customerModel.Set("type", "complaints");

            // customerId is blank when LoadUserDetails found no customer for the mobile number, or
            // found one without a customer_id.
            if (string.IsNullOrWhiteSpace(customerId))
            {
                // Add the customer if customerId is blank
                var customerData = customerModel.GetData("add");
                var result = await sqlService.ManageCustomers("add", customerData);
                // The new row's id links the complaint to the customer just inserted.
                int newCustomerId = Convert.ToInt32(result["insert_id"]);

                complaintModel.Set("customer_id", newCustomerId);
            }
            else
            {
                // Update the customer if customerId is not blank
                var customerData = customerModel.GetData("upd");
                // An existing customer is overwritten with the current name, mobile, address and
                // pin code.
                await sqlService.ManageCustomers("upd", customerData, customerId);
                complaintModel.Set("customer_id", customerId);
            }

            // The case id changes only when the box is ticked and the text is a whole number. Text
            // such as "12a" leaves case_id unset.
            if (chkBoxChangeCase.Checked && int.TryParse(txtCaseId.Text.Trim(), out int caseId))
            {
                complaintModel.Set("case_id", caseId);
            }

            if (chkBoxComplaintDate.Checked)
            {
                DateTime complaintDate = txtComplaintDate.Value;
                // Stored as a 24-hour year-month-day string, unlike the day-first format the
                // pickers display.
                complaintModel.Set("date_at", complaintDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (chkBoxPurchaseDate.Checked)
            {
                DateTime purchaseDate = txtPurchaseDate.Value;
                complaintModel.Set("purchase_date", purchaseDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            // Get selected color, treat "⚠ Color was not selected" as empty
            string selectedColorComplaint = txtDropDownColor.SelectedItem?.ToString();

            // Populating Complaint table
            complaintModel.Set("customer_name", GeneralFunctions.GetSanitizedInput(txtCustomerName));
            complaintModel.Set("customer_mobile", GeneralFunctions.GetSanitizedInput(txtMobile));
            complaintModel.Set("customer_address", GeneralFunctions.GetSanitizedInput(txtAddress));
            complaintModel.Set("pin_code", GeneralFunctions.GetSanitizedInput(txtBoxPinCode));

            complaintModel.Set("shop_name", GeneralFunctions.GetSanitizedInput(txtShopName));
            complaintModel.Set("shop_phone", GeneralFunctions.GetSanitizedInput(txtShopPhone));
            complaintModel.Set("complaint_by", txtDropdownComplaintBy.SelectedItem?.ToString().Trim());

            complaintModel.Set("customer_location", GeneralFunctions.GetSanitizedInput(txtBoxLocation));
            complaintModel.Set("issue_details", GeneralFunctions.GetSanitizedInput(txtIssueDetails));
            complaintModel.Set("product_id", selectedProductId);
            complaintModel.Set("product", GeneralFunctions.GetSanitizedInput(txtProduct));
            // A blank choice or the color placeholder is stored as null, not as text.
            complaintModel.Set("product_color", string.IsNullOrWhiteSpace(selectedColorComplaint) || selectedColorComplaint == ColorPlaceholder ? null : selectedColorComplaint);
            complaintModel.Set("complaint_source", GeneralFunctions.GetSanitizedInput(txtBoxComplaintSource));
            complaintModel.Set("assign_notes", GeneralFunctions.GetSanitizedInput(txtBoxAssignNotes));
            complaintModel.Set("resolve_notes", GeneralFunctions.GetSanitizedInput(txtBoxResolveNotes));
            complaintModel.Set("preferred_time", GeneralFunctions.GetSanitizedInput(txtBoxPreferredTime));
            complaintModel.Set("send_customer_sms", sendCustomerSms);

            // Get status safely
            object selectedStatus = txtDropDownStatus.SelectedItem;
            // Each status item exposes its number through a property named Value, read by
            // reflection. If that property is missing, GetValue gives null and Convert.ToInt32
            // turns it into 0, so the status is saved as Open.
            int status = Convert.ToInt32(selectedStatus.GetType().GetProperty("Value")?.GetValue(selectedStatus));
            complaintModel.Set("status", status);

            // Parse AssignTo (Technician ID & Name)
            string assignTo = dropDownAssignedTo.SelectedItem?.ToString().Trim();
            Match assignToMatch = regex.Match(assignTo ?? string.Empty);
            string assignTechId = assignToMatch.Groups[1].Value;
            string assignToName = assignToMatch.Groups[2].Value;
            string assignToRes = dropDownResolvedBy.SelectedItem?.ToString().Trim();

            // Parse ResolveTo (Technician ID & Name)
            Match resolveToMatch = regex.Match(assignToRes ?? string.Empty);
            string resolveTechRes = resolveToMatch.Groups[1].Value;
            string resolveToName = resolveToMatch.Groups[2].Value;

            // Handle complaint logs
            DataModel complaintLogModel = new DataModel(TableSchemas.GetComplaintLogSchema());
            complaintLogModel.Set("complaint_id", complaintId);
            // The log row is tied to the edited complaint and to the signed-in user.
            complaintLogModel.Set("action_taken", Globals.ComplaintLogMessages["upd"]);
            complaintLogModel.Set("user_id", Globals.CurrentUser.UserId);
            // Only status values 0 to 3 get a label. Any other value leaves the log's status
            // unset.
            switch (status)
            {
                case 0:
                    complaintLogModel.Set("status", "Open");
                    break;
                case 1:
                    complaintLogModel.Set("status", "Closed");
                    break;
                case 2:
                    complaintLogModel.Set("status", "Assigned");
                    break;
                case 3:
                    complaintLogModel.Set("status", "Resolved");
                    break;
            }
            // The log data is taken now but written only after the complaint update succeeds.
            var complaintLogData = complaintLogModel.GetData("add");

            // Assign technician if valid; the placeholder (id 0) is no choice.
            if (!string.IsNullOrEmpty(assignTechId) && assignTechId != "0" && !string.IsNullOrEmpty(assignToName))
            {
                // The assignee is set only when both the id and the name were parsed, so a blank
                // or placeholder choice keeps whatever the model already holds.
                complaintModel.Set("assign_tech_id", assignTechId);
                complaintModel.Set("assign_to", assignToName);
            }

            // Resolving technician if valid
            if (!string.IsNullOrEmpty(resolveTechRes) && resolveTechRes != "0" && !string.IsNullOrEmpty(resolveToName))
            {
                // Same rule as for the assignee: the id must be non-empty and not "0", and the
                // name must be present.
                complaintModel.Set("resolve_tech_id", resolveTechRes);
                complaintModel.Set("resolve_by", resolveToName);
            }

            // Set dates if provided
            if (!string.IsNullOrWhiteSpace(txtAssignDate.Text))
            {
                // A date is saved only when the picker shows text, so an empty picker leaves the
                // column out of the update.
                DateTime assignDate = txtAssignDate.Value;
                complaintModel.Set("assign_date", assignDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (!string.IsNullOrWhiteSpace(txtResolveDate.Text))
            {
                DateTime resolveDate = txtResolveDate.Value;
                complaintModel.Set("resolve_date", resolveDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (!string.IsNullOrWhiteSpace(txtCloseDate.Text))
            {
                DateTime closeDate = txtCloseDate.Value;
                complaintModel.Set("close_date", closeDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            // Reset to the moment just before saving, after all the fields were read.
            complaintModel.Set("update_at", DateTime.Now);

            // Update the database with prepared data
            var data = complaintModel.GetData("upd");

            // Show a loader while saving.
            btnMstUpdComplaint.Visible = false;
            // Centered in the bottom panel. For a 400x60 panel and a 100x30 loader, the location
            // is (150, 15).
            LoaderControl loader = new LoaderControl();
            loader.Size = loader.PreferredSize;
            loader.Location = new Point((panel_bottom.Width - loader.Width) / 2, (panel_bottom.Height - loader.Height) / 2);
            panel_bottom.Controls.Add(loader);

            // The complaint is updated before the log entry is added, so a failed update means no
            // log row is added.
            await sqlService.ManageComplaints("upd", data, complaintId);
            await sqlService.ManageComplaintLogs("add", complaintLogData);

            // Close once the user confirms the message.
            if (GlobalMsgs.ShowDialogMessageBox("RecordEdit", "Complaint") == DialogResult.OK)
            {
                // In order after OK: the loader is removed, the button is restored, the complaint
                // lock is released, listeners are notified, and then the form closes.
                panel_bottom.Controls.Remove(loader);
                btnMstUpdComplaint.Visible = true;
                await lockManager.ReleaseLockAsync(complaintId, "complaints");
                EditEvent?.Invoke(this, new EditCompletedEventArgs("complaints"));

                // Parent is null when the control is not hosted directly in a Form, and then
                // nothing is closed.
                var parent = this.Parent as Form;
                parent?.Close();
            }
        }

        private void txtMobile_TextChange(object sender, EventArgs e)
        {
            // Limits the field to 10 digits. Only when exactly 10 characters are present does the
            // customer lookup run, so the 9th digit triggers nothing and the 10th does.
            GeneralFunctions.HandlePaste(sender, 10);
            if (sender is TextBox txtBox && txtBox.Text.Length == 10)
            {
                LoadUserDetails(txtBox.Text);
            }
        }

        // Restrict textBox to 6 numeric digits.
        private void txtBoxPinCode_TextChange(object sender, EventArgs e)
        {
            // HandlePaste is given 6 as the length limit for pin codes.
            GeneralFunctions.HandlePaste(sender, 6);
        }

        // Restrict textBox to 10 numeric digits.
        private void txtShopPhone_TextChange(object sender, EventArgs e)
        {
            GeneralFunctions.HandlePaste(sender, 10);
        }

        // Handle the value changed event for datetime pickers
        private void txtAssignDate_ValueChanged(object sender, EventArgs e)
        {
            // Switches the picker to a day-first display with seconds once a value is chosen.
            txtAssignDate.Format = DateTimePickerFormat.Custom; // Enable custom format
            txtAssignDate.CustomFormat = "dd-MM-yyyy HH:mm:ss"; // Show custom format
        }
        private void txtResolveDate_ValueChanged(object sender, EventArgs e)
        {
            txtResolveDate.Format = DateTimePickerFormat.Custom; // Enable custom format
            txtResolveDate.CustomFormat = "dd-MM-yyyy HH:mm:ss"; // Show custom format
        }
        private void txtCloseDate_ValueChanged(object sender, EventArgs e)
        {
            txtCloseDate.Format = DateTimePickerFormat.Custom; // Enable custom format
            txtCloseDate.CustomFormat = "dd-MM-yyyy HH:mm:ss"; // Show custom format
        }

        /// <summary>
        /// Unlocks and clears the customer fields and sets customerId to null before the lookup, so
        /// a failed or empty lookup makes the next save add a new customer.
        /// </summary>
        private async void LoadUserDetails(string mobileNo)
        {
            txtCustomerName.ReadOnly = false;
            txtCustomerName.Text = string.Empty;
            txtAddress.ReadOnly = false;
            txtAddress.Text = string.Empty;
            txtBoxPinCode.Text = string.Empty;
            txtBoxPinCode.ReadOnly = false;
            customerId = null;
            // A blank mobile number skips the database call and leaves the fields cleared.
            if (!string.IsNullOrWhiteSpace(mobileNo))
            {
                List<Dictionary<string, object>> userDetails = await sqlService.GetCustomerData(mobileNo);
                if (userDetails != null && userDetails.Count > 0)
                {
                    // When several customers share the number, only the first returned record is
                    // used.
                    Dictionary<string, object> record = userDetails[0];

                    SetTextAndReadonly(txtCustomerName, record, "name");
                    // An address put in meanwhile (the complaint's own, as the screen loads) stays.
                    if (string.IsNullOrEmpty(txtAddress.Text)) SetTextAndReadonly(txtAddress, record, "address");
                    // The pin code is always taken from the record, while the address is kept if
                    // one was entered during the lookup.
                    SetTextAndReadonly(txtBoxPinCode, record, "pin_code");

                    // Get customerId separately
                    if (record.TryGetValue("customer_id", out object customerIdObj))
                    {
                        // A null customer_id value leaves customerId null, so the save path adds a
                        // new customer.
                        customerId = customerIdObj?.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the text from the record. ReadOnly is not changed here.
        /// </summary>
        private void SetTextAndReadonly(BunifuTextBox textBox, Dictionary<string, object> record, string key)
        {
            // A missing key leaves the box as LoadUserDetails cleared it.
            if (record.TryGetValue(key, out object value))
            {
                // The text comes from GetStrValueOrNA rather than from the raw value found above.
                string text = GeneralFunctions.GetStrValueOrNA(record, key);
                textBox.Text = text;
            }
        }

        private void panel_main_Scroll(object sender, ScrollEventArgs e)
        {
            // Reposition product popup based on txtProduct control.
            if (productPopup.Visible)
            {
                // Keeps the product popup attached to txtProduct while the panel scrolls. A hidden
                // popup is left where it is.
                productPopup.Location = GeneralFunctions.RepositionProductPopup(txtProduct);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only during explicit disposal, not finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
