/*
 * Runs the add-complaint screen: saving a complaint with its customer, log entry and messages; a
 * product box with a suggestion popup; a sample Excel template with technician dropdowns; and
 * checking of spreadsheet rows. Submission goes in a fixed order: customer insert or update first,
 * then the complaint row, then its log row, then SMS, device notifications and a forum message.
 * Each later step needs an id returned by the step before it. The handlers share state kept on the
 * control: latestCaseId, customerId, selectedProductId, uploadedComplaintImages, validationErrors
 * and isNavigatingBack. The product handlers read _productsDict and productNameToId.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Bunifu.UI.WinForms;
using System.Reflection;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using OfficeOpenXml.DataValidation.Contracts;
using OfficeOpenXml.DataValidation;
using System.ComponentModel.Design.Serialization;
using Newtonsoft.Json.Linq;
using MySqlConnector;
using Bunifu.UI.WinForms.BunifuButton;

namespace ZenriTia
{
    public partial class UCAddComplaint : UserControl
    {
        /// <summary>
        /// Saves a complaint from the form through a chain of awaited database calls. The customer
        /// is written first because the complaint needs customer_id. The complaint is inserted next
        /// because the log needs its insert_id, and the log comes before the SMS because the SMS
        /// takes the log id. Any exception in the chain jumps to the catch block, and the steps
        /// already awaited stay saved.
        /// </summary>
        private async void btnAddComplaint_Click(object sender, EventArgs e)
        {
            // A failed validation returns before the button is hidden or any database call is
            // made, so the form stays as it was.
            bool isFormValidate = ValidateForm();
            if (!isFormValidate)
            {
                return;
            }

            // Created outside the try block so that the catch block can pass the same instance to
            // PostSubmitOps and remove it from the panel.
            LoaderControl loaderControl = new LoaderControl();

            try
            {
                // Hiding the button while the awaits run keeps a second click from starting
                // another submission.
                btnAddComplaint.Visible = false;

                loaderControl.Size = loaderControl.PreferredSize;
                // Centres the loader in the bottom panel; for example, a 400 by 60 panel and a 100
                // by 20 loader give the location (150, 20).
                loaderControl.Location = new Point((panel_bottom.Width - loaderControl.Width) / 2, (panel_bottom.Height - loaderControl.Height) / 2);
                panel_bottom.Controls.Add(loaderControl);

                // Read once, so the send_customer_sms column and the SMS branch further down use
                // the same value.
                bool sendCustomerSms = chkBoxSendSms.Checked;

                // The latest case id from the database only supplies the numeric part; further
                // down the field is overwritten with the newly generated case id.
                latestCaseId = await sqlService.GetLatestCaseIdAsync();

                // Stays 0 when there is no earlier case id, or when the id has 8 characters or
                // fewer.
                int norsalinNumber = 0;

                // Everything after the first 8 characters is parsed; for example, "ABCDEFGH0042"
                // gives 42, which is passed to GenerateCaseId.
                if (!string.IsNullOrEmpty(latestCaseId) && latestCaseId.Length > 8)
                {
                    // A failed TryParse leaves norsalinNumber at zero.
                    int.TryParse(latestCaseId.Substring(8), out norsalinNumber);
                }

                string productColor = txtDropDownColor.SelectedItem?.ToString();

                // The status item's type is not fixed here, so its Value property is read through
                // reflection.
                dynamic selectedItemStatus = txtDropDownStatus.SelectedItem;
                dynamic statusValue = null;

                if (selectedItemStatus != null)
                {
                    // An item with no Value property leaves statusValue null, which gives status
                    // 0.
                    statusValue = selectedItemStatus.GetType().GetProperty("Value")?.GetValue(selectedItemStatus);
                }

                // Convert.ToInt32 throws on a non-numeric value, which sends the whole submission
                // to the catch block; a negative status is raised to 0.
                int status = statusValue != null ? Convert.ToInt32(statusValue) : 0;
                if (status < 0) status = 0;

                dynamic selectedCity = dropDownCity.SelectedItem;
                // Only a KeyValuePair<string, string> item gives a city, and its Key is used; any
                // other selection gives an empty string.
                string city = (selectedCity is KeyValuePair<string, string> cityKvp) ? cityKvp.Key : string.Empty;

                dynamic selectedState = dropDownState.SelectedItem;
                // Same rule as city: the Key of a string pair, or an empty string.
                string state = (selectedState is KeyValuePair<string, string> stateKvp) ? stateKvp.Key : string.Empty;


                dynamic selectedTime = dropDownPrefTime.SelectedItem;
                // Takes the display Value of an int-keyed pair, not its key, so the text of the
                // preferred time is what gets stored.
                string preferredTime = (selectedTime is KeyValuePair<int, string> prefKvp) ? prefKvp.Value : string.Empty;

                dynamic selectedWarranty = dropDownWarranty.SelectedItem;
                // The warranty is the int Value of a string-keyed pair, and 0 when nothing of that
                // type is selected.
                int warrantyStatus = (selectedWarranty is KeyValuePair<string, int> warrantyKvp) ? warrantyKvp.Value : 0;

                //generate case id
                latestCaseId = GeneralFunctions.GenerateCaseId(city, state, norsalinNumber);

                //initialise for uploaded photos
                string complaintImages = string.Empty;

                //get fields values
                DateTime purchaseDate = txtPurchaseDate.Value;
                // The purchase date is stored further down only when chkBoxPurchaseDate is
                // unchecked; the complaint date is always stored.
                DateTime complaintDate = txtComplaintDate.Value;
                // Parts are joined with ", " even when empty; for example, house "12" with blank
                // area and landmark gives "12, , , City, State".
                string customerAddress = $"{GeneralFunctions.GetSanitizedInput(txtAddress)}, {GeneralFunctions.GetSanitizedInput(txtArea)}, {GeneralFunctions.GetSanitizedInput(txtLandmark)}, {city}, {state}";

                // Each DataModel is built from a table schema and filled with Set calls; GetData
                // with "add" or "upd" gives the payload sent to sqlService.
                DataModel complaintModel = new DataModel(TableSchemas.GetComplaintSchema());
                // Created before the image block because the uploaded images are serialised once
                // and the same JSON goes to the complaint's complaint_images and the log's
                // image_url. The images are re-keyed by position, so three uploads become
                // {"0":url,"1":url,"2":url}.
                DataModel complaintLogModel = new DataModel(TableSchemas.GetComplaintLogSchema());

                // Set values
                complaintModel.Set("case_id", latestCaseId);
                complaintModel.Set("customer_name", GeneralFunctions.GetSanitizedInput(txtCustomerName));
                complaintModel.Set("customer_mobile", GeneralFunctions.GetSanitizedInput(txtMobile));
                complaintModel.Set("customer_address", customerAddress);
                complaintModel.Set("pin_code", GeneralFunctions.GetSanitizedInput(txtBoxPinCode));
                complaintModel.Set("shop_name", GeneralFunctions.GetSanitizedInput(txtShopName));
                complaintModel.Set("shop_phone", GeneralFunctions.GetSanitizedInput(txtBoxShopPhone));
                // With no selection, the null-conditional gives null rather than throwing.
                complaintModel.Set("complaint_by", txtDropdownComplaintBy.SelectedItem?.ToString().Trim());
                complaintModel.Set("customer_location", GeneralFunctions.GetSanitizedInput(txtBoxLocation));
                complaintModel.Set("issue_details", GeneralFunctions.GetSanitizedInput(txtIssueDetails));
                // selectedProductId follows the product text: it is set when the text matches a
                // known product name and cleared when it does not.
                complaintModel.Set("product_id", selectedProductId);
                complaintModel.Set("product", GeneralFunctions.GetSanitizedInput(txtProduct));
                // A blank colour is stored as an empty string instead of null.
                complaintModel.Set("product_color", string.IsNullOrWhiteSpace(productColor) ? "" : productColor);
                complaintModel.Set("preferred_time", preferredTime);
                complaintModel.Set("warranty_status", warrantyStatus);

                // Optional fields
                if (!chkBoxPurchaseDate.Checked)
                    complaintModel.Set("purchase_date", purchaseDate.ToString("yyyy-MM-dd"));

                // Handle image upload
                if (uploadedComplaintImages != null && uploadedComplaintImages.Count > 0)
                {
                    // Create dictionary with index as key and URL as value
                    imagesMap = uploadedComplaintImages
                        .Select((kvp, index) => new { index = index, url = kvp.Value })
                        .ToDictionary(x => x.index.ToString(), x => (object)x.url);

                    // Convert to JSON
                    string jsonImages = JsonConvert.SerializeObject(imagesMap);

                    // Assign to complaint_images column
                    complaintModel.Set("complaint_images", jsonImages);

                    // Also assign to complaint_log column
                    complaintLogModel.Set("image_url", jsonImages);
                }

                // Fixed source marker for complaints entered on this screen.
                complaintModel.Set("complaint_source", "PC");
                complaintModel.Set("added_by", Globals.LoggedInUserName);
                // A null Globals.CurrentUser throws here and ends in the catch block, before any
                // database write.
                complaintModel.Set("added_by_id", Globals.CurrentUser.UserId);
                complaintModel.Set("send_customer_sms", sendCustomerSms);
                complaintModel.Set("status", status);
                // date_at is sent as a formatted string, while update_at on the next line is sent
                // as a DateTime.
                complaintModel.Set("date_at", complaintDate.ToString("yyyy-MM-dd HH:mm:ss"));
                complaintModel.Set("update_at", DateTime.Now);

                //inset or update customers data
                DataModel customerModel = new DataModel(TableSchemas.GetCustomerSchema());

                // An empty customerId means the customer was not picked from existing records, so
                // a new customer row is inserted.
                if (string.IsNullOrWhiteSpace(customerId))
                {
                    customerModel.Set("name", GeneralFunctions.GetSanitizedInput(txtCustomerName));
                    customerModel.Set("mobile", GeneralFunctions.GetSanitizedInput(txtMobile));
                    customerModel.Set("house_no", GeneralFunctions.GetSanitizedInput(txtAddress));
                    customerModel.Set("area", GeneralFunctions.GetSanitizedInput(txtArea));
                    customerModel.Set("landmark", GeneralFunctions.GetSanitizedInput(txtLandmark));
                    customerModel.Set("city", city);
                    customerModel.Set("state", state);
                    customerModel.Set("pin_code", GeneralFunctions.GetSanitizedInput(txtBoxPinCode));
                    // The type column is set only for a new customer; an update leaves it as
                    // stored.
                    customerModel.Set("type", "complaints");

                    var customerAddData = customerModel.GetData("add");
                    var customerResult = await sqlService.ManageCustomers("add", customerAddData);
                    // The new customer's insert_id becomes the complaint's customer_id, so this
                    // insert must finish before the complaint payload is built.
                    int newCustomerId = Convert.ToInt32(customerResult["insert_id"]);
                    complaintModel.Set("customer_id", newCustomerId);
                }
                else
                {
                    // An existing customer keeps its id, and its stored details are overwritten
                    // with what is on the form now.
                    complaintModel.Set("customer_id", customerId);

                    customerModel.Set("name", GeneralFunctions.GetSanitizedInput(txtCustomerName));
                    customerModel.Set("mobile", GeneralFunctions.GetSanitizedInput(txtMobile));
                    customerModel.Set("house_no", GeneralFunctions.GetSanitizedInput(txtAddress));
                    customerModel.Set("area", GeneralFunctions.GetSanitizedInput(txtArea));
                    customerModel.Set("landmark", GeneralFunctions.GetSanitizedInput(txtLandmark));
                    customerModel.Set("city", city);
                    customerModel.Set("state", state);
                    customerModel.Set("pin_code", GeneralFunctions.GetSanitizedInput(txtBoxPinCode));

                    var customerUpdData = customerModel.GetData("upd");

                    await sqlService.ManageCustomers("upd", customerUpdData, customerId);
                }

                //inset complaint data
                var addComplaintData = complaintModel.GetData("add");
                // The complaint's insert_id is the key that links the log row and the SMS record
                // to it.
                var complaintResult = await sqlService.ManageComplaints("add", addComplaintData);
                string insertComplaintId = complaintResult["insert_id"].ToString();

                complaintLogModel.Set("complaint_id", insertComplaintId);
                complaintLogModel.Set("action_taken", Globals.ComplaintLogMessages["add"]);
                // The log status is the literal "Open", whatever status code the complaint row
                // got.
                complaintLogModel.Set("status", "Open");
                complaintLogModel.Set("user_id", Globals.CurrentUser.UserId);
                var addLogData = complaintLogModel.GetData("add");

                var complaintLogResult = await sqlService.ManageComplaintLogs("add", addLogData);
                // Passed to SendAndLogSms so the SMS record points at this log entry.
                string insertComplaintLogId = complaintLogResult["insert_id"].ToString();

                //send customer SMS
                if (sendCustomerSms)
                {
                    string mobileForSms = string.Empty;
                    // The customer mobile is used first and the shop phone only when the mobile is
                    // blank.
                    if (!string.IsNullOrWhiteSpace(txtMobile.Text)) mobileForSms = txtMobile.Text.Trim();
                    else if (!string.IsNullOrWhiteSpace(txtBoxShopPhone.Text)) mobileForSms = txtBoxShopPhone.Text.Trim();

                    // This is called even when both numbers are blank, with an empty string as the
                    // number.
                    await helperFunctions.SendAndLogSms(mobileForSms, insertComplaintId, insertComplaintLogId, Globals.SmsCaseTypes["generate"]);

                    // With both numbers blank, the missing number is recorded through the error
                    // handler after the SMS call.
                    if (string.IsNullOrWhiteSpace(mobileForSms))
                    {
                        string smsPhoneData = "No mobile number found." + Environment.NewLine + "Cust Mobile: " + txtMobile.Text.Trim() + Environment.NewLine + "Shop Phone: " + txtBoxShopPhone.Text.Trim();
                        // Passes false as the last argument, unlike the catch block, which passes
                        // true.
                        AppErrorHandler.HandleErrorWithoutEx("submitting complaint details", smsPhoneData, "UCAddComplaint_btnAddComplaint", false);
                    }
                }

                //send device notification
                await helperFunctions.SendDeviceNotifications("generate", null);

                // The same message goes to the Admin and Sub Admin roles, and it carries the case
                // id generated above.
                await sqlService.SendDeviceNotificationAsync($"Norsalin new complaint (Case ID: {latestCaseId.ToString()}) has been registered", "Admin");
                await sqlService.SendDeviceNotificationAsync($"Norsalin new complaint (Case ID: {latestCaseId.ToString()}) has been registered", "Sub Admin");

                // The case id is read from the payload that was sent, so it matches what was
                // inserted.
                await sqlService.SendForumChatMsgAsync("Technician Forum", $"Complaint No. {addComplaintData["case_id"]} has been registered successfully!!");

                // The form is reset only when this dialog returns OK.
                DialogResult result = GlobalMsgs.ShowDialogMessageBox("RecordAdd", "Complaint");

                if (result == DialogResult.OK)
                {
                    PostSubmitOps(loaderControl, true);
                }

            }
            catch (Exception ex)
            {
                // Shows the error and then restores the button without resetting, so the typed
                // data stays for a retry.
                AppErrorHandler.HandleError("submitting complaint details", GlobalMsgs.MSG_COMPLAINT_ADD_ERROR, "UCAddComplaint_btnAddComplaint", ex, true);
                PostSubmitOps(loaderControl, false);
            }
        }

        /// <summary>
        /// Shared by both outcomes. It always removes the loader, shows the button again, focuses
        /// the mobile box and reloads the status and complaint-by lists. With resetForm true it
        /// also clears the fields and the per-complaint state.
        /// </summary>
        private void PostSubmitOps(LoaderControl loaderControl, bool resetForm)
        {
            panel_bottom.Controls.Remove(loaderControl);
            btnAddComplaint.Visible = true;

            if (resetForm)
            {
                GeneralFunctions.ResetFormFields(this);
                // The next complaint starts with no customer and no images of its own.
                customerId = string.Empty;
                // Setting this to null makes the next submission skip the image JSON unless new
                // images are uploaded.
                uploadedComplaintImages = null;
                lblUploadImgCount.Text = "No Images Uploaded";
            }

            txtMobile.Focus();
            PopulateComplaintStatusComboBox();
            PopulateComplaintByComboBox();
        }

        /// <summary>
        /// isNavigatingBack is set first so that txtProduct_TextChange and ShowProductPopup return
        /// early and do not reopen the popup while the screen is leaving.
        /// </summary>
        private void btnGoBack_Click(object sender, EventArgs e)
        {
            isNavigatingBack = true;
            productPopup.Hide();
            GeneralFunctions.GoToMainForm("complaints");
        }

        /// <summary>
        /// Escape on the control hides the popup and goes back, but unlike the back button it does
        /// not set isNavigatingBack.
        /// </summary>
        private void UCAddComplaint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                productPopup.Hide();
                GeneralFunctions.GoToMainForm("complaints");
            }
        }

        /// <summary>
        /// False until the first resize, which is the only resize that clears the text boxes.
        /// </summary>
        private bool initialFieldsCleared;

        /// <summary>
        /// Each resize sets fixed sizes. The main text fields are cleared only on the first
        /// resize, so later resizes keep what was typed.
        /// </summary>
        private void UCAddComplaint_Resize(object sender, EventArgs e)
        {
            resetTextBoxWidthHeight(txtCustomerName);
            resetTextBoxWidthHeight(txtMobile);
            resetTextBoxWidthHeight(txtShopName);
            resetTextBoxWidthHeight(txtAddress);
            resetTextBoxWidthHeight(txtArea);
            resetTextBoxWidthHeight(txtLandmark);
            resetTextBoxWidthHeight(txtBoxShopPhone);
            resetTextBoxWidthHeight(txtBoxLocation);
            resetTextBoxWidthHeight(txtBoxPinCode);
            // Fixed pixel sizes; most fields get 280 wide and the product box 705, whatever the
            // control's new size is.
            dropDownState.Width = 280;
            txtIssueDetails.Width = 280;
            txtIssueDetails.Height = 120;
            txtPurchaseDate.Width = 280;
            txtPurchaseDate.Height = 40;
            txtProduct.Width = 705;
            txtProduct.Height = 40;
            if (initialFieldsCleared) return;
            initialFieldsCleared = true;
            // txtArea and txtLandmark are resized above but are not cleared here.
            txtCustomerName.Text = "";
            txtMobile.Text = "";
            txtShopName.Text = "";
            txtBoxShopPhone.Text = "";
            txtAddress.Text = "";
            txtProduct.Text = "";
            txtIssueDetails.Text = "";
            txtBoxLocation.Text = "";
            txtBoxPinCode.Text = "";
        }

        /// <summary>
        /// Gives a text box the shared fixed size of 280 by 40.
        /// </summary>
        public void resetTextBoxWidthHeight(BunifuTextBox textBox)
        {
            textBox.Width = 280;
            textBox.Height = 40;
        }

        private async void btnUploadExcel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the first worksheet into rows of strings and skips row 1, which holds the headers
        /// in the sample template. Every row has one entry per column of the sheet's used range.
        /// Text is the displayed cell text, so dates arrive as formatted strings. The package is
        /// disposed when the using block ends.
        /// </summary>
        private List<List<string>> ReadExcelFile(string filePath)
        {
            List<List<string>> excelData = new List<List<string>>();

            using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(filePath)))
            {
                var worksheet = package.Workbook.Worksheets[0];
                int rowCount = worksheet.Dimension.Rows;
                int colCount = worksheet.Dimension.Columns;

                // Starting at 2 leaves out the header row; a sheet with only headers gives an
                // empty list.
                for (int row = 2; row <= rowCount; row++)
                {
                    List<string> rowData = new List<string>();
                    for (int col = 1; col <= colCount; col++)
                    {
                        string cellValue = worksheet.Cells[row, col].Text;
                        rowData.Add(cellValue);
                    }
                    excelData.Add(rowData);
                }
            }

            return excelData;
        }

        /// <summary>
        /// Checks a row column by column and adds one message to validationErrors for each bad
        /// cell, without stopping at the first. It returns false if any check failed. Each check
        /// runs only when the row has that many cells, so a row of 3 valid cells passes. rowNumber
        /// is used only in the messages.
        /// </summary>
        public bool ValidateRow(int rowNumber, List<string> row)
        {
            bool validate = true;

            // Column 0 must parse as a date; unlike columns 9 and 16, it does not accept "N/A".
            if (row.Count > 0 && !IsValidDate(row[0], out _))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Date\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 1 && string.IsNullOrWhiteSpace(row[1]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Customer Name\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 2 && string.IsNullOrWhiteSpace(row[2]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Customer Phone\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 3 && string.IsNullOrWhiteSpace(row[3]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Address\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 4 && string.IsNullOrWhiteSpace(row[4]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - PIN Code\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 5 && string.IsNullOrWhiteSpace(row[5]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Complaint By\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 6 && string.IsNullOrWhiteSpace(row[6]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Shop Name\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 7 && string.IsNullOrWhiteSpace(row[7]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Shop Phone\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 8 && string.IsNullOrWhiteSpace(row[8]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Product Name\nThe data is invalid.");
                validate = false;
            }
            // "N/A" fails the parse but matches the literal, so it is accepted; "n/a" is reported,
            // because the comparison is exact.
            if (row.Count > 9 && !IsValidDate(row[9], out _) && row[9] != "N/A")
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Purchase Date\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 10 && string.IsNullOrWhiteSpace(row[10]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Issue\nThe data is invalid.");
                validate = false;
            }
            // Contains on the array uses exact, case-sensitive equality, so "open" is reported and
            // "Open" passes.
            if (row.Count > 11 && (string.IsNullOrWhiteSpace(row[11]) || !new[] { "Open", "Assigned", "Resolved", "Closed" }.Contains(row[11])))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Status\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 12 && string.IsNullOrWhiteSpace(row[12]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Assigned To\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 13 && string.IsNullOrWhiteSpace(row[13]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Assigned Tech Id\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 14 && string.IsNullOrWhiteSpace(row[14]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Resolved By\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 15 && string.IsNullOrWhiteSpace(row[15]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Resolved Tech Id\nThe data is invalid.");
                validate = false;
            }
            // The close date follows the same rule as the purchase date: a parsable date or
            // exactly "N/A".
            if (row.Count > 16 && !IsValidDate(row[16], out _) && row[16] != "N/A")
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Close Date\nThe data is invalid.");
                validate = false;
            }
            if (row.Count > 17 && string.IsNullOrWhiteSpace(row[17]))
            {
                validationErrors.Add($"Row - {rowNumber}, Column - Resoution Provided\nThe data is invalid.");
                validate = false;
            }

            return validate;
        }

        /// <summary>
        /// DateTime.TryParse follows the current culture, so a value written as dd/mm/yyyy passes
        /// only where that culture reads the day first.
        /// </summary>
        private bool IsValidDate(string input, out DateTime result)
        {
            return DateTime.TryParse(input, out result);
        }

        /// <summary>
        /// Writes nothing when there are no errors; otherwise it replaces the file with one message
        /// per line, in UTF-8.
        /// </summary>
        public void SaveValidationErrors(string filePath)
        {
            if (validationErrors.Count > 0)
            {
                File.WriteAllLines(filePath, validationErrors, System.Text.Encoding.UTF8);
            }
        }

        /// <summary>
        /// Builds the import template. Row 1 holds 18 headers. A hidden DropdownData sheet lists
        /// technicians, with column A named TechnicianNames and column B named TechnicianIds. Rows
        /// 2 to 100 get list validation in columns 13 to 16, and columns 14 and 16 also get lookup
        /// formulas that fill the id from the chosen name.
        /// </summary>
        private void btnSaveSampleExcel_Click(object sender, EventArgs e)
        {
            string[,] headers = new string[,]
            {
            {
                "Date (dd/mm/yyyy)", "Customer Name (Name / N/A)", "Contact Number (No. / N/A)", "Customer Address (Address / N/A)",
                "PIN Code (PinCode / N/A)", "Complaint By (Customer/Shopkeeper)", "Shop Name (Name / N/A)", "Shop Phone no (No. / N/A)",
                "Product Name (Name / N/A)", "Purchase Date (dd/mm/yyyy)", "Issue (Issue / N/A)", "Status (Open/Assigned/Resolved/Closed)",
                "Assigned to (Name / N/A)", "Assigned Tech Id (ID / N/A)", "Closed By (Name / N/A)", "Resolved Tech Id (ID / N/A)",
                "Closing Date (dd/mm/yyyy)", "Resolution Provided (Comments / N/A)"
            }
            };

            // Retrieve the active technicians data.
            var activeTechData = GlobalCache.GetActiveTechnician();
            // Returns before the save dialog, because the named ranges and lookups need at least
            // one technician row.
            if (activeTechData == null || activeTechData.Count == 0)
            {
                MessageBox.Show("No active technicians found to populate dropdown.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "Excel Files (*.xlsx)|*.xlsx|All Files (*.*)|*.*",
                FileName = "Sample Complaints Data.xlsx"
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (var package = new OfficeOpenXml.ExcelPackage())
                    {
                        var worksheet = package.Workbook.Worksheets.Add("Sheet1");

                        // Write data to the Excel sheet.
                        for (int col = 0; col < headers.GetLength(1); col++)
                        {
                            // headers has one row, so row 1 of the sheet gets columns 1 to 18 from
                            // headers[0, 0..17].
                            worksheet.Cells[1, col + 1].Value = headers[0, col];
                        }

                        var dropdownSheet = package.Workbook.Worksheets.Add("DropdownData");

                        for (int i = 0; i < activeTechData.Count; i++)
                        {
                            // Item2 goes to column A, which is the list named TechnicianNames, and
                            // Item1 goes to column B, TechnicianIds; each lookup returns the
                            // column-B value on the same row.
                            dropdownSheet.Cells[i + 1, 1].Value = activeTechData[i].Item2;
                            dropdownSheet.Cells[i + 1, 2].Value = activeTechData[i].Item1;
                        }

                        dropdownSheet.Hidden = OfficeOpenXml.eWorkSheetHidden.Hidden;

                        // The ranges cover exactly the written rows; for example, 5 technicians
                        // give A1:A5, B1:B5 and lookups over $A$1:$B$5.
                        int rowCount = activeTechData.Count;
                        var namesRange = dropdownSheet.Cells[$"A1:A{rowCount}"];
                        var idsRange = dropdownSheet.Cells[$"B1:B{rowCount}"];

                        package.Workbook.Names.Add("TechnicianNames", namesRange);
                        package.Workbook.Names.Add("TechnicianIds", idsRange);

                        // Only rows 2 to 100 get dropdowns and formulas; rows after 100 have
                        // neither.
                        for (int row = 2; row <= 100; row++)
                        {
                            var techComboBox = worksheet.DataValidations.AddListValidation(worksheet.Cells[row, 13].Address);
                            techComboBox.Formula.ExcelFormula = $"TechnicianNames";

                            var AssignedTechIdComboBox = worksheet.DataValidations.AddListValidation(worksheet.Cells[row, 14].Address);
                            AssignedTechIdComboBox.Formula.ExcelFormula = $"TechnicianIds";

                            var resolvingTechComboBox = worksheet.DataValidations.AddListValidation(worksheet.Cells[row, 15].Address);
                            resolvingTechComboBox.Formula.ExcelFormula = $"TechnicianNames";

                            var resolvingTechIdComboBox = worksheet.DataValidations.AddListValidation(worksheet.Cells[row, 16].Address);
                            resolvingTechIdComboBox.Formula.ExcelFormula = $"TechnicianIds";

                            // Gives all four lists the same error popup, shown when a typed value
                            // is not in the list.
                            var dropdowns = new[] { techComboBox, AssignedTechIdComboBox, resolvingTechComboBox, resolvingTechIdComboBox };

                            foreach (var dropdown in dropdowns)
                            {
                                dropdown.ShowErrorMessage = true;
                                dropdown.ErrorTitle = "Invalid Selection";
                                dropdown.Error = "Please select a valid technician.";
                            }

                            // For row 5 this gives
                            // IF(M5="","",VLOOKUP(M5,DropdownData!$A$1:$B$n,2,FALSE)), an exact
                            // match that returns the id for the name in column M. Column O feeds
                            // column P in the same way.
                            worksheet.Cells[row, 14].Formula = $@"IF(M{row}="""", """", VLOOKUP(M{row}, DropdownData!$A$1:$B${rowCount}, 2, FALSE))";
                            worksheet.Cells[row, 16].Formula = $@"IF(O{row}="""", """", VLOOKUP(O{row}, DropdownData!$A$1:$B${rowCount}, 2, FALSE))";
                        }

                        // Save the Excel package to the specified file.
                        File.WriteAllBytes(saveFileDialog.FileName, package.GetAsByteArray());
                        // Reached only after the bytes are written, so a failed write shows the
                        // error message instead.
                        GlobalMsgs.ShowMessageBox("GeneralSucess", "Excel File saved successfully!");
                    }
                }
                catch (Exception ex)
                {
                    AppErrorHandler.HandleError("saving sample Excel Sheet", GlobalMsgs.MSG_EXCEL_EXPORT_ERROR, "btnSaveSampleExcel_Click", ex, true);
                }
            }
        }

        //product searchbox for add complaint
        private void ProductPopup_ItemSelected(string selectedItem)
        {
            // Enter in the product box also ends up here. selectedProductId changes only when the
            // chosen name is a key in productNameToId.
            txtProduct.Text = selectedItem;
            // Moves the caret to the start of the chosen name.
            txtProduct.SelectionStart = 0;
            txtProduct.Focus();

            if (productNameToId.TryGetValue(selectedItem, out var id))
                selectedProductId = id;

            productPopup.Hide();
        }

        /// <summary>
        /// The product id is updated before the isNavigatingBack check, so it follows the text even
        /// while leaving the screen. A name that is not in productNameToId resets the id to its
        /// type's default. The rest filters product names by case-insensitive substring and shows
        /// or hides the popup to match.
        /// </summary>
        private void txtProduct_TextChange(object sender, EventArgs e)
        {
            if (productNameToId.TryGetValue(txtProduct.Text.Trim(), out var typedProductId))
                selectedProductId = typedProductId;
            else
                selectedProductId = default;
            if (isNavigatingBack) return;

            // An empty search text is contained in every name, so clearing the box lists all
            // products.
            string searchText = txtProduct.Text.Trim().ToLower();

            List<string> filteredProducts = new List<string>();
            foreach (var kvp in _productsDict)
            {
                // A product with no name counts as "", so it appears in the list only when the
                // search text is empty.
                string name = kvp.Value["name"]?.ToString() ?? "";
                if (name.ToLower().Contains(searchText))
                {
                    filteredProducts.Add(name);
                }
            }
            productPopup.UpdateList(filteredProducts);

            // The popup opens only when it has matches and closes only when it has none, which
            // avoids showing or hiding it again on every keystroke.
            if (filteredProducts.Count > 0 && !productPopup.Visible)
            {
                ShowProductPopup();
            }
            else if (filteredProducts.Count == 0 && productPopup.Visible)
            {
                productPopup.Hide();
            }
        }

        /// <summary>
        /// Shows the popup just below the product box, in screen coordinates; for example, a box at
        /// screen point (300, 200) that is 40 high gives a popup at (300, 240), as wide as the box
        /// and 150 high.
        /// </summary>
        private void ShowProductPopup()
        {
            if (isNavigatingBack) return;

            if (!productPopup.Visible)
            {
                Point textBoxScreenPos = txtProduct.PointToScreen(Point.Empty);
                productPopup.Location = new Point(textBoxScreenPos.X, textBoxScreenPos.Y + txtProduct.Height);
                productPopup.Width = txtProduct.Width;
                productPopup.Height = 150;

                productPopup.Show();
                // Shows the popup window with the no-activate flag, and the next line focuses the
                // box again, so typing stays in the product field.
                ShowWindow(productPopup.Handle, SW_SHOWNOACTIVATE);
                txtProduct.Focus();
            }
        }

        /// <summary>
        /// Returns false for editing and arrow keys, Escape, and any press with Ctrl, Alt or Shift
        /// held. A Shift-typed capital letter therefore does not open the popup from KeyDown.
        /// </summary>
        private bool IsValidKeyForPopup(KeyEventArgs e)
        {
            return !(e.KeyCode == Keys.Back ||
                     e.KeyCode == Keys.Delete ||
                     e.KeyCode == Keys.Escape ||
                     e.KeyCode == Keys.Left ||
                     e.KeyCode == Keys.Right ||
                     e.KeyCode == Keys.Up ||
                     e.KeyCode == Keys.Down ||
                     e.Control ||
                     e.Alt ||
                     e.Shift);
        }

        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            // Stops here while the popup does not exist, before its list box is read.
            if (productPopup == null) return;

            if (IsValidKeyForPopup(e) && !productPopup.Visible)
            {
                ShowProductPopup();
            }

            var listBox = productPopup.ListBoxProducts;

            if (productPopup.Visible)
            {
                if (e.KeyCode == Keys.Down)
                {
                    if (listBox.Items.Count > 0)
                    {
                        // Down stops at the last item; for example, with 5 items and index 4 it
                        // stays at 4, and with no selection (-1) it moves to 0.
                        int newIndex = listBox.SelectedIndex + 1;
                        if (newIndex >= listBox.Items.Count)
                        {
                            newIndex = listBox.Items.Count - 1;
                        }
                        listBox.SelectedIndex = newIndex;
                    }
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (listBox.Items.Count > 0)
                    {
                        // Up stops at the first item; from -1 or 0 the index becomes 0.
                        int newIndex = listBox.SelectedIndex - 1;
                        if (newIndex < 0)
                        {
                            newIndex = 0;
                        }
                        listBox.SelectedIndex = newIndex;
                    }
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    productPopup.Hide();
                    e.Handled = true;
                    // Also suppresses the matching KeyPress, so Escape does not reach
                    // txtProduct_KeyPress.
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Enter && listBox.SelectedItem != null)
                {
                    // Enter does nothing unless a list item is selected.
                    ProductPopup_ItemSelected(listBox.SelectedItem.ToString());
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Blocks a typed character when the text it would produce appears in no product name. The
        /// new text is built the way the box would build it: the selection is replaced, or the
        /// character is inserted at the caret. Control characters such as Backspace always pass
        /// through.
        /// </summary>
        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar)) return;

            string currentText = txtProduct.Text;
            int selectionStart = txtProduct.SelectionStart;
            int selectionLength = txtProduct.SelectionLength;

            string newText;
            if (selectionLength > 0)
            {
                newText = currentText.Remove(selectionStart, selectionLength);
                newText = newText.Insert(selectionStart, e.KeyChar.ToString());
            }
            else
            {
                // For example, with text "Fa" and the caret at 2, typing "n" gives "Fan".
                newText = currentText.Insert(selectionStart, e.KeyChar.ToString());
            }

            // The match is a case-insensitive substring on every product name; an empty product
            // dictionary makes every printable key fail it.
            bool matchFound = _productsDict.Values
                .Select(p => p["name"]?.ToString() ?? "")
                .Any(name => name.IndexOf(newText, StringComparison.OrdinalIgnoreCase) >= 0);

            if (!matchFound)
            {
                // Handled set to true drops the character, so the text box keeps its current text.
                e.Handled = true;
            }
        }
    }
}
