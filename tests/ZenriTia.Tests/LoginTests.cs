using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenriTia.Tests
{
    public class LoginTests
    {
        [Fact]
        public void Admin_LogsIn_StoresTheAccountForTheTrayNotifier_AndGetsTheDashboard()
        {
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                Assert.Equal("Admin", Globals.CurrentUser.UserType);
                Assert.Equal("1", Globals.CurrentUser.UserId);
                // The product cache is filled during login.
                Assert.NotEmpty(GlobalCache.Products);

                // TeldaZo reads back the account the CRM stored.
                var (email, password) = TeldaZo.LoginCheck.LoadCredentials();
                Assert.Equal(Db.AdminEmail, email);
                Assert.Equal(Db.AdminPassword, password);

                await Ui.Until(() => Ui.All<UCDashboard>(main).Any());
            });
        }

        [Theory]
        [InlineData(Db.AdminEmail, "Wrong@123", "The password is incorrect.")]
        [InlineData("inactive@zenritia.local", "Inactive@123", "No active user was found with this email.")]
        public void Login_IsRefused_AndTheWindowStaysOpen(string email, string password, string message)
        {
            // Status 0 makes the user inactive, so its correct password is still refused.
            Db.Exec("REPLACE INTO tbl_users (user_id, first_name, last_name, email, password, user_type, status) " +
                "VALUES (9101, 'Gone', 'User', 'inactive@zenritia.local', 'Inactive@123', 'Technician', 0)");
            Ui.Run(async () =>
            {
                var login = await Session.LogInAsync(email, password);
                Assert.Contains(message, Ui.Messages.Last());
                // A refused login does not close with OK, and the form stays up.
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
                Assert.True(login.Visible);
            });
        }
    }
}
