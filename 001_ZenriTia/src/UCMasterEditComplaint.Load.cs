/*
 * Loads one complaint by its ID, looks up the product row named by the complaint's product_id, and
 * merges both rows into a Complaint through GeneralFunctions.MapToComplaint. The result fills this
 * edit control's text boxes, date pickers, colour drop-down, SMS checkbox, the technician and user
 * panels, and the status and complaint-by combo boxes. Every lookup, mapping or conversion error
 * ends in one catch block that reports through AppErrorHandler.
 */
using Bunifu.UI.WinForms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenriTia.Properties;
using OfficeOpenXml;
using System.Linq;
using OfficeOpenXml.Style;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace ZenriTia
{
    public partial class UCMasterEditComplaint : UserControl
    {
        private async void FetchComplaintData(string complaintId)
        {
            if (string.IsNullOrWhiteSpace(complaintId))
            {
                Globals.ConsoleLogger?.LogMessage("Complaint ID is empty");
                return;
            }

            try
            {
                var data = await sqlService.GetComplaintData(complaintId);

                // With no matching row, a message is shown and every control keeps whatever it
                // held before.
                if (data.Count == 0)
                {
                    GlobalMsgs.ShowMessageBox("RecordNotFound", "Complaint");
                    return;
                }

                // The complaint row only carries the product's ID, so a second query fetches that
                // product, matching on its "id" column.
                var productData = await sqlService.GetProductData(data[0]["product_id"].ToString(), "id");

                Dictionary<string, object> row = data[0];

                Dictionary<string, object> product_row = productData[0];

                Complaint complaint = GeneralFunctions.MapToComplaint(row, product_row);

                // The product ID is kept in a field, so it is still available after this call
                // returns.
                selectedProductId = complaint.ProductId;

                txtCaseId.Text = complaint.CaseId.ToString();
                lblComplaintDate.Text = GeneralFunctions.FormatSQLDate(complaint.DateAt);
                lblPurchaseDate.Text = GeneralFunctions.FormatSQLDate(complaint.PurchaseDate);

                // A picker is switched to the custom date-time format and given a value only when
                // a real date formats to something other than "N/A"; otherwise its current format
                // and value stay as they are.
                if (GeneralFunctions.FormatSQLDate(complaint.AssignDate) != "N/A")
                {
                    txtAssignDate.Format = DateTimePickerFormat.Custom;
                    txtAssignDate.CustomFormat = "dd-MM-yyyy HH:mm:ss";
                    txtAssignDate.Value = complaint.AssignDate.Value;
                }

                if (GeneralFunctions.FormatSQLDate(complaint.ResolveDate) != "N/A")
                {
                    txtResolveDate.Format = DateTimePickerFormat.Custom;
                    txtResolveDate.CustomFormat = "dd-MM-yyyy HH:mm:ss";
                    txtResolveDate.Value = complaint.ResolveDate.Value;
                }

                if (GeneralFunctions.FormatSQLDate(complaint.CloseDate) != "N/A")
                {
                    txtCloseDate.Format = DateTimePickerFormat.Custom;
                    txtCloseDate.CustomFormat = "dd-MM-yyyy HH:mm:ss";
                    txtCloseDate.Value = complaint.CloseDate.Value;
                }

                txtCustomerName.Text = complaint.CustomerName;

                txtMobile.Text = complaint.CustomerMobile;
                txtAddress.Text = complaint.CustomerAddress;
                txtBoxPinCode.Text = complaint.PinCode;

                txtShopName.Text = complaint.ShopName;
                txtShopPhone.Text = complaint.ShopPhone;

                // Parse Product and ProductColor from "Product (Color: ProductColor)" format
                string productStr = complaint.Product;
                string productColorStr = complaint.ProductColor;

                // Populate color dropdown
                PopulateColorDropDown(productColorStr);

                // For "Mixer (Color: Red)", group 1 gives "Mixer" for the product box and group 2
                // gives "Red"; a colour that is not in the drop-down leaves the selection
                // unchanged.
                var match = System.Text.RegularExpressions.Regex.Match(productStr, @"^(.*?)\s*\(Color:\s*(.*?)\)$");
                if (match.Success)
                {
                    txtProduct.Text = match.Groups[1].Value.Trim();
                    string colorValue = match.Groups[2].Value.Trim();
                    // Set the product name and color in respective controls
                    if (txtDropDownColor.Items.Contains(colorValue))
                    {
                        txtDropDownColor.SelectedItem = colorValue;
                    }
                }
                else
                {
                    // Without the "(Color: ...)" suffix, the whole product string is shown, and
                    // the separate ProductColor value is tried as the selection instead.
                    txtProduct.Text = productStr;
                    // If no pattern matched, try to select color directly
                    if (txtDropDownColor.Items.Contains(productColorStr))
                    {
                        txtDropDownColor.SelectedItem = productColorStr;
                    }
                }
                
                // Populate description fields
                txtIssueDetails.Text = complaint.IssueDetails;
                txtBoxAssignNotes.Text = complaint.AssignNotes;
                txtBoxResolveNotes.Text = complaint.ResolveNotes;
                txtBoxCloseNotes.Text = complaint.CloseNotes;
                txtBoxLocation.Text = complaint.CustomerLocation;
                txtBoxPreferredTime.Text = complaint.PreferredTime;
                txtBoxComplaintSource.Text = complaint.ComplaintSource;

                // The field ends up equal to complaint.SendCustomerSms and is mirrored to the
                // checkbox.
                sendCustomerSms = false;
                if (complaint.SendCustomerSms)
                {
                    sendCustomerSms = true;
                }
                chkBoxSendSms.Checked = sendCustomerSms;

                showTechnicianData(complaint.AssignTechId);
                showResolveTechnicianData(complaint.ResolveTechId);
                showAddByUserData(complaint.AddedById);
                showCloseByUserData(complaint.CloseById);

                // Get complaint status
                int complaintStatus = Convert.ToInt32(complaint.Status);
                PopulateComplaintStatusComboBox(complaintStatus);

                PopulateComplaintByComboBox(complaint.ComplaintBy);

                productPopup.Hide();
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("fetching complaint data", GlobalMsgs.MSG_RETRIEVE_DATA_ERROR, "UCMasterEditComplaint_FetchComplaintData", ex, true);
            }
        }
    }
}
