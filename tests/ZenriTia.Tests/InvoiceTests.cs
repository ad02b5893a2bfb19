/*
 * Tests invoices from the list through the generated PDF, payments, sending and master edit, plus
 * the amount, invoice-number and order-number helpers. The constructor clears and seeds two
 * parties in different states, three invoices with items, and one payment; Dispose removes
 * everything in the 92xx id range along with the invoice edit locks. UI tests open the list with
 * OpenList, act on a row's action icon with ClickCell, and catch dialogs with Ui.OnDialog. PdfText
 * reads a page's text operators and first image, so the PDF is checked without rendering, and
 * NewLog gives the backend log written during the test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace ZenriTia.Tests
{
    /// <summary>Invoices (parties 9201-9202, invoices 92xx): list, PDF, send, edit, master edit, settings.</summary>
    public class InvoiceTests : IDisposable
    {
        private static readonly string Log = Db.BackendLog;
        /// <summary>
        /// Length of the backend log when this instance is built; NewLog skips that many
        /// characters, so only this test's requests are checked.
        /// </summary>
        private readonly long logStart = File.Exists(Log) ? new FileInfo(Log).Length : 0;

        public InvoiceTests()
        {
            // Leftovers of an interrupted run would clash with the fixed ids below, so they are
            // cleared first.
            Dispose();
            // The GSTIN prefixes differ, 09 for 9201 and 27 for 9202, which decides whether the
            // PDF splits GST into CGST and SGST or shows IGST.
            Db.Exec("INSERT INTO tbl_parties (party_id, party_uid, name, address, city, state, pincode, gstin, mobile, status) VALUES " +
                "(9201, 9201, 'T8 Noida Traders', '5 Market Road', 'Noida', 'Uttar Pradesh', '201301', '09ABCDE1234F1Z5', '9876509201', 1), " +
                "(9202, 9202, 'T8 Mumbai Mart', '7 Link Road', 'Mumbai', 'Maharashtra', '400001', '27ABCDE1234F1Z5', '9876509202', 1)");
            // Three states to colour: 9201 is Pending and dated 40 days back, 9202 is Full Paid,
            // and 9203 is Cancelled.
            Db.Exec("INSERT INTO tbl_invoices (invoice_id, invoice_no, order_no, party_id, party_name, party_mobile, invoice_date, grand_total, status, payment_status, date_at) VALUES " +
                "(9201, 'MMPL/UP/25-26/9201', 'WLX-9201', 9201, 'T8 Noida Traders', '9876509201', CURDATE() - INTERVAL 40 DAY, 2360, 'Billed', 'Pending', '2099-01-03'), " +
                "(9202, 'MMPL/UP/25-26/9202', 'WLX-9202', 9202, 'T8 Mumbai Mart', '9876509202', CURDATE(), 1180, 'Billed', 'Full Paid', '2099-01-02'), " +
                "(9203, 'MMPL/UP/25-26/9203', 'WLX-9203', 9201, 'T8 Noida Traders', '9876509201', CURDATE(), 500, 'Cancelled', 'Pending', '2099-01-01')");
            // Each item's total includes 18% GST. For 9201, 2 units at 1,180 come to 2,000 before
            // GST plus 360 GST, 2,360 in all, which matches the invoice's grand total.
            Db.Exec("INSERT INTO tbl_invoice_items (invoice_id, product_id, product_name, hsn_code, quantity, unit_price, discount_rate, gst_rate, gst_amount, amount_excl_gst, total_amount) VALUES " +
                "(9201, 1, 'T8 Water Purifier', '84212110', 2, 1180, 0, 18, 360, 2000, 2360), (9202, 1, 'T8 Water Filter', '84212120', 1, 1180, 0, 18, 180, 1000, 1180)");
            // This one cash payment of 1,180 pays 9202 in full, leaving a balance of 0.
            Db.Exec("INSERT INTO tbl_invoice_payments (invoice_id, payment_method, amount, status, created_by) VALUES (9202, 'cash', 1180, 'completed', 'T8')");
        }

        public void Dispose()
        {
            Db.Exec("DELETE FROM tbl_invoice_payments WHERE invoice_id BETWEEN 9200 AND 9299");
            Db.Exec("DELETE FROM tbl_invoice_items WHERE invoice_id BETWEEN 9200 AND 9299");
            Db.Exec("DELETE FROM tbl_invoices WHERE invoice_id BETWEEN 9200 AND 9299");
            Db.Exec("DELETE FROM tbl_parties WHERE party_id BETWEEN 9200 AND 9299");
            // Lock entity ids are compared as text; every seeded id has four digits, so the '9200'
            // to '9299' range covers them.
            Db.Exec("DELETE FROM tbl_edit_locks WHERE lock_module = 'invoices' AND entity_id BETWEEN '9200' AND '9299'");
        }

        private string NewLog() => File.ReadAllText(Log).Substring((int)logStart);

        /// <summary>
        /// Signs in, shows the invoice list and waits until invoice 9203 appears. The main form is
        /// returned too, because the search and paging controls live on it.
        /// </summary>
        private static async Task<(MainForm, UCInvoices)> OpenList()
        {
            var main = await Session.OpenMainAsync();
            main.togglePanelMain("invoices");
            var list = (UCInvoices)Ui.Field<Panel>(main, "panelMain").Controls[0];
            await Ui.Until(() => Row(list, "9203") != null);
            return (main, list);
        }

        private static DataGridView Grid(UCInvoices list) => Ui.Field<DataGridView>(list, "dataGridViewInvoices");

        /// <summary>
        /// The document column holds the invoice id as text; the result is null when the row is not
        /// on the current page or is filtered out.
        /// </summary>
        private static DataGridViewRow Row(UCInvoices list, string id) =>
            Grid(list).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells["document"].Value == id);

        /// <summary>Waits until the list shows the invoice's row anew: a save reloads it, and the reload ends within the test.</summary>
        private static Task Reloaded(UCInvoices list, string id, DataGridViewRow listed) =>
            Ui.Until(() => Row(list, id) is DataGridViewRow row && row != listed);

        /// <summary>
        /// Invokes the grid's click handler directly for the given column of the invoice's row, as
        /// a click on that icon would.
        /// </summary>
        private static void ClickCell(UCInvoices list, string id, string column) =>
            Ui.Call(list, "dataGridViewInvoices_CellContentClick", Grid(list), new DataGridViewCellEventArgs(Grid(list).Columns[column].Index, Row(list, id).Index));

        /// <summary>Clicks and returns the text of the message box that follows.</summary>
        private static async Task<string> Submit(Control button)
        {
            int shown = Ui.Messages.Count;
            Ui.Click(button);
            await Ui.Until(() => Ui.Messages.Count > shown);
            return Ui.Messages.Last();
        }

        /// <summary>Opens the edit dialog of an invoice from the list's edit icon; other dialogs land in the list.</summary>
        private static async Task<UCEditInvoice> OpenEdit(UCInvoices list, string id, List<Form> dialogs)
        {
            // Every dialog opened afterwards is appended in order, so dialogs[0] is the edit
            // dialog and a payment editor becomes dialogs[1].
            Ui.OnDialog = dialogs.Add;
            // The edit dialog is modal, so the click is queued on the list's message loop.
            list.BeginInvoke((Action)(() => ClickCell(list, id, "edit_act")));
            await Ui.Until(() => dialogs.Count > 0);
            var edit = Ui.All<UCEditInvoice>(dialogs[0]).Single();
            // Waits until the invoice-number label shows this invoice and its items have loaded.
            await Ui.Until(() => Ui.Field<Label>(edit, "lblInvoiceNo").Text == "MMPL/UP/25-26/" + id && Ui.Field<DataGridView>(edit, "dataGridViewItems").Rows.Count > 0);
            return edit;
        }

        /// <summary>The page's content, and the stored data of its first image (the UPI QR).</summary>
        private static string PdfText(byte[] pdf, out byte[] image)
        {
            var reader = new PdfReader(pdf);
            // The XObject dictionary of page 1 holds the images placed on it; its first entry is
            // taken as the QR.
            var images = reader.GetPageN(1).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
            // The raw stream bytes, still encoded as stored, can be compared with RawData of an
            // image built the same way; image is null when the page has no images.
            image = images == null ? null : PdfReader.GetStreamBytesRaw((PrStream)PdfReader.GetPdfObject(images.Get(images.Keys.First())));
            // The content stream is decoded byte for byte with ISO-8859-1, so text shows up as
            // operators such as (T8 Water Purifier)Tj that the assertions search for.
            return Encoding.GetEncoding("ISO-8859-1").GetString(reader.GetPageContent(1));
        }

        /// <summary>
        /// Checks row colours by status, then search and paging over 51 matching rows.
        /// </summary>
        [Fact]
        public void List_ColoursRowsByStatus_SearchesAndPages()
        {
            // Adds invoices 9210 to 9260 for one bulk party: 51 rows, one more than a page of 50.
            Db.Exec("INSERT INTO tbl_invoices (invoice_id, invoice_no, party_name, invoice_date, grand_total, date_at) VALUES " +
                string.Join(", ", Enumerable.Range(9210, 51).Select(id => $"({id}, 'T8/BULK/{id}', 'T8 Bulk Party', CURDATE(), 100, '2098-01-01')")));
            Ui.Run(async () =>
            {
                var (main, list) = await OpenList();
                int Argb(string id) => Row(list, id).DefaultCellStyle.BackColor.ToArgb();
                // Waits for the colouring: 9201, pending and 40 days old, is light pink; the
                // full-paid 9202 is lime green; the cancelled 9203 is indian red.
                await Ui.Until(() => Argb("9201") == Color.FromArgb(255, 182, 193).ToArgb());
                Assert.Equal(Color.LimeGreen.ToArgb(), Argb("9202"));
                Assert.Equal(Color.IndianRed.ToArgb(), Argb("9203"));

                // Calls the main form's search handler with the bulk party's name, which matches
                // none of the seeded invoices.
                Ui.Call(main, "ucSearch_SearchTermChanged", "T8 Bulk");
                // The 51 matches fill the first page with 50 rows, so the range label reads 1 - 50
                // of 51.
                await Ui.Until(() => Row(list, "9201") == null && Grid(list).Rows.Count == 50);
                Assert.Equal("Showing : 1 - 50 of 51 records", Ui.Field<Label>(main, "lblRange").Text);
                // Next shows the remaining single row, 51 - 51.
                Ui.Click(Ui.Field<Button>(main, "btnNext"));
                await Ui.Until(() => Grid(list).Rows.Count == 1);
                Assert.Equal("Showing : 51 - 51 of 51 records", Ui.Field<Label>(main, "lblRange").Text);
                Assert.Equal("T8 Bulk Party", Grid(list).Rows[0].Cells["party"].Value);
            });
        }

        /// <summary>
        /// Saves invoice 9201's PDF through the save dialog, or cancels it, and checks the file and
        /// its content.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SavePdf_WritesTheChosenFile_CancelWritesNothing(bool save)
        {
            // The temp file is deleted first, so a file from an earlier run can't pass the check.
            string path = Path.Combine(Path.GetTempPath(), "t8-invoice-9201.pdf");
            File.Delete(path);
            // The items come to 2,359.75: the PDF prints 2,360.00 with a Round Off of 0.25.
            Db.Exec("UPDATE tbl_invoice_items SET total_amount = 2359.75 WHERE invoice_id = 9201");
            Ui.Run(async () =>
            {
                var (main, list) = await OpenList();
                bool closed = false;
                // The save dialog's name box starts with the suggested name, the invoice number
                // with slashes turned into underscores. The handler puts the test path there and
                // presses Save or Cancel.
                Ui.OnDialog = dialog =>
                {
                    var name = Ui.All<ComboBox>(dialog).First(c => c.Text == "invoice-MMPL_UP_25-26_9201.pdf");
                    name.Text = path;
                    Ui.All<Button>(dialog).First(b => b.Text.Contains(save ? "Save" : "Cancel")).PerformClick();
                    closed = true;
                };
                ClickCell(list, "9201", "pdf_act");
                // Waits for the handler and for every overlay form to hide, so the PDF is written
                // before the file is checked outside Ui.Run.
                await Ui.Until(() => closed && Application.OpenForms.OfType<OverlayForm>().All(f => !f.Visible));
            });
            Assert.Equal(save, File.Exists(path));
            if (!save) return;
            byte[] pdf = File.ReadAllBytes(path);
            Assert.Equal(1, new PdfReader(pdf).NumberOfPages);
            // qr receives the raw bytes of the page's first image.
            string text = PdfText(pdf, out byte[] qr);
            // Each part is a text operand in parentheses. The seller and the buyer both have 09
            // GSTINs, so the tax shows as CGST and SGST at 9% each, and the words spell the
            // rounded total.
            foreach (var part in new[] { "(This is a Computer Generated Invoice)", "(MMPL Demo Pvt Ltd)", "(GSTIN: 09AAACM1234A1Z5)", "(T8 Noida Traders)", "(GSTIN: 09ABCDE1234F1Z5)",
                "(MMPL/UP/25-26/9201)", "(WLX-9201)", "(T8 Water Purifier)", "(84212110)", "(CGST @ 9%)", "(SGST @ 9%)", "( 0.25)", "( 2,360.00)",
                "(E. & O.E.)", "(INR Two Thousand Three Hundred and Sixty Rupees Only)", "(Scan to Pay)", "(000123456789)", "(DEMO0000123)" })
            {
                Assert.Contains(part, text);
            }
            // The QR image is stored as iTextSharp stores the QR of the rounded total's UPI link.
            string upi = (string)Db.Scalar("SELECT upi_handle FROM tbl_mmpl_data ORDER BY id LIMIT 1");
            // The UPI link carries the rounded total as am=2360, not 2359.75; encoding it with the
            // same QR settings must give exactly the stored bytes.
            Assert.Equal(iTextSharp.text.Image.GetInstance(QRCoder.PngByteQRCodeHelper.GetQRCode(upi + "&am=2360", QRCoder.QRCodeGenerator.ECCLevel.L, 10)).RawData, qr);
            File.Delete(path);
        }

        /// <summary>
        /// A 09 GSTIN, the same state code as the seller's, splits 360 of GST into CGST and SGST of
        /// 180 each. A 27 GSTIN or an empty one gives a single IGST line of 360, and the label in
        /// absent must not appear.
        /// </summary>
        [Theory]
        [InlineData("09ABCDE1234F1Z5", "(CGST @ 9%)Tj", "(SGST @ 9%)Tj", "(IGST")]
        [InlineData("27ABCDE1234F1Z5", "(IGST @ 18%)Tj", "( 360.00)Tj", "(CGST")]
        [InlineData("", "(IGST @ 18%)Tj", "( 360.00)Tj", "(SGST")]
        public void Pdf_SplitsGstByTheBuyersState(string gstin, string line, string amount, string absent)
        {
            // Null database values become empty strings, since the company details are passed as a
            // string dictionary.
            string Str(object v) => v?.ToString() ?? "";
            var company = Db.Rows("SELECT * FROM tbl_mmpl_data ORDER BY id LIMIT 1")[0].ToDictionary(c => c.Key, c => Str(c.Value));
            var party = new Dictionary<string, string> { ["name"] = "T8 Buyer", ["gstin"] = gstin, ["address"] = "1 Road", ["city"] = "C", ["state"] = "S", ["pincode"] = "1" };
            var invoice = new Dictionary<string, string> { ["invoice_no"] = "T8/1", ["invoice_date"] = DateTime.Today.ToString(), ["order_no"] = "WLX-1" };
            var items = new List<Dictionary<string, object>> { new Dictionary<string, object> { ["product_name"] = "T8 Item", ["hsn_code"] = "8421",
                ["quantity"] = 2, ["unit_price"] = 1180m, ["discount_rate"] = 0m, ["gst_rate"] = 18, ["amount_excl_gst"] = 2000m, ["gst_amount"] = 360m, ["total_amount"] = 2360m } };
            // Calls the generator directly, without the UI, and reads the page text; the image is
            // ignored.
            string text = PdfText(PdfGenerator.GenerateInvoicePdf(company, party, invoice, items), out _);
            Assert.Contains(line, text);
            Assert.Contains(amount, text);
            Assert.DoesNotContain(absent, text);
            // Splitting on the 180.00 operand gives 3 parts only when it occurs twice, once for
            // CGST and once for SGST.
            if (gstin.StartsWith("09")) Assert.Equal(3, text.Split(new[] { "( 180.00)Tj" }, StringSplitOptions.None).Length);
        }

        /// <summary>
        /// Covers a confirmed send, a declined confirmation, and a confirmed send the backend
        /// refuses.
        /// </summary>
        [Theory]
        [InlineData(true, false)]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void Send_PostsPdfAndPayloadToTheBackend_AndMarksSent(bool yes, bool refused)
        {
            // Sent PDFs are expected in an invoices folder beside the backend log; the old file is
            // deleted so only this send can create it.
            string stored = Path.Combine(Path.GetDirectoryName(Log), "invoices/invoice-MMPL_UP_25-26_9202.pdf");
            File.Delete(stored);
            // The backend answers 400 to an invoice without a number.
            if (refused) Db.Exec("UPDATE tbl_invoices SET invoice_no = '' WHERE invoice_id = 9202");
            Ui.Run(async () =>
            {
                var (main, list) = await OpenList();
                // Yes confirms the send; No cancels it.
                Ui.Answer = yes ? DialogResult.Yes : DialogResult.No;
                ClickCell(list, "9202", "sms_act");
                // The message box text tells the three outcomes apart, and the test waits for the
                // one it expects.
                string expected = !yes ? "Invoice Message sending was cancelled." : refused ? "Invoice sending failed. Please try again." : "Invoice sent successfully!";
                await Ui.Until(() => Ui.Messages.Contains(expected));
            });
            // sms_sent becomes 1 only when the send is confirmed and accepted.
            Assert.Equal(yes && !refused ? 1 : 0, Convert.ToInt32(Db.Scalar("SELECT sms_sent FROM tbl_invoices WHERE invoice_id = 9202")));
            string log = NewLog();
            if (refused)
            {
                // The refused request is logged with status 400 under the save_orderinvoice
                // action.
                Assert.Contains("\"action\":\"save_orderinvoice\",\"status\":400", log);
                return;
            }
            // The payload names the PDF file only when the send was confirmed.
            Assert.Equal(yes, log.Contains("\"invoice_file\":\"invoice-MMPL_UP_25-26_9202.pdf"));
            if (!yes) return;
            Assert.Contains("\"party\":{\"party_id\":\"9202\"", log);
            Assert.Contains("\"invoice_no\":\"MMPL/UP/25-26/9202\"", log);
            // Buyer 9202's GSTIN starts with 27, so the stored PDF shows IGST at 18%.
            Assert.Contains("(IGST @ 18%)", PdfText(File.ReadAllBytes(stored), out _));
        }

        /// <summary>
        /// Opens 9201 for editing, pays it off in two payments and sends its SMS.
        /// </summary>
        [Fact]
        public void Edit_ShowsTheInvoice_SavesPayments_AndSendsTheSms()
        {
            Ui.Run(async () =>
            {
                var (main, list) = await OpenList();
                var edit = await OpenEdit(list, "9201", new List<Form>());
                Assert.Equal("T8 Noida Traders", Ui.Field<Label>(edit, "lblPartyName").Text);
                // Nothing is paid yet, so the balance equals the 2,360 total.
                Assert.EndsWith("2,360.00", Ui.Field<Label>(edit, "lblBalance").Text);
                Assert.Equal("T8 Water Purifier", Ui.Field<DataGridView>(edit, "dataGridViewItems").Rows[0].Cells["Product"].Value);

                var amount = Ui.Field<Control>(edit, "txtAmount");
                // 1,000 leaves 1,360 owing and sets Part Paid; another 1,360 clears the balance
                // and sets Full Paid. Both the dialog label and the list row must show each
                // status.
                foreach (var (pay, status) in new[] { ("1000", "Part Paid"), ("1360", "Full Paid") })
                {
                    amount.Text = pay;
                    Assert.Equal("Payment added successfully.", await Submit(Ui.Field<Button>(edit, "btnAddPayment")));
                    Assert.Equal(status, Db.Scalar("SELECT payment_status FROM tbl_invoices WHERE invoice_id = 9201"));
                    await Ui.Until(() => Ui.Field<Label>(edit, "lblPaymentStatus").Text == status && Row(list, "9201")?.Cells["payment_status"].Value as string == status);
                }
                Assert.EndsWith(" 0.00", Ui.Field<Label>(edit, "lblBalance").Text);

                // Kept so Reloaded can tell when the list replaces this row after the SMS is sent.
                var listed = Row(list, "9201");
                Ui.Click(Ui.Field<Button>(edit, "btnSendSms"));
                await Ui.Until(() => Ui.Messages.Contains("Invoice SMS sent successfully!"));
                await Reloaded(list, "9201", listed);
            });
            // The SMS request carries the party's mobile and the invoice number with the total to
            // two decimals, joined by |.
            Assert.Contains("\"numbers\":\"9876509201\",\"variables_values\":\"MMPL/UP/25-26/9201|2360.00\"", NewLog());
        }

        /// <summary>
        /// Each case enters a payment, either new or an edit of an existing one, and checks the
        /// message and the sum of payments afterwards. 9201 starts with 2,360 owing; 9202 starts
        /// fully paid.
        /// </summary>
        [Theory]
        [InlineData("9201", false, "", "Please enter Payment Amount.", 0)]
        [InlineData("9201", false, "12a", "Invalid Payment Amount entered", 0)]
        [InlineData("9201", false, "2360.01", "Payment cannot be greater than balance amount.", 0)]
        [InlineData("9202", false, "500", "Payment cannot be greater than balance amount.", 1180)]
        [InlineData("9202", true, "1500", "Payment cannot be greater than previous payment amount, as the invoice is fully paid.", 1180)]
        [InlineData("9202", true, "1000", "The payment detail(s) have been modified successfully.", 1000)]
        [InlineData("9201", true, "2360.01", "Payment cannot be greater than balance amount.", 1000)]
        [InlineData("9201", true, "2000", "The payment detail(s) have been modified successfully.", 2000)]
        public void Payment_IsCheckedAgainstTheBalance(string id, bool editExisting, string pay, string message, int paid)
        {
            // An edited payment may grow up to the balance plus its own amount (here 1,360 + 1,000).
            if (editExisting && id == "9201") Db.Exec("INSERT INTO tbl_invoice_payments (invoice_id, payment_method, amount, status, created_by) VALUES (9201, 'upi', 1000, 'pending', 'T8')");
            // Method and status of the stored payments, read before the UI runs so the end can
            // check that an edit keeps them; the value is null when the invoice has no payments.
            object method = Db.Scalar($"SELECT MAX(CONCAT(payment_method, '/', status)) FROM tbl_invoice_payments WHERE invoice_id = {id}");
            Ui.Run(async () =>
            {
                var (main, list) = await OpenList();
                var dialogs = new List<Form>();
                // dialogs collects the edit dialog first and, in edit cases, the payment editor
                // second.
                var edit = await OpenEdit(list, id, dialogs);
                Control amount = Ui.Field<Control>(edit, "txtAmount"), submit = Ui.Field<Button>(edit, "btnAddPayment");
                // In edit cases the amount box and submit button come from the payment editor. The
                // box is found by its starting text: 1000.00 for the payment added to 9201, or
                // 1180.00 for 9202's payment.
                if (editExisting)
                {
                    var payments = Ui.Field<DataGridView>(edit, "dataGridViewPayments");
                    // The payments are listed after the items.
                    await Ui.Until(() => payments.Rows.Count > 0);
                    // From the message loop: the dialog may open before the click returns.
                    edit.BeginInvoke((Action)(() => Ui.Call(edit, "dataGridViewPayments_CellContentClick", payments, new DataGridViewCellEventArgs(payments.Columns["edit_act"].Index, 0))));
                    // The payment editor is the second dialog caught.
                    await Ui.Until(() => dialogs.Count > 1);
                    amount = Ui.All<Control>(dialogs[1]).First(c => c.Text == (id == "9201" ? "1000.00" : "1180.00"));
                    submit = Ui.All<Button>(dialogs[1]).First(b => b.Text == "Submit");
                }
                amount.Text = pay;
                var listed = Row(list, id);
                Assert.EndsWith(message, await Submit(submit));
                // Only a successful save reloads the list row; a refused one leaves it as it is.
                if (message.EndsWith("successfully.")) await Reloaded(list, id, listed);
                // Nested modal loops left open keep Mono from exiting: close them innermost first.
                foreach (var dialog in Enumerable.Reverse(dialogs)) dialog.Close();
                // Waits until every caught dialog is hidden before Ui.Run returns.
                await Ui.Until(() => dialogs.All(d => !d.Visible));
            });
            // Sum of payments afterwards. For example, 9202's 1,180 edited to 1,000 sums to 1,000.
            // Refused cases keep the starting sum: 0 for 9201, or 1,000 when that payment was
            // added.
            Assert.Equal(paid, Convert.ToInt32(Db.Scalar($"SELECT COALESCE(SUM(amount), 0) FROM tbl_invoice_payments WHERE invoice_id = {id}")));
            // An edit keeps the stored method and status.
            Assert.Equal(method, Db.Scalar($"SELECT MAX(CONCAT(payment_method, '/', status)) FROM tbl_invoice_payments WHERE invoice_id = {id}"));
        }

        /// <summary>
        /// Opens master edit from the edit dialog and changes the order number and the first item's
        /// quantity. It then checks that the totals are recomputed and the lock is released.
        /// </summary>
        [Fact]
        public void MasterEdit_SavesAChangedFieldAndItem()
        {
            Ui.Run(async () =>
            {
                var (main, list) = await OpenList();
                var edit = await OpenEdit(list, "9201", new List<Form>());
                // Master edit replaces the list in the main panel rather than opening a dialog.
                Ui.Click(Ui.Field<Button>(edit, "btnOpenEdit"));
                var panel = Ui.Field<Panel>(main, "panelMain");
                await Ui.Until(() => panel.Controls.Count == 1 && panel.Controls[0] is UCMasterEditInvoice);
                var master = panel.Controls[0];
                var items = Ui.Field<DataGridView>(master, "dataGridViewItems");
                // Waits for a real item row, skipping the grid's new-row line.
                await Ui.Until(() => items.Rows.Cast<DataGridViewRow>().Any(r => !r.IsNewRow));
                Assert.Equal("WLX-9201", Ui.Field<TextBox>(master, "txtOrderNo").Text);
                Ui.Field<TextBox>(master, "txtOrderNo").Text = "WLX-9201-T8";
                // At 1,180 per unit including 18% GST, 3 units come to 3,000 before GST, 540 of
                // GST and 3,540 in all.
                items.Rows[0].Cells["quantity"].Value = "3";
                Assert.Equal("Invoice updated successfully.", await Submit(Ui.Field<Button>(master, "btnUpdate")));
                // After saving, the main panel shows the invoice list again with 9201 listed.
                await Ui.Until(() => panel.Controls.Count == 1 && panel.Controls[0] is UCInvoices reloaded && Row(reloaded, "9201") != null);
            });
            var invoice = Db.Rows("SELECT order_no, grand_total FROM tbl_invoices WHERE invoice_id = 9201")[0];
            Assert.Equal("WLX-9201-T8", invoice["order_no"]);
            Assert.Equal(3540m, invoice["grand_total"]);
            var item = Db.Rows("SELECT quantity, gst_amount, total_amount FROM tbl_invoice_items WHERE invoice_id = 9201").Single();
            Assert.Equal((3, 540m, 3540m), (Convert.ToInt32(item["quantity"]), (decimal)item["gst_amount"], (decimal)item["total_amount"]));
            // No edit lock row is left for 9201 once the update is saved.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM tbl_edit_locks WHERE lock_module = 'invoices' AND entity_id = '9201'"));
        }

        /// <summary>
        /// Checks that the Invoice Settings entry in the utilities menu opens the settings dialog
        /// with its bank and payment section.
        /// </summary>
        [Fact]
        public void InvoiceSettings_OpensFromTheUtilitiesMenu()
        {
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                Form dialog = null;
                Ui.OnDialog = f => dialog = f;
                var item = Ui.Field<ToolStripDropDownButton>(main, "menuUtilities").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Invoice Settings");
                // PerformClick opens a modal dialog, so it is queued with BeginInvoke.
                main.BeginInvoke((Action)item.PerformClick);
                await Ui.Until(() => dialog != null);
                Assert.IsType<InvoiceSettings>(dialog);
                Assert.True(dialog.Visible);
                Assert.Contains(Ui.All<Control>(dialog), c => c.Text == "Bank and Payment");
                dialog.Close();
            });
        }

        /// <summary>
        /// Amounts are spelled with crore and lakh, e.g. 12345678.9 as 1,23,45,678 rupees and 90
        /// paise. Paise follow Rupees, and zero gives Zero Rupees without Only.
        /// </summary>
        [Theory]
        [InlineData("2360", "Two Thousand Three Hundred and Sixty Rupees Only")]
        [InlineData("1596.52", "One Thousand Five Hundred and Ninety Six Rupees and Fifty Two Paise Only")]
        [InlineData("12345678.9", "One Crore Twenty Three Lakh Forty Five Thousand Six Hundred and Seventy Eight Rupees and Ninety Paise Only")]
        [InlineData("105", "One Hundred and Five Rupees Only")]
        [InlineData("0", "Zero Rupees")]
        public void AmountInWords_UsesTheIndianSystem(string amount, string words)
        {
            // The invariant culture parses the decimal point the same way under any machine
            // locale.
            Assert.Equal(words, GeneralFunctions.ConvertAmountToWords(decimal.Parse(amount, System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// {fy} is replaced by the current financial year and {last} by the one before. The counter
        /// adds 1 and grows past three digits, so 999 becomes 1000; it restarts at 001 in a new
        /// year or when there is no previous number, and it gives an empty string when the number
        /// has no counter.
        /// </summary>
        [Theory]
        [InlineData(null, "MMPL/UP/{fy}/001")]
        [InlineData("MMPL/UP/{fy}/041", "MMPL/UP/{fy}/042")]
        [InlineData("MMPL/UP/{fy}/999", "MMPL/UP/{fy}/1000")]
        [InlineData("MMPL/UP/{last}/120", "MMPL/UP/{fy}/001")]
        [InlineData("MMPL/UP/{fy}", "")]
        public void InvoiceNumber_CountsOnWithinTheFinancialYear_AndRestartsInANewOne(string previous, string next)
        {
            var today = DateTime.Today;
            // The financial year starts in April: from month 4 on it began this calendar year,
            // otherwise the year before.
            int start = today.Month >= 4 ? today.Year : today.Year - 1;
            // Writes each year as two digits, e.g. a start of 2025 gives 25-26 and {last} gives
            // 24-25.
            string Fy(string s) => s?.Replace("{fy}", $"{start % 100:D2}-{(start + 1) % 100:D2}").Replace("{last}", $"{(start - 1) % 100:D2}-{start % 100:D2}");
            Assert.Equal(Fy(next), GeneralFunctions.GetInvoiceNumber(Fy(previous)));
        }

        [Theory]
        [InlineData("order", null, "WLX-001")]
        [InlineData("order", "WLX-009", "WLX-010")]
        [InlineData("order", "WLX-2500001", "WLX-2500002")]
        [InlineData("order", "WLX", "")]
        [InlineData("fy", "2025-03-31", "24-25")]
        [InlineData("fy", "2025-04-01", "25-26")]
        [InlineData("fy", "2099-12-31", "99-00")]
        public void OrderNumber_AndFinancialYear(string kind, string input, string expected)
        {
            // Order numbers add 1 and keep at least three digits, e.g. WLX-009 becomes WLX-010,
            // and a number without digits gives an empty string. The financial year changes at the
            // start of April, and 2099 runs into 00 through the modulo.
            Assert.Equal(expected, kind == "order" ? GeneralFunctions.GetOrderNumber(input) : GeneralFunctions.GetFinancialYear(DateTime.Parse(input)));
        }
    }
}
