using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

namespace ZenriTia.Tests
{
    /// <summary>The main window's jobs: dashboard, navigation, pager and utilities (rows 9500-9599).</summary>
    public class MainFormTests : IDisposable
    {
        public MainFormTests()
        {
            // Clears rows a broken run left behind, since the plain INSERT below fails on a
            // duplicate complaint_id.
            Dispose();
            // Today open / closed, last month open, two months ago closed, today open for the Technician (3).
            Db.Exec("INSERT INTO tbl_complaints (complaint_id, case_id, customer_id, customer_name, customer_mobile, status, assign_tech_id, date_at) VALUES " +
                "(9500,'T5-9500',0,'T5','9000009500',0,NULL,NOW()), (9501,'T5-9501',0,'T5','9000009501',1,NULL,NOW()), " +
                "(9502,'T5-9502',0,'T5','9000009502',0,NULL,NOW() - INTERVAL 1 MONTH), (9503,'T5-9503',0,'T5','9000009503',1,NULL,NOW() - INTERVAL 2 MONTH), " +
                "(9504,'T5-9504',0,'T5','9000009504',0,3,NOW())");
        }

        public void Dispose()
        {
            Db.Exec("DELETE FROM tbl_complaints WHERE complaint_id BETWEEN 9500 AND 9599");
            Db.Exec("DELETE FROM tbl_edit_locks WHERE entity_id IN ('9500', '9501')");
            Db.Exec("DELETE FROM tbl_activity_logs WHERE message = 'T5 test'");
        }

        /// <summary>
        /// Single: the main panel must hold exactly one screen at a time.
        /// </summary>
        private static Control Shown(MainForm main) => Ui.Field<Panel>(main, "panelMain").Controls.Cast<Control>().Single();

        private static async Task<string[]> CasesShown(MainForm main)
        {
            var grid = Ui.Field<DataGridView>(Shown(main), "dataGridViewComplaints");
            await Ui.Until(() => grid.Rows.Count > 0);
            // Only this class's T5-95 cases are kept, sorted, so other rows in the table and the
            // "T5-P" pager rows do not disturb the comparison.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["case_id"].Value?.ToString())
                .Where(c => c != null && c.StartsWith("T5-95")).OrderBy(c => c).ToArray();
        }

        /// <summary>Waits until a list has loaded: its pager shows, or "no data" was said.</summary>
        private static Task Loaded(MainForm main, int messages) =>
            // An add screen's own "No users found." is not the list's answer.
            Ui.Until(() => Ui.Field<FlowLayoutPanel>(main, "flowPanelPager").Visible || Ui.Messages.Skip(messages).Contains("No records found."));

        /// <summary>
        /// Posted, since a utility may open a modal dialog before PerformClick returns.
        /// </summary>
        private static void Utility(MainForm main, string text) =>
            main.BeginInvoke((Action)(() => Ui.Field<ToolStripDropDownButton>(main, "menuUtilities").DropDownItems
                .Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick()));

        [Fact]
        public void StoredAccount_LogsTheTrayNotifierIn()
        {
            Ui.Run(async () =>
            {
                await Session.OpenMainAsync();
                using (var tray = new TeldaZo.MainForm())
                {
                    // The tray notifier logs in with the account the CRM stored at login, which is
                    // the admin, id 1.
                    Assert.True(await tray.CheckUserLogin());
                }
                Assert.Equal("1", TeldaZo.Globals.CurrrentUserId);
            });
        }

        [Fact]
        public void Dashboard_CountsComplaintsFromTheTable()
        {
            Ui.Run(async () =>
            {
                var dashboard = Shown(await Session.OpenMainAsync());
                var tiles = new (string Label, string Where)[]
                {
                    ("lblTodayComplaints", "DATE(date_at) = CURDATE()"), ("lblOpenComplaints", "status = '0'"),
                    ("lblClosedComplaints", "status = '1'"), ("lblTotalComplaints", "1"),
                };
                // The tiles fill after the dashboard shows. The counts are compared with the whole
                // table, not with the seeded rows alone.
                await Ui.Until(() => Ui.Field<Control>(dashboard, "lblTotalComplaints").Text != "0");
                foreach (var (label, where) in tiles)
                {
                    Assert.Equal(Db.Scalar("SELECT COUNT(*) FROM tbl_complaints WHERE " + where).ToString(), Ui.Field<Control>(dashboard, label).Text);
                }
            });
        }

        [Fact]
        public void DashboardTiles_OpenTheComplaintsWithTheirFilter_Once()
        {
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                // Total follows Open: the Open filter must not stay behind.
                var tiles = new (string Click, string Cases)[]
                {
                    ("btnOpenComplaints_Click", "T5-9500 T5-9502 T5-9504"), ("btnTotalComplaints_Click", "T5-9500 T5-9501 T5-9502 T5-9503 T5-9504"),
                    ("btnTodayComplaints_Click", "T5-9500 T5-9501 T5-9504"), ("btnClosedComplaints_Click", "T5-9501 T5-9503"),
                };
                foreach (var (click, cases) in tiles)
                {
                    // Each tile starts from the dashboard, so a filter left by the previous tile
                    // would show in the next list.
                    main.togglePanelMain("dashboard");
                    Ui.Call(Shown(main), click, null, EventArgs.Empty);
                    Assert.Equal(cases, string.Join(" ", await CasesShown(main)));
                }
            });
        }

        [Fact]
        public void Technician_SeesOnlyTheComplaintsAssignedToThem_AlsoInATilesList()
        {
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync("tech@zenritia.local", "Tech@123");
                main.togglePanelMain("complaints");
                // Only T5-9504 is assigned to a technician, and the tile's list keeps that
                // restriction as well.
                Assert.Equal(new[] { "T5-9504" }, await CasesShown(main));
                main.togglePanelMain("dashboard");
                Ui.Call(Shown(main), "btnOpenComplaints_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "T5-9504" }, await CasesShown(main));
            });
        }

        [Fact]
        public void EveryScreenOpensFromTheMenu_AndEscOnAnAddScreenReturnsToItsList()
        {
            // Track History is left out: WebView2 cannot paint under Mono and ends the process.
            var screens = new (string Title, Type Screen, Type Back)[]
            {
                ("Dashboard", typeof(UCDashboard), null), ("Complaints", typeof(UCComplaints), null),
                ("Add Complaint", typeof(UCAddComplaint), typeof(UCComplaints)), ("Shopkeepers", typeof(UCParties), null),
                ("Products", typeof(UCProducts), null), ("Invoices", typeof(UCInvoices), null), ("Returns", typeof(UCReturns), null),
                ("Users", typeof(UCUsers), null), ("SMS Logs", typeof(UCSmsLogs), null), ("Chats", typeof(UCChats), null),
                ("Delivery", typeof(UCDelivery), null), ("Add Delivery", typeof(UCAddDelivery), typeof(UCDelivery)),
                ("Godown", typeof(UCGodown), null), ("Godown In", typeof(UCAddGodownIn), typeof(UCGodown)),
                ("Godown Out", typeof(UCAddGodownOut), typeof(UCGodown)),
            };
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                var menu = Ui.Field<FlowLayoutPanel>(main, "flowPanelMenu").Controls.Cast<Control>().ToList();
                foreach (var (title, screen, back) in screens)
                {
                    // Earlier messages are skipped, so a previous list's "No records found." does
                    // not count for this one.
                    int messages = Ui.Messages.Count;
                    Ui.Click(menu.Single(b => b.Text == title));
                    Assert.IsType(screen, Shown(main));
                    if (back != null)
                    {
                        // Esc reaches the form through ProcessCmdKey, and an add screen goes back
                        // to its list.
                        Ui.Call(main, "ProcessCmdKey", new Message(), Keys.Escape);
                        Assert.IsType(back, Shown(main));
                    }
                    // Dashboard and Chats have no pager to wait for.
                    if (!(Shown(main) is UCDashboard || Shown(main) is UCChats))
                    {
                        await Loaded(main, messages);
                    }
                }
            });
        }

        [Fact]
        public void Pager_PagesWithTheListCondition_AndAnEditEventReloadsThePageOrOpensItsList()
        {
            // One complaint per number from 1 to 51, ids 9521 to 9571, all within the range
            // Dispose deletes. At 50 per page, that is one full page and one row over.
            Db.Exec("INSERT INTO tbl_complaints (complaint_id, case_id, customer_id, customer_name) SELECT 9520 + seq, CONCAT('T5-P', seq), 0, 'T5 Page' FROM seq_1_to_51");
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                var range = Ui.Field<Label>(main, "lblRange");
                var (prev, next) = (Ui.Field<Button>(main, "btnPrev"), Ui.Field<Button>(main, "btnNext"));
                main.togglePanelMain("complaints", "WHERE customer_name = 'T5 Page'");
                await Ui.Until(() => range.Text.EndsWith("1 - 50 of 51 records"));
                Assert.False(prev.Enabled);
                Ui.Click(next);
                await Ui.Until(() => range.Text.EndsWith("51 - 51 of 51 records"));
                Assert.True(prev.Enabled);
                Assert.False(next.Enabled);

                Db.Exec("INSERT INTO tbl_complaints (complaint_id, case_id, customer_id, customer_name) VALUES (9572, 'T5-P52', 0, 'T5 Page')");
                // An edit event for the list on show reloads the current page, so it stays on page
                // 2, now with two rows.
                main.HandleEditEvent(null, new EditCompletedEventArgs("complaints"));
                await Ui.Until(() => range.Text.EndsWith("51 - 52 of 52 records"));
                Ui.Click(prev);
                await Ui.Until(() => range.Text.EndsWith("1 - 50 of 52 records"));

                int messages = Ui.Messages.Count;
                // An event for another module opens that module's list.
                main.HandleEditEvent(null, new EditCompletedEventArgs("shopkeepers"));
                Assert.IsType<UCParties>(Shown(main));
                await Loaded(main, messages);
            });
        }

        [Theory]
        [InlineData(false, "Edit locks acquired by you have been cleared successfully!")]
        [InlineData(true, "All Edit locks acquired have been cleared successfully!")]
        public void ClearEditLocks_ClearsMineOrAll(bool all, string message)
        {
            // One lock is held by user 1 and the other by user 3. As the admin is user 1, "Clear
            // My" must leave 9501.
            Db.Exec("INSERT INTO tbl_edit_locks (entity_id, lock_module, user_id) VALUES ('9500', 'complaints', 1), ('9501', 'complaints', 3)");
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                Form dialog = null;
                Ui.OnDialog = form => dialog = form;
                Utility(main, "Clear Edit Locks");
                await Ui.Until(() => dialog != null);
                Ui.All<RadioButton>(dialog).Single(r => r.Text.StartsWith(all ? "Clear All" : "Clear My")).Checked = true;
                Ui.Click(Ui.All<Button>(dialog).Single(b => b.Text == "Submit"));
                await Ui.Until(() => Ui.Messages.Contains(message) && !dialog.Modal);
            });
            // Checked once Ui.Run has finished.
            var left = Db.Rows("SELECT entity_id FROM tbl_edit_locks WHERE entity_id IN ('9500', '9501')").Select(r => r["entity_id"]);
            Assert.Equal(all ? new object[0] : new object[] { "9501" }, left);
        }

        [Fact]
        public void ErrorLogs_ShowTheLoggedErrors_AndReset()
        {
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                AppErrorHandler.HandleError("testing", "T5 error", "MainFormTests", new Exception("T5 boom"), false);
                Form dialog = null;
                Ui.OnDialog = form => dialog = form;
                Utility(main, "Error Logs");
                await Ui.Until(() => dialog != null);
                var grid = Ui.All<DataGridView>(dialog).Single();
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["error_code"].Value?.ToString() == "MainFormTests");
                Ui.Click(Ui.All<Button>(dialog).Single(b => b.Text == "Reset Error Logs"));
                // Reset empties the grid at once, and the stored log as well.
                Assert.Equal(0, grid.Rows.Count);
                dialog.Close();
                Assert.Equal(0, ErrorLogger.LoadLogs().Rows.Count);
            });
        }

        [Fact]
        public void ActivityNotice_TellsOfRecordsAddedByOthers_AndTheLogExportsToCsv()
        {
            string folder = Path.Combine(Path.GetTempPath(), "t5-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                // Waits until the poll timer runs, then polls directly instead of waiting for a
                // tick.
                await Ui.Until(() => Ui.Field<Timer>(main, "timerActivityLogs").Enabled);
                Db.Exec("INSERT INTO tbl_activity_logs (user_id, user_name, action_type, module_name, entity_id, message) VALUES " +
                    "(3, 'Tech User', 'add', 'complaints', 9500, 'T5 test'), (1, 'Admin User', 'add', 'returns', 9500, 'T5 test')");
                await (Task)Ui.Call(main, "PollActivityLogsAsync");
                string notice = Ui.Field<Label>(main, "lblNotice").Text;
                // The notice tells of the complaint added by user 3, not of the return added by
                // user 1, the one logged in.
                Assert.Contains("record(s) added in \"COMPLAINTS\" section.", notice);
                Assert.DoesNotContain("RETURNS", notice);

                // The folder dialog is answered with the temporary folder and OK.
                Ui.OnDialog = form =>
                {
                    ((FolderBrowserDialog)Ui.Field<CommonDialog>(form, "owner")).SelectedPath = folder;
                    form.DialogResult = DialogResult.OK;
                };
                Utility(main, "Export Activity Log");
                await Ui.Until(() => Ui.Messages.Any(m => m.Contains(folder)));
                string csv = Directory.GetFiles(folder, "activity_log_*.csv").Single();
                Assert.Contains("\"T5 test\"", File.ReadAllText(csv));
                // Deleted so that the next export is again the only file in the folder.
                File.Delete(csv);

                // Export and clear: a row committed after the export has read the log is not deleted.
                using (var conn = new MySqlConnection(Globals.SQLConnectionStr))
                {
                    conn.Open();
                    // This row stays uncommitted until the export file exists.
                    var later = conn.BeginTransaction();
                    new MySqlCommand("INSERT INTO tbl_activity_logs (user_id, entity_id, message) VALUES (1, 9501, 'T5 test')", conn, later).ExecuteNonQuery();
                    Utility(main, "Export and Clear Activity Log");
                    await Ui.Until(() => Directory.GetFiles(folder, "activity_log_*.csv").Length == 1);
                    later.Commit();
                }
                await Ui.Until(() => Ui.Messages.Any(m => m.EndsWith("and the exported entries were deleted.")));
                // Everything the export read is gone; only the row committed later remains.
                Assert.Equal(new object[] { 9501 }, Db.Rows("SELECT entity_id FROM tbl_activity_logs").Select(r => r["entity_id"]));
            });
            // Removes the temporary folder with any file left in it.
            Directory.Delete(folder, true);
        }
    }
}
