/*
 * Drives the complaint screens of the WinForms app end to end against a live database, then checks
 * grids, shown messages, stored rows and the backend log. Each test seeds complaints with ids in
 * the 96xx range and mobiles starting 96000000, opens the main form through Session, and works
 * controls by field and handler name through Ui. Helpers such as ListAsync, EditAsync and
 * AddFormAsync open a screen and wait until its data has loaded, so a test can act on it at once.
 * The constructor runs Dispose before seeding, so rows an interrupted run left behind are removed
 * first. NewBackend uses the log length recorded at construction to return only what the current
 * test appended.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bunifu.UI.WinForms;
using Xunit;

namespace ZenriTia.Tests
{
    /// <summary>Complaints: list, add, edit, master edit, review and SMS logs (rows 96xx, mobiles 96000000xx).</summary>
    public class ComplaintTests : IDisposable
    {
        /// <summary>
        /// The backend log file, which tests search for request payloads and device tokens to prove
        /// that SMS, notices and feedback calls were sent.
        /// </summary>
        private static readonly string Log = Db.BackendLog;
        /// <summary>
        /// xUnit builds a new instance for each test, so this length marks where the current test's
        /// log output begins; a missing file gives 0, which makes all later content count as new.
        /// </summary>
        private readonly long logStart = File.Exists(Log) ? new FileInfo(Log).Length : 0;

        public ComplaintTests()
        {
            // Clearing first matters because the customer INSERT below has a fixed id of 9600 and
            // would fail on a duplicate key if an earlier run stopped before its own Dispose.
            Dispose();
            // REPLACE overwrites users 9601 and 9602 if they exist. The admin and the technician
            // get distinct device tokens, which the tests later look for in the backend log to
            // show that a notice reached that device.
            Db.Exec("REPLACE INTO tbl_users (user_id, first_name, last_name, email, password, user_type, status, device_id, pc_use_status) VALUES " +
                "(9601, 'Six', 'Admin', 't6admin@zenritia.local', 'T6@123', 'Admin', 1, 't6-admin-token', 0), " +
                "(9602, 'Tara', 'Sixer', 't6tech@zenritia.local', 'T6@123', 'Technician', 1, 't6-tech-token', 1)");
            // The Admin and Sub Admin that the notices of a new or assigned complaint go to are active and in use.
            Db.Exec("UPDATE tbl_users SET status = 1, pc_use_status = 1 WHERE user_id IN (1, 2)");
            // Customer 9600 owns the default mobile of Seed, and Seed points complaints with that
            // mobile at this id instead of adding another customer.
            Db.Exec("INSERT INTO tbl_customers (customer_id, name, mobile, house_no, area, city, state, pin_code) " +
                "VALUES (9600, 'Asha Six', '9600000001', '12 B', 'Sector 6', 'Noida', 'Uttar Pradesh', '201301')");
        }

        /// <summary>
        /// Rows that reference complaints are deleted before the complaints themselves, because the
        /// subquery finds them by complaint id and returns nothing once the complaints are gone.
        /// </summary>
        public void Dispose()
        {
            // This is query text rather than a result, so each DELETE below re-runs it inside its
            // IN clause.
            string mine = "SELECT complaint_id FROM tbl_complaints WHERE customer_mobile LIKE '96000000%'";
            Db.Exec($"DELETE FROM tbl_complaint_logs WHERE complaint_id IN ({mine})");
            Db.Exec($"DELETE FROM tbl_sms_logs WHERE complaint_id IN ({mine})");
            Db.Exec($"DELETE FROM tbl_product_reviews WHERE complaint_id IN ({mine})");
            // Lock rows are keyed by module name plus entity id, so only the complaint locks of
            // the seeded complaints are removed.
            Db.Exec($"DELETE FROM tbl_edit_locks WHERE lock_module = 'complaints' AND entity_id IN ({mine})");
            Db.Exec("DELETE FROM tbl_complaints WHERE customer_mobile LIKE '96000000%'");
            Db.Exec("DELETE FROM tbl_customers WHERE mobile LIKE '96000000%'");
            // Notices are found by text. Seed's default case ids are "XX000000" followed by the
            // 96xx id, so they all contain XX00000096, and assignment notices contain the test
            // technician's full name.
            Db.Exec("DELETE FROM tbl_pc_notifications WHERE message LIKE '%XX00000096%' OR message LIKE '%Tara Sixer%'");
            Db.Exec("DELETE FROM tbl_users WHERE user_id IN (9601, 9602)");
            // Product 9680 is added by the add and master-edit tests.
            Db.Exec("DELETE FROM tbl_products WHERE product_id = 9680");
        }

        /// <summary>
        /// Inserts complaint id with a case id defaulting to "XX000000"+id, for example 9650 gives
        /// XX0000009650. A non-default mobile first gets its own customer, whose id equals the
        /// complaint id. date_at is id seconds before now, so a higher id is older: among 9600 to
        /// 9650, complaint 9600 is the newest.
        /// </summary>
        private static void Seed(int id, string mobile = "9600000001", string caseId = null, int status = 0)
        {
            if (mobile != "9600000001")
                Db.Exec("INSERT INTO tbl_customers (customer_id, name, mobile, house_no, area, city, state, pin_code) " +
                    "VALUES (@id, 'Asha Six', @mobile, '12 B', 'Sector 6', 'Noida', 'Uttar Pradesh', '201301')", "@id", id, "@mobile", mobile);
            // The SQL IF links the default mobile to customer 9600 and any other mobile to the
            // customer inserted just above with the same id.
            Db.Exec("INSERT INTO tbl_complaints (complaint_id, case_id, customer_id, customer_name, customer_mobile, customer_address, " +
                "pin_code, shop_name, complaint_by, issue_details, product_id, product, status, send_customer_sms, added_by, added_by_id, date_at) " +
                "VALUES (@id, @case, IF(@mobile = '9600000001', 9600, @id), 'Asha Six', @mobile, '12 B, Sector 6', '201301', 'T6 Shop', 'Customer', 'No water', 1, " +
                "'RO WATER PURIFIER', @status, 1, 'Admin User', 1, NOW() - INTERVAL @id SECOND)",
                "@id", id, "@case", caseId ?? "XX000000" + id, "@mobile", mobile, "@status", status);
        }

        /// <summary>
        /// Adds one Open log for the complaint and an SMS row tied to it. The response JSON carries
        /// request id t6req, which the dialog checks look for.
        /// </summary>
        private static void SeedLogAndSms(int id, string mobile)
        {
            Db.Exec("INSERT INTO tbl_complaint_logs (complaint_id, user_id, status, action_taken, action_notes) VALUES (@id, 1, 'Open', 'Complaint registered', 'T6 note')", "@id", id);
            // INSERT ... SELECT takes MAX(log_id) of the complaint's logs, so it must run after
            // the log insert above to link the SMS to that log.
            Db.Exec("INSERT INTO tbl_sms_logs (complaint_id, complaint_logid, mobile, case_type, status, response_data, date_at) " +
                "SELECT @id, MAX(log_id), @m, 'generate', 'success', '{\"return\":true,\"request_id\":\"t6req\"}', NOW() + INTERVAL 1 DAY " +
                "FROM tbl_complaint_logs WHERE complaint_id = @id", "@id", id, "@m", mobile);
        }

        /// <summary>
        /// Filters the list to one mobile, clicks its edit cell and returns the list, the dialog
        /// that opened, and the edit control inside it, once the edit control has loaded the
        /// complaint.
        /// </summary>
        private static async Task<(UCComplaints, Form, UCEditComplaint)> EditAsync(MainForm main, string mobile)
        {
            var list = await ListAsync(main, $"WHERE customer_mobile = '{mobile}'");
            var dialogs = new List<Form>();
            // The capture is set before the click, so the dialog the click opens is recorded.
            Ui.OnDialog = dialogs.Add;
            CellClick(list, Act, Grid(list), "edit_act");
            await Ui.Until(() => dialogs.Count > 0);
            var edit = Ui.All<UCEditComplaint>(dialogs[0]).Single();
            // The label reads ": " plus the case id. Waiting for ": XX" only fits complaints that
            // keep Seed's default case id.
            await Ui.Until(() => F<BunifuLabel>(edit, "lblCaseId").Text.StartsWith(": XX"));
            return (list, dialogs[0], edit);
        }

        /// <summary>
        /// entity_id is compared with the id as a string parameter.
        /// </summary>
        private static long Locks(int id) => (long)Db.Scalar("SELECT COUNT(*) FROM tbl_edit_locks WHERE lock_module = 'complaints' AND entity_id = @id", "@id", id.ToString());

        /// <summary>
        /// Finds the item whose text contains "Text = X,", the form an anonymous type's ToString
        /// gives, such as "{ Text = Assigned, Value = 2 }". The trailing comma stops a match on a
        /// longer name. If nothing matches, FindIndex gives -1, which clears the selection.
        /// </summary>
        private static void SelectStatus(UCEditComplaint edit, string text)
        {
            var status = F<ComboBox>(edit, "txtdropDownStatus");
            status.SelectedIndex = status.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains($"Text = {text},"));
        }

        private static string Backend() => File.Exists(Log) ? File.ReadAllText(Log) : "";
        /// <summary>
        /// Math.Min guards against a log that is now shorter than at the start. For example, a
        /// start of 5000 with a file of 4000 gives Substring(4000), an empty string, instead of an
        /// exception.
        /// </summary>
        private string NewBackend() => Backend().Substring((int)Math.Min(logStart, Backend().Length));

        /// <summary>
        /// Shows the complaint list with an optional SQL condition, and returns once the grid has
        /// at least one row. Callers must seed matching rows, or the wait cannot end.
        /// </summary>
        private static async Task<UCComplaints> ListAsync(MainForm main, string where = null)
        {
            main.togglePanelMain("complaints", where);
            var list = (UCComplaints)F<Panel>(main, "panelMain").Controls[0];
            await Ui.Until(() => Grid(list).Rows.Count > 0);
            return list;
        }

        private static T F<T>(object owner, string name) => Ui.Field<T>(owner, name);
        /// <summary>
        /// Reads a cell of the first grid row, which the list sorts newest first unless a header
        /// sort is applied.
        /// </summary>
        private static object Cell(UCComplaints list, string column) => Grid(list).Rows[0].Cells[column].Value;
        private static void Click(object owner, string name) => Ui.Click(F<Control>(owner, name));

        private static DataGridView Grid(UCComplaints list) => F<DataGridView>(list, "dataGridViewComplaints");

        /// <summary>
        /// The grid's cell-content click handler is called directly with built event args instead
        /// of a real mouse click.
        /// </summary>
        private const string Act = "dataGridViewComplaints_CellContentClick";

        /// <summary>
        /// Builds the event args from the column found by name and row 0 by default, then invokes
        /// the named handler on owner with the grid as sender.
        /// </summary>
        private static void CellClick(Control owner, string handler, DataGridView grid, string column, int row = 0) =>
            Ui.Call(owner, handler, grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, row));

        [Fact]
        public void List_Pages50_SortsByHeaderKeptInSettings_Searches_RefusesEmptySearch()
        {
            // 51 complaints, one more than a page of 50, all from the same shop so one search
            // finds them all.
            for (int id = 9600; id <= 9650; id++) Seed(id);
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                var list = await ListAsync(main);
                Ui.Call(F<UCSearch>(main, "ucSearch"), "performSearch", "T6 Shop");
                // The search matches the shop name. The first page holds 50 of the 51 rows, and
                // the range label gives the total.
                await Ui.Until(() => F<Label>(main, "lblRange").Text.EndsWith("of 51 records") && Grid(list).Rows.Count == 50);
                // Complaint 9600 has the latest date_at, so it heads the default newest-first
                // order.
                Assert.Equal("XX0000009600", Cell(list, "case_id"));
                Click(main, "btnNext");
                // The second page holds only the 51st row, complaint 9650, the oldest.
                await Ui.Until(() => Grid(list).Rows.Count == 1);
                Assert.Equal("XX0000009650", Cell(list, "case_id"));

                // A row index of -1 marks the column header in DataGridView mouse args, so this
                // acts as a left click on the case_id header.
                var header = new DataGridViewCellMouseEventArgs(Grid(list).Columns["case_id"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Ui.Call(list, "dataGridViewComplaints_ColumnHeaderMouseClick", Grid(list), header);
                await Ui.Until(() => Grid(list).Rows.Count == 50);
                // A second click on the same header reverses the first sort, so the highest case
                // id, XX0000009650, comes first on a full page.
                Ui.Call(list, "dataGridViewComplaints_ColumnHeaderMouseClick", Grid(list), header);
                await Ui.Until(() => Grid(list).Rows.Count == 50 && (string)Cell(list, "case_id") == "XX0000009650");
                // The sort is saved as column and direction joined by "||", under the settings key
                // for the complaint list.
                Assert.Equal("case_id||DESC", new SQLiteService().GetAppSetting(Globals.AppFilterSettings["sortColmnComplaints"]));

                // An empty term is refused at once with a message, so no wait is needed.
                Ui.Call(F<UCSearch>(main, "ucSearch"), "performSearch", "");
                Assert.Equal("Please enter a search term.", Ui.Messages.Last());
            });
        }

        [Fact]
        public void List_CasesOfAMobile_DeleteAfterYes_ExportOfPlainSearchedAndTileLists_Legend()
        {
            // Two complaints share one mobile, so its case count is 2.
            Seed(9660, "9600000060"); Seed(9661, "9600000060");
            // Seed dates 9661 about 2 hours 41 minutes in the past, which can fall on the previous
            // day. Moving it to now makes sure today's tile lists it.
            Db.Exec("UPDATE tbl_complaints SET date_at = NOW() WHERE complaint_id = 9661");
            string file = Path.Combine(Path.GetTempPath(), "t6-export.xlsx");
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                // Fills the save dialog that every export opens: the combo ending ".xlsx" is the
                // file-name box. It writes the temp path there and clicks Save.
                Ui.OnDialog = f =>
                {
                    Ui.All<ComboBox>(f).First(c => c.Text.EndsWith(".xlsx")).Text = file;
                    Ui.Click(Ui.All<Button>(f).First(b => b.Text.Contains("Save")));
                };
                // Each export holds the rows of the list shown ("... of N records"), under a header row.
                async Task Export()
                {
                    // The range label ends "... of N records", so the second last word is N. For
                    // example, "Showing : 1 - 2 of 2 records" gives 2.
                    var words = F<Label>(main, "lblRange").Text.Split(' ');
                    int rows = int.Parse(words[words.Length - 2]);
                    // File.Delete does not throw for a missing file. Deleting first stops a file
                    // left from an earlier export from passing the row check.
                    File.Delete(file);
                    // The message count before the click lets the wait detect the export's own
                    // completion message.
                    int shown = Ui.Messages.Count;
                    Click(main, "btnExport");
                    await Ui.Until(() => Ui.Messages.Count > shown);
                    Assert.Equal("Data Export completed successfully!", Ui.Messages.Last());
                    using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(file)))
                    {
                        // The sheet named ExportedData must hold one header row plus one row per
                        // record shown in the range label.
                        Assert.Equal(rows + 1, package.Workbook.Worksheets["ExportedData"].Dimension.Rows);
                    }
                }
                var plain = await ListAsync(main);
                await Export();
                Ui.Call(F<UCSearch>(main, "ucSearch"), "performSearch", "9600000060");
                await Ui.Until(() => Grid(plain).Rows.Count == 2);
                Assert.EndsWith("of 2 records", F<Label>(main, "lblRange").Text);
                await Export();
                // Each tile is opened from the dashboard by calling its click handler with a null
                // sender.
                main.togglePanelMain("dashboard");
                Ui.Call(F<Panel>(main, "panelMain").Controls[0], "btnOpenComplaints_Click", null, EventArgs.Empty);
                await Ui.Until(() => F<Panel>(main, "panelMain").Controls[0] is UCComplaints tile && Grid(tile).Rows.Count > 0);
                // The open-complaints tile lists status '0' rows, so its total must equal that
                // database count.
                Assert.EndsWith($"of {Db.Scalar("SELECT COUNT(*) FROM tbl_complaints WHERE status = '0'")} records", F<Label>(main, "lblRange").Text);
                await Export();
                main.togglePanelMain("dashboard");
                Ui.Call(F<Panel>(main, "panelMain").Controls[0], "btnTodayComplaints_Click", null, EventArgs.Empty);
                await Ui.Until(() => F<Panel>(main, "panelMain").Controls[0] is UCComplaints tile && Grid(tile).Rows.Count > 0);
                Assert.EndsWith($"of {Db.Scalar("SELECT COUNT(*) FROM tbl_complaints WHERE DATE(date_at) = CURDATE()")} records", F<Label>(main, "lblRange").Text);
                await Export();

                // Clearing the messages lets the waits below, both the case-list dialog and the
                // deletes, react only to new messages.
                Ui.Messages.Clear();
                var list = await ListAsync(main, "WHERE customer_mobile = '9600000060'");
                Assert.Equal("2", Cell(list, "case_count"));
                string issues = null;
                // Waits until the dialog grid has more than one row, or a message appears instead.
                // It then joins the issue column of all rows and closes the dialog.
                Ui.OnDialog = async f =>
                {
                    var grid = Ui.All<DataGridView>(f).Single();
                    await Ui.Until(() => grid.Rows.Count > 1 || Ui.Messages.Count > 0);
                    issues = string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["issue"].Value));
                    f.Close();
                };
                CellClick(list, Act, Grid(list), "case_count");
                Assert.Equal("No water,No water", issues);

                Click(main, "btnLegend");
                // The legend button shows a popup form; only the visible one is taken.
                var legend = Application.OpenForms.OfType<LegendPopupForm>().Single(f => f.Visible);
                // Every entry whole, inside the popup, and each text on one line beside its swatch.
                foreach (var label in Ui.All<Label>(legend))
                {
                    // Each label's rectangle is mapped to screen and then to popup client
                    // coordinates, and must lie wholly inside the popup's client area.
                    Assert.True(legend.ClientRectangle.Contains(legend.RectangleToClient(label.RectangleToScreen(label.ClientRectangle))), label.Text);
                }
                // Rows of exactly two controls are a swatch and its text. The text must start
                // right of the swatch and begin above the swatch's bottom, that is on the same
                // line.
                foreach (var row in Ui.All<FlowLayoutPanel>(legend).Where(p => p.Controls.Count == 2))
                {
                    Assert.True(row.Controls[1].Left >= row.Controls[0].Right && row.Controls[1].Top < row.Controls[0].Bottom, row.Controls[1].Text);
                }
                // The last label acts as the popup's close control.
                Ui.Click(Ui.All<Label>(legend).Last());
                await Ui.Until(() => !legend.Visible);

                // With No, the wait only confirms that the prompt was shown; both complaints must
                // remain.
                Ui.Answer = DialogResult.No;
                CellClick(list, Act, Grid(list), "del_act");
                await Ui.Until(() => Ui.Messages.Count > 0);
                Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM tbl_complaints WHERE customer_mobile = '9600000060'"));
                Ui.Answer = DialogResult.Yes;
                CellClick(list, Act, Grid(list), "del_act");
                // After Yes, one complaint is deleted and the grid reloads with the one that
                // remains.
                await Ui.Until(() => Ui.Messages.Last() == "Complaint deleted successfully." && Grid(list).Rows.Count == 1);
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM tbl_complaints WHERE customer_mobile = '9600000060'"));
            });
        }

        /// <summary>
        /// Opens the add form and returns once the city list has loaded, which happens after the
        /// form is shown.
        /// </summary>
        private static async Task<UCAddComplaint> AddFormAsync(MainForm main)
        {
            main.togglePanelMain("add_complaint");
            var add = (UCAddComplaint)F<Panel>(main, "panelMain").Controls[0];
            await Ui.Until(() => F<ComboBox>(add, "dropDownCity").Items.Count > 0);
            return add;
        }

        /// <summary>
        /// Sets the text of a named text box field of owner.
        /// </summary>
        private static void Text(Control owner, string field, string text) => F<BunifuTextBox>(owner, field).Text = text;

        /// <summary>
        /// Every row sets the pin code to four digits, which is always invalid. Rows three and four
        /// share input and check two different lines of the same message.
        /// </summary>
        [Theory]
        [InlineData("", "", "", "- Please enter either Customer Details or Shop Details")]
        [InlineData("", "T6 Shop", "12345", "- Please enter a valid 10-digit Shop Mobile No.")]
        [InlineData("Asha", "", "", "- Please select Warranty Type")]
        [InlineData("Asha", "", "", "- Please enter a valid 6-digit Pin Code.")]
        public void Add_RefusesAnIncompleteForm_ListingWhatIsMissing(string name, string shop, string shopPhone, string expected)
        {
            Ui.Run(async () =>
            {
                var add = await AddFormAsync(await Session.OpenMainAsync());
                Text(add, "txtCustomerName", name);
                Text(add, "txtShopName", shop);
                Text(add, "txtBoxShopPhone", shopPhone);
                // A 4-digit pin code always breaks the 6-digit rule.
                Text(add, "txtBoxPinCode", "2013");
                Click(add, "btnAddComplaint");
                // All problems come back in one message: a heading, then one "- " line each, split
                // on newlines.
                Assert.StartsWith("Please correct the following:", Ui.Messages.Single());
                Assert.Contains(expected, Ui.Messages.Single().Split('\n'));
            });
            // A refused form must store no complaint.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM tbl_complaints WHERE customer_mobile LIKE '96000000%'"));
        }

        [Fact]
        public void Add_FillsCustomer_PicksProduct_SavesCaseLogSmsNotices_ThenANewCustomersWithoutTheImages()
        {
            // Adds an active product to type by hand for the second complaint.
            Db.Exec("REPLACE INTO tbl_products (product_id, name, hsn_code, gst_rate, status) VALUES (9680, 'T6 WATER SOFTENER', '8421', 18, 1)");
            Ui.Run(async () =>
            {
                Ui.Answer = DialogResult.OK;
                var add = await AddFormAsync(await Session.OpenMainAsync());
                // The Admin's flags as text, as an API may answer them, still count as active.
                GlobalCache.Users[1]["status"] = GlobalCache.Users[1]["pc_use_status"] = "1";
                Text(add, "txtMobile", "9600000001");
                // Typing a known mobile looks up its customer and fills the name asynchronously.
                await Ui.Until(() => F<BunifuTextBox>(add, "txtCustomerName").Text == "Asha Six");
                // City items are key-value pairs keyed by city name, and the lookup selected the
                // customer's city.
                Assert.Equal("Noida", ((KeyValuePair<string, string>)F<ComboBox>(add, "dropDownCity").SelectedItem).Key);

                var popup = F<ProductPopup>(add, "productPopup");
                Text(add, "txtProduct", "water pur");
                Assert.True(popup.Visible);
                Assert.Contains("RO WATER PURIFIER", popup.ListBoxProducts.Items.Cast<string>());
                // Calls the popup's selection handler as a pick would. The popup must then hide.
                Ui.Call(add, "ProductPopup_ItemSelected", "RO WATER PURIFIER");
                Assert.False(popup.Visible);

                Text(add, "txtIssueDetails", "Leaks at the tap");
                // A resize, as when the window is maximised, keeps what was typed.
                Ui.Call(add, "UCAddComplaint_Resize", add, EventArgs.Empty);
                // Both typed values must survive the resize handler.
                Assert.Equal(("Asha Six", "Leaks at the tap"), (F<BunifuTextBox>(add, "txtCustomerName").Text, F<Control>(add, "txtIssueDetails").Text));
                F<ComboBox>(add, "dropDownWarranty").SelectedIndex = 0;
                Assert.True(F<CheckBox>(add, "chkBoxSendSms").Checked);
                Ui.Call(add, "UCUploadImages_OnImagesAdded", null, new ImagesAddedEventArgs(new Dictionary<string, string> { { "a", "images/complaint/t6a.png" }, { "b", "images/complaint/t6b.png" } }));
                Assert.Equal("2 images uploaded.", F<Control>(add, "lblUploadImgCount").Text);
                Click(add, "btnAddComplaint");
                // An empty mobile box shows the form was cleared after the save.
                await Ui.Until(() => Ui.Messages.Contains("Complaint added successfully.") && F<BunifuTextBox>(add, "txtMobile").Text == "");
                // Clearing also resets the image count, so the next complaint starts with none.
                Assert.Equal("No Images Uploaded", F<Control>(add, "lblUploadImgCount").Text);

                // The next complaint, from the same screen, is a new customer's.
                Text(add, "txtMobile", "9600000002");
                Text(add, "txtCustomerName", "Ravi Six");
                Text(add, "txtAddress", "7 C");
                Text(add, "txtArea", "Sector 9");
                Text(add, "txtBoxPinCode", "201303");
                Text(add, "txtProduct", "T6 WATER SOFTENER");
                Text(add, "txtIssueDetails", "No power");
                // A new customer has no lookup to fill these combos, so the first item of each is
                // chosen.
                foreach (var name in new[] { "dropDownCity", "dropDownState", "dropDownWarranty" }) F<ComboBox>(add, name).SelectedIndex = 0;
                Click(add, "btnAddComplaint");
                // Waits for a second success message, since the first one is still in Messages.
                await Ui.Until(() => Ui.Messages.Count(m => m == "Complaint added successfully.") == 2 && F<BunifuTextBox>(add, "txtMobile").Text == "");
            });

            var next = Db.Rows("SELECT * FROM tbl_complaints WHERE customer_mobile = '9600000002'").Single();
            // The new mobile got its own customer row, found through the complaint's customer_id,
            // and its complaint saved no images (null).
            Assert.Equal(("Ravi Six", null), ((string)Db.Scalar("SELECT name FROM tbl_customers WHERE customer_id = @id AND mobile = '9600000002'", "@id", next["customer_id"]), next["complaint_images"]));
            // The product typed by hand is saved with its own id, not the one picked before.
            Assert.Equal((9680, "T6 WATER SOFTENER"), ((int)next["product_id"], (string)next["product"]));
            // The second save left the first customer's name and mobile as they were.
            Assert.Equal(("Asha Six", "9600000001"), ((string)Db.Scalar("SELECT name FROM tbl_customers WHERE customer_id = 9600"), (string)Db.Scalar("SELECT mobile FROM tbl_customers WHERE customer_id = 9600")));
            var c = Db.Rows("SELECT * FROM tbl_complaints WHERE customer_mobile = '9600000001'").Single();
            Assert.Equal("{\"0\":\"images/complaint/t6a.png\",\"1\":\"images/complaint/t6b.png\"}", c["complaint_images"]);
            string caseId = (string)c["case_id"];
            // The case id is a two-letter region code, today's yyMMdd and a 4-digit serial; this
            // customer's city gives "NO".
            Assert.Matches($"^NO{DateTime.Today:yyMMdd}\\d{{4}}$", caseId);
            // The first complaint kept the looked-up customer 9600 and the picked product 1, and
            // is marked as entered from the PC.
            Assert.Equal((9600, 1, "PC"), ((int)c["customer_id"], (int)c["product_id"], (string)c["complaint_source"]));
            Assert.Equal("Open", Db.Scalar("SELECT status FROM tbl_complaint_logs WHERE complaint_id = @id", "@id", c["complaint_id"]));
            // Exactly one customer row has the reused mobile, so the save added no duplicate.
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM tbl_customers WHERE mobile = '9600000001'"));
            var sms = Db.Rows("SELECT * FROM tbl_sms_logs WHERE complaint_id = @id", "@id", c["complaint_id"]).Single();
            Assert.Equal(("success", "generate"), ((string)sms["status"], (string)sms["case_type"]));
            // Both users 1 and 2, made active by the constructor, got a notice naming the new case
            // id.
            Assert.Equal(2L, Db.Scalar("SELECT COUNT(DISTINCT user_id) FROM tbl_pc_notifications WHERE message LIKE @m AND user_id IN (1, 2)", "@m", $"%{caseId}%"));
            Assert.True(Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM tbl_forum_messages m JOIN tbl_forums f ON f.forum_id = m.forum_id " +
                "WHERE f.name = 'Technician Forum' AND m.message = @m", "@m", $"Complaint No. {caseId} has been registered successfully!!")) > 0);
            // The SMS request for the customer's number and a notice to the admin's device token
            // appear in the log after this test started.
            Assert.Contains("\"numbers\":\"9600000001\"", NewBackend());
            Assert.Contains("t6-admin-token", NewBackend());
            // These case ids start with NO, not XX, so Dispose would miss their notices, and it
            // does not touch forum messages at all.
            foreach (var id in new[] { caseId, (string)next["case_id"] })
            {
                Db.Exec("DELETE FROM tbl_forum_messages WHERE message LIKE @m", "@m", $"%{id}%");
                Db.Exec("DELETE FROM tbl_pc_notifications WHERE message LIKE @m", "@m", $"%{id}%");
            }
        }

        [Fact]
        public void Edit_LocksRefusesSecondOpening_ShowsTabsLogSms_Assigns_ReleasesLock()
        {
            // Seeds a complaint with its own customer, one Open log and one generate SMS.
            Seed(9670, "9600000070");
            SeedLogAndSms(9670, "9600000070");
            // These fields are set only in the database, so the later checks can show that edits
            // keep them.
            Db.Exec("UPDATE tbl_complaints SET customer_location = 'Sector 62 Noida', preferred_time = 'Morning (9 AM - 12 PM)', purchase_date = '2025-03-04' WHERE complaint_id = 9670");
            Ui.Run(async () =>
            {
                Ui.Answer = DialogResult.OK;
                var (list, form, edit) = await EditAsync(await Session.OpenMainAsync(), "9600000070");
                // Opening the edit dialog adds exactly one lock row for the complaint.
                Assert.Equal(1L, Locks(9670));
                // A second opening while the first dialog is open is refused with a message.
                CellClick(list, Act, Grid(list), "edit_act");
                await Ui.Until(() => Ui.Messages.Count > 0);
                Assert.Equal("This Complaint is being edited by another user. Please try again later.", Ui.Messages.Last());

                var tabs = F<TabControl>(edit, "tabControl");
                tabs.SelectedIndex = 1;
                Assert.Equal(("Asha Six", "Noida"), (F<TextBox>(edit, "txtBoxCustomer").Text, F<TextBox>(edit, "txtBoxCity").Text));
                tabs.SelectedIndex = 2;
                // The purchase date is shown as day, full month name and year.
                Assert.Equal(("RO WATER PURIFIER", "04 March 2025"), (F<TextBox>(edit, "txtBoxProduct").Text, F<TextBox>(edit, "txtBoxPurchaseDate").Text));
                tabs.SelectedIndex = 3;
                await Ui.Until(() => F<FlowLayoutPanel>(edit, "flowPanelCustImg").Controls.Count > 0);
                tabs.SelectedIndex = 4;
                var logs = F<DataGridView>(edit, "dataGridViewComplaintLogs");
                // Column 3 of the log grid holds the log's status.
                Assert.Equal("Open", logs.Rows[0].Cells[3].Value);

                string seen = null;
                Ui.OnDialog = async f =>
                {
                    // A log's details fill its notes box ("(No notes)" at least) once loaded.
                    await Ui.Until(() => Ui.All<UCComplaintLogItem>(f).All(i => Ui.Field<TextBox>(i, "txtNotes").Text != ""));
                    seen = string.Join("|", Ui.All<Control>(f).Select(c => c.Text));
                    f.Close();
                };
                CellClick(edit, "dataGridViewComplaintLogs_CellContentClick", logs, "action");
                Assert.Contains("T6 note", seen);
                // Reset, so the wait below detects only the SMS dialog.
                seen = null;
                // The SMS dialog shows the number sent to and the stored response, which includes
                // the request id.
                CellClick(edit, "dataGridViewComplaintLogs_CellContentClick", logs, "sms_details");
                await Ui.Until(() => seen != null);
                Assert.Contains("9600000070", seen);
                Assert.Contains("t6req", seen);

                SelectStatus(edit, "Assigned");
                Click(edit, "btnUpdateSubmit");
                // Assigned without a technician is refused before anything is saved.
                Assert.Equal("Please select a technician for assigning complaint.", Ui.Messages.Last());
                F<ComboBox>(edit, "dropdownFirstName").SelectedValue = 9602;
                Click(edit, "btnUpdateSubmit");
                // A successful save closes the dialog; either a disposed form or a hidden one
                // counts.
                await Ui.Until(() => form.IsDisposed || !form.Visible);
                // The lock is released after the dialog closes, so this is awaited separately.
                await Ui.Until(() => Locks(9670) == 0);
            });
            var c = Db.Rows("SELECT * FROM tbl_complaints WHERE complaint_id = 9670").Single();
            // Choosing Assigned stores status 2 together with the technician's id and full name.
            Assert.Equal((2, 9602, "Tara Sixer"), (Convert.ToInt32(c["status"]), (int)c["assign_tech_id"], (string)c["assign_to"]));
            Assert.Equal("Assigned", Db.Scalar("SELECT status FROM tbl_complaint_logs WHERE complaint_id = 9670 ORDER BY log_id DESC LIMIT 1"));
            // Users 1 and 2 and the assigned technician each got a notice naming the case id.
            Assert.Equal(3L, Db.Scalar("SELECT COUNT(DISTINCT user_id) FROM tbl_pc_notifications WHERE message LIKE '%XX0000009670%' AND user_id IN (1, 2, 9602)"));
            // The newest SMS for the complaint is the assignment message.
            Assert.Equal("assign", Db.Scalar("SELECT case_type FROM tbl_sms_logs WHERE complaint_id = 9670 ORDER BY log_id DESC LIMIT 1"));
            Assert.Contains("t6-tech-token", NewBackend());

            // A second session reopens the same complaint, which the first session's lock release
            // allows.
            Ui.Run(async () =>
            {
                Ui.Answer = DialogResult.OK;
                var (_, form, edit) = await EditAsync(await Session.OpenMainAsync(), "9600000070");
                SelectStatus(edit, "Resolved");
                F<ComboBox>(edit, "dropDownResolvedBy").SelectedValue = 9602;
                Click(edit, "btnUpdateSubmit");
                await Ui.Until(() => (form.IsDisposed || !form.Visible) && Locks(9670) == 0);
            });
            c = Db.Rows("SELECT * FROM tbl_complaints WHERE complaint_id = 9670").Single();
            // Resolved stores status 3. The location and preferred time set directly in the
            // database survive the save.
            Assert.Equal((3, "Sector 62 Noida", "Morning (9 AM - 12 PM)"), (Convert.ToInt32(c["status"]), (string)c["customer_location"], (string)c["preferred_time"]));
            // Dispose does not delete forum messages, so this test removes the ones it caused.
            Db.Exec("DELETE FROM tbl_forum_messages WHERE message LIKE '%XX0000009670%'");
        }

        [Fact]
        public void Edit_OpensAComplaintWhoseMobileHasNoCustomer()
        {
            // Seed gives this mobile its own customer 9690, which is deleted at once so the
            // complaint points at no customer.
            Seed(9690, "9600000090");
            Db.Exec("DELETE FROM tbl_customers WHERE mobile = '9600000090'");
            Ui.Run(async () =>
            {
                var (_, _, edit) = await EditAsync(await Session.OpenMainAsync(), "9600000090");
                F<TabControl>(edit, "tabControl").SelectedIndex = 1;
                // The customer tab then shows the name stored on the complaint and an empty city.
                Assert.Equal(("Asha Six", ""), (F<TextBox>(edit, "txtBoxCustomer").Text, F<TextBox>(edit, "txtBoxCity").Text));
            });
        }

        /// <summary>
        /// Each row gives a current status and the statuses a sub admin is offered next. Status 1
        /// offers only Closed, in a disabled box.
        /// </summary>
        [Theory]
        [InlineData(0, "Closed,Assigned,Resolved", true)]
        [InlineData(2, "Closed,Resolved", true)]
        [InlineData(3, "Closed", true)]
        [InlineData(1, "Closed", false)]
        public void Edit_OffersASubAdminOnlyTheNextStatuses_AndClosingNeedsNotes(int status, string offered, bool enabled)
        {
            Seed(9675, "9600000075", status: status);
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync("subadmin@zenritia.local", "SubAdmin@123");
                var (_, form, edit) = await EditAsync(main, "9600000075");
                var box = F<ComboBox>(edit, "txtdropDownStatus");
                // The expected list is "-- Select --" and then the offered statuses in
                // Globals.ComplaintStatus order, because Where filters that sequence and not the
                // comma list.
                Assert.Equal(new[] { "-- Select --" }.Concat(Globals.ComplaintStatus.Values.Where(offered.Split(',').Contains)),
                    box.Items.Cast<dynamic>().Select(i => (string)i.Text));
                Assert.Equal(enabled, box.Enabled);
                // Selecting from code still works when the box is disabled, so the closing-notes
                // rule is checked for every row.
                SelectStatus(edit, "Closed");
                Click(edit, "btnUpdateSubmit");
                Assert.Equal("Please enter closing notes for closing this complaint.", Ui.Messages.Last());
                // Closing the dialog without saving releases the lock, and the status must stay
                // unchanged.
                form.Close();
                await Ui.Until(() => Locks(9675) == 0);
            });
            Assert.Equal(status, Convert.ToInt32(Db.Scalar("SELECT status FROM tbl_complaints WHERE complaint_id = 9675")));
        }

        /// <summary>
        /// The serial is last+1 padded to four digits: 41 gives 0042 and 0 gives 0001, while 9999
        /// gives 10000, past four digits. Empty city and state give region XX.
        /// </summary>
        [Theory]
        [InlineData("Noida", "Uttar Pradesh", 41, "NO", "0042")]
        [InlineData("Lucknow", "Uttar Pradesh", 0, "UP", "0001")]
        [InlineData("", "", 9999, "XX", "10000")]
        public void CaseId_IsTheRegionCode_TodaysDate_AndTheNextSerial(string city, string state, int last, string region, string serial)
        {
            // On the first of April the expected serial is 0001 whatever the last serial was.
            if (DateTime.Today.Day == 1 && DateTime.Today.Month == 4) serial = "0001";
            Assert.Equal(region + DateTime.Today.ToString("yyMMdd") + serial, GeneralFunctions.GenerateCaseId(city, state, last));
        }

        [Fact]
        public void MasterEdit_SavesFields_KeepsCustomer_BackReleasesLock_ANewNumberAddsACustomer()
        {
            // Seed gives this complaint customer id 9680, equal to its own id, which the waits
            // below compare as a string.
            Seed(9680, "9600000080", status: 2);
            // A stored color that is no longer active is kept by a save.
            Db.Exec("UPDATE tbl_complaints SET product_color = 'T6 Teal', assign_tech_id = 3, assign_to = 'Tech One', assign_date = '2026-01-02 10:30:00' WHERE complaint_id = 9680");
            Db.Exec("REPLACE INTO tbl_products (product_id, name, hsn_code, gst_rate, status) VALUES (9680, 'T6 WATER SOFTENER', '8421', 18, 1)");
            Ui.Run(async () =>
            {
                Ui.Answer = DialogResult.OK;
                var main = await Session.OpenMainAsync();
                var (_, _, edit) = await EditAsync(main, "9600000080");
                // This button swaps the main panel's content for the master edit control.
                Click(edit, "btnOpenEdit");
                var panel = F<Panel>(main, "panelMain");
                await Ui.Until(() => panel.Controls.Count == 1 && panel.Controls[0] is UCMasterEditComplaint);
                var master = (UCMasterEditComplaint)panel.Controls[0];
                // Waits for the case id, the lock, the private customer id and a loaded product
                // name map, so the product pick below can resolve to an id.
                await Ui.Until(() => F<BunifuTextBox>(master, "txtCaseId").Text == "XX0000009680" && Locks(9680) == 1
                    && F<string>(master, "customerId") == "9680" && F<System.Collections.ICollection>(master, "productNameToId").Count > 0);
                Assert.Equal(new DateTime(2026, 1, 2, 10, 30, 0), F<DateTimePicker>(master, "txtAssignDate").Value);
                Assert.Equal("12 B, Sector 6", F<BunifuTextBox>(master, "txtAddress").Text);

                Text(master, "txtCustomerName", "Asha Seven");
                Text(master, "txtIssueDetails", "Filter blocked");
                Text(master, "txtProduct", "softener");
                Assert.Contains("T6 WATER SOFTENER", F<ProductPopup>(master, "productPopup").ListBoxProducts.Items.Cast<string>());
                // Picking from the popup sets the product; the stored id is later checked as 9680.
                Ui.Call(master, "ProductPopup_ItemSelected", "T6 WATER SOFTENER");
                F<ComboBox>(master, "dropDownAssignedTo").SelectedValue = 9602;
                Click(master, "btnMstUpdComplaint");
                // A successful save returns the panel to the complaint list and releases the lock.
                await Ui.Until(() => panel.Controls.Count == 1 && panel.Controls[0] is UCComplaints);
                Assert.Equal(0L, Locks(9680));

                var (_, _, again) = await EditAsync(main, "9600000080");
                Click(again, "btnOpenEdit");
                await Ui.Until(() => panel.Controls.Count == 1 && panel.Controls[0] is UCMasterEditComplaint && Locks(9680) == 1
                    && F<string>(panel.Controls[0], "customerId") == "9680");
                // Escape sent straight to ProcessCmdKey with an empty Message acts as Back: the
                // lock is released and the list returns.
                Ui.Call(main, "ProcessCmdKey", new Message(), Keys.Escape);
                await Ui.Until(() => Locks(9680) == 0 && panel.Controls[0] is UCComplaints);

                // A number with no customer yet adds one; the customer of the old number stays.
                var (_, _, third) = await EditAsync(main, "9600000080");
                Click(third, "btnOpenEdit");
                await Ui.Until(() => panel.Controls.Count == 1 && panel.Controls[0] is UCMasterEditComplaint
                    && F<string>(panel.Controls[0], "customerId") == "9680");
                master = (UCMasterEditComplaint)panel.Controls[0];
                Text(master, "txtMobile", "9600000081");
                // A mobile with no customer clears the stored customer id, so the save adds a new
                // customer.
                await Ui.Until(() => F<string>(master, "customerId") == null);
                Text(master, "txtCustomerName", "Asha Seven");
                Text(master, "txtAddress", "12 B, Sector 6");
                Click(master, "btnMstUpdComplaint");
                await Ui.Until(() => panel.Controls.Count == 1 && panel.Controls[0] is UCComplaints && Locks(9680) == 0);
            });
            var c = Db.Rows("SELECT * FROM tbl_complaints WHERE complaint_id = 9680").Single();
            Assert.Equal(("Asha Seven", "12 B, Sector 6", "Filter blocked", 9602), ((string)c["customer_name"], (string)c["customer_address"], (string)c["issue_details"], (int)c["assign_tech_id"]));
            // The nulls are cast to object so the tuple types of both sides match. The save kept
            // the creator and set no resolver.
            Assert.Equal((9680, "T6 WATER SOFTENER", "Admin User", (object)null, (object)null), ((int)c["product_id"], (string)c["product"], (string)c["added_by"], c["resolve_by"], c["resolve_tech_id"]));
            // The assign date stayed the same although the technician changed.
            Assert.Equal(new DateTime(2026, 1, 2, 10, 30, 0), c["assign_date"]);
            Assert.Equal("T6 Teal", c["product_color"]);
            // The old mobile still has one customer, renamed by the first save.
            Assert.Equal("Asha Seven", Db.Scalar("SELECT GROUP_CONCAT(name) FROM tbl_customers WHERE mobile = '9600000080'"));
            // The complaint now points at the customer added for the new mobile.
            Assert.Equal(Db.Scalar("SELECT customer_id FROM tbl_customers WHERE mobile = '9600000081'"), c["customer_id"]);
        }

        [Fact]
        public void Review_SavesTheProductReview_AndSendsTheFeedbackMessage()
        {
            Seed(9690, "9600000090");
            Ui.Run(async () =>
            {
                Ui.Answer = DialogResult.OK;
                var list = await ListAsync(await Session.OpenMainAsync(), "WHERE customer_mobile = '9600000090'");
                // The review dialog has a single combo, text box and button. It picks rating "4",
                // types the text and submits.
                Ui.OnDialog = async f =>
                {
                    var review = Ui.All<UCReviewForm>(f).Single();
                    Ui.All<ComboBox>(review).Single().SelectedItem = "4";
                    Ui.All<BunifuTextBox>(review).Single().Text = "Works well again";
                    Ui.Click(Ui.All<Button>(review).Single());
                };
                CellClick(list, Act, Grid(list), "review_act");
                await Ui.Until(() => Ui.Messages.Contains("Review added successfully."));
            });
            // One review row is saved for the complaint, with the rating, text, its product and
            // the customer's mobile.
            var r = Db.Rows("SELECT * FROM tbl_product_reviews WHERE complaint_id = 9690").Single();
            Assert.Equal((4, "Works well again", 1, "9600000090"), (Convert.ToInt32(r["rating"]), (string)r["review"], (int)r["product_id"], (string)r["customer_mobile"]));
            // The log must show a feedback_message call answered with status 200, whose payload
            // starts with the complaint's customer name and mobile.
            Assert.Contains("\"action\":\"feedback_message\",\"status\":200,\"request\":{\"payload_json\":{\"data\":{\"customer_name\":\"Asha Six\",\"customer_mobile\":\"9600000090\"", NewBackend());
        }

        [Fact]
        public void SmsLogs_ListsTheSms_ShowsTheServersAnswer_AndJumpsToItsComplaint()
        {
            // A case id that differs from Seed's default lets the condition below match exactly
            // one SMS log.
            Seed(9695, "9600000095", caseId: "NO2612139695");
            SeedLogAndSms(9695, "9600000095");
            Seed(9696, "9600000096");
            SeedLogAndSms(9696, "9600000096");
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                main.togglePanelMain("sms_logs");
                var logs = (UCSmsLogs)F<Panel>(main, "panelMain").Controls[0];
                var grid = F<DataGridView>(logs, "dataGridViewSmsLogs");
                // Waiting for more than one row means the unfiltered list has loaded before it is
                // reloaded with a condition.
                await Ui.Until(() => grid.Rows.Count > 1);
                // A condition counts only the logs it lists.
                await logs.LoadSmsLogData(1, "WHERE tbl_complaints.case_id = 'NO2612139695'");
                Assert.Equal("Showing : 1 - 1 of 1 records", F<Label>(main, "lblRange").Text);
                // The stored case type "generate" is shown as "Case Generated".
                Assert.Equal(("NO2612139695", "9600000095", "Case Generated"), ((string)grid.Rows[0].Cells["case_id"].Value, (string)grid.Rows[0].Cells["mobile"].Value, (string)grid.Rows[0].Cells["case_type"].Value));

                string seen = null;
                Ui.OnDialog = f => { seen = string.Join("|", Ui.All<Control>(f).Select(c => c.Text)); f.Close(); };
                // The action cell opens a dialog with the server's stored answer, which includes
                // the request id.
                CellClick(logs, "dataGridViewSmsLogs_CellContentClick", grid, "action");
                await Ui.Until(() => seen != null);
                Assert.Contains("t6req", seen);

                // Clicking the case id replaces the SMS logs with the complaint list filtered to
                // that one case.
                CellClick(logs, "dataGridViewSmsLogs_CellContentClick", grid, "case_id");
                var list = (UCComplaints)F<Panel>(main, "panelMain").Controls[0];
                await Ui.Until(() => Grid(list).Rows.Count == 1);
                Assert.Equal("NO2612139695", Cell(list, "case_id"));
            });
        }
    }
}
