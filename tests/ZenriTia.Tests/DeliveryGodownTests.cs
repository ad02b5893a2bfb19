/*
 * Runs the delivery and godown screens end to end against the database and the backend log, signed
 * in as a seeded delivery user, godowner or admin. Each test signs in and opens a screen through
 * Open, fills controls by their field names, and reads the message box each click raises through
 * Submit. It then checks the rows stored and the push lines the backend logged since the test
 * instance was built. The constructor clears and seeds users, parties and a product, and Dispose
 * removes them together with every delivery and godown row added under the test names and any
 * uploaded image.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bunifu.UI.WinForms;
using Xunit;

namespace ZenriTia.Tests
{
    /// <summary>Delivery and godown: add, list, details (users 930x, shopkeepers 931x, product 9321).</summary>
    public class DeliveryGodownTests : IDisposable
    {
        /// <summary>
        /// One password for all three seeded users; Open signs in with it.
        /// </summary>
        private const string Password = "T11@123";
        private static readonly string Log = Db.BackendLog;
        /// <summary>
        /// The log's length when this instance is built; NewLog skips that many characters, so a
        /// push logged by an earlier test can't satisfy an assertion here. A missing log counts as
        /// length 0.
        /// </summary>
        private readonly long logStart = File.Exists(Log) ? new FileInfo(Log).Length : 0;
        /// <summary>
        /// Temporary PNG the delivery test picks through the file dialog; Dispose deletes it.
        /// </summary>
        private readonly string png = Path.Combine(Path.GetTempPath(), "t19-delivery.png");
        /// <summary>
        /// Server path of the image the add test uploaded. It stays null unless that test got as
        /// far as reading it, and Dispose deletes it from the image server only when set.
        /// </summary>
        private string storedImage;

        public DeliveryGodownTests()
        {
            // Clears rows an earlier run may have left, since the inserts below use fixed ids.
            Dispose();
            // Only the admin has a device id; the tests find that id in the logged push to show a
            // new entry reaches admins.
            Db.Exec("INSERT INTO tbl_users (user_id, first_name, last_name, email, password, user_type, status, device_id) VALUES " +
                "(9301, 'T11', 'Delivery', 't11del@zenritia.local', @p, 'Delivery', 1, NULL), " +
                "(9302, 'T11', 'Godowner', 't11god@zenritia.local', @p, 'Godowner', 1, NULL), " +
                "(9303, 'T11', 'Admin', 't11adm@zenritia.local', @p, 'Admin', 1, 't11-admin-device')", "@p", Password);
            // Party 9311 is the shop picked in the delivery form, whose mobile and market name are
            // copied into the delivery; 9312 is the supplier picked in the godown forms.
            Db.Exec("INSERT INTO tbl_parties (party_id, party_uid, name, address, pincode, market_name, email, mobile, status) VALUES " +
                "(9311, 9311, 'T11 Shop One', '1 Market Road', '201301', 'Sector 18', 'Ramesh', '9876593111', 1), " +
                "(9312, 9312, 'T11 Supplier Two', '2 Depot Lane', '201302', 'Sector 63', 'Suresh', '9876593122', 1)");
            // Every order row selects this product by its value 9321, and its name is what
            // ThreeRows expects stored.
            Db.Exec("INSERT INTO tbl_products (product_id, name, status) VALUES (9321, 'T11 Filter Cartridge', 1)");
        }

        public void Dispose()
        {
            // The image server deletes by the path without its leading images/ segment, so
            // images/delivery/x.png is deleted as delivery/x.png. Wait blocks because Dispose
            // can't be async.
            if (storedImage != null) ImageUploader.DeleteImageAsync(storedImage.Replace("images/", "")).Wait();
            File.Delete(png);
            // Deliveries and godown entries have no fixed ids here, so they are removed by creator
            // name, including the T11 Other rows only the list tests add.
            Db.Exec("DELETE FROM tbl_deliveries WHERE add_by IN ('T11 Delivery', 'T11 Other')");
            Db.Exec("DELETE FROM tbl_godown WHERE godowner_name IN ('T11 Godowner', 'T11 Other')");
            Db.Exec("DELETE FROM tbl_users WHERE user_id BETWEEN 9301 AND 9303");
            Db.Exec("DELETE FROM tbl_parties WHERE party_id IN (9311, 9312)");
            Db.Exec("DELETE FROM tbl_products WHERE product_id = 9321");
        }

        /// <summary>
        /// Signs in as the given user, switches the main panel to the named screen and returns the
        /// control the panel then holds first, cast to T.
        /// </summary>
        private static async Task<T> Open<T>(string email, string screen) where T : Control
        {
            var main = await Session.OpenMainAsync(email, Password);
            main.togglePanelMain(screen);
            return (T)Ui.Field<Panel>(main, "panelMain").Controls[0];
        }

        /// <summary>Clicks and returns the text of the message box that follows.</summary>
        private static async Task<string> Submit(Control button)
        {
            // Counting before the click keeps an earlier message from being taken as this click's
            // answer.
            int shown = Ui.Messages.Count;
            Ui.Click(button);
            await Ui.Until(() => Ui.Messages.Count > shown);
            return Ui.Messages.Last();
        }

        /// <summary>
        /// Text the backend appended to its log since logStart was taken; push assertions split it
        /// into lines.
        /// </summary>
        private string NewLog() => File.ReadAllText(Log).Substring((int)logStart);

        /// <summary>
        /// Adds rows 2 and 3, removes row 2 and adds row 4, then gives rows 3 and 4 the product
        /// with quantities 2 and 3: each quantity must stay with its own row.
        /// </summary>
        private static void RemoveAMiddleRowAndAddOne(Panel rows)
        {
            // Rows are numbered by their control names. Two clicks on row 1's add button give rows
            // 2 and 3, removing row 2 leaves rows 1 and 3, and the next add creates row 4 rather
            // than reusing 2.
            Ui.Click(rows.Controls["btnAdd1"]);
            Ui.Click(rows.Controls["btnAdd1"]);
            Ui.Click(rows.Controls["btnRemove2"]);
            Ui.Click(rows.Controls["btnAdd1"]);
            // Row 3 gets quantity 2 and row 4 quantity 3; the caller fills row 1, so the stored
            // list reads row 1, then 2, then 3, as ThreeRows does.
            foreach (var (row, quantity) in new[] { (3, "2"), (4, "3") })
            {
                ((ComboBox)rows.Controls["txtProductName" + row]).SelectedValue = "9321";
                rows.Controls["txtQuantity" + row].Text = quantity;
            }
        }

        /// <summary>
        /// Expected JSON of the three rows left by RemoveAMiddleRowAndAddOne, where {0} is row 1's
        /// quantity. For example, Replace("{0}", "4") gives quantities 4, 2 and 3 in that order.
        /// </summary>
        private const string ThreeRows = "[{\"name\":\"T11 Filter Cartridge\",\"quantity\":\"{0}\"},{\"name\":\"T11 Filter Cartridge\",\"quantity\":\"2\"},{\"name\":\"T11 Filter Cartridge\",\"quantity\":\"3\"}]";

        /// <summary>
        /// Walks the add-delivery form from an empty submit to a saved delivery, then opens that
        /// delivery from the list to see its image.
        /// </summary>
        [Fact]
        public void AddDelivery_RefusesWhatIsMissing_StoresAFullOneWithItsImage_PushesToAdmins_AndResets()
        {
            Ui.Run(async () =>
            {
                var add = await Open<UCAddDelivery>("t11del@zenritia.local", "add_delivery");
                var submit = Ui.Field<Button>(add, "btnAddDelivery");
                // An empty form lists each missing field in one message, one per line.
                Assert.Contains("- Please enter Mobile No\n- Please select User Shop Name\n- Please select User Shop Status", await Submit(submit));

                var shop = Ui.Field<ComboBox>(add, "txtCustName");
                var mobile = Ui.Field<BunifuTextBox>(add, "txtMobile");
                // Picking the shop fills the mobile from party 9311, so 9876593111 comes from the
                // seed, not from typing.
                shop.SelectedItem = "T11 Shop One";
                Assert.Equal("9876593111", mobile.Text);
                // A 9-digit mobile is refused as invalid; with a shop now chosen, the shop-name
                // line drops out while the status line stays.
                mobile.Text = "987659311";
                string refused = await Submit(submit);
                Assert.Contains("- Please enter a valid 10-digit Mobile No.\n- Please select User Shop Status", refused);
                Assert.DoesNotContain("Shop Name", refused);

                mobile.Text = "9876593111";
                Ui.Field<BunifuDropdown>(add, "txtDropStatus").SelectedItem = "Open";
                // btnOrder creates the order panel with row 1, which gets quantity 4 before the
                // helper adds rows 3 and 4.
                Ui.Click(Ui.Field<Button>(add, "btnOrder"));
                var order = Ui.Field<Panel>(add, "dynamicPanel");
                ((ComboBox)order.Controls["txtProductName1"]).SelectedValue = "9321";
                order.Controls["txtQuantity1"].Text = "4";
                RemoveAMiddleRowAndAddOne(order);

                // The picked image goes to the image server; its path is saved with the delivery.
                using (var bmp = new System.Drawing.Bitmap(40, 30)) bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                // The file dialog is modal, so this handler fills its empty file-name box with the
                // quoted PNG path and presses Open. The exact type check skips ComboBox
                // subclasses.
                Ui.OnDialog = f =>
                {
                    Ui.All<ComboBox>(f).Single(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = $"\"{png}\"";
                    Ui.Click(Ui.All<Button>(f).First(b => b.Text == "Open"));
                };
                // BeginInvoke runs the click from the message loop, so the modal dialog it opens
                // doesn't block this method before the wait below.
                add.BeginInvoke(new Action(() => Ui.Click(Ui.Field<Button>(add, "btnImage"))));
                // txtPath is filled once the upload returns; its trimmed text is kept for Dispose
                // before any assertion can fail.
                await Ui.Until(() => Ui.Field<Control>(add, "txtPath").Text != "");
                storedImage = Ui.Field<Control>(add, "txtPath").Text.Trim();
                Assert.StartsWith("images/delivery/", storedImage);
                // The server copy is 40 wide like the 40 by 30 bitmap saved above.
                using (var image = await ImageUploader.DownloadImageAsync(storedImage)) Assert.Equal(40, image.Width);

                Ui.Answer = DialogResult.OK;
                // Ui.Answer set to OK answers the confirmation this submit raises.
                Assert.Equal("Delivery added successfully.", await Submit(submit));

                // Single also proves the submit stored exactly one delivery for this user.
                var row = Db.Rows("SELECT * FROM tbl_deliveries WHERE add_by = 'T11 Delivery'").Single();
                // shop_no holds the party's market name, Sector 18.
                Assert.Equal(("T11 Shop One", "9876593111", "Sector 18", "Open"), (row["customer_name"], row["mobile"], row["shop_no"], row["status"]));
                Assert.Equal(ThreeRows.Replace("{0}", "4"), row["order_details"]);
                // The image column is a JSON object keyed Image1 holding the uploaded path.
                Assert.Equal("{\"Image1\":\"" + storedImage + "\"}", row["image"]);
                // Exactly one new log line is the New Delivery push for user 9301, and it names
                // the admin's device.
                Assert.Contains("t11-admin-device", NewLog().Split('\n').Single(l => l.Contains("New Delivery") && l.Contains("\"user_id\":\"9301\"")));
                // After saving, the form clears the shop and the mobile.
                await Ui.Until(() => shop.SelectedItem == null && mobile.Text == "");

                // The details dialog, opened from the list, shows the saved image.
                var main = (MainForm)add.FindForm();
                main.togglePanelMain("delivery");
                var list = (UCDelivery)Ui.Field<Panel>(main, "panelMain").Controls[0];
                var grid = Ui.Field<DataGridView>(list, "dataGridViewDelivery");
                await Ui.Until(() => grid.Rows.Count > 0);
                bool shown = false;
                // Waits up to 10 seconds for a picture tagged with the stored path to load, then
                // closes the dialog either way; on a timeout shown stays false and the assertion
                // after the call fails.
                Ui.OnDialog = async form =>
                {
                    var images = Ui.Field<FlowLayoutPanel>(Ui.All<UCDeliveryDetails>(form).Single(), "flowPanelImages");
                    try { await Ui.Until(() => Ui.All<PictureBox>(images).Any(p => (p.Tag as string) == storedImage && p.Image != null), 10000); shown = true; }
                    catch (TimeoutException) { }
                    form.Close();
                };
                // Calls the grid's click handler for the action column of row 0, the new delivery,
                // which opens the details dialog handled above.
                Ui.Call(list, "dataGridViewDelivery_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["action"].Index, 0));
                Assert.True(shown);
            });
        }

        /// <summary>
        /// Checks the list a delivery user sees: only their own rows, newest first, a search by a
        /// name with an apostrophe or by mobile, and the details dialog.
        /// </summary>
        [Fact]
        public void DeliveryList_ShowsADeliveryUserOnlyTheirOwn_NewestFirst_Searches_AndOpensTheDetails()
        {
            // Four rows belong to T11 Delivery, dated 4 days, 3 days, 2 days and 1 hour back. The
            // T11 Other row is the newest of all and shares a mobile with T11 Newer, so the user
            // filter is what keeps it out of both the list and the mobile search.
            Db.Exec("INSERT INTO tbl_deliveries (add_by, customer_name, mobile, status, date_at) VALUES " +
                "('T11 Delivery', NULL, NULL, 'Open', NOW() - INTERVAL 4 DAY), " +
                "('T11 Delivery', 'T11 D''Souza', '9876593113', 'Open', NOW() - INTERVAL 3 DAY), " +
                "('T11 Delivery', 'T11 Older', '9876593111', 'Closed', NOW() - INTERVAL 2 DAY), " +
                "('T11 Delivery', 'T11 Newer', '9876593112', 'Open', NOW() - INTERVAL 1 HOUR), " +
                "('T11 Other', 'T11 Foreign', '9876593112', 'Open', NOW())");
            Ui.Run(async () =>
            {
                var list = await Open<UCDelivery>("t11del@zenritia.local", "delivery");
                var grid = Ui.Field<DataGridView>(list, "dataGridViewDelivery");
                // Waits for the first rows, then expects newest first: Newer, Older, D'Souza, and
                // the 4-day-old row whose NULL name shows as N/A.
                await Ui.Until(() => grid.Rows.Count > 0);
                // Opened from its button, the list also shows the row whose searched columns are NULL.
                Assert.Equal(new[] { "T11 Newer", "T11 Older", "T11 D'Souza", "N/A" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["customer_name"].Value));

                // A search with an apostrophe finds its row.
                Ui.Call(Ui.Field<UCSearch>(list.FindForm(), "ucSearch"), "performSearch", "D'Souza");
                // The search runs through the main form's search control; the wait ends when the
                // grid holds the one match.
                await Ui.Until(() => grid.Rows.Count == 1);
                Assert.Equal("T11 D'Souza", grid.Rows[0].Cells["customer_name"].Value);

                // A search keeps to the user's own rows.
                Ui.Call(Ui.Field<UCSearch>(list.FindForm(), "ucSearch"), "performSearch", "9876593112");
                // 9876593112 matches T11 Newer and T11 Foreign, but only the signed-in user's T11
                // Newer is listed.
                await Ui.Until(() => grid.Rows.Count == 1);
                Assert.Equal("T11 Newer", grid.Rows[0].Cells["customer_name"].Value);

                string shown = null;
                // Waits up to 5 seconds for the details to fill the mobile box, then records what
                // it holds and closes the dialog.
                Ui.OnDialog = async form =>
                {
                    var mobile = Ui.All<TextBox>(form).Single(t => t.Name == "txtMobile");
                    try { await Ui.Until(() => mobile.Text != "", 5000); } catch (TimeoutException) { }
                    shown = mobile.Text;
                    form.Close();
                };
                Ui.Call(list, "dataGridViewDelivery_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["action"].Index, 0));
                // Row 0 is T11 Newer after the search, so its mobile must be the one shown.
                Assert.Equal("9876593112", shown);
            });
        }

        /// <summary>
        /// Runs once for godown in and once for godown out. The arguments name each screen's
        /// add-row button, submit button and seller dropdown, the stored godown_type, and the title
        /// in the success message.
        /// </summary>
        [Theory]
        [InlineData("godown_in", "btnAddpro", "btnAddGodownIn", "txtDropSupplier", "in", "Godown In")]
        [InlineData("godown_out", "btnOutPro", "btnAddGodownOut", "txtDropSeller", "out", "Godown Out")]
        public void GodownEntry_RefusesMissingProductQuantityOrCustomer_StoresItsProductsAndType_AndPushes(
            string screen, string addProduct, string submitName, string sellerBox, string type, string title)
        {
            Ui.Run(async () =>
            {
                var add = await Open<UserControl>("t11god@zenritia.local", screen);
                var submit = Ui.Field<Button>(add, submitName);
                // With no product rows, the submit is refused first.
                Assert.Equal("Please add product.", await Submit(submit));

                // The add-product control creates row 1; with a product but no quantity, the next
                // submit is refused.
                Ui.Click(Ui.Field<Control>(add, addProduct));
                var rows = Ui.Field<Panel>(add, "dynamicPanel");
                ((ComboBox)rows.Controls["txtProductName1"]).SelectedValue = "9321";
                Assert.Equal("Please add product and quantity.", await Submit(submit));

                rows.Controls["txtQuantity1"].Text = "5";
                RemoveAMiddleRowAndAddOne(rows);
                var seller = Ui.Field<BunifuDropdown>(add, sellerBox);
                // Dropdown items are matched by text containing the supplier's name, since their
                // text may hold more than the name.
                seller.SelectedItem = seller.Items.Cast<object>().First(i => i.ToString().Contains("T11 Supplier Two"));
                // Only godown out needs a customer. The wait for the submit button to show again
                // with no loader lets the refused submit finish before the form is changed.
                if (type == "out")
                {
                    Assert.Equal("Please select Customer Name.", await Submit(submit));
                    await Ui.Until(() => submit.Visible && !Ui.All<LoaderControl>(add).Any());
                    Ui.Field<ComboBox>(add, "txtCustomerOut").SelectedItem = "T11 Shop One";
                    Ui.Field<BunifuTextBox>(add, "txtInvoiceNo").Text = "T11-INV";
                }
                Ui.Answer = DialogResult.OK;
                // The success message starts with the screen's title, e.g. Godown Out added
                // successfully.
                Assert.Equal(title + " added successfully.", await Submit(submit));

                var row = Db.Rows("SELECT * FROM tbl_godown WHERE godowner_name = 'T11 Godowner'").Single();
                // Row 1 had quantity 5, so the product detail reads quantities 5, 2 and 3.
                Assert.Equal(("T11 Supplier Two", type, ThreeRows.Replace("{0}", "5")),
                    (row["seller_name"], row["godown_type"], row["product_detail"]));
                // An out entry stores the shop as customer; an in entry stores NULL.
                Assert.Equal(type == "out" ? "T11 Shop One" : null, row["customer_name"]);
                // The push line names godownin or godownout and user 9302, and it carries the
                // admin's device.
                Assert.Contains("t11-admin-device", NewLog().Split('\n').Single(l => l.Contains("\"godown" + type + "\"") && l.Contains("\"user_id\":\"9302\"")));
            });
        }

        /// <summary>
        /// Checks the godown list for a godowner: their own entries, a search by invoice number,
        /// joined product names with a summed quantity, and the details dialog.
        /// </summary>
        [Fact]
        public void GodownList_ShowsAGodownerTheirEntries_Searches_WithProductsAndTotal_AndOpensTheDetails()
        {
            // All three rows share one product list of two items with quantities 2 and 3; the
            // third row belongs to T11 Other and must stay out of the list.
            Db.Exec("INSERT INTO tbl_godown (seller_name, customer_name, godowner_name, godown_type, status, product_detail, customer_detail, invoice) VALUES " +
                "('T11 Supplier Two', 'T11 Shop One', 'T11 Godowner', 'out', 1, @p, '{\"Mobile\":\"9876593111\"}', 'T11-INV'), " +
                "(NULL, NULL, 'T11 Godowner', 'in', 1, @p, NULL, NULL), " +
                "('T11 Supplier Two', NULL, 'T11 Other', 'in', 1, @p, NULL, NULL)",
                "@p", "[{\"name\":\"T11 Filter Cartridge\",\"quantity\":\"2\"},{\"name\":\"RO\",\"quantity\":\"3\"}]");
            Ui.Run(async () =>
            {
                var list = await Open<UCGodown>("t11god@zenritia.local", "godown");
                var grid = Ui.Field<DataGridView>(list, "dataGridViewGodown");
                // The godowner's two rows are listed before the search.
                await Ui.Until(() => grid.Rows.Count == 2);
                Ui.Call(Ui.Field<UCSearch>(list.FindForm(), "ucSearch"), "performSearch", "T11-INV");
                await Ui.Until(() => grid.Rows.Count == 1);
                var cells = grid.Rows.Cast<DataGridViewRow>().Single().Cells;
                // The product cell joins the item names with a comma and the quantity cell sums
                // them, 2 + 3 = 5.
                Assert.Equal(new object[] { "T11 Supplier Two", "T11 Shop One", "T11 Filter Cartridge, RO", "5", "out", "1", "T11 Godowner" },
                    new[] { "seller_name", "customer_name", "product", "quantity", "godown_type", "status", "godowner_name" }.Select(c => cells[c].Value));

                string customer = null, invoice = null, addBy = null, godownType = null;
                // Waits up to 5 seconds for the product labels, then copies the customer, invoice,
                // creator and type shown before closing; on a timeout the texts are read anyway
                // and the assertion decides.
                Ui.OnDialog = async form =>
                {
                    var details = Ui.All<UCGodownDetails>(form).Single();
                    try { await Ui.Until(() => Ui.All<Label>(Ui.Field<Panel>(details, "panelProductDetails")).Any(l => l.Text == "T11 Filter Cartridge"), 5000); }
                    catch (TimeoutException) { }
                    (customer, invoice) = (Ui.Field<TextBox>(details, "txtBoxCustName").Text, Ui.Field<TextBox>(details, "textBoxInvoice").Text);
                    (addBy, godownType) = (Ui.Field<TextBox>(details, "txtBoxAddBy").Text, Ui.Field<Control>(details, "lblGodownStatus").Text);
                    form.Close();
                };
                Ui.Call(list, "dataGridViewGodown_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["action"].Index, 0));
                // The expected values come from the out row: its customer, its invoice, the
                // godowner as creator and the type out.
                Assert.Equal(("T11 Shop One", "T11-INV", "T11 Godowner", "out"), (customer, invoice, addBy, godownType));
            });
        }
    }
}
