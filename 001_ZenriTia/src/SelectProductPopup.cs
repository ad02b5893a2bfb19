/*
 * Builds a fixed dialog with a product dropdown, an optional colour dropdown and Select/Cancel
 * buttons, all filled from GlobalCache. Product names map to their ids, so the chosen name can be
 * turned back into an id. The Select handler checks the choice and sets the Selected* properties
 * before it closes the form with OK; Cancel closes it without setting them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bunifu.UI.WinForms;

namespace ZenriTia
{
    /// <summary>
    /// Picks a real product and an optional colour for a complaint whose product is missing. The
    /// complaint's stored product text is shown and preselects the product of exactly that name.
    /// ShowDialog returns OK only after a product is chosen.
    /// </summary>
    public class SelectProductPopup : Form
    {
        /// <summary>
        /// Built from GlobalCache.Products; its keys are the dropdown items, so any product name
        /// chosen is always found here.
        /// </summary>
        private readonly Dictionary<string, int> productNameIdMap = new Dictionary<string, int>();
        private readonly BunifuDropdown productDropdown;
        private readonly BunifuDropdown colorDropdown;

        public int? SelectedProductId { get; private set; }
        public string SelectedProductName { get; private set; }
        public string SelectedProductColor { get; private set; }

        public SelectProductPopup(string storedProduct)
        {
            Text = "Select Product";
            ClientSize = new Size(300, 270);
            Icon = Properties.Resources.logo;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            // Products with a blank name are left out; duplicate names keep the last id.
            foreach (var product in GlobalCache.Products)
            {
                string productName = product.Value.TryGetValue("name", out object nameObj) ? nameObj?.ToString() : null;
                if (!string.IsNullOrWhiteSpace(productName))
                {
                    productNameIdMap[productName] = product.Key;
                }
            }

            var helper = new HelperFunctions();
            // Item 0 is the placeholder; the trimmed stored product text is passed to preselect
            // the matching item, e.g. " Chair " selects "Chair" when that name exists.
            productDropdown = helper.CreateDropdown(20, 75, new[] { "--- Select Product ---" }.Concat(productNameIdMap.Keys), storedProduct?.Trim());
            // Colours are listed by name only; the chosen name is what SelectedProductColor
            // returns.
            colorDropdown = helper.CreateDropdown(20, 140, new[] { "--- Select Color ---" }.Concat(GlobalCache.GetActiveProductColors().Select(c => c.Name)));

            var storedLabel = HelperFunctions.CreateLabel("Complaint product :\n" + storedProduct, 20, 10);
            var buttonPanel = HelperFunctions.CreateButtonPanel();
            var btnSelect = HelperFunctions.CreateStyledButton("Select", 15);
            var btnCancel = HelperFunctions.CreateStyledButton("Cancel", 155);
            // None keeps the button from closing the dialog by itself, so the Click handler can
            // reject a missing product and leave the form open.
            btnSelect.DialogResult = DialogResult.None;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Image = null;
            btnCancel.BackColor = Color.Gray;
            CancelButton = btnCancel;
            buttonPanel.Controls.AddRange(new Control[] { btnSelect, btnCancel });

            Controls.AddRange(new Control[]
            {
                storedLabel, HelperFunctions.CreateLabel("Select Product :", 20, 55), productDropdown,
                HelperFunctions.CreateLabel("Select Color :", 20, 120), colorDropdown, buttonPanel
            });

            btnSelect.Click += (s, e) =>
            {
                // Index 0 is the placeholder and -1 means nothing is selected, so both count as no
                // product.
                if (productDropdown.SelectedIndex <= 0)
                {
                    GlobalMsgs.ShowMessageBox("NoSelection", "Product");
                    return;
                }

                SelectedProductName = productDropdown.SelectedItem.ToString();
                SelectedProductId = productNameIdMap[SelectedProductName];
                // The colour is optional: the placeholder leaves it null.
                SelectedProductColor = colorDropdown.SelectedIndex > 0 ? colorDropdown.SelectedItem.ToString() : null;
                // Setting DialogResult on a modal form closes it, and ShowDialog then returns OK
                // with the properties already filled.
                DialogResult = DialogResult.OK;
            };
        }
    }
}
