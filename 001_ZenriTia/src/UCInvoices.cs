/*
 * Lists invoices 50 per page in a grid, colours each row by status and due date, and lets the user
 * save, send or edit an invoice from icon columns. LoadInvoicesData calls GetInvoicesDataFromSQL,
 * which counts the matching records and sets rangeText and lastRecordsPage before fetching the
 * page; LoadInvoicesData then passes those fields to mainForm for the pagination label, so the
 * fetch has to run first. Each row keeps its invoice id in the hidden document column, and the
 * click handler reads it to pick the send, save or edit path. Sending and saving both load the
 * invoice, its items, the company record and the party record, then build the PDF in memory.
 * Sending posts that PDF with a JSON blob, while saving writes it to a path the user chooses.
 */
using Bunifu.UI.WinForms;
using MySqlConnector;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static Bunifu.UI.WinForms.BunifuDataGridView;

namespace ZenriTia
{
    public partial class UCInvoices : UserControl
    {
        private readonly MySqlService sqlService;
        private readonly MainForm mainForm;
        private readonly MySqlEditLockManager lockManager;
        private readonly HelperFunctions helper;
        /// <summary>
        /// rangeText and lastRecordsPage are written only by GetInvoicesDataFromSQL and read by
        /// LoadInvoicesData. If the count query throws, both keep their values from the previous
        /// load.
        /// </summary>
        private string rangeText;
        private int lastRecordsPage;
        /// <summary>
        /// Refreshed after every load and passed to ResizeDataColumns, so the column widths can
        /// allow for a vertical scrollbar.
        /// </summary>
        private bool isVScrollVisible = false;
        public UCInvoices(MainForm form)
        {
            InitializeComponent();
            sqlService = new MySqlService();
            lockManager = new MySqlEditLockManager();
            helper = new HelperFunctions();
            mainForm = form;
        }
        private void UCInvoices_Load(object sender, EventArgs e)
        {
            // The document column stays in the grid while hidden, because CellContentClick reads
            // the invoice id from it.
            dataGridViewInvoices.Columns["document"].Visible = false;

            GeneralFunctions.AttachDataGridErrorLogger(dataGridViewInvoices, nameof(UCInvoices));

            panelInvoice.PerformLayout();
        }
        private void ResizeDataColumns()
        {
            /*              column width percentages */
            var resizerArray = new List<int> { 0, 10, 12, 0, 12, 10, 10, 5, 5, 5, 3, 3, 3 };
            GeneralFunctions.ResizeDataColumnsByPercent(dataGridViewInvoices, panelInvoice, isVScrollVisible, resizerArray, 3);
        }

        public async Task LoadInvoicesData(int pageNumber, string whereCondition)
        {
            LoaderForm loaderForm = new LoaderForm();
            loaderForm.Show();

            // The rows are cleared before the await, so old rows are gone even when the fetch
            // fails.
            dataGridViewInvoices.Rows.Clear();

            // en-IN groups digits in the Indian style, so a grand_total of 1234567.5 formatted
            // with "N2" shows as 12,34,567.50.
            System.Globalization.CultureInfo indianCulture = new System.Globalization.CultureInfo("en-IN");

            try
            {
                var invoicesData = await GetInvoicesDataFromSQL(pageNumber, whereCondition);
                int srNo = (pageNumber - 1) * 50 + 1;
                if (invoicesData != null && invoicesData.Count > 0)
                {
                    foreach (var row in invoicesData)
                    {
                        string invoiceId = GeneralFunctions.GetStrValueOrNA(row, "invoice_id");
                        string shopName = GeneralFunctions.GetStrValueOrNA(row, "party_name");
                        string partyId = GeneralFunctions.GetStrValueOrNA(row, "party_id");
                        string mobile = GeneralFunctions.GetStrValueOrNA(row, "party_mobile");
                        string orderNo = GeneralFunctions.GetStrValueOrNA(row, "order_no");
                        string invoiceNo = GeneralFunctions.GetStrValueOrNA(row, "invoice_no");
                        string status = GeneralFunctions.GetStrValueOrNA(row, "status");
                        string paymentStatus = GeneralFunctions.GetStrValueOrNA(row, "payment_status");
                        // A missing or null sms_sent value shows as N/A; any other value goes
                        // through GetYesNoLabel.
                        string sentMessage = row.TryGetValue("sms_sent", out object value) && value != null
                                              ? GeneralFunctions.GetYesNoLabel(value)
                                              : "N/A";
                        string invDate, dueDate;

                        // The due date is not read from the row. It is always the invoice date
                        // plus 30 days. If invoice_date is missing or can't be parsed, both the
                        // invoice date and the due date show N/A.
                        if (row.TryGetValue("invoice_date", out var invoiceDateRaw))
                        {
                            if (DateTime.TryParse(invoiceDateRaw?.ToString(), out DateTime invoiceDateRef))
                            {
                                DateTime dueDateRef = invoiceDateRef.AddDays(30);

                                invDate = GeneralFunctions.FormatSQLDate(invoiceDateRef.ToString("yyyy-MM-dd"));
                                dueDate = GeneralFunctions.FormatSQLDate(dueDateRef.ToString("yyyy-MM-dd"));
                            }
                            else
                            {
                                invDate = "N/A";
                                dueDate = "N/A";
                            }
                        }
                        else
                        {
                            invDate = "N/A";
                            dueDate = "N/A";
                        }

                        string amount = string.Empty;
                        // Any grand_total that doesn't parse as a decimal, including a missing
                        // one, is shown as the rupee symbol followed by 0.00.
                        if (decimal.TryParse(GeneralFunctions.GetStrValueOrNA(row, "grand_total"), out decimal grandTotal))
                        {
                            amount = GeneralFunctions.GetRupeeSymbol() + grandTotal.ToString("N2", indianCulture);
                        }
                        else
                        {
                            amount = GeneralFunctions.GetRupeeSymbol() + "0.00";
                        }

                        // The ten values fill the first ten columns in order, with invoiceId going
                        // into the hidden document column. The three image columns show their
                        // column Image instead of a value.
                        dataGridViewInvoices.Rows.Add(invoiceId, orderNo, invoiceNo, shopName, invDate, amount, dueDate, status, paymentStatus, sentMessage);

                        srNo++;
                    }

                    // The pagination label is updated only when at least one row was loaded.
                    mainForm.UpdateLabelText("invoices", rangeText, pageNumber, lastRecordsPage, whereCondition);
                }
                else
                {
                    // This branch also runs when the fetch failed, because GetInvoicesDataFromSQL
                    // then returns an empty list.
                    mainForm.HidePagination();
                    GlobalMsgs.ShowMessageBox("NoDataFound", "");
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading the Invoices data", GlobalMsgs.MSG_LISTING_ERROR, nameof(UCInvoices) + "_" + nameof(LoadInvoicesData), ex, showMessageBox: true);
            }
            finally
            {
                // The scrollbar check runs after the rows are added, so the column resize can tell
                // whether the rows overflow the grid.
                loaderForm.Hide();
                isVScrollVisible = GeneralFunctions.HasVScrollBar(dataGridViewInvoices);
                ResizeDataColumns();
            }
        }
        public async Task<List<Dictionary<string, object>>> GetInvoicesDataFromSQL(int pageNumber, string whereCondition)
        {
            try
            {
                int totalRecords = await sqlService.GetTotalRecordCount("tbl_invoices", whereCondition);
                // For example, 101 records give Math.Ceiling(2.02), which is 3 pages, and 0
                // records give 0 pages.
                lastRecordsPage = (int)Math.Ceiling(totalRecords / 50.0);

                int offsetStart = (pageNumber - 1) * 50;
                int rangeStart = offsetStart + 1;
                // Page 3 of 101 records gives an offset of 100, a range start of 101 and a range
                // end of Math.Min(150, 101), which is 101. The label then reads "Showing : 101 -
                // 101 of 101 records".
                int rangeEnd = Math.Min(pageNumber * 50, totalRecords);
                rangeText = $"Showing : {rangeStart} - {rangeEnd} of {totalRecords} records";

                // Fetches at most 50 rows from offsetStart, ordered on date_at, with the same
                // where condition that was used for the count.
                return await sqlService.GetSqlDataWithOrderByAndLimit("tbl_invoices", "*", whereCondition, "date_at", false, 50, offsetStart);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("getting the Invoices data", GlobalMsgs.MSG_FETCH_DATA_ERROR, nameof(UCInvoices) + "_" + nameof(GetInvoicesDataFromSQL), ex, showMessageBox: true);
                // An empty list lets LoadInvoicesData fall into its no-data branch instead of
                // throwing.
                return new List<Dictionary<string, object>>();
            }
        }
        public async Task FilterInvoicesData(string searchTerm, string userType)
        {
            // A new search always starts again at page 1.
            string whereCondition = sqlService.BuildWhereCondition("invoices", searchTerm);
            await LoadInvoicesData(1, whereCondition);
        }
        private void dataGridViewInvoices_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hand cursor shows only over data cells of the three icon columns. Header cells
            // have RowIndex -1 and are skipped.
            if (e.ColumnIndex == dataGridViewInvoices.Columns["edit_act"].Index ||
                e.ColumnIndex == dataGridViewInvoices.Columns["pdf_act"].Index ||
                e.ColumnIndex == dataGridViewInvoices.Columns["sms_act"].Index)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridViewInvoices.Cursor = Cursors.Hand;
                }
            }
        }
        /// <summary>
        /// This mirrors CellMouseEnter, so the cursor goes back to normal when it leaves an icon
        /// cell.
        /// </summary>
        private void dataGridViewInvoices_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewInvoices.Columns["edit_act"].Index ||
                e.ColumnIndex == dataGridViewInvoices.Columns["pdf_act"].Index ||
                e.ColumnIndex == dataGridViewInvoices.Columns["sms_act"].Index)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridViewInvoices.Cursor = Cursors.Default;
                }
            }
        }
        private async void dataGridViewInvoices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers report -1, which would throw when used as an index below.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // The id is null when the hidden cell is empty; it is passed on to the handlers
            // unchanged.
            string invoiceId = dataGridViewInvoices.Rows[e.RowIndex].Cells["document"].Value?.ToString();

            var columnName = dataGridViewInvoices.Columns[e.ColumnIndex].Name;

            // Clicks on columns not listed in the switch do nothing.
            switch (columnName)
            {
                case "sms_act":
                    // Sending asks for confirmation first, but saving a PDF and editing do not.
                    if (GlobalMsgs.ShowDialogMessageBox("ConfirmQuestion", "send Invoice Message") == DialogResult.Yes)
                    {
                        await HandleSendInvoiceAction(invoiceId);
                    }
                    else
                    {
                        GlobalMsgs.ShowMessageBox("GeneralCancel", "Invoice Message sending was cancelled.");
                    }
                    break;
                case "pdf_act":
                    await HandleSavePdfAction(invoiceId);
                    break;
                case "edit_act":
                    ShowFullDetailsDialog(invoiceId);
                    break;
            }

        }
        private async Task HandleSendInvoiceAction(string invoiceId)
        {
            // The overlay covers the grid while the data is loaded and the PDF is sent.
            OverlayForm overlay = new OverlayForm(dataGridViewInvoices);
            try
            {
                overlay.Show(FindForm());
                // The short delay lets the overlay paint before the database calls start.
                await Task.Delay(50);

                // Only the first matching row is used. An empty result throws here and is handled
                // by the catch below.
                Dictionary<string, object> invoiceData = (await sqlService.GetInvoiceData(invoiceId))[0];
                var itemsData = await sqlService.GetInvoiceItemsData(invoiceId);
                Dictionary<string, object> companyData = await sqlService.GetMmplData();
                // The party is looked up by the invoice's party_id against the "id" field.
                Dictionary<string, object> shopData = (await sqlService.GetPartyData(invoiceData["party_id"].ToString(), "id"))[0];

                // Convert Dictionary<string, object> to Dictionary<string, string>
                var companyDataStr = GeneralFunctions.ConvertToStringDict(companyData);
                var shopDataStr = GeneralFunctions.ConvertToStringDict(shopData);
                var invoiceDataStr = GeneralFunctions.ConvertToStringDict(invoiceData);

                // The property names mmpl, party and invoice become the top-level keys of the JSON
                // sent with the PDF.
                var pyBlob = new
                {
                    mmpl = companyDataStr,
                    party = shopDataStr,
                    invoice = invoiceDataStr
                };

                // Convert the blob to JSON string
                string pyBlobJson = JsonConvert.SerializeObject(pyBlob, Formatting.Indented);

                // Convert data to DTO and save as PDF bytes
                byte[] pdfBytes = PdfGenerator.GenerateInvoicePdf(companyDataStr, shopDataStr, invoiceDataStr, itemsData);

                // Use invoice_no but replace any "/" in it to avoid invalid filename issues
                string invoiceNoSafe = invoiceDataStr["invoice_no"];
                // Slashes are replaced so the invoice number can be used as a file name. For
                // example, "A/12" becomes invoice-A_12.pdf.
                string pdfFileName = $"invoice-{invoiceNoSafe.Replace("/", "_")}.pdf";
                // The file goes to the temp folder, and a file with the same name is overwritten.
                string fullPath = Path.Combine(Path.GetTempPath(), pdfFileName);

                File.WriteAllBytes(fullPath, pdfBytes);

                bool result = await ApiCommService.SendInvoicePdfAsync(fullPath, pyBlobJson);

                // The invoice is marked with sms_sent = 1 only when the send reports success;
                // after a failure the record is left as it was.
                var dm = new DataModel(TableSchemas.GetInvoiceSchema());
                dm.Set("sms_sent", 1);
                var updData = dm.GetData("upd");
                if (result)
                    await sqlService.ManageInvoices("upd", updData, invoiceId);

                // The grid is not reloaded here, so the Msg Sent column keeps its old label until
                // the next load.
                MessageBox.Show(
                    result ? "Invoice sent successfully!" : "Invoice sending failed. Please try again.",
                    result ? "Success" : "Error",
                    MessageBoxButtons.OK,
                    result ? MessageBoxIcon.Information : MessageBoxIcon.Error
                );
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("sending invoice pdf", "Invoice Send Failed", nameof(UCInvoices)+ "_" + nameof(HandleSendInvoiceAction), ex, showMessageBox: true);
            }
            finally
            {
                // The overlay is closed in finally, so it goes away on success and on error.
                overlay.Close();
            }
        }
        /// <summary>
        /// Loads the data the same way as the send path, but builds the PDF before asking for a
        /// location, so if the dialog is cancelled the bytes are simply discarded.
        /// </summary>
        private async Task HandleSavePdfAction(string invoiceId)
        {
            OverlayForm overlay = new OverlayForm(dataGridViewInvoices);
            try
            {
                // Show overlay
                overlay.Show(FindForm());

                // Allow overlay to render
                await Task.Delay(50);

                Dictionary<string, object> invoiceData = (await sqlService.GetInvoiceData(invoiceId))[0];
                var itemsData = await sqlService.GetInvoiceItemsData(invoiceId);
                Dictionary<string, object> companyData = await sqlService.GetMmplData();
                Dictionary<string, object> shopData = (await sqlService.GetPartyData(invoiceData["party_id"].ToString(), "id"))[0];

                // Convert Dictionary<string, object> to Dictionary<string, string>
                var companyDataStr = GeneralFunctions.ConvertToStringDict(companyData);
                var shopDataStr = GeneralFunctions.ConvertToStringDict(shopData);
                var invoiceDataStr = GeneralFunctions.ConvertToStringDict(invoiceData);

                // Convert data to DTO and save as PDF bytes
                byte[] pdfBytes = PdfGenerator.GenerateInvoicePdf(companyDataStr, shopDataStr, invoiceDataStr, itemsData);

                // Determine where to save the file

                string invoiceNoSafe = invoiceDataStr["invoice_no"];

                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = "PDF files (*.pdf)|*.pdf|All files (*.*)|*.*";
                    saveFileDialog.Title = "Save Invoice As";
                    saveFileDialog.FileName = $"invoice-{invoiceNoSafe.Replace("/", "_")}.pdf";

                    // Nothing is written unless the user confirms the dialog.
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        File.WriteAllBytes(saveFileDialog.FileName, pdfBytes);
                    }
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("creating pdf of invoice", "PDF Generation Failed", nameof(UCInvoices) + "_" + nameof(HandleSavePdfAction), ex, showMessageBox: true);
            }
            finally
            {
                // Close overlay
                overlay.Close();
            }
        }
        private void ShowFullDetailsDialog(string invoiceId)
        {
            try
            {
                var userControl = new UCEditInvoice(invoiceId, mainForm);
                // Edit events from the dialog are passed on to mainForm.HandleEditEvent.
                userControl.EditEvent += mainForm.HandleEditEvent;

                // The id is stored globally before the dialog opens, so it is already set when
                // RequestOpenMasterEdit switches mainForm to the master edit panel.
                Globals.RecentInvoiceId = invoiceId;             
                userControl.RequestOpenMasterEdit += (s, e) =>
                {
                    mainForm.togglePanelMain("master_edit_invoice");
                };            

                Form dialog = DialogFactory.CreateDialog("Edit Invoice Details", "815x765", false);

                userControl.Dock = DockStyle.Fill;
                dialog.Controls.Add(userControl);
                GeneralFunctions.EnableEscToClose(dialog);
                // ShowDialog is modal, so this method does not return until the edit dialog is
                // closed.
                dialog.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors here are handled without showing a message box.
                AppErrorHandler.HandleError("creating dialog window", "UI Error", "UCInvoice_" + nameof(ShowFullDetailsDialog), ex, showMessageBox: false);
            }
        }
        /// <summary>
        /// CellFormatting runs for each cell being painted, so the row colour is recomputed every
        /// time from the cell values currently shown.
        /// </summary>
        private void dataGridViewInvoices_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                var row = dataGridViewInvoices.Rows[e.RowIndex];

                string paymentStatus = row.Cells["payment_status"].Value?.ToString();
                string invoiceStatus = row.Cells["invoice_status"].Value?.ToString();
                var dueDateCell = row.Cells["due_date"].Value;

                Color rowColor = Color.White; // Default (None)

                // Cancelled takes priority over any payment status. Statuses other than Cancelled
                // and Billed leave the row white.
                if (invoiceStatus == "Cancelled")
                {
                    rowColor = Color.IndianRed;
                }
                else if (invoiceStatus == "Billed")
                {
                    switch (paymentStatus)
                    {
                        case "Pending":
                            // The due date is parsed back from the displayed text, so a due date
                            // of N/A fails to parse and gives the lavender colour.
                            if (dueDateCell != null && DateTime.TryParse(dueDateCell.ToString(), out DateTime dueDate))
                            {
                                // With the whole-day difference, -1 gives red, 0 to 7 give yellow,
                                // 8 to 15 give light yellow, and 16 or more give white.
                                int daysToDue = (dueDate - DateTime.Today).Days;

                                if (daysToDue < 0)
                                    rowColor = Color.FromArgb(255, 182, 193); // Red → past due
                                else if (daysToDue <= 7)
                                    rowColor = Color.FromArgb(238, 232, 170); // Yellow → due soon
                                else if (daysToDue > 15)
                                    rowColor = Color.White; // Normal → more than 15 days
                                else
                                    rowColor = Color.FromArgb(250, 250, 210); // Light yellow → 8–15 days
                            }
                            else
                            {
                                rowColor = Color.FromArgb(230, 230, 250); // Pending but no valid date
                            }
                            break;

                        case "Part Paid":
                            rowColor = Color.PaleGreen;
                            break;

                        case "Full Paid":
                            rowColor = Color.LimeGreen;
                            break;
                    }
                }

                // The colour is set on every pass, so a row whose status changes loses its old
                // colour.
                row.DefaultCellStyle.BackColor = rowColor;
            }
        }

    }
}
