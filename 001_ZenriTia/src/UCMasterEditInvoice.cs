/*
 * Edits an invoice and its items while holding the "invoices" edit lock for invoiceId. Load takes
 * the lock, then fills the invoice fields, the party dropdown and the item grid. Grid edits and
 * saving both go through ReadItem, which re-derives each row's amounts, and UpdateGrandTotal sums
 * them. Saving writes the invoice fields, deletes every item of the invoice and re-adds one row
 * per grid line, then releases the lock and raises EditEvent. Go Back releases the lock without
 * saving. The lock is released only on those two paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZenriTia
{
    /// <summary>
    /// Edits an invoice's own fields and its items under the "invoices" edit lock. The items are
    /// saved as a new set: ManageInvoiceItems updates and deletes by invoice id only.
    /// </summary>
    public partial class UCMasterEditInvoice : UserControl
    {
        private readonly MySqlService sqlService = new MySqlService();
        private readonly MySqlEditLockManager lockManager = new MySqlEditLockManager();
        private readonly MainForm mainForm;
        private readonly string invoiceId;
        /// <summary>
        /// Active parties keyed by party id, filled in Load. btnUpdate reads a newly chosen party's
        /// mobile from here.
        /// </summary>
        private Dictionary<int, Dictionary<string, object>> parties = new Dictionary<int, Dictionary<string, object>>();
        /// <summary>
        /// The invoice's party id as loaded, or 0 when party_id doesn't parse. Party fields are
        /// written only when the selection differs from it.
        /// </summary>
        private int originalPartyId;

        /// <summary>
        /// Raised once after a successful save, with "invoices". It is not raised on Go Back.
        /// </summary>
        public event EventHandler<EditCompletedEventArgs> EditEvent;

        public UCMasterEditInvoice(string id, MainForm form)
        {
            InitializeComponent();
            invoiceId = id;
            mainForm = form;
        }

        private async void UCMasterEditInvoice_Load(object sender, EventArgs e)
        {
            GeneralFunctions.AttachHoverEventsToDropdowns(this);
            // A record locked by another editor is refused (the lock manager tells the user).
            if (string.IsNullOrEmpty(invoiceId) || !await lockManager.AcquireEditLockAsync(entityId: invoiceId, entityType: "invoices"))
            {
                // With no id, or with the lock refused, nothing is loaded and the invoice list is
                // shown instead.
                mainForm.togglePanelMain("invoices");
                return;
            }

            try
            {
                var invoices = await sqlService.GetInvoiceData(invoiceId);
                if (invoices.Count == 0)
                {
                    GlobalMsgs.ShowMessageBox("RecordNotFound", "Invoice");
                    // The fields stay empty and the screen stays open.
                    return;
                }
                var invoice = invoices[0];
                txtInvoiceNo.Text = GeneralFunctions.GetStringFieldValue(invoice, "invoice_no");
                txtOrderNo.Text = GeneralFunctions.GetStringFieldValue(invoice, "order_no");
                // Only a DateTime value is applied, so a null date leaves the picker at its
                // default.
                if (invoice["invoice_date"] is DateTime invoiceDate)
                {
                    dtInvoiceDate.Value = invoiceDate;
                }
                drpDownStatus.SelectedItem = GeneralFunctions.GetStringFieldValue(invoice, "status");
                drpDownPaymentStatus.SelectedItem = GeneralFunctions.GetStringFieldValue(invoice, "payment_status");

                // The invoice's party stays selectable even when it is no longer active.
                parties = await sqlService.FetchActiveParties();
                // TryParse sets originalPartyId to 0 when the value is missing or not a number.
                int.TryParse(GeneralFunctions.GetStringFieldValue(invoice, "party_id"), out originalPartyId);
                if (!parties.ContainsKey(originalPartyId))
                {
                    // This entry goes in ahead of the active parties, so it appears at the top.
                    // Without it, the First call below would throw for an inactive party, and the
                    // catch would report a load error.
                    drpDownParty.Items.Add(new ComboBoxItem { Text = GeneralFunctions.GetStringFieldValue(invoice, "party_name"), Value = originalPartyId });
                }
                foreach (var party in parties)
                {
                    drpDownParty.Items.Add(new ComboBoxItem { Text = GeneralFunctions.GetStringFieldValue(party.Value, "name"), Value = party.Key });
                }
                // First matches on Value. The entry always exists, either from parties or from the
                // line above.
                drpDownParty.SelectedItem = drpDownParty.Items.Cast<ComboBoxItem>().First(p => p.Value == originalPartyId);

                foreach (var item in await sqlService.GetInvoiceItemsData(invoiceId))
                {
                    // Values must follow the designer's column order, from product_id through
                    // total_amount. The stored Amount is shown as it is and is only recomputed
                    // when a cell in that row is edited.
                    dataGridViewItems.Rows.Add(item["product_id"], item["product_name"], item["hsn_code"], item["quantity"],
                        item["unit_price"], item["discount_rate"], item["gst_rate"], item["total_amount"]);
                }
                // The label sums amounts re-derived by ReadItem, not the Amount cells. It can
                // therefore differ from the stored row totals shown.
                UpdateGrandTotal();
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("fetching invoice details", GlobalMsgs.MSG_RETRIEVE_DATA_ERROR, "UCMasterEditInvoice_Load", ex);
            }
        }

        /// <summary>
        /// Reads one grid row into a tbl_invoice_items row, its amounts worked out from the
        /// GST-inclusive unit price; null when a value is missing or not a number.
        /// </summary>
        private Dictionary<string, object> ReadItem(DataGridViewRow row)
        {
            // Null when the cell has no value; otherwise the trimmed text.
            string Cell(string name) => row.Cells[name].Value?.ToString().Trim();
            // Product must be non-blank, quantity and GST % must be whole numbers, and unit price
            // must be a decimal. A null discount counts as "0", but any other text that doesn't
            // parse rejects the row, empty text included. For example, quantity "2.5" or GST
            // "18.5" returns null.
            if (string.IsNullOrEmpty(Cell("product_name")) || !int.TryParse(Cell("quantity"), out int quantity) ||
                !decimal.TryParse(Cell("unit_price"), out decimal unitPrice) || !decimal.TryParse(Cell("discount_rate") ?? "0", out decimal discount) ||
                !int.TryParse(Cell("gst_rate"), out int gstRate))
            {
                return null;
            }

            // The fourth value returned is not used. Math.Round below uses banker's rounding by
            // default, so 12.345 is stored as 12.34.
            var (taxableValue, gstAmount, totalValue, _) = GeneralFunctions.CalculateGstValues(unitPrice, quantity, gstRate, discount);
            return new Dictionary<string, object>
            {
                { "invoice_id", invoiceId },
                { "product_id", int.TryParse(Cell("product_id"), out int productId) ? productId : (object)null },
                { "product_name", Cell("product_name") },
                { "hsn_code", Cell("hsn_code") },
                { "quantity", quantity },
                { "unit_price", unitPrice },
                { "discount_rate", discount },
                { "gst_rate", gstRate },
                { "amount_excl_gst", Math.Round(taxableValue, 2) },
                { "gst_amount", Math.Round(gstAmount, 2) },
                { "total_amount", Math.Round(totalValue, 2) }
            };
        }

        /// <summary>
        /// Drops the blank placeholder row that AllowUserToAddRows keeps at the bottom; without
        /// this it would read as an invalid item.
        /// </summary>
        private IEnumerable<DataGridViewRow> ItemRows => dataGridViewItems.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);

        private decimal UpdateGrandTotal()
        {
            // Rows that fail ReadItem add nothing; with no valid rows the total is 0.
            decimal grandTotal = ItemRows.Select(ReadItem).Where(i => i != null).Sum(i => (decimal)i["total_amount"]);
            // "N2" gives two decimals with group separators, for example 1234.5 becomes 1,234.50.
            // The returned value is also what btnUpdate saves as grand_total.
            lblGrandTotal.Text = GeneralFunctions.GetRupeeSymbol() + grandTotal.ToString("N2");
            return grandTotal;
        }

        private void dataGridViewItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // An invalid row gets an empty Amount cell, because item is null.
            var item = ReadItem(dataGridViewItems.Rows[e.RowIndex]);
            dataGridViewItems.Rows[e.RowIndex].Cells["total_amount"].Value = item?["total_amount"];
            UpdateGrandTotal();
        }

        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            var errors = new List<string>();
            if (string.IsNullOrWhiteSpace(txtInvoiceNo.Text))
            {
                errors.Add("- Please enter Invoice No.");
            }
            // Nulls are kept so that index i matches the grid row; the second row failing is
            // reported as "Item 2".
            var items = ItemRows.Select(ReadItem).ToList();
            if (items.Count == 0)
            {
                errors.Add("- Please enter at least one item.");
            }
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] == null)
                {
                    errors.Add($"- Item {i + 1}: please enter the product, a whole quantity, the unit price and the GST %.");
                }
            }
            if (errors.Count > 0)
            {
                GlobalMsgs.ShowMessageBox("ValidationError", string.Join("\n", errors));
                return;
            }

            var model = new DataModel(TableSchemas.GetInvoiceSchema());
            model.Set("invoice_no", txtInvoiceNo.Text.Trim());
            model.Set("order_no", txtOrderNo.Text.Trim());
            // Saved as yyyy-MM-dd text, dropping the time part.
            model.Set("invoice_date", dtInvoiceDate.Value.ToString("yyyy-MM-dd"));
            model.Set("status", drpDownStatus.SelectedItem?.ToString());
            model.Set("payment_status", drpDownPaymentStatus.SelectedItem?.ToString());
            // Recomputed from the grid at save time, so it matches the items saved below.
            model.Set("grand_total", UpdateGrandTotal());
            // The party's name and mobile are copied onto the invoice only when another party is
            // chosen.
            var party = (ComboBoxItem)drpDownParty.SelectedItem;
            if (party.Value != originalPartyId)
            {
                model.Set("party_id", party.Value);
                model.Set("party_name", party.Text);
                // Every dropdown entry other than the one carrying originalPartyId came from
                // parties, so this lookup finds its key.
                model.Set("party_mobile", GeneralFunctions.GetStringFieldValue(parties[party.Value], "mobile"));
            }

            // Stays disabled after success, since the screen is then replaced. It is enabled again
            // only in the catch.
            btnUpdate.Enabled = false;
            try
            {
                // The steps run in order: invoice, then delete all items by invoice id, then add
                // each item. If one throws, the later steps are skipped.
                await sqlService.ManageInvoices("upd", model.GetData("upd"), invoiceId);
                await sqlService.ManageInvoiceItems("del", null, invoiceId);
                foreach (var item in items)
                {
                    await sqlService.ManageInvoiceItems("add", item);
                }

                GlobalMsgs.ShowMessageBox("RecordEdit", "Invoice");
                // Released before EditEvent, which opens the invoice list in place of this screen.
                await lockManager.ReleaseLockAsync(invoiceId, "invoices");
                EditEvent?.Invoke(this, new EditCompletedEventArgs("invoices"));
            }
            catch (Exception ex)
            {
                btnUpdate.Enabled = true;
                AppErrorHandler.HandleError("updating invoice details", "Invoice Update Failed", "UCMasterEditInvoice_btnUpdate_Click", ex);
            }
        }

        private async void btnGoBack_Click(object sender, EventArgs e)
        {
            // Releases the lock before returning to the list, whether or not anything was changed.
            await lockManager.ReleaseLockAsync(invoiceId, "invoices");
            mainForm.togglePanelMain("invoices");
        }
    }
}
