/*
 * Drives MainForm's private startup, login, fetch and tray-menu methods by reflection, against
 * MariaDB and the local SQLite file that TestEnv.Prepare builds. Results are then read from the
 * day's log. Each test notes the log's length before it acts and checks only the text appended
 * after, because every run on the same day writes to the same file. Forms made through NewForm are
 * kept so that Dispose can hide and dispose them.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TeldaZo.Tests
{
    /// <summary>
    /// The tray notifier's jobs, run through MainForm as Program starts it, against MariaDB.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Holds every form a test makes through NewForm, so that Dispose reaches each one even
        /// when a test fails part way through.
        /// </summary>
        private readonly System.Collections.Generic.List<MainForm> forms = new System.Collections.Generic.List<MainForm>();

        public MainFormTests()
        {
            // Awaits in the tests continue on the pool; no message loop runs here.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        // Disposed here, the tray icon is not left to a finalizer after the display has gone.
        public void Dispose()
        {
            foreach (var form in forms)
            {
                // Field reads the private notifyIcon by name; if that name does not match a field,
                // the lookup gives null and this line throws.
                TestEnv.Field<NotifyIcon>(form, "notifyIcon").Visible = false;
                form.Dispose();
            }
        }

        private MainForm NewForm()
        {
            var form = new MainForm();
            forms.Add(form);
            return form;
        }

        /// <summary>
        /// Returns only the log text written while act runs, found by the file's length before the
        /// call; for example, if the log is 500 characters before and 620 after, the last 120 are
        /// returned.
        /// </summary>
        private static string NewLog(Action act)
        {
            int before = TestEnv.Log().Length;
            act();
            return TestEnv.Log().Substring(before);
        }

        [Fact]
        public async Task Start_WithDatabaseReachable_LogsSuccessThenLogsIn()
        {
            TestEnv.Prepare(TestEnv.Password);
            var form = NewForm();
            int before = TestEnv.Log().Length;
            // The startup task is started but not awaited: after a successful login it stays in
            // its 15-minute wait, so awaiting it would hang the test.
            var start = (Task)TestEnv.Call(form, "CheckDbStatusAsync");
            // After the login the program waits 15 minutes before the first fetch.
            for (int i = 0; i < 300 && !TestEnv.Log().Substring(before).Contains("Starting receiving notifications"); i++)
                await Task.Delay(100);
            // The loop above waits at most 300 × 100 ms, about 30 seconds; if the line never
            // shows, the asserts below fail on the log as it stands.
            string log = TestEnv.Log().Substring(before);
            Assert.Contains("DB Connection Successfull.", log);
            Assert.Contains("Starting receiving notifications in 15 min", log);
            // The login stores the user id as text, so 9001 is compared as "9001".
            Assert.Equal(TestEnv.UserId.ToString(), Globals.CurrrentUserId);
            // Still pending shows that the program is in its wait before the first fetch and has
            // not exited.
            Assert.False(start.IsCompleted);
        }

        [Fact]
        public async Task Start_WithDatabaseUnreachable_LogsFailureAndExits()
        {
            TestEnv.Prepare(TestEnv.Password);
            var form = NewForm();
            // The direct connection string is replaced on the form's own database object; port 1
            // on the loopback address with a 2-second timeout makes the connection fail quickly.
            var database = TestEnv.Field<MySqlDatabase>(form, "sqlDatabase");
            typeof(MySqlDatabase).GetField("_connectionString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(database, "Server=127.0.0.1;Port=1;Database=zenritia;Uid=app_user;Pwd=x;Connection Timeout=2;");
            // The SQL API is out of reach too.
            var apiServer = typeof(Globals).GetField(nameof(Globals.MySQLApiServer));
            // The static API address is kept so the finally block can put it back for later tests.
            var server = apiServer.GetValue(null);
            apiServer.SetValue(null, "http://127.0.0.1:1/");
            int before = TestEnv.Log().Length;
            try
            {
                await (Task)TestEnv.Call(form, "CheckDbStatusAsync");
            }
            finally
            {
                // Both values are static and shared by every later test, so they are reset even
                // when the call throws.
                Globals.UseApiMode = false;
                apiServer.SetValue(null, server);
            }
            string log = TestEnv.Log().Substring(before);
            Assert.Contains("Connecting to database failed", log);
            Assert.Contains("Unable to connect to the local or remote database", log);
            Assert.Contains("Exitting the application. Bye.", log);
            // A failed check must not also report success.
            Assert.DoesNotContain("DB Connection Successfull.", log);
        }

        [Fact]
        public async Task Login_FromStoredAccount_SetsTheCurrentUser()
        {
            TestEnv.Prepare(TestEnv.Password);
            // Cleared first, so the assert below shows that this login set the id and not an
            // earlier test.
            Globals.CurrrentUserId = "";
            Assert.True(await NewForm().CheckUserLogin());
            Assert.Equal(TestEnv.UserId.ToString(), Globals.CurrrentUserId);
            // The name is first_name and last_name joined by a space, from the tbl_users row that
            // Prepare writes.
            Assert.Equal("Tray Tester", Globals.CurrrentUserName);
            Assert.Equal("Admin", Globals.CurrrentUserType);
        }

        /// <summary>
        /// Each case makes the login fail in its own way: a stored password that differs from the
        /// database one, a matching password with pc_use_status 0, and null, for which Prepare
        /// stores no local account.
        /// </summary>
        [Theory]
        [InlineData("Wrong@Pass", 1, "User Password incorrect")]
        [InlineData(TestEnv.Password, 0, "User Account is inactive")]
        [InlineData(null, 1, "Login credentials not found.")]
        public async Task Login_IsRefused_AndTheProgramExits(string storedPassword, int pcUseStatus, string logged)
        {
            TestEnv.Prepare(storedPassword, pcUseStatus);
            var form = NewForm();
            int before = TestEnv.Log().Length;
            // InitializeAsync is awaited to its end because a refused login leads to the exit, not
            // to the long wait.
            await (Task)TestEnv.Call(form, "InitializeAsync");
            string log = TestEnv.Log().Substring(before);
            Assert.Contains(logged, log);
            Assert.Contains("Exitting the application. Bye.", log);
        }

        [Fact]
        public async Task Notifications_UnreadOfTheUserShowInTimeOrderAndAreMarkedRead()
        {
            TestEnv.Prepare(TestEnv.Password);
            var form = NewForm();
            Assert.True(await form.CheckUserLogin());
            // Inserts four rows: two unread rows of the user, one already read, and one unread row
            // of user 9002; only 'first' and 'second' are expected to be shown.
            TestEnv.Sql("INSERT INTO tbl_pc_notifications (user_id, message, timestamp, read_status) VALUES " +
                "(@id, 'second', NOW(), 0), (@id, 'first', NOW() - INTERVAL 1 HOUR, 0), " +
                "(@id, 'old', NOW() - INTERVAL 2 HOUR, 1), (@other, 'not mine', NOW(), 0)",
                ("@id", TestEnv.UserId), ("@other", TestEnv.UserId + 1));
            long first = Convert.ToInt64(TestEnv.Scalar("SELECT notification_id FROM tbl_pc_notifications WHERE message = 'first' AND user_id = @id", ("@id", TestEnv.UserId)));
            long second = Convert.ToInt64(TestEnv.Scalar("SELECT notification_id FROM tbl_pc_notifications WHERE message = 'second' AND user_id = @id", ("@id", TestEnv.UserId)));

            int before = TestEnv.Log().Length;
            await (Task)TestEnv.Call(form, "FetchNotificationsAsync");
            string log = TestEnv.Log().Substring(before);

            // 'first' is an hour older than 'second', so its log line must come earlier, which
            // shows the unread rows are taken oldest first.
            int firstAt = log.IndexOf($"Notification {first} marked as read.");
            int secondAt = log.IndexOf($"Notification {second} marked as read.");
            Assert.True(firstAt >= 0 && secondAt > firstAt, log);
            // Splitting on the phrase gives one more piece than it has occurrences; for example,
            // "a marked as read. b marked as read." gives three pieces, so two rows. The read row
            // and the other user's row must not be marked.
            Assert.Equal(2, log.Split(new[] { "marked as read." }, StringSplitOptions.None).Length - 1);
            Assert.Equal(0L, Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM tbl_pc_notifications WHERE user_id = @id AND read_status = 0", ("@id", TestEnv.UserId))));
            // User 9002's row stays unread, so the fetch is limited to the logged-in user.
            Assert.Equal(1L, Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM tbl_pc_notifications WHERE user_id = @id AND read_status = 0", ("@id", TestEnv.UserId + 1))));

            form.StartPollingNotifications();
            // 600000 ms is a 10-minute polling interval.
            Assert.Equal(600000, TestEnv.Field<System.Timers.Timer>(form, "_notificationPollingTimer").Interval);
            form.StopPollingNotifications();
        }

        [Fact]
        public async Task TrayMenu_TurnsNotificationsOffAndOn_AndExits()
        {
            var form = NewForm();
            var toggle = TestEnv.Field<ToolStripMenuItem>(form, "optionNotifyStatus");
            form.StartPollingNotifications();

            // The first click turns polling off: the label offers to turn it on again and the
            // timer field is set to null.
            TestEnv.Call(form, "optionNotifyStatus_Click", toggle, EventArgs.Empty);
            Assert.Equal("Turn ON Notifications", toggle.Text);
            Assert.Null(TestEnv.Field<System.Timers.Timer>(form, "_notificationPollingTimer"));

            TestEnv.Call(form, "optionNotifyStatus_Click", toggle, EventArgs.Empty);
            Assert.Equal("Turn OFF Notifications", toggle.Text);
            // Turning polling back on sets the timer a little later, so the field is checked for
            // up to 50 × 100 ms, about 5 seconds.
            for (int i = 0; i < 50 && TestEnv.Field<System.Timers.Timer>(form, "_notificationPollingTimer") == null; i++)
                await Task.Delay(100);
            Assert.NotNull(TestEnv.Field<System.Timers.Timer>(form, "_notificationPollingTimer"));

            bool iconDisposed = false;
            // The handler records whether exiting disposes the tray icon.
            TestEnv.Field<NotifyIcon>(form, "notifyIcon").Disposed += (s, e) => iconDisposed = true;
            // NewLog keeps only the log lines written by the exit click.
            string log = NewLog(() => TestEnv.Call(form, "optionExitApp_Click", form, EventArgs.Empty));
            Assert.Contains("Stopped polling for notifications while exiting.", log);
            Assert.Contains("Exitting the application. Bye.", log);
            Assert.Null(TestEnv.Field<System.Timers.Timer>(form, "_notificationPollingTimer"));
            Assert.True(iconDisposed);
        }
    }
}
