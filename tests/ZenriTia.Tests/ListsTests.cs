/*
 * End-to-end tests drive the main window's shopkeeper, product, return and user lists against a
 * live database, and check the validation of contact rows, product forms and user edits directly.
 * Each test body runs through Ui.Run. The helpers swap a list into the main panel, filter it
 * through the search handler, post clicks on grid cells and catch the dialog that a click opens
 * through Ui.OnDialog. Expect consumes shown messages in order, so a test's Expect calls must
 * follow the order in which the messages appear. Rows in tbl_edit_locks show whether an open edit
 * dialog holds a lock and whether saving or closing releases it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bunifu.UI.WinForms;
using Xunit;

namespace ZenriTia.Tests
{
    /// <summary>Shopkeepers, products, returns and users as the main window hosts them (rows 99xx).</summary>
    public class ListsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this seeding runs before every test, and
        /// REPLACE overwrites any leftover rows with the same keys. Shopkeeper 9901's only contact
        /// mobile, 9876599011, appears only inside the JSON. Technician 9901, admin 9902 and user
        /// 20 serve the permission and hidden-row tests.
        /// </summary>
        public ListsTests()
        {
            Db.Exec("REPLACE INTO tbl_parties (party_id, party_uid, name, city, mobile, contact_details, status) VALUES " +
                "(9901, 9901, 'T9 SHOP ONE', 'Pune', '9876599001', '[{\"IsPrimary\":true,\"Name\":\"Ravi\",\"Mobile\":\"9876599011\"}]', 1)");
            Db.Exec("REPLACE INTO tbl_users (user_id, first_name, last_name, email, mobile, password, user_type, status, user_modules) VALUES " +
                "(9901, 'T9', 'Tech', 't9tech@zenritia.local', '9876599031', 'T9@123', 'Technician', 1, '{\"user_mgmt\":0,\"show_mst_edit\":0}'), " +
                "(9902, 'T9', 'Boss', 't9boss@zenritia.local', '9876599032', 'T9@123', 'Admin', 1, '{}'), " +
                "(20, 'T9', 'Hidden', 't9hidden@zenritia.local', '9876599033', 'x', 'Technician', 1, '{}')");
        }

        /// <summary>
        /// Runs after each test. It deletes the fixed ids and every product or colour whose name
        /// starts with "T9 ", so rows a test creates through the UI are removed even when that test
        /// fails partway through.
        /// </summary>
        public void Dispose()
        {
            Db.Exec("DELETE FROM tbl_parties WHERE party_id = 9901");
            Db.Exec("DELETE FROM tbl_users WHERE user_id IN (9901, 9902, 20)");
            Db.Exec("DELETE FROM tbl_returns WHERE return_id = 9901");
            Db.Exec("DELETE FROM tbl_products WHERE name LIKE 'T9 %'");
            Db.Exec("DELETE FROM tbl_product_colors WHERE name LIKE 'T9 %'");
            // Clears edit locks on 9901 and 9902 in any module, so a test that stops with a dialog
            // open does not leave a lock behind for the next one.
            Db.Exec("DELETE FROM tbl_edit_locks WHERE entity_id IN (9901, 9902)");
            Db.Exec("DELETE FROM tbl_activity_logs WHERE entity_id = 9901");
        }

        /// <summary>
        /// The key decides which list togglePanelMain puts into panelMain. The first child is cast
        /// to T, so a key showing another control fails the cast. Waiting for at least one grid row
        /// ensures the list has finished loading before the test reads it.
        /// </summary>
        private static async Task<T> OpenList<T>(MainForm main, string key, string grid) where T : Control
        {
            main.togglePanelMain(key);
            var list = (T)Ui.Field<Panel>(main, "panelMain").Controls[0];
            await Ui.Until(() => Ui.Field<DataGridView>(list, grid).Rows.Count > 0);
            return list;
        }

        /// <summary>
        /// Calls the main window's search handler directly, as typing would. It waits for exactly
        /// one row, so each term used must match a single record.
        /// </summary>
        private static async Task Search(MainForm main, DataGridView grid, string term)
        {
            Ui.Call(main, "ucSearch_SearchTermChanged", term);
            await Ui.Until(() => grid.Rows.Count == 1);
        }

        private static void ClickCell(DataGridView grid, string document, string column)
        {
            // The row is looked up by its "document" cell before posting, and First throws if no
            // row holds that id.
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["document"].Value?.ToString() == document);
            // Posted, as a click is: a details dialog opens modally inside the handler.
            grid.BeginInvoke(new Action(() => Ui.Call(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.Columns[column].Index, row.Index))));
        }

        /// <summary>Clicks a grid action and waits for the dialog it opens to hold a loaded T.</summary>
        private static async Task<T> OpenDialog<T>(DataGridView grid, string document, string column, Func<T, bool> loaded) where T : Control
        {
            // The hook is set before the click, so a dialog that opens at once is still caught.
            Form dialog = null;
            Ui.OnDialog = f => dialog = f;
            ClickCell(grid, document, column);
            // The dialog fills itself after opening, so the predicate waits for loaded data, for
            // example contact rows present or a GST rate of "18". The first T is returned,
            // whichever one matched.
            await Ui.Until(() => dialog != null && Ui.All<T>(dialog).Any(loaded));
            return Ui.All<T>(dialog).First();
        }

        /// <summary>
        /// Counts the lock rows for one entity in one module; the module defaults to "users". The
        /// cast needs Db.Scalar to return the count as a long.
        /// </summary>
        private static bool Locked(string id, string module = "users") =>
            (long)Db.Scalar("SELECT COUNT(*) FROM tbl_edit_locks WHERE entity_id = @id AND lock_module = @module", "@id", id, "@module", module) > 0;

        private static async Task Expect(string text)
        {
            // Earlier, unmatched messages are dropped along with the match: with [A, B, C],
            // Expect("B") leaves [C].
            await Ui.Until(() => Ui.Messages.Any(m => m.Contains(text)));
            // A message that came after it stays for the next Expect.
            Ui.Messages.RemoveRange(0, Ui.Messages.FindIndex(m => m.Contains(text)) + 1);
        }

        [Fact]
        public void Shopkeepers_SearchByContactMobile_EditUnderTheLock_AndDeleteAsAdmin()
        {
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                var grid = Ui.Field<DataGridView>(await OpenList<UCParties>(main, "shopkeepers", "dataGridViewParties"), "dataGridViewParties");
                // 9876599011 is stored only in contact_details, so a single hit shows that the
                // search covers contact mobiles.
                await Search(main, grid, "9876599011");
                Assert.Equal("9901", grid.Rows[0].Cells["document"].Value);

                // Opening the edit dialog takes a lock under the "shopkeepers" module, which is
                // asserted next.
                var edit = await OpenDialog<UCEditParty>(grid, "9901", "edit_act", e => Ui.All<ContactRowControl>(e).Any());
                Assert.True(Locked("9901", "shopkeepers"));
                var row = Ui.All<ContactRowControl>(edit).Single();
                // Nine digits: the update is refused with a row-1 message and nothing is saved.
                row.Mobile = "987659901";
                Ui.Click(Ui.Field<Button>(edit, "btnUpdate"));
                await Expect("Mobile Number must be 10 digits at row 1.");

                row.Mobile = "9876599012";
                Ui.Field<TextBox>(edit, "txtMarketName").Text = "T9 Market";
                Ui.Click(Ui.Field<Button>(edit, "btnUpdate"));
                await Expect("Shopkeeper updated successfully.");
                // The lock is polled, because its release may land after the success message.
                await Ui.Until(() => !Locked("9901", "shopkeepers"));
                var saved = Db.Rows("SELECT market_name, contact_details FROM tbl_parties WHERE party_id = 9901").Single();
                Assert.Equal("T9 Market", saved["market_name"]);
                Assert.Contains("\"Mobile\":\"9876599012\"", (string)saved["contact_details"]);

                // After the save, the list reloads with the old term 9876599011, which no longer
                // matches, so the search is redone with the new number.
                await Expect("No records found.");
                await Search(main, grid, "9876599012");
                ClickCell(grid, "9901", "del_act");
                // The warning about invoices comes first, then the success message; the Expect
                // calls follow that order.
                await Expect("This will delete all the invoices made for this shopkeeper");
                await Expect("Shopkeeper deleted successfully.");
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM tbl_parties WHERE party_id = 9901"));
                // The list reloads its emptied search; waited for, so that its message shows within this test.
                await Expect("No records found.");
            });
        }

        /// <summary>
        /// Row number 2 is echoed in every message. A blank name fails, nine digits fail, and
        /// 9876599011 fails as held by shopkeeper 9901 unless the row itself belongs to 9901. A
        /// name with a blank mobile passes.
        /// </summary>
        [Theory]
        [InlineData(null, "", "", "- Please enter Contact Name at row 2.")]
        [InlineData(null, "Ravi", "987659901", "- Mobile Number must be 10 digits at row 2.")]
        [InlineData(null, "Ravi", "9876599011", "- The Mobile Number \"9876599011\" is already present with a shopkeeper at row 2.")]
        [InlineData("9901", "Ravi", "9876599011", null)]
        [InlineData(null, "Ravi", "", null)]
        public void ContactRow_ChecksNameAndMobile_AgainstOtherShopkeepers(string partyId, string name, string mobile, string error)
        {
            Ui.Run(async () =>
            {
                // The row is built without any form; ValidateRow alone decides.
                var row = new ContactRowControl { PartyId = partyId, ContactName = name, Mobile = mobile };
                // The lookup of a ten-digit number answers later.
                await Ui.Until(() => row.ValidateRow(2, out _) == (error == null));
                // The server answers the row's own lookup before the same one asked after it.
                await new MySqlService().CheckMobileNumber(mobile, partyId);
                // message is "" when the row is valid, as the null-error cases expect.
                Assert.Equal(error == null, row.ValidateRow(2, out string message));
                Assert.Equal(error ?? "", message);
            });
        }

        /// <summary>
        /// Single throws if the Utilities drop-down has no item, or several, with exactly this
        /// text.
        /// </summary>
        private static ToolStripItem Utility(MainForm main, string text) =>
            Ui.Field<ToolStripDropDownButton>(main, "menuUtilities").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);

        /// <summary>
        /// Serves both the add and the edit dialogs: it sets the three fields, then saves.
        /// </summary>
        private static void FillProduct(UCAddProduct form, string name, string hsn, string gst)
        {
            Ui.Field<BunifuTextBox>(form, "txtProductName").Text = name;
            Ui.Field<BunifuTextBox>(form, "txtHsnCode").Text = hsn;
            Ui.Field<BunifuTextBox>(form, "txtGstRate").Text = gst;
            Ui.Click(Ui.Field<Button>(form, "btnSaveProduct"));
        }

        private static async Task<UCAddProduct> AddProductDialog(MainForm main)
        {
            Form dialog = null;
            Ui.OnDialog = f => dialog = f;
            // Clicked from the message loop, as a user's click comes: the dialog may open before the
            // click returns, and this test goes on while it is open.
            main.BeginInvoke(new Action(() => Utility(main, "Add Product").PerformClick()));
            // The dialog holds one UCAddProduct, which Single enforces.
            await Ui.Until(() => dialog != null && Ui.All<UCAddProduct>(dialog).Any());
            return Ui.All<UCAddProduct>(dialog).Single();
        }

        [Fact]
        public void Products_AddFromTheMainWindow_RefuseADuplicate_SearchEditAndDelete()
        {
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                // Saved in lower case, the name later shows as "T9 KETTLE". A second name
                // differing only in case is then refused as a duplicate.
                FillProduct(await AddProductDialog(main), "t9 kettle", "8471", "18");
                await Expect("Product details saved successfully!");
                var again = await AddProductDialog(main);
                FillProduct(again, "T9 Kettle", "8471", "5");
                await Expect("Product with the same name already exists");
                // A refused save leaves its dialog open, so it is closed by hand.
                again.FindForm().Close();

                // By this point the main panel is expected to host the product list, without an
                // explicit OpenList.
                var grid = Ui.Field<DataGridView>(Ui.Field<Panel>(main, "panelMain").Controls[0], "dataGridViewProducts");
                await Ui.Until(() => grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["product_name"].Value == "T9 KETTLE"));

                await Search(main, grid, "T9 KETTLE");
                string id = grid.Rows[0].Cells["document"].Value.ToString();
                // Waiting for GST "18" ensures the stored values have loaded before FillProduct
                // overwrites them.
                var edit = await OpenDialog<UCAddProduct>(grid, id, "edit_act", p => p.GstRate == "18");
                FillProduct(edit, "T9 KETTLE", "84713010", "12");
                await Expect("Product details saved successfully!");
                // The grid reloads after the save, so the new rate is polled rather than read
                // once.
                await Ui.Until(() => grid.Rows.Count > 0 && (string)grid.Rows[0].Cells["gst_rate"].Value == "12");
                Assert.Equal("84713010", Db.Scalar("SELECT hsn_code FROM tbl_products WHERE product_id = @id", "@id", id));
                // The lock is taken under the "products" module and must be released before the
                // delete.
                await Ui.Until(() => !Locked(id, "products"));

                ClickCell(grid, id, "del_act");
                await Expect("Product deleted successfully.");
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM tbl_products WHERE product_id = @id", "@id", id));
            });
        }

        /// <summary>
        /// HSN codes of 4, 6 or 8 digits pass and 5 digits fail. GST "0" passes but "05" fails. Two
        /// blank fields give one message with both lines joined by "\n".
        /// </summary>
        [Theory]
        [InlineData("8471", "0", null)]
        [InlineData("847130", "5", null)]
        [InlineData("84713", "18", "- Invalid HSN Code format")]
        [InlineData("8471", "05", "- Invalid GST Rate format")]
        [InlineData("", "", "- Please enter HSN Code\n- Please enter GST Rate")]
        public void Product_HsnCodeIs4_6Or8Digits_AndGstRateHasNoLeadingZero(string hsn, string gst, string error)
        {
            Ui.Run(() =>
            {
                // The form is built with an empty string and never hosted, so ValidateForm is
                // exercised on its own.
                var form = new UCAddProduct("");
                Ui.Field<BunifuTextBox>(form, "txtProductName").Text = "T9 Check";
                Ui.Field<BunifuTextBox>(form, "txtHsnCode").Text = hsn;
                Ui.Field<BunifuTextBox>(form, "txtGstRate").Text = gst;
                // A failure shows one message holding every error, so Contains checks the expected
                // text within it.
                Assert.Equal(error == null, (bool)Ui.Call(form, "ValidateForm"));
                if (error != null) Assert.Contains(error, Ui.Messages.Single());
                // Ui.Run takes a task-returning body, so this synchronous one returns a completed
                // task.
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void ProductColour_BlankNameIsRefused_ThenTheColourIsAdded()
        {
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                Form dialog = null;
                Ui.OnDialog = f => dialog = f;
                main.BeginInvoke(new Action(() => Utility(main, "Add Product Colour").PerformClick()));
                await Ui.Until(() => dialog != null);
                var submit = Ui.All<Control>(dialog).First(c => c.Text == "Submit");
                var name = Ui.All<BunifuTextBox>(dialog).Single();
                // A name of spaces only counts as blank.
                name.Text = "   ";
                // Posted, as a click is, so that the dialog's own loop runs on once the handler returns.
                bool refused = false;
                dialog.BeginInvoke(new Action(() => { Ui.Click(submit); refused = true; }));
                await Ui.Until(() => refused);
                await Expect("Please enter a color name.");
                // After the refusal the dialog stays modal and keeps the typed text.
                Assert.True(dialog.Modal);
                Assert.Equal("   ", name.Text);
                name.Text = "T9 Teal";
                Ui.Click(submit);
                await Expect("Color added successfully.");
                // A successful add closes the dialog, which turns Modal false.
                await Ui.Until(() => !dialog.Modal);
                // Exactly one row shows the colour was added once.
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM tbl_product_colors WHERE name = 'T9 Teal'"));
            });
        }

        [Fact]
        public void Returns_SearchShowsDamageAndStatusLabels_PagesAsReturns_AndOpensDetails()
        {
            // Seeded here rather than in the constructor; Dispose removes it by id.
            Db.Exec("REPLACE INTO tbl_returns (return_id, customer_name, customer_phone, order_id, product_id, return_source, product_damage, status, return_date, reason, user_id) " +
                "VALUES (9901, 'T9 Return Cust', '9876599021', 'ORD-T9', 1, 'Amazon', 1, 2, NOW(), 'Broken tap', 1)");
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                var grid = Ui.Field<DataGridView>(await OpenList<UCReturns>(main, "returns", "dataGridViewReturns"), "dataGridViewReturns");
                await Search(main, grid, "9876599021");
                // Cells 6 and 9 are read by index. Stored damage 1 and status 2 appear as
                // "Damaged" and "Rejected".
                Assert.Equal(new object[] { "Damaged", "Rejected" }, new[] { grid.Rows[0].Cells[6].Value, grid.Rows[0].Cells[9].Value });
                // With one record, the range label reads 1 - 1 of 1 and Next is disabled.
                Assert.Equal("Showing : 1 - 1 of 1 records", Ui.Field<Label>(main, "lblRange").Text);
                Assert.False(Ui.Field<Button>(main, "btnNext").Enabled);

                // In this list the "action" column opens details, which are ready once the
                // customer name is filled.
                var details = await OpenDialog<UCReturnDetails>(grid, "9901", "action", d => Ui.Field<Label>(d, "lblCustomerName").Text == "T9 Return Cust");
                Assert.Equal("Damaged", Ui.Field<Label>(details, "lblDamage").Text);
                Assert.Equal("Rejected", Ui.Field<Label>(details, "lblStatus").Text);
                Assert.Equal("Broken tap", Ui.Field<Label>(details, "lblReason").Text);
                details.FindForm().Close();
            });
        }

        [Fact]
        public void Users_ListHidesIds0And20_SearchEditAndSave()
        {
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                var grid = Ui.Field<DataGridView>(await OpenList<UCUsers>(main, "users", "dataGridViewUsers"), "dataGridViewUsers");
                var ids = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["document"].Value?.ToString()).ToList();
                Assert.Contains("9901", ids);
                // User 20 is seeded active, yet the list leaves it out.
                Assert.DoesNotContain("20", ids);

                // A partial email is enough to leave this single row.
                await Search(main, grid, "t9tech@");
                var edit = await OpenDialog<UCEditUser>(grid, "9901", "action", u => Ui.Field<TextBox>(u, "txtEmail").Text.Length > 0);
                Ui.Field<TextBox>(edit, "txtEmail").Text = "t9new@zenritia.local";
                Ui.Click(Ui.Field<Button>(edit, "btnUpdate"));
                await Expect("User updated successfully.");
                Assert.Equal("t9new@zenritia.local", Db.Scalar("SELECT email FROM tbl_users WHERE user_id = 9901"));
                // The module defaults to "users".
                await Ui.Until(() => !Locked("9901"));
            });
        }

        [Theory]
        [InlineData("txtEmail", "tech@zenritia.local", "- The Email \"tech@zenritia.local\" is already used by another user")]
        [InlineData("txtMobile", "9000000003", "- The Mobile Number \"9000000003\" is already used by another user")]
        public void EditUser_RefusesAnEmailOrMobileOfAnotherUser(string field, string value, string error)
        {
            // The email and mobile must belong to other users already in the database, as the
            // messages name them.
            Ui.Run(async () =>
            {
                // The edit control is hosted in a plain shown form, with no main window, and loads
                // user 9901 itself.
                var form = new Form();
                var edit = new UCEditUser("9901", null);
                form.Controls.Add(edit);
                form.Show();
                await Ui.Until(() => Ui.Field<TextBox>(edit, "txtEmail").Text.Length > 0);
                Ui.Field<TextBox>(edit, field).Text = value;
                Ui.Click(Ui.Field<Button>(edit, "btnUpdate"));
                await Expect(error);
                // The refused update leaves the stored email unchanged.
                Assert.Equal("t9tech@zenritia.local", Db.Scalar("SELECT email FROM tbl_users WHERE user_id = 9901"));
            });
        }

        /// <summary>
        /// The sub-admin login expects to open technician 9901 but not user 1. The admin login
        /// expects to open user 1 but not admin 9902.
        /// </summary>
        [Theory]
        [InlineData("subadmin@zenritia.local", "SubAdmin@123", "1", false)]
        [InlineData(Db.AdminEmail, Db.AdminPassword, "9902", false)]
        [InlineData(Db.AdminEmail, Db.AdminPassword, "1", true)]
        [InlineData("subadmin@zenritia.local", "SubAdmin@123", "9901", true)]
        public void EditUser_OnlyAnAdminEditsAnAdmin_AndOnlyThemself(string email, string password, string userId, bool opens)
        {
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync(email, password);
                var grid = Ui.Field<DataGridView>(await OpenList<UCUsers>(main, "users", "dataGridViewUsers"), "dataGridViewUsers");
                Form dialog = null;
                Ui.OnDialog = f => dialog = f;
                ClickCell(grid, userId, "action");
                // A click ends in either a dialog or a refusal message, so the test waits for
                // whichever comes first.
                await Ui.Until(() => dialog != null || Ui.Messages.Count > 0);
                Assert.Equal(opens, dialog != null && Ui.All<UCEditUser>(dialog).Any());
                if (!opens) Assert.Equal("You are not authorised to edit Admin details", Ui.Messages.Single());
                dialog?.Close();
                // Whether or not the dialog opened, no lock may remain for that user.
                await Ui.Until(() => !Locked(userId));
            });
        }
    }
}
