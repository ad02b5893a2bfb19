/*
 * Handles the edit-complaint screen. On submit, the selected status and technician are read and
 * checked for that status. A complaint update and a complaint-log row are then built and saved in
 * that order. Customer SMS, technician and admin notifications and forum messages follow, chosen
 * by the new status. The status dropdown shows or hides the assign, resolve and close inputs to
 * match the status. The log grid opens either the log details or the SMS response for the clicked
 * row, and the control's fields supply the complaint id, case id, mobile number, SMS flag and
 * current status.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace ZenriTia
{
    public partial class UCEditComplaint : UserControl
    {
        /// <summary>
        /// The order of steps matters: parse the selections, validate, show the loader, build both
        /// models, update the complaint, insert the log, then notify. Each validation failure
        /// returns before anything is saved or any control is hidden.
        /// </summary>
        private async void btnUpdateSubmit_Click(object sender, EventArgs e)
        {
            // Parses the text of a technician dropdown item in the anonymous-type form "{ UserId =
            // 7, FullName = Ali Khan, IsActive = True }". Group 1 captures "7" and group 2
            // captures "Ali Khan".
            Regex regex = new Regex(@"UserId = (\S+), FullName = ([^}]+), IsActive = ([^}]+)");

            string assignSelectedText = dropdownFirstName.SelectedItem?.ToString().Trim();
            // With no item selected the text is null, so the empty string is matched instead. The
            // match fails and every group value is empty.
            Match assignMatch = regex.Match(assignSelectedText ?? string.Empty);

            // A failed match or a non-numeric id leaves the technician id at 0, so later code
            // never sees an unparsed id.
            if (!int.TryParse(assignMatch.Groups[1].Value, out int assignTechId))
                assignTechId = 0;

            string assignTechName = assignMatch.Groups[2].Value;

            string resolveSelectedText = dropDownResolvedBy.SelectedItem?.ToString().Trim();
            Match resolveMatch = regex.Match(resolveSelectedText ?? string.Empty);

            if (!int.TryParse(resolveMatch.Groups[1].Value, out int resolveTechId))
                resolveTechId = 0;

            string resolveTechName = resolveMatch.Groups[2].Value;
            string prefTime = string.Empty;

            object selectedItem = txtdropDownStatus.SelectedItem;
            // The status code is read by reflection from a "Value" property on the selected item.
            // If the item has no such property, status is null and Convert.ToInt32 turns it into
            // 0.
            object status = selectedItem.GetType().GetProperty("Value")?.GetValue(selectedItem);

            int statusToSend = Convert.ToInt32(status);

            if (drpDwnPrefTime.SelectedIndex >= 0)
            {
                prefTime = drpDwnPrefTime.SelectedItem.ToString();
            }

            // Compares the item's display text with the status the complaint had when loaded.
            // Resubmitting the same status is rejected.
            if(currentStatus == txtdropDownStatus.SelectedItem?.ToString())
            {
                MessageBox.Show("Please change Status type of the complaint.", "Invalid Complaint", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (statusToSend == 1 && string.IsNullOrWhiteSpace(txtClosingNotes.Text))
            {
                // Closing (status 1) needs closing notes, because they become both the complaint's
                // close comments and the log's action notes.
                MessageBox.Show("Please enter closing notes for closing this complaint.", "Invalid Complaint", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (statusToSend == 2)
            {
                // Assigning (status 2) checks the dropdown's SelectedValue, not the regex-parsed
                // id. A missing value or a value of 0 is rejected, and the cast needs the bound
                // value to be an int.
                if (dropdownFirstName.SelectedValue == null || (int)dropdownFirstName.SelectedValue == 0)
                {
                    MessageBox.Show("Please select a technician for assigning complaint.", "Invalid Complaint", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else if (statusToSend == 3)
            {
                // Resolving (status 3) needs a technician in the same way, checked on the
                // resolved-by dropdown.
                if (dropDownResolvedBy.SelectedValue == null || (int)dropDownResolvedBy.SelectedValue == 0)
                {
                    MessageBox.Show("Please select a technician for resolving complaint.", "Invalid Complaint", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The "N/A" placeholder shown for a missing location is saved as an empty string.
            string customerLocation = txtBoxLocation.Text != "N/A" ? txtBoxLocation.Text : "";

            // Hides both buttons so the action cannot be started twice, then centres the loader in
            // the bottom panel. For example, a 400-wide panel and a 100-wide loader give x = 150.
            btnUpdateSubmit.Visible = false;
            btnOpenEdit.Visible = false;
            LoaderControl loaderControl = new LoaderControl();
            loaderControl.Size = loaderControl.PreferredSize;
            loaderControl.Location = new Point((panel_bottom.Width - loaderControl.Width) / 2, (panel_bottom.Height - loaderControl.Height) / 2);
            panel_bottom.Controls.Add(loaderControl);

            // The first model holds the complaint columns to update. Location, preferred time and
            // raw status are set for every status.
            DataModel dataModelCmntLogs = new DataModel(TableSchemas.GetComplaintSchema());
            dataModelCmntLogs.Set("customer_location", customerLocation);
            dataModelCmntLogs.Set("preferred_time", prefTime);
            dataModelCmntLogs.Set("status", status);

            // The log row starts as "Open". That status stays only when the new status is none of
            // 1, 2 or 3, such as 0.
            DataModel dataModelCmntCmntLogs = new DataModel(TableSchemas.GetComplaintLogSchema());
            dataModelCmntCmntLogs.Set("status", "Open");

            // Each status fills its own complaint columns and gives the log row a matching
            // assignee, notes and status label. For a close, the assignee is the logged-in user,
            // not a technician.
            if (statusToSend == 1)
            {
                dataModelCmntLogs.Set("close_date", DateTime.Now);
                dataModelCmntLogs.Set("close_by", Globals.LoggedInUserName);
                dataModelCmntLogs.Set("close_by_id", Globals.CurrentUser.UserId);
                dataModelCmntLogs.Set("close_comments", txtClosingNotes.Text.Trim());

                dataModelCmntCmntLogs.Set("assignee_name", Globals.LoggedInUserName);
                dataModelCmntCmntLogs.Set("assignee_id", Globals.CurrentUser.UserId);
                dataModelCmntCmntLogs.Set("action_notes", txtClosingNotes.Text.Trim());
                dataModelCmntCmntLogs.Set("status", "Closed");
            }
            else if (statusToSend == 2)
            {
                dataModelCmntLogs.Set("assign_to", assignTechName);
                dataModelCmntLogs.Set("assign_tech_id", assignTechId);
                dataModelCmntLogs.Set("assign_notes", txtAssignNotes.Text.Trim());
                dataModelCmntLogs.Set("assign_date", DateTime.Now);

                dataModelCmntCmntLogs.Set("assignee_name", assignTechName);
                dataModelCmntCmntLogs.Set("assignee_id", assignTechId);
                dataModelCmntCmntLogs.Set("action_notes", txtAssignNotes.Text.Trim());
                dataModelCmntCmntLogs.Set("status", "Assigned");
            }
            else if (statusToSend == 3)
            {
                dataModelCmntLogs.Set("resolve_by", resolveTechName);
                dataModelCmntLogs.Set("resolve_tech_id", resolveTechId);
                dataModelCmntLogs.Set("resolve_notes", txtResolveNotes.Text.Trim());
                dataModelCmntLogs.Set("resolve_date", DateTime.Now);
                dataModelCmntLogs.Set("spare_parts", txtBoxSpareParts.Text.Trim());
                dataModelCmntLogs.Set("service_charge", txtBoxServiceCharge.Text.Trim());

                dataModelCmntCmntLogs.Set("assignee_name", resolveTechName);
                dataModelCmntCmntLogs.Set("assignee_id", resolveTechId);
                dataModelCmntCmntLogs.Set("action_notes", txtResolveNotes.Text.Trim());
                dataModelCmntCmntLogs.Set("status", "Resolved");
            }

            // These log fields are set for every status, after the status-specific ones.
            dataModelCmntCmntLogs.Set("complaint_id", complaintId);
            dataModelCmntCmntLogs.Set("action_taken", Globals.ComplaintLogMessages["upd"]);
            dataModelCmntCmntLogs.Set("user_id", Globals.CurrentUser.UserId);

            // GetData is called with "add" for the new log row and "upd" for the complaint update.
            // The complaint is updated first, then the log is inserted.
            Dictionary<string, Object> complaintLogData = dataModelCmntCmntLogs.GetData("add");
            Dictionary<string, Object> updateData = dataModelCmntLogs.GetData("upd");
            await sqlService.ManageComplaints("upd", updateData, complaintId);
            var insertResult = await sqlService.ManageComplaintLogs("add", complaintLogData);
            // The inserted log id links any SMS sent below to this log row. It is what the grid's
            // SMS details later look up.
            string cmplLg_insert_id = insertResult["insert_id"].ToString();

            // Notifications depend on the new status. Status 0 saves the change but sends nothing.
            if (statusToSend == 2)
            {
                // Send Customer Notification
                if(sendCustomerSms == true)
                {
                    // Customer SMS goes out only when the control's SMS flag is true, and it is
                    // logged against both the complaint and the new log row.
                    await helperFunctions.SendAndLogSms(mobile, complaintId, cmplLg_insert_id, Globals.SmsCaseTypes["assign"]);
                }

                // Send Norsalin Technician Notification For Assign Complaint
                await helperFunctions.SendDeviceNotifications("assign", assignTechName);

                // Sends a device notification aimed at the assigned technician by id and name.
                await helperFunctions.SendTechnicianDeviceNotification(assignTechId, assignTechName);

                // Forum Notifications
                await sqlService.SendForumChatMsgAsync("Technician Forum", "Complaint No. " + case_id + " has been assigned to " + assignTechName + ".", "text");
                // Sends a notification to the technician's id as the third argument. The next two
                // calls pass a group name ("Admin", "Sub Admin") as the second argument instead.
                await sqlService.SendDeviceNotificationAsync("Hi " + assignTechName + ", Norsalin complaint (Case ID: " + case_id + ") has been assigned to you", null, assignTechId.ToString());
                await sqlService.SendDeviceNotificationAsync("Norsalin complaint (Case ID: " + case_id + ") has been assigned to " + assignTechName, "Admin");
                await sqlService.SendDeviceNotificationAsync("Norsalin complaint (Case ID: " + case_id + ") has been assigned to " + assignTechName, "Sub Admin");
            }
            else if (statusToSend == 1)
            {
                // For a close, the helper gets the complaint id rather than a technician name.
                await helperFunctions.SendDeviceNotifications("close", complaintId);

                await sqlService.SendForumChatMsgAsync("Technician Forum", "Complaint No. " + case_id + " has been closed successfully!!", "text");
                await sqlService.SendDeviceNotificationAsync("Norsalin complaint (Case ID: " + case_id + ") has been closed successfully!!", "Admin");
                await sqlService.SendDeviceNotificationAsync("Norsalin complaint (Case ID: " + case_id + ") has been closed successfully!!", "Sub Admin");
            }
            else if (statusToSend == 3)
            {
                // Send Customer Notification
                if (sendCustomerSms == true)
                {
                    // Uses the "resolve" SMS case type, under the same SMS flag as for assigning.
                    await helperFunctions.SendAndLogSms(mobile, complaintId, cmplLg_insert_id, Globals.SmsCaseTypes["resolve"]);
                }

                // Send Norsalin Technician Notification For Resolve Complaint
                await helperFunctions.SendDeviceNotifications("resolve", complaintId);

                // Forum Notifications
                await sqlService.SendForumChatMsgAsync("Technician Forum", "Complaint No. " + case_id + " has been resolved successfully!!", "text");
                await sqlService.SendDeviceNotificationAsync("Norsalin complaint (Case ID: " + case_id + ") has been resolved successfully!!", "Admin");
                await sqlService.SendDeviceNotificationAsync("Norsalin complaint (Case ID: " + case_id + ") has been resolved successfully!!", "Sub Admin");
            }

            // The confirmation dialog is shown only after every save and notification call has
            // finished.
            var insertResultRecord = GlobalMsgs.ShowDialogMessageBox("RecordEdit", "Complaint");
            if (insertResultRecord == DialogResult.OK)
            {
                // Only an OK result removes the loader, restores the buttons, raises EditEvent
                // with "complaints" and closes the parent form. The parent is closed only when it
                // is itself a Form.
                panel_bottom.Controls.Remove(loaderControl);
                btnUpdateSubmit.Visible = true;
                btnOpenEdit.Visible = true;
                EditEvent?.Invoke(this, new EditCompletedEventArgs("complaints"));
                var parentForm = this.Parent as Form;
                parentForm?.Close();
            }
        }
        /// <summary>
        /// Status codes 0 to 3 each set a complete layout of enabled inputs and visible panels. Any
        /// other code leaves the current layout unchanged.
        /// </summary>
        private void txtdropDownStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamic selectedItemStatus = txtdropDownStatus.SelectedItem;
            dynamic getStatusValue = selectedItemStatus.GetType().GetProperty("Value")?.GetValue(selectedItemStatus);

            // Status 2 enables only the assign inputs and shows the assign panel beside the
            // general panel.
            if (Convert.ToInt32(getStatusValue) == 2)
            {
                txtAssignNotes.Enabled = true;
                dropdownFirstName.Enabled = true;
                dropDownResolvedBy.Enabled = false;
                txtResolveNotes.Enabled = false;
                panelOtherActions.Visible = true;
                panelCloseActions.Visible = false;
                panelAssignActions.Visible = true;
                panelResolveActions.Visible = false;
            }
            // Status 0 disables every technician input and shows only the general panel.
            if (Convert.ToInt32(getStatusValue) == 0)
            {
                txtAssignNotes.Enabled = false;
                dropdownFirstName.Enabled = false;
                dropDownResolvedBy.Enabled = false;
                txtResolveNotes.Enabled = false;
                panelResolveActions.Visible = false;
                panelCloseActions.Visible = false;
                panelAssignActions.Visible = false;
                panelOtherActions.Visible = true;
            }
            // Status 1 hides the general panel too, leaving only the close panel, where the
            // closing notes are entered.
            if (Convert.ToInt32(getStatusValue) == 1)
            {
                txtAssignNotes.Enabled = false;
                dropdownFirstName.Enabled = false;
                dropDownResolvedBy.Enabled = false;
                txtResolveNotes.Enabled = false;
                panelOtherActions.Visible = false;
                panelResolveActions.Visible = false;
                panelAssignActions.Visible = false;
                panelCloseActions.Visible = true;
            }
            // Status 3 enables only the resolve inputs and shows the resolve panel beside the
            // general panel.
            if (Convert.ToInt32(getStatusValue) == 3)
            {
                txtAssignNotes.Enabled = false;
                dropdownFirstName.Enabled = false;
                dropDownResolvedBy.Enabled = true;
                txtResolveNotes.Enabled = true;
                panelOtherActions.Visible = true;
                panelCloseActions.Visible = false;
                panelAssignActions.Visible = false;
                panelResolveActions.Visible = true;
            }
        }
        /// <summary>
        /// The event is raised before the host form closes, so handlers run while this control is
        /// still on the form. FindForm reaches the host form even when the control sits inside
        /// other containers.
        /// </summary>
        private void btnOpenEdit_Click(object sender, EventArgs e)
        {
            // Fire event to hosting form
            RequestOpenMasterEdit?.Invoke(this, EventArgs.Empty);

            // Close hosting form safely
            var hostForm = this.FindForm();
            hostForm?.Close();
        }
        private void UCEditComplaint_Resize(object sender, EventArgs e)
        {
            // Every resize resets the location box to a height of 32.
            txtBoxLocation.Height = 32;
        }
        private void dataGridViewComplaintLogs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give a negative row or column index and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            string columnName = dataGridViewComplaintLogs.Columns[e.ColumnIndex].Name;
            // The "document" cell holds the log id used by both dialogs. Rows without one do
            // nothing.
            string sr_no = dataGridViewComplaintLogs.Rows[e.RowIndex].Cells["document"].Value?.ToString();

            if (string.IsNullOrEmpty(sr_no)) return;

            // Only the "action" and "sms_details" columns respond; clicks in any other column do
            // nothing.
            switch (columnName)
            {
                case "action":
                    ShowFullDetailsDialog(sr_no);
                    break;
                case "sms_details":
                    ShowSmsDetailsDialog(complaintId, sr_no);
                    break;
            }
        }
        private void ShowFullDetailsDialog(string complaintLogId)
        {
            UCComplaintLogItem detailsControl = new UCComplaintLogItem(complaintLogId);
            // The size is passed as a "width x height" string, here 390 by 490.
            Form dialog = DialogFactory.CreateDialog("View Complaint Log Details", "390x490", false);

            detailsControl.Dock = DockStyle.Fill;
            dialog.Controls.Add(detailsControl);
            GeneralFunctions.EnableEscToClose(dialog);
            // Shown modally, so the handler returns only after the dialog closes, whether by Esc
            // or otherwise.
            dialog.ShowDialog();
        }
        private async void ShowSmsDetailsDialog(string complaintId, string complaintLogId)
        {
            // Looks up the SMS logs for this complaint and log row. Only the first row returned is
            // used.
            var smsLogs = await sqlService.GetSmsLogsDataByComplaintLogId(complaintId, complaintLogId);

            if (smsLogs != null && smsLogs.Count > 0)
            {
                string responseData = smsLogs[0]["response_data"]?.ToString();
                string mobile = smsLogs[0]["mobile"]?.ToString();
                string sms_at = smsLogs[0]["date_at"]?.ToString();

                // A missing or blank provider response shows the no-response message rather than
                // an empty JSON view.
                if (!string.IsNullOrWhiteSpace(responseData))
                {
                    UCSmsLogs.ShowJsonDialog(responseData, mobile, sms_at);
                }
                else
                {
                    GlobalMsgs.ShowMessageBox("NoResponseData", "");
                }
            }
            else
            {
                GlobalMsgs.ShowMessageBox("NoSmsData", "");
            }
        }
        private void dataGridViewComplaintLogs_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hand cursor appears only over data cells of the two clickable columns, not their
            // headers.
            if (e.ColumnIndex == dataGridViewComplaintLogs.Columns["action"].Index ||
                e.ColumnIndex == dataGridViewComplaintLogs.Columns["sms_details"].Index)
            {
                if (e.RowIndex >= 0)
                {
                    this.dataGridViewComplaintLogs.Cursor = Cursors.Hand;
                }
            }
        }
        private void dataGridViewComplaintLogs_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Restores the default cursor when leaving those same cells, pairing with the
            // mouse-enter handler.
            if (e.ColumnIndex == dataGridViewComplaintLogs.Columns["action"].Index ||
                e.ColumnIndex == dataGridViewComplaintLogs.Columns["sms_details"].Index)
            {
                if (e.RowIndex >= 0)
                {
                    this.dataGridViewComplaintLogs.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only during explicit disposal, then lets the base
            // class dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
