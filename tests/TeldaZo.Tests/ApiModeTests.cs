using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace TeldaZo.Tests
{
    /// <summary>
    /// TeldaZo with MariaDB out of its reach and the SQL API stand-in on 127.0.0.1:21212 (started
    /// by the test run). With the stand-in out of reach too, MainFormTests shows it logs and exits.
    /// </summary>
    public class ApiModeTests : IDisposable
    {
        private MainForm form;

        public ApiModeTests()
        {
            // Forms created on the test thread then install no WinForms synchronization context,
            // so awaits inside the form continue on pool threads; no message loop runs here to
            // pump such a context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public void Dispose()
        {
            TestEnv.Field<NotifyIcon>(form, "notifyIcon").Visible = false;
            form.Dispose();
            Globals.UseApiMode = false;
            TestEnv.Sql("DELETE FROM tbl_pc_notifications WHERE user_id IN (@id, @other)", ("@id", TestEnv.UserId), ("@other", TestEnv.UserId + 1));
        }

        [Fact]
        public async Task Start_WithTheDatabaseOutOfReach_LogsInThroughTheApi_AndMarksTheUnreadNotificationsRead()
        {
            TestEnv.Prepare(TestEnv.Password);
            // The stand-in's signing secret, as a user copies it into the local app_settings.
            Globals.SetAppSetting("apiBase64", XDocument.Load(Path.Combine(Globals.AppDirectory, "../../../../stubs/Servers/App.config"))
                .Descendants("add").First(e => (string)e.Attribute("key") == "apiBase64").Attribute("value").Value);
            TestEnv.Sql("INSERT INTO tbl_pc_notifications (user_id, message, read_status) VALUES (@id, 'through the api', 0), (@other, 'not mine', 0)",
                ("@id", TestEnv.UserId), ("@other", TestEnv.UserId + 1));
            form = new MainForm();
            // Port 1 with a two-second timeout makes the direct connection fail quickly, which
            // forces the switch to API mode.
            typeof(MySqlDatabase).GetField("_connectionString", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(TestEnv.Field<MySqlDatabase>(form, "sqlDatabase"), "Server=127.0.0.1;Port=1;Database=zenritia;Uid=app_user;Pwd=x;Connection Timeout=2;");
            // Cleared, so the equality assertion below can only pass if the API login set it.
            Globals.CurrrentUserId = "";

            // Only log text written after this offset counts, so older runs cannot satisfy the
            // checks.
            int before = TestEnv.Log().Length;
            var start = (Task)TestEnv.Call(form, "CheckDbStatusAsync");
            // Polls for at most 300 × 100 ms, which is 30 seconds.
            for (int i = 0; i < 300 && !TestEnv.Log().Substring(before).Contains("Starting receiving notifications"); i++)
                await Task.Delay(100);
            Assert.True(Globals.UseApiMode);
            Assert.Contains("Connecting to database failed", TestEnv.Log().Substring(before));
            Assert.Contains("DB Connection Successfull.", TestEnv.Log().Substring(before));
            Assert.Equal(TestEnv.UserId.ToString(), Globals.CurrrentUserId);
            Assert.False(start.IsCompleted);

            await (Task)TestEnv.Call(form, "FetchNotificationsAsync");
            Assert.StartsWith("through the api", TestEnv.Field<NotifyIcon>(form, "notifyIcon").BalloonTipText);
            Assert.Equal(1L, Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM tbl_pc_notifications WHERE user_id = @id AND read_status = 1", ("@id", TestEnv.UserId))));
            // The other user's row must stay unread.
            Assert.Equal(0L, Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM tbl_pc_notifications WHERE user_id = @id AND read_status = 1", ("@id", TestEnv.UserId + 1))));
        }
    }
}
