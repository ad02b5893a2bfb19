using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Bunifu.UI.WinForms;
using Xunit;

namespace ZenriTia.Tests
{
    /// <summary>
    /// API mode: the CRM's and TeldaZo's MySqlDatabase send their reads and writes through the SQL
    /// API stand-in on 127.0.0.1:21212 (started by the test run), which runs them on MariaDB.
    /// </summary>
    public class ApiModeTests : IDisposable
    {
        /// <summary>
        /// Every complaint these tests add carries this mobile, and Cleanup finds the rows to
        /// delete by it.
        /// </summary>
        private const string Mobile = "9400000412";

        /// <summary>The stand-in's signing secret, which a user copies into the local app_settings.</summary>
        public static readonly string Secret = XDocument.Load(Path.Combine(Globals.AppDirectory, "../../../../stubs/Servers/App.config"))
            .Descendants("add").First(e => (string)e.Attribute("key") == "apiBase64").Attribute("value").Value;

        public ApiModeTests()
        {
            // Cleans up first as well, so rows left by an interrupted run do not change the
            // results.
            Cleanup();
            new SQLiteService().SetAppSetting("apiBase64", Secret);
            // Both programs keep their own static flag, so both are set.
            Globals.UseApiMode = TeldaZo.Globals.UseApiMode = true;
        }

        public void Dispose()
        {
            // ForceApiMode is set by the UI test, and all three flags are static, so they are
            // reset for the other test classes.
            Globals.ForceApiMode = Globals.UseApiMode = TeldaZo.Globals.UseApiMode = false;
            // Writes the secret back in case a test replaced it with a different one.
            new SQLiteService().SetAppSetting("apiBase64", Secret);
            Cleanup();
        }

        /// <summary>
        /// Deletes child rows first, through a subquery on tbl_complaints, while the complaints
        /// still exist to be matched; deleting the complaints first would leave those rows behind.
        /// </summary>
        private static void Cleanup()
        {
            const string mine = "(SELECT complaint_id FROM tbl_complaints WHERE customer_mobile = @m)";
            foreach (var table in new[] { "tbl_complaint_logs", "tbl_sms_logs" })
                Db.Exec($"DELETE FROM {table} WHERE complaint_id IN {mine}", "@m", Mobile);
            Db.Exec($"DELETE FROM tbl_activity_logs WHERE module_name = 'complaints' AND entity_id IN {mine}", "@m", Mobile);
            // Notifications carry no complaint id, so they are matched by their text containing
            // "(Case ID: <case_id>)".
            Db.Exec("DELETE n FROM tbl_pc_notifications n JOIN tbl_complaints c ON n.message LIKE CONCAT('%(Case ID: ', c.case_id, ')%') WHERE c.customer_mobile = @m", "@m", Mobile);
            Db.Exec("DELETE FROM tbl_complaints WHERE customer_mobile = @m", "@m", Mobile);
            Db.Exec("DELETE FROM tbl_customers WHERE mobile = @m", "@m", Mobile);
        }

        /// <summary>
        /// customer_id is 0, and a null closeDate leaves close_date NULL, which the DSL cases below
        /// test with IS NULL.
        /// </summary>
        private static void AddComplaint(string caseId, string name, int status, string closeDate)
        {
            Db.Exec("INSERT INTO tbl_complaints (case_id, customer_id, customer_name, customer_mobile, status, close_date) VALUES (@c, 0, @n, @m, @s, @d)",
                "@c", caseId, "@n", name, "@m", Mobile, "@s", status, "@d", closeDate);
        }

        private static void Text(Control owner, string field, string text) => Ui.Field<BunifuTextBox>(owner, field).Text = text;

        [Fact]
        public void Crm_InApiMode_LogsIn_Counts_AddsAComplaint_FindsItInTheList_AndClosesIt()
        {
            // An open complaint added today, so all three dashboard totals are at least 1 and the
            // list has a row.
            AddComplaint("API-412-A", "Api Listed", 0, null);
            Ui.Run(async () =>
            {
                Ui.Answer = DialogResult.OK;
                Globals.ForceApiMode = true;
                new MySqlDatabase().InitializeModeAsync(true);
                var main = await Session.OpenMainAsync();
                Assert.True(Globals.UseApiMode);
                var dashboard = Ui.All<UCDashboard>(main).Single();
                // Other runs change the totals meanwhile: the open complaint added today counts.
                foreach (var label in new[] { "lblOpenComplaints", "lblTodayComplaints", "lblTotalComplaints" })
                    await Ui.Until(() => int.Parse(Ui.Field<Label>(dashboard, label).Text) >= 1);

                main.togglePanelMain("add_complaint");
                var add = (UCAddComplaint)Ui.Field<Panel>(main, "panelMain").Controls[0];
                // The form is filled in only after the city list has items, because SelectedIndex
                // = 0 on an empty ComboBox throws.
                await Ui.Until(() => Ui.Field<ComboBox>(add, "dropDownCity").Items.Count > 0);
                foreach (var (field, text) in new[] { ("txtMobile", Mobile), ("txtCustomerName", "Api Added"), ("txtAddress", "4 Api Road"), ("txtArea", "Sector 12"), ("txtBoxPinCode", "201301"), ("txtIssueDetails", "Added through the API") })
                    Text(add, field, text);
                foreach (var box in new[] { "dropDownCity", "dropDownState", "dropDownWarranty" })
                    Ui.Field<ComboBox>(add, box).SelectedIndex = 0;
                Text(add, "txtProduct", "water pur");
                // A partial product name is typed, then the popup's selection handler is called
                // with the full product name.
                Ui.Call(add, "ProductPopup_ItemSelected", "RO WATER PURIFIER");
                Ui.Click(Ui.Field<Button>(add, "btnAddComplaint"));
                await Ui.Until(() => Ui.Messages.Contains("Complaint added successfully."));
                // Single needs exactly one row, so the add must have saved one complaint with this
                // name and mobile.
                var row = Db.Rows("SELECT complaint_id, case_id FROM tbl_complaints WHERE customer_name = 'Api Added' AND customer_mobile = @m", "@m", Mobile).Single();

                main.togglePanelMain("complaints");
                var list = (UCComplaints)Ui.Field<Panel>(main, "panelMain").Controls[0];
                var grid = Ui.Field<DataGridView>(list, "dataGridViewComplaints");
                await Ui.Until(() => grid.Rows.Count > 0);
                // Searching by the new case id should narrow the list to one row and set the range
                // label to 1 - 1 of 1.
                Ui.Call(main, "ucSearch_SearchTermChanged", (string)row["case_id"]);
                await Ui.Until(() => grid.Rows.Count == 1);
                Assert.Contains("Showing : 1 - 1 of 1 records", Ui.Field<Label>(main, "lblRange").Text);

                var dialogs = new List<Form>();
                Ui.OnDialog = dialogs.Add;
                Ui.Call(list, "dataGridViewComplaints_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["edit_act"].Index, 0));
                await Ui.Until(() => dialogs.Count > 0);
                var edit = Ui.All<UCEditComplaint>(dialogs[0]).Single();
                // While the edit dialog is open, exactly one edit-lock row must exist for the
                // complaint.
                Assert.Single(Db.Rows("SELECT 1 FROM tbl_edit_locks WHERE entity_id = @id", "@id", row["complaint_id"].ToString()));
                var status = Ui.Field<ComboBox>(edit, "txtdropDownStatus");
                int closed = -1;
                // The Closed item is found by the text its ToString gives; closed stays -1 until
                // the list holds that item.
                await Ui.Until(() => (closed = status.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("Text = Closed,"))) >= 0);
                status.SelectedIndex = closed;
                Text(edit, "txtClosingNotes", "Closed through the API");
                Ui.Click(Ui.Field<Button>(edit, "btnUpdateSubmit"));
                await Ui.Until(() => Ui.Messages.Count > 1);
                Assert.Equal("Complaint updated successfully.", Ui.Messages.Last());
                // After the update the lock row for the complaint must be removed.
                await Ui.Until(() => Db.Rows("SELECT 1 FROM tbl_edit_locks WHERE entity_id = @id", "@id", row["complaint_id"].ToString()).Count == 0);
            });
            // Checked after Run returns: status 1 and the closing notes saved through the API.
            var closed = Db.Rows("SELECT status, close_comments FROM tbl_complaints WHERE customer_name = 'Api Added' AND customer_mobile = @m", "@m", Mobile).Single();
            Assert.Equal((1, "Closed through the API"), (Convert.ToInt32(closed["status"]), (string)closed["close_comments"]));
        }

        /// <summary>
        /// The where-DSL of both programs' MySqlDslConverter, run by the stand-in: the rows match
        /// those of the same clause run on MariaDB directly.
        /// </summary>
        [Theory]
        [InlineData("customer_mobile = @m AND (customer_name LIKE @a OR status = '1')", "A,C")]
        [InlineData("customer_mobile = @m AND case_id IN ('DSL-412-B', 'DSL-412-C')", "B,C")]
        [InlineData("customer_mobile = @m AND close_date IS NULL AND customer_name LIKE 'Dsl%'", "A,B")]
        [InlineData("customer_mobile = @m AND (close_date IS NOT NULL OR (status = '0' AND customer_name LIKE @a))", "A,C")]
        public async Task WhereDsl_GivesTheRowsOfTheDirectQuery(string where, string expected)
        {
            // A and B are open, and C is closed with status 1 and a close date; the expected
            // letters in each case follow from these three rows.
            AddComplaint("DSL-412-A", "Dsl Alpha", 0, null);
            AddComplaint("DSL-412-B", "Dsl Beta", 0, null);
            AddComplaint("DSL-412-C", "Dsl Gamma", 1, "2025-01-02");
            // Keys are written without the @ that the clause uses; "%Alpha" matches only "Dsl
            // Alpha". In the first case, LIKE @a gives A and status = '1' gives C, so "A,C".
            var values = new Dictionary<string, object> { { "m", Mobile }, { "a", "%Alpha" } };
            var columns = new List<string> { "case_id" };
            // These two queries go through the API, because the constructor turned API mode on for
            // both programs.
            var crm = await new MySqlDatabase().SelectDataAsync("tbl_complaints", columns, where, values, sortColumn: "case_id");
            var tray = await new TeldaZo.MySqlDatabase().SelectDataAsync("tbl_complaints", columns, where, values, sortColumn: "case_id");
            // API mode is turned off so that this query runs on MariaDB directly and gives the
            // rows to compare with.
            Globals.UseApiMode = false;
            var direct = await new MySqlDatabase().SelectDataAsync("tbl_complaints", columns, where, values, sortColumn: "case_id");

            // Substring(8) removes "DSL-412-", which is 8 characters, leaving A, B or C.
            string Cases(List<Dictionary<string, object>> rows) => string.Join(",", rows.Select(r => r["case_id"].ToString().Substring(8)));
            Assert.Equal(expected, Cases(direct));
            Assert.Equal(expected, Cases(crm));
            Assert.Equal(expected, Cases(tray));
        }

        [Fact]
        public async Task WhereDsl_RefusesAndOrMixedWithoutParentheses()
        {
            // AND and OR are mixed with no parentheses, so the clause has no single reading, and
            // both programs must throw rather than pick one.
            const string where = "customer_mobile = @m AND status = '0' OR status = '1'";
            var values = new Dictionary<string, object> { { "m", Mobile } };
            await Assert.ThrowsAnyAsync<Exception>(() => new MySqlDatabase().SelectDataAsync("tbl_complaints", null, where, values));
            await Assert.ThrowsAnyAsync<Exception>(() => new TeldaZo.MySqlDatabase().SelectDataAsync("tbl_complaints", null, where, values));
        }

        [Fact]
        public async Task Api_RefusesARequestSignedWithAnotherSecret()
        {
            // Dispose writes the real secret back, so later tests sign their requests correctly
            // again.
            new SQLiteService().SetAppSetting("apiBase64", Convert.ToBase64String(new byte[32]));
            var ex = await Assert.ThrowsAsync<HttpRequestException>(() => new MySqlDatabase().SelectDataAsync("tbl_complaints", new List<string> { "case_id" }, "customer_mobile = @m", new Dictionary<string, object> { { "m", Mobile } }));
            // The request is refused with HTTP 401, which shows up in the exception's message.
            Assert.Contains("401", ex.Message);
        }
    }
}
