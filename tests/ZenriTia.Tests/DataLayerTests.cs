/*
 * Checks the data calls behind the CRM's screens against MariaDB in direct mode: complaint writes,
 * activity logs, counts and charts, complaint logs, edit locks and local settings. The constructor
 * writes user 9401 and makes it the current user; Dispose removes its complaints, logs, locks and
 * user row. Some tests switch to user 1 to act as another user, since locks and log polling depend
 * on who is current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace ZenriTia.Tests
{
    /// <summary>
    /// The MySqlService / MySqlDatabase calls the screens rest on, against MariaDB, as a user 9401
    /// whose rows are removed afterwards.
    /// </summary>
    public class DataLayerTests : IDisposable
    {
        /// <summary>
        /// The test user; user 1 serves as the other user.
        /// </summary>
        private const int UserId = 9401;
        private const string Mobile = "9400000401";
        private readonly MySqlService service = new MySqlService();

        public DataLayerTests()
        {
            // Direct mode, whatever an API-mode test left in the static flag.
            Globals.UseApiMode = false;
            // REPLACE gives each test the same user row, even when an earlier run left one behind.
            Db.Exec("REPLACE INTO tbl_users (user_id, first_name, last_name, email, password, user_type, status) VALUES (@id, 'Layer', 'Tester', 'layer.test@zenritia.local', 'x', 'Admin', 1)", "@id", UserId);
            SetUser(UserId);
        }

        public void Dispose()
        {
            // Log and lock rows are matched through the complaints, so they are deleted before the
            // complaints themselves.
            string mine = "(SELECT complaint_id FROM tbl_complaints WHERE customer_mobile = @m)";
            Db.Exec($"DELETE FROM tbl_complaint_logs WHERE complaint_id IN {mine}", "@m", Mobile);
            Db.Exec($"DELETE FROM tbl_edit_locks WHERE entity_id IN {mine}", "@m", Mobile);
            Db.Exec("DELETE FROM tbl_activity_logs WHERE user_id = @id", "@id", UserId);
            Db.Exec("DELETE FROM tbl_complaints WHERE customer_mobile = @m", "@m", Mobile);
            Db.Exec("DELETE FROM tbl_users WHERE user_id = @id", "@id", UserId);
        }

        /// <summary>
        /// Sets the current user from its database row; [0] throws if the row does not exist. The
        /// full name, e.g. "Layer Tester", is kept too.
        /// </summary>
        private static void SetUser(int id)
        {
            Globals.CurrentUser = new AppUser(Db.Rows("SELECT * FROM tbl_users WHERE user_id = @id", "@id", id)[0]);
            Globals.LoggedInUserName = Globals.CurrentUser.FirstName + " " + Globals.CurrentUser.LastName;
        }

        /// <summary>
        /// Adds a complaint through the service, checks its success flag and returns the new id as
        /// text.
        /// </summary>
        private async Task<string> AddComplaint(string caseId, string dateAt)
        {
            var added = await service.ManageComplaints("add", new Dictionary<string, object>
            {
                { "case_id", caseId }, { "customer_id", 0 }, { "customer_name", "Layer Customer" }, { "customer_mobile", Mobile }, { "date_at", dateAt }
            });
            Assert.Equal(true, added["success"]);
            return added["insert_id"].ToString();
        }

        [Fact]
        public async Task Complaint_AddUpdateDelete_AreLoggedAndSeenByOtherUsersInOrder()
        {
            // The highest log id before the test, or 0 through COALESCE on an empty table; only
            // entries written after it are fetched later.
            long lastSeen = Convert.ToInt64(Db.Scalar("SELECT COALESCE(MAX(log_id), 0) FROM tbl_activity_logs"));
            string id = await AddComplaint("LAYER-401-A", "2025-03-01 10:00:00");
            Assert.Equal("Layer Customer", Db.Scalar("SELECT customer_name FROM tbl_complaints WHERE complaint_id = @id", "@id", id));

            // "upd" changes only the given columns of the row with this id, and one row must be
            // reported as affected.
            var updated = await service.ManageComplaints("upd", new Dictionary<string, object> { { "status", 1 } }, id);
            Assert.Equal(1, updated["rows_affected"]);
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT status FROM tbl_complaints WHERE complaint_id = @id", "@id", id)));

            await service.ManageComplaints("del", null, id);
            Assert.Null(Db.Scalar("SELECT complaint_id FROM tbl_complaints WHERE complaint_id = @id", "@id", id));

            // Another user's poll (MainForm) gets the three entries in log order, and not its own.
            SetUser(1);
            // As user 1, the poll must leave out user 1's own entries, return log ids in ascending
            // order, and list this complaint's add, update and delete in that order.
            var logs = await new MySqlActivityLogger().GetNewLogsAsync(lastSeen);
            Assert.All(logs, l => Assert.NotEqual("1", l["user_id"].ToString()));
            var ids = logs.Select(l => Convert.ToInt64(l["log_id"])).ToList();
            Assert.Equal(ids.OrderBy(x => x), ids);
            // entity_id can be null in other entries, hence the null-conditional call.
            Assert.Equal(new[] { "add", "update", "delete" }, logs.Where(l => l["entity_id"]?.ToString() == id).Select(l => l["action_type"].ToString()));
        }

        [Fact]
        public async Task LatestCaseId_Count_AndMonthlyChart_ApplySortLimitWhereAndGroup()
        {
            // One March complaint and two April ones give the chart's expected counts of 1 and 2.
            await AddComplaint("LAYER-401-A", "2025-03-01 10:00:00");
            await AddComplaint("LAYER-401-B", "2025-04-01 10:00:00");
            await AddComplaint("LAYER-401-C", "2025-04-02 10:00:00");

            Assert.Equal("LAYER-401-C", await service.GetLatestCaseIdAsync());
            // The count takes a clause that starts with WHERE, while the chart call below takes
            // the condition alone.
            Assert.Equal(3, await service.GetTotalRecordCount("tbl_complaints", $"WHERE customer_mobile = '{Mobile}'"));
            var chart = await service.GetChartDataByMonthAsync("tbl_complaints", $"customer_mobile = '{Mobile}'");
            Assert.Equal(new[] { ("Mar 2025", 1), ("Apr 2025", 2) }, chart);
        }

        [Fact]
        public async Task ComplaintLogs_JoinTheNameOfTheUserWhoActed()
        {
            string id = await AddComplaint("LAYER-401-A", "2025-03-01 10:00:00");
            string other = await AddComplaint("LAYER-401-B", "2025-03-01 10:00:00");
            // One log entry on each complaint, each by a different user, so the result shows that
            // only the asked complaint's entries come back.
            await service.ManageComplaintLogs("add", new Dictionary<string, object> { { "complaint_id", id }, { "user_id", UserId }, { "action_taken", "Assigned" } });
            await service.ManageComplaintLogs("add", new Dictionary<string, object> { { "complaint_id", other }, { "user_id", 1 }, { "action_taken", "Closed" } });

            var logs = await service.GetComplaintLogsAsync(id);
            Assert.Equal("Assigned", Assert.Single(logs)["action_taken"]);
            // first_name comes from the join on the acting user, 9401, named "Layer".
            Assert.Equal("Layer", logs[0]["first_name"]);
        }

        [Fact]
        public void EditLock_IsAcquired_RefusedToOthers_AndReleased()
        {
            Ui.Run(async () =>
            {
                string id = await AddComplaint("LAYER-401-A", "2025-03-01 10:00:00");
                string other = await AddComplaint("LAYER-401-B", "2025-03-01 10:00:00");
                var locks = new MySqlEditLockManager();
                // The second complaint is locked too, so releasing the first must leave the
                // second's row and list entry in place.
                Assert.True(await locks.AcquireEditLockAsync(other, "complaints"));
                Assert.True(await locks.AcquireEditLockAsync(id, "complaints"));
                Assert.Equal(UserId, Convert.ToInt32(Db.Scalar("SELECT user_id FROM tbl_edit_locks WHERE entity_id = @id AND lock_module = 'complaints'", "@id", id)));

                SetUser(1);
                // User 1 cannot take a lock that 9401 holds or release it, and one message is
                // expected for the refused lock.
                Assert.False(await locks.AcquireEditLockAsync(id, "complaints"));
                Assert.Single(Ui.Messages);
                Assert.False(await locks.ReleaseLockAsync(id, "complaints"));

                SetUser(UserId);
                Assert.True(await locks.ReleaseLockAsync(id, "complaints"));
                // COUNT(*) comes back as a long, hence 0L and 1L.
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM tbl_edit_locks WHERE entity_id = @id", "@id", id));
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM tbl_edit_locks WHERE entity_id = @id", "@id", other));
                // The static list of active locks now holds only the second complaint for 9401.
                Assert.Equal(new[] { other }, Globals._activeEditLocks.Where(l => l.UserId == UserId.ToString()).Select(l => l.EntityId));
                // Releases the second lock as well, so no lock of the test is left behind.
                Assert.True(await locks.ReleaseLockAsync(other, "complaints"));
            });
        }

        [Fact]
        public void LocalSettings_AreStoredReplacedAndMissingGivesNull()
        {
            var local = new SQLiteService();
            local.SetAppSetting("layer_test_401", "date_at||DESC");
            // Setting the same key twice keeps only the second value.
            local.SetAppSetting("layer_test_401", "case_id||ASC");
            Assert.Equal("case_id||ASC", local.GetAppSetting("layer_test_401"));
            // A key that was never set gives null, not an empty string.
            Assert.Null(local.GetAppSetting("layer_test_401_missing"));
        }
    }
}
