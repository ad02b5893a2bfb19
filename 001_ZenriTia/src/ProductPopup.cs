/*
 * Borderless popup list of product names that never takes focus itself. The owner fills it with
 * FillProducts, which reads one column from rows keyed by id, or with UpdateList, which takes
 * plain strings. Pressing Enter on a selection, or clicking the list, raises ItemSelected with the
 * item's text. The WS_EX_NOACTIVATE style and the OnActivated override work together to keep
 * typing in the owner's text box named by TargetControlName while the list is visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class ProductPopup : Form
    {
        public event Action<string> ItemSelected;
        /// <summary>
        /// Looked up by control name, searching recursively through the owner's child controls.
        /// </summary>
        public string TargetControlName { get; set; } = "txtProduct";

        public ProductPopup()
        {
            InitializeComponent();

            listBoxProducts.KeyDown += ListBoxProducts_KeyDown;
            listBoxProducts.MouseClick += ListBoxProducts_MouseClick;
        }

        /// <summary>
        /// Exposes the list so the owner can move the selection, e.g. from arrow keys typed in its
        /// text box.
        /// </summary>
        public ListBox ListBoxProducts => listBoxProducts;

        public void FillProducts(Dictionary<int, Dictionary<string, object>> productsDict, string columnKey = "name")
        {
            listBoxProducts.Items.Clear();

            foreach (var kvp in productsDict)
            {
                // Rows lacking the column, or holding null in it, show as "Unknown". Only the text
                // is stored, so the dictionary key is lost.
                string nameValue = "Unknown";
                if (kvp.Value.TryGetValue(columnKey, out var value) && value != null)
                {
                    nameValue = value.ToString();
                }

                listBoxProducts.Items.Add(nameValue);
            }
        }

        private void ListBoxProducts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && listBoxProducts.SelectedItem != null)
            {
                RaiseItemSelected(listBoxProducts.SelectedItem.ToString());
                // Marking Enter handled stops further default processing of the key.
                e.Handled = true;
            }
        }

        private void ListBoxProducts_MouseClick(object sender, MouseEventArgs e)
        {
            // A click raises the event with whatever item is selected after the click. With
            // nothing selected, no event is raised.
            if (listBoxProducts.SelectedItem != null)
            {
                ItemSelected?.Invoke(listBoxProducts.SelectedItem.ToString());
            }
        }

        private void RaiseItemSelected(string selectedItem)
        {
            ItemSelected?.Invoke(selectedItem);
        }

        public void UpdateList(List<string> items)
        {
            // BeginUpdate and EndUpdate suppress repainting while the list is cleared and
            // refilled.
            listBoxProducts.BeginUpdate();
            listBoxProducts.Items.Clear();
            listBoxProducts.Items.AddRange(items.ToArray());
            listBoxProducts.EndUpdate();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // If the popup does get activated, focus goes straight back to the owner's text box.
            // If no such control exists or it is not a TextBox, nothing happens.
            if (Owner is Form ownerForm)
            {
                if (ownerForm.Controls.Find(TargetControlName, true).FirstOrDefault() is TextBox targetTextBox)
                {
                    if (!targetTextBox.Focused)
                    {
                        targetTextBox.Focus();
                    }
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Extended window style bit for WS_EX_NOACTIVATE, so clicking or showing the
                // window does not make it the active window.
                cp.ExStyle |= 0x08000000; // WS_EX_NOACTIVATE
                return cp;
            }
        }
    }
}
