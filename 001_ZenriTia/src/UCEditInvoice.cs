/*
 * Loads one invoice row with its party, item and payment rows into labels and two grids, and lets
 * the user add a payment, open existing payments in dialogs, send an invoice SMS and ask for the
 * master edit. LoadInvoiceAsync fills every display and leaves the invoice row and current balance
 * in fields, which the action handlers read. Each successful write (a payment added here, a
 * payment saved through the helper dialog, an SMS sent) goes through RefreshAndNotifyAsync, which
 * reloads the screen before raising EditEvent. The action handlers do nothing until a load has
 * found the invoice.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenriTia
{
    /// <summary>
    /// Shows one invoice (tbl_invoices) with its party, items and payments. Payments are added
    /// here and viewed or edited through the HelperFunctions payment dialogs; each of them keeps
    /// the invoice's payment status.
    /// </summary>
    public partial class UCEditInvoice : UserControl
    {
        private readonly MySqlService sqlService = new MySqlService();
        private readonly HelperFunctions helper = new HelperFunctions();
        /// <summary>
        /// Used by Money for Indian digit grouping, so 1234567.5 shows as 12,34,567.50.
        /// </summary>
        private readonly CultureInfo indianCulture = new CultureInfo("en-IN");
        private readonly string invoiceId;
        /// <summary>
        /// Stays null until LoadInvoiceAsync finds the invoice; the add-payment and SMS handlers
        /// return early while it is null.
        /// </summary>
        private Dictionary<string, object> invoice;
        /// <summary>
        /// The balance read at the last load. It caps a new payment's amount and, together with a
        /// row's own amount, the limit passed to the edit dialog.
        /// </summary>
        private decimal balance;

        public event EventHandler<EditCompletedEventArgs> EditEvent;

        public event EventHandler RequestOpenMasterEdit;

        public UCEditInvoice(string id, MainForm form)
        {
            InitializeComponent();
            invoiceId = id;
            // Edits saved in the helper's payment dialog reload this screen and notify the list,
            // just as payments added here do.
            helper.PaymentSaved += async (s, e) => await RefreshAndNotifyAsync();
        }

        private async void UCEditInvoice_Load(object sender, EventArgs e)
        {
            GeneralFunctions.AttachHoverEventsToDropdowns(this);
            // The same users as for the complaint master edit may open the invoice master edit.
            btnOpenEdit.Visible = Globals.CurrentUser.UserType == Globals.UserTypes["Admin"] ||
                (Globals.CurrentUser.UserType == Globals.UserTypes["SubAdmin"] && Globals.CurrentUser.HasModule("show_mst_edit"));
            // Runs after the master-edit button's visibility is set, so the data fills in while
            // the control is already shown.
            await LoadInvoiceAsync();
        }

        private string Money(object value)
        {
            // A failed parse leaves amount at 0, so a null or non-numeric value shows as the rupee
            // symbol followed by 0.00 instead of throwing.
            decimal.TryParse(value?.ToString(), out decimal amount);
            return GeneralFunctions.GetRupeeSymbol() + amount.ToString("N2", indianCulture);
        }

        private async Task LoadInvoiceAsync()
        {
            try
            {
                // Only the first returned row is used.
                var invoices = await sqlService.GetInvoiceData(invoiceId);
                if (invoices.Count == 0)
                {
                    GlobalMsgs.ShowMessageBox("RecordNotFound", "Invoice");
                    // Returning here leaves invoice null and every label at its "N/A" default.
                    return;
                }
                invoice = invoices[0];
                // Paid and balance come from their own queries rather than being worked out from
                // grand_total.
                decimal paid = await sqlService.GetInvoicePaymentTotalAsync(invoiceId);
                balance = await sqlService.GetInvoiceBalanceAsync(invoiceId);

                lblInvoiceNo.Text = GeneralFunctions.GetStrValueOrNA(invoice, "invoice_no");
                lblOrderNo.Text = GeneralFunctions.GetStrValueOrNA(invoice, "order_no");
                lblStatus.Text = GeneralFunctions.GetStrValueOrNA(invoice, "status");
                lblPaymentStatus.Text = GeneralFunctions.GetStrValueOrNA(invoice, "payment_status");
                lblSmsSent.Text = GeneralFunctions.GetYesNoLabel(invoice["sms_sent"]);
                lblGrandTotal.Text = Money(invoice["grand_total"]);
                lblPaid.Text = Money(paid);
                lblBalance.Text = Money(balance);
                // As in the invoice list, the due date is the invoice date plus 30 days.
                if (DateTime.TryParse(invoice["invoice_date"]?.ToString(), out DateTime invoiceDate))
                {
                    // If invoice_date does not parse, both date labels keep "N/A".
                    lblInvoiceDate.Text = GeneralFunctions.FormatSQLDate(invoiceDate.ToString("yyyy-MM-dd"));
                    lblDueDate.Text = GeneralFunctions.FormatSQLDate(invoiceDate.AddDays(30).ToString("yyyy-MM-dd"));
                }

                // The invoice keeps its own copy of the party name and mobile; the rest comes from
                // the party record.
                lblPartyName.Text = GeneralFunctions.GetStrValueOrNA(invoice, "party_name");
                lblPartyMobile.Text = GeneralFunctions.GetStrValueOrNA(invoice, "party_mobile");
                // If no party row matches party_id, GSTIN and address keep "N/A".
                var parties = await sqlService.GetPartyData(GeneralFunctions.GetStringFieldValue(invoice, "party_id"), "id");
                if (parties.Count > 0)
                {
                    var party = parties[0];
                    lblPartyGstin.Text = GeneralFunctions.GetStrValueOrNA(party, "gstin");
                    lblPartyAddress.Text = $"{GeneralFunctions.GetStringFieldValue(party, "address")}, {GeneralFunctions.GetStringFieldValue(party, "city")}, " +
                        $"{GeneralFunctions.GetStringFieldValue(party, "state")} - {GeneralFunctions.GetStringFieldValue(party, "pincode")}";
                }

                // Clearing first keeps repeated reloads from duplicating rows.
                dataGridViewItems.Rows.Clear();
                int slNo = 1;
                foreach (var item in await sqlService.GetInvoiceItemsData(invoiceId))
                {
                    // Serial numbers start at 1. Price columns go through Money, while discount
                    // and GST rates are shown as stored.
                    dataGridViewItems.Rows.Add(slNo++, item["product_name"], item["hsn_code"], item["quantity"], Money(item["unit_price"]),
                        item["discount_rate"], item["gst_rate"], Money(item["gst_amount"]), Money(item["total_amount"]));
                }

                dataGridViewPayments.Rows.Clear();
                foreach (var payment in await sqlService.GetInvoicePaymentsData(invoiceId))
                {
                    // Rows.Add returns the new row's index. The first value fills the hidden
                    // payment_id column, and the raw amount kept in Tag feeds the edit limit.
                    dataGridViewPayments.Rows[dataGridViewPayments.Rows.Add(payment["payment_id"], GeneralFunctions.FormatSQLDate(payment["date_at"]),
                        GeneralFunctions.CapitalizeFirstLetter(GeneralFunctions.GetStrValueOrNA(payment, "payment_method")),
                        GeneralFunctions.GetStrValueOrNA(payment, "transaction_ref"), Money(payment["amount"]),
                        GeneralFunctions.CapitalizeFirstLetter(GeneralFunctions.GetStrValueOrNA(payment, "status")),
                        GeneralFunctions.GetStrValueOrNA(payment, "created_by"))].Tag = payment["amount"];
                }
            }
            catch (Exception ex)
            {
                // An error part-way through leaves whatever was already filled on screen.
                AppErrorHandler.HandleError("fetching invoice details", GlobalMsgs.MSG_RETRIEVE_DATA_ERROR, "UCEditInvoice_LoadInvoiceAsync", ex);
            }
        }

        /// <summary>
        /// After a save the screen shows the new figures and the invoice list reloads its page.
        /// </summary>
        private async Task RefreshAndNotifyAsync()
        {
            await LoadInvoiceAsync();
            // The "invoices" argument names the list the host should reload.
            EditEvent?.Invoke(this, new EditCompletedEventArgs("invoices"));
        }

        private void dataGridViewPayments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row or row-header column give index -1.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // The id is read from the hidden column, not from a visible cell.
            string paymentId = dataGridViewPayments.Rows[e.RowIndex].Cells["payment_id"].Value?.ToString();
            switch (dataGridViewPayments.Columns[e.ColumnIndex].Name)
            {
                case "view_act":
                    helper.CreateViewPaymentForm(paymentId);
                    break;
                case "edit_act":
                    // Editing replaces this payment, so its own amount is added back to the
                    // balance. For example, a balance of 200 and a row amount of 300 give a limit
                    // of 500. The last argument is true only when the status label reads exactly
                    // "Full Paid".
                    helper.CreateEditPaymentForm(paymentId, balance + Convert.ToDecimal(dataGridViewPayments.Rows[e.RowIndex].Tag), lblPaymentStatus.Text == "Full Paid");
                    break;
            }
        }

        private async void btnAddPayment_Click(object sender, EventArgs e)
        {
            // No invoice is loaded, either because the load has not run or because the record was
            // not found.
            if (invoice == null)
                return;
            if (string.IsNullOrWhiteSpace(txtAmount.Text))
            {
                GlobalMsgs.ShowMessageBox("ValidationError", "Please enter Payment Amount.");
                return;
            }
            if (!decimal.TryParse(txtAmount.Text, out decimal amount))
            {
                GlobalMsgs.ShowMessageBox("ValidationError", "Invalid Payment Amount entered");
                return;
            }
            // An amount equal to the balance is accepted. With a balance of 500, 500 passes and
            // 500.01 is refused.
            if (amount > balance)
            {
                GlobalMsgs.ShowMessageBox("GeneralError", "Payment cannot be greater than balance amount.");
                return;
            }

            // Keeps a second click from adding a duplicate while the inserts are awaited; the
            // finally block turns the button back on.
            btnAddPayment.Enabled = false;
            try
            {
                // Stored in lower case, as the payment edit dialog stores them.
                var payment = new DataModel(TableSchemas.GetInvoicePaymentSchema());
                payment.Set("invoice_id", invoiceId);
                payment.Set("payment_method", drpDownPaymentMethod.SelectedItem.ToString().ToLower());
                payment.Set("transaction_ref", GeneralFunctions.GetSanitizedInput(txtTransactionRef));
                payment.Set("amount", amount);
                payment.Set("currency", "INR");
                payment.Set("remarks", GeneralFunctions.GetSanitizedInput(txtRemarks));
                payment.Set("status", drpDownPaymentStatus.SelectedItem.ToString().ToLower());
                payment.Set("created_by", Globals.LoggedInUserName);
                // The payment is inserted before the balance is queried, so the status below
                // reflects this payment.
                await sqlService.ManageInvoicePayments("add", payment.GetData("add"));

                var invoiceModel = new DataModel(TableSchemas.GetInvoiceSchema());
                // Only a balance of exactly 0 counts as fully paid. For example, a grand total of
                // 1000 paid as 600 and then 400 leaves 0, giving "Full Paid".
                invoiceModel.Set("payment_status", await sqlService.GetInvoiceBalanceAsync(invoiceId) == 0 ? "Full Paid" : "Part Paid");
                await sqlService.ManageInvoices("upd", invoiceModel.GetData("upd"), invoiceId);

                GlobalMsgs.ShowMessageBox("RecordAdd", "Payment");
                // Only the text boxes are cleared; both dropdowns keep their selections.
                txtAmount.Text = txtTransactionRef.Text = txtRemarks.Text = string.Empty;
                await RefreshAndNotifyAsync();
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("adding the payment", "Payment Add Failed", "UCEditInvoice_btnAddPayment_Click", ex);
            }
            finally
            {
                btnAddPayment.Enabled = true;
            }
        }

        private async void btnSendSms_Click(object sender, EventArgs e)
        {
            // Asks for confirmation before anything is sent.
            if (invoice == null || GlobalMsgs.ShowDialogMessageBox("ConfirmQuestion", "send the Invoice SMS") != DialogResult.Yes)
                return;

            btnSendSms.Enabled = false;
            try
            {
                // An unparseable grand total becomes 0.
                decimal.TryParse(invoice["grand_total"]?.ToString(), out decimal total);
                // The mobile number and invoice number come from the labels as displayed. The
                // invariant "0.00" format gives a plain dot-decimal figure with no grouping, so
                // 1234.5 is sent as 1234.50.
                if (await helper.SendInvoiceSms(lblPartyMobile.Text, lblInvoiceNo.Text, total.ToString("0.00", CultureInfo.InvariantCulture)))
                {
                    var invoiceModel = new DataModel(TableSchemas.GetInvoiceSchema());
                    // The flag is written only when the helper reports success; the refresh then
                    // shows the new value.
                    invoiceModel.Set("sms_sent", 1);
                    await sqlService.ManageInvoices("upd", invoiceModel.GetData("upd"), invoiceId);
                    GlobalMsgs.ShowMessageBox("GeneralSuccess", "Invoice SMS sent successfully!");
                    await RefreshAndNotifyAsync();
                }
                else
                {
                    // A false result is reported here, while thrown errors go to the catch block.
                    GlobalMsgs.ShowMessageBox("GeneralError", GlobalMsgs.MSG_SMS_SEND_ERROR);
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("sending the invoice sms", GlobalMsgs.MSG_SMS_SEND_ERROR, "UCEditInvoice_btnSendSms_Click", ex);
            }
            finally
            {
                btnSendSms.Enabled = true;
            }
        }

        /// <summary>
        /// The request is raised while the host dialog still exists; the dialog closes after it.
        /// </summary>
        private void btnOpenEdit_Click(object sender, EventArgs e)
        {
            RequestOpenMasterEdit?.Invoke(this, EventArgs.Empty);
            // FindForm returns null when the control is not on a form, and then nothing is closed.
            FindForm()?.Close();
        }
    }
}
