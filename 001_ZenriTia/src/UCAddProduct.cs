/*
 * Creates or edits one product record. On load it fills the status dropdown from
 * Globals.ItemStatus and, when a product id was given, copies that product's stored fields into
 * the boxes. On submit it validates the fields, maps the chosen status text back to its key,
 * builds a DataModel and calls ManageProducts with "add" when the id is blank or "upd" otherwise.
 * On success it sets IsConfirmed and closes the hosting form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenriTia
{
	public partial class UCAddProduct : UserControl
	{
		private readonly MySqlService sqlService;
		private string productId;
		/// <summary>
		/// Status key that the dropdown is set to after loading. It starts at 1 and is replaced
		/// only when a stored status parses as an integer.
		/// </summary>
		private int _existingStatus;
		public int SelectedStatus { get; private set; }
		public bool IsConfirmed { get; private set; } = false;
		public string SelectedProductName => txtProductName.Text.Trim();
		public string HsnCode => txtHsnCode.Text.Trim();
		public string GstRate => txtGstRate.Text.Trim();

		public UCAddProduct(string productId)
		{
			InitializeComponent();
			sqlService = new MySqlService();
			this.productId = productId;
		}
		
		/// <summary>
		/// The dropdown selection is made only after the await, once the items and any stored
		/// status are in place. The index lookup assumes Keys enumerate in the same order as the
		/// loop that added the values.
		/// </summary>
		private async void UCAddProduct_Load(object sender, EventArgs e)
		{
			GeneralFunctions.AttachHoverEventsToDropdowns(this);
			// Populate Status dropdown
			drpDownStatus.Items.Clear();
			foreach (var status in Globals.ItemStatus)
			{
				drpDownStatus.Items.Add(status.Value);
			}

			// Initialize with default status
			_existingStatus = 1;
			SelectedStatus = _existingStatus;
			
			if (!string.IsNullOrWhiteSpace(productId))
			{
				await LoadProductData(productId);
			}

			// Set dropdown to match Status
			int statusIndex = Globals.ItemStatus.Keys.ToList().IndexOf(_existingStatus);
			// A status key that is absent from ItemStatus gives -1 here, so the first item is
			// selected instead.
			drpDownStatus.SelectedIndex = statusIndex >= 0 ? statusIndex : 0;
		}

		private async Task LoadProductData(string productId)
		{
			// Only the first returned row is used. With no rows, a message is shown and the boxes
			// stay as they were.
			var records = await sqlService.GetProductData(productId, "id");

			if (records == null || records.Count == 0)
			{
				GlobalMsgs.ShowMessageBox("RecordNotFound", "Product");
				return;
			}

			var record = records[0];

			txtProductName.Text = record["name"]?.ToString();
			txtHsnCode.Text = record["hsn_code"]?.ToString();
			txtGstRate.Text = record["gst_rate"]?.ToString();

			// Safely parse status
			if (record.TryGetValue("status", out var statusValue) &&
				int.TryParse(statusValue?.ToString(), out int parsedStatus))
			{
				_existingStatus = parsedStatus;
				SelectedStatus = parsedStatus;
			}
		}
		
		private bool ValidateForm()
		{
			var errors = new List<string>();
			// Accepts 4, 6 or 8 digits: "1234" and "12345678" pass, "12345" fails.
			string hsnSimpleRegex = @"^\d{4}(\d{2})?(\d{2})?$";
			// Accepts 0 to 99 without a leading zero: "5" and "18" pass, "05" and "100" fail.
			string gstRegex = @"^([1-9]?[0-9])$";
			
			if (string.IsNullOrWhiteSpace(txtProductName.Text))
				errors.Add("- Please enter Product Name");
			
			if (string.IsNullOrWhiteSpace(txtHsnCode.Text))
			{
				errors.Add("- Please enter HSN Code");
			}
			else if (!Regex.IsMatch(txtHsnCode.Text, hsnSimpleRegex))
			{
				errors.Add("- Invalid HSN Code format");
			}
			
			if (string.IsNullOrWhiteSpace(txtGstRate.Text))
			{
				errors.Add("- Please enter GST Rate");
			}
			else if (!Regex.IsMatch(txtGstRate.Text, gstRegex))
			{
				errors.Add("- Invalid GST Rate format");
			}
			
			if (errors.Any())
			{
				GlobalMsgs.ShowMessageBox("ValidationError", string.Join("\n", errors));
				return false;
			}
			return true;
		}
		
		private async void btnSaveProduct_Click(object sender, EventArgs e)
		{
			if (!ValidateForm()) return;
		
			var parentForm = this.FindForm();
		
			string selectedText = drpDownStatus.SelectedItem?.ToString();
			// Reverse lookup from the shown text to its key. When no value matches, FirstOrDefault
			// yields the default pair, whose key is 0.
			SelectedStatus = Globals.ItemStatus.FirstOrDefault(x => x.Value == selectedText).Key;
			
			var model = new DataModel(TableSchemas.GetProductSchema());
			// The product name is stored upper-cased.
			model.Set("name", SelectedProductName.ToUpper());
			model.Set("status", SelectedStatus);
			model.Set("hsn_code", HsnCode);
			model.Set("gst_rate", GstRate);

			Dictionary<string, object> result = null;

			try
			{
				if (string.IsNullOrWhiteSpace(productId))
				{
					result = await sqlService.ManageProducts("add", model.GetData("add"), null);
				}
				else
				{
					// Only updates are stamped, with local time.
					model.Set("update_at", DateTime.Now);
					result = await sqlService.ManageProducts("upd", model.GetData("upd"), productId);
				}

				if (result == null)
				{
					GlobalMsgs.ShowMessageBox("GeneralError", "Failed to save product.");
					return;
				}

				// An "error" entry means the service rejected the save; the message is shown and
				// the form stays open.
				if (result.ContainsKey("error"))
				{
					GlobalMsgs.ShowMessageBox("GeneralError", result["error"].ToString());
					return;
				}

				IsConfirmed = true;
				GlobalMsgs.ShowMessageBox("GeneralSuccess", "Product details saved successfully!");
				parentForm.DialogResult = DialogResult.OK;
				parentForm.Close();
			}
			catch (Exception ex)
			{
				GlobalMsgs.ShowMessageBox("GeneralError", $"An unexpected error occurred: {ex.Message}");
			}
		}
		
		private void txtHsnCode_TextChange(object sender, EventArgs e)
		{
			GeneralFunctions.HandlePaste(sender, 8);
		}

		private void txtGstRate_TextChange(object sender, EventArgs e)
		{
			GeneralFunctions.HandlePaste(sender, 2);
		}

		private void txtHsnCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			GeneralFunctions.HandleNumericInput(e, txtHsnCode.Text, 8, false);
		}

		private void txtGstRate_KeyPress(object sender, KeyPressEventArgs e)
		{
			GeneralFunctions.HandleNumericInput(e, txtGstRate.Text, 2, false);
		}

		private void UCAddProduct_Resize(object sender, EventArgs e)
		{
			// Each resize forces these boxes back to 32 pixels, overriding the designer height of
			// 39.
			txtProductName.Height = 32;
			txtHsnCode.Height = 32;
			txtGstRate.Height = 32;
		}
	}
}
