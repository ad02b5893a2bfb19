/*
 * Looks up a customer by mobile number to fill the complaint form's address fields, flags records
 * that still hold only the old single-line address, and collects uploaded complaint image URLs.
 * LoadUserDetails clears and unlocks the fields, awaits the customer query, then fills fields from
 * the first row through SetTextAndReadonly and SetComboBoxValue and calls UpdateMigrationStatus.
 * UpdateMigrationStatus stores oldAddress, which ShowOldAddressDialog later displays when the
 * mobile box's right icon is clicked. Image upload opens a modal dialog whose OnImagesAdded event
 * replaces uploadedComplaintImages. The product suggestion popup is shown on focus, hidden on
 * leave, and moved when the main panel scrolls.
 */
using Bunifu.UI.WinForms;
using Microsoft.CSharp;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Win32;
using MySqlConnector;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenriTia
{
    public partial class UCAddComplaint : UserControl
    {
        /// <summary>
        /// Event handler toggling the purchase date field.
        /// </summary>
        private void chkBoxPurchaseDate_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the date box is disabled and greyed so it cannot be edited; unchecking
            // makes it editable and white again.
            if (chkBoxPurchaseDate.Checked)
            {
                txtPurchaseDate.Enabled = false;
                txtPurchaseDate.BackColor = Color.Silver;
            }
            else
            {
                    txtPurchaseDate.Enabled = true;
                    txtPurchaseDate.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Event handler for image upload button click.
        /// </summary>
        private void btnImageUpload_Click(object sender, EventArgs e)
        {
            // The current uploadedComplaintImages list goes to the uploader with the "complaint"
            // context; UCUploadImages_OnImagesAdded replaces that list when the uploader raises
            // OnImagesAdded.
            UCUploadImages ucUploadImages = new UCUploadImages(uploadedComplaintImages, "complaint");
            ucUploadImages.OnImagesAdded += UCUploadImages_OnImagesAdded; // Subscribe to the event


            Form skinContainer = DialogFactory.CreateDialog("Upload Images", "540x360", false);
            skinContainer.Controls.Add(ucUploadImages);
            ucUploadImages.Dock = DockStyle.Fill;
            // FinalizeUpload runs in FormClosing, so it runs however the dialog is closed and
            // before ShowDialog below returns.
            skinContainer.FormClosing += (s, args) => ucUploadImages.FinalizeUpload(); // Finalize on close
            skinContainer.ShowDialog();
        }
        /// <summary>
        /// Event handler for when images are added in the upload dialog.
        /// This method is called when the UCUploadImages control triggers the OnImagesAdded event.
        /// </summary>
        private void UCUploadImages_OnImagesAdded(object sender, ImagesAddedEventArgs e)
        {
            // The list is replaced, not appended to; with three URLs the label reads "3 images
            // uploaded." and "3" is passed to the success message.
            uploadedComplaintImages = e.ImageUrls;
            lblUploadImgCount.Text = uploadedComplaintImages.Count + " images uploaded.";
            GlobalMsgs.ShowMessageBox("ImgUploadSuccess", uploadedComplaintImages.Count.ToString());
        }





        /// <summary>
        /// Event handler for when the product name textbox receives focus.
        /// Displays the product suggestion popup.
        /// </summary>
        private void txtProduct_Enter(object sender, EventArgs e)
        {
            ShowProductPopup();
        }

        /// <summary>
        /// Event handler for when the product name textbox loses focus.
        /// Hides the product suggestion popup.
        /// </summary>
        private void txtProduct_Leave(object sender, EventArgs e)
        {
            productPopup.Hide();
        }



        /// <summary>
        /// Loads customer details based on the provided mobile number and populates the relevant textboxes.
        /// </summary>
        /// <param name="mobileNo">The customer's mobile number.</param>
        private async void LoadUserDetails(string mobileNo)
        {
            // Clear previous values and enable textboxes; a number with no customer adds a new one
            customerId = string.Empty;
            // Every field is reset and unlocked before the blank-number check, so a blank number
            // leaves an empty, editable form with customerId empty.
            txtCustomerName.ReadOnly = false; txtCustomerName.Text = string.Empty;

            txtAddress.ReadOnly = false; txtAddress.Text = string.Empty;
            txtArea.ReadOnly = false; txtArea.Text = string.Empty;
            txtLandmark.ReadOnly = false; txtLandmark.Text = string.Empty;
            txtBoxPinCode.Text = string.Empty;
            txtBoxPinCode.ReadOnly = false;
            dropDownCity.Enabled = true;
            dropDownState.Enabled = true;

            if (string.IsNullOrWhiteSpace(mobileNo)) return; // No mobile number to fetch data

            // Fetch customer details from the database
            List<Dictionary<string, object>> customerData = await sqlService.GetCustomerData(mobileNo); // For MySQL

            // A null or empty result keeps the cleared fields; only the first row is used even if
            // the query returns several.
            if (customerData != null && customerData.Count > 0)
            {
                var record = customerData[0];

                SetTextAndReadonly(txtCustomerName, record, "name");

                SetTextAndReadonly(txtAddress, record, "house_no");
                SetTextAndReadonly(txtArea, record, "area");
                SetTextAndReadonly(txtLandmark, record, "landmark");
                SetTextAndReadonly(txtBoxPinCode, record, "pin_code");
                // City and state are applied only when the key exists; a null or blank value makes
                // SetComboBoxValue return early, keeping the current selection.
                if (record.TryGetValue("city", out var cityValue)) SetComboBoxValue(dropDownCity, cityValue?.ToString());
                if (record.TryGetValue("state", out var stateValue)) SetComboBoxValue(dropDownState, stateValue?.ToString());
                UpdateMigrationStatus(record);

                // customerId is set only when the record carries a customer_id key.
                if (record.TryGetValue("customer_id", out var customerIdValue)) customerId = customerIdValue?.ToString();
            }
        }

        /// <summary>
        /// Items are cast to KeyValuePair&lt;string, string&gt; and matched on Key ignoring case,
        /// so "pune" selects an item keyed "Pune"; no match sets SelectedIndex to -1, clearing the
        /// selection.
        /// </summary>
        private void SetComboBoxValue(ComboBox comboBox, string key)
        {
            if (string.IsNullOrWhiteSpace(key)) return;

            foreach (var item in comboBox.Items)
            {
                if (((KeyValuePair<string, string>)item).Key.Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    comboBox.SelectedItem = item;
                    return;
                }
            }
            comboBox.SelectedIndex = -1;
        }

        private void SetTextAndReadonly(BunifuTextBox textBox, Dictionary<string, object> record, string key)
        {
            // A missing key leaves the text cleared by LoadUserDetails; present keys are read
            // through GetStringFieldValue.
            if (record.TryGetValue(key, out var value))
            {
                string text = GeneralFunctions.GetStringFieldValue(record, key);
                textBox.Text = text;
            }
        }

        private void UpdateMigrationStatus(Dictionary<string, object> record)
        {
            // All five of house_no, area, pin_code, city and state must be non-blank; a record
            // with only pin_code blank takes the error branch, while landmark is not checked.
            bool isAddressComplete = !string.IsNullOrWhiteSpace(GeneralFunctions.GetStringFieldValue(record, "house_no")) &&
                                    !string.IsNullOrWhiteSpace(GeneralFunctions.GetStringFieldValue(record, "area")) &&
                                    !string.IsNullOrWhiteSpace(GeneralFunctions.GetStringFieldValue(record, "pin_code")) &&
                                    !string.IsNullOrWhiteSpace(GeneralFunctions.GetStringFieldValue(record, "city")) &&
                                    !string.IsNullOrWhiteSpace(GeneralFunctions.GetStringFieldValue(record, "state"));

            // oldAddress is stored in both branches, so the previous-address dialog shows whatever
            // the last loaded record held.
            oldAddress = GeneralFunctions.GetStringFieldValue(record, "address");

            if (isAddressComplete)
            {
                picBoxMigrateChk.Image = Properties.Resources.tick16; // Green check
                lblMigrationMsg.ForeColor = Color.Green;
                lblMigrationMsg.Text = "Address information has been updated.";
            }
            else
            {
                picBoxMigrateChk.Image = Properties.Resources.error;
                // The address-book icon on the mobile box is the click target handled by
                // txtMobile_OnIconRightClick, which opens ShowOldAddressDialog.
                txtMobile.IconRight = Properties.Resources.book_addresses;
                txtMobile.IconRightCursor = Cursors.Hand;

                lblMigrationMsg.ForeColor = Color.Red;
                lblMigrationMsg.Text = "New address details are required. Click the address icon next to Mobile Number to view the customer's previous address.";
            }

            picBoxMigrateChk.Visible = true;
            lblMigrationMsg.Visible = true;
        }

        public void ShowOldAddressDialog()
        {
            Form dialog = DialogFactory.CreateDialog("Previous Address Information", "500x300", false);
            Label infoLabel = HelperFunctions.CreateLabel("This customer uses the old address format.\n" +
                "Use the information below to populate the new address fields.", 20, 15);
            infoLabel.AutoSize = true;

            // The multiline read-only box shows oldAddress so the user can read or select it but
            // not change it.
            TextBox txtOldAddress = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Text = oldAddress,
                Location = new Point(20, 60),
                Size = new Size(440, 120),
                Font = new Font("Segoe UI", 10)
            };

            Button btnCopy = HelperFunctions.CreateStyledButton("Copy", 80);
            btnCopy.Location = new Point(120, 200);

            Button btnClose = HelperFunctions.CreateStyledButton("Close", 80);
            btnClose.Location = new Point(260, 200);

            btnCopy.Click += (s, _) =>
            {
                // A null oldAddress is passed as an empty string instead of null.
                Clipboard.SetText(oldAddress ?? string.Empty);
                GlobalMsgs.ShowMessageBox("GeneralSuccess", "Address copied to clipboard.");
            };

            btnClose.Click += (s, _) => dialog.Close();

            dialog.Controls.Add(infoLabel);
            dialog.Controls.Add(txtOldAddress);
            dialog.Controls.Add(btnCopy);
            dialog.Controls.Add(btnClose);
            // Esc is wired to close the dialog, alongside the Close button.
            GeneralFunctions.EnableEscToClose(dialog);
            dialog.ShowDialog();
        }

        private void panel_main_Scroll(object sender, ScrollEventArgs e)
        {
            // This event handler is used to reposition the product popup when the panel is scrolled.
            if (productPopup.Visible)
            {
                // The position is recomputed from txtProduct on each scroll so the popup stays
                // next to the textbox; a hidden popup is not moved.
                productPopup.Location = GeneralFunctions.RepositionProductPopup(txtProduct);
            }
        }

        private void txtMobile_OnIconRightClick(object sender, EventArgs e)
        {
            ShowOldAddressDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not from a finalizer, before the
            // base control releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
