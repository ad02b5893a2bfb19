using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenriTia.Tests
{
    /// <summary>Logs in through the program's own login window and opens its main window.</summary>
    internal static class Session
    {
        public static async Task<LoginForm> LogInAsync(string email, string password)
        {
            var login = new LoginForm();
            login.Show();
            Ui.Field<TextBox>(login, "txtEmail").Text = email;
            Ui.Field<TextBox>(login, "txtPassword").Text = password;
            int shown = Ui.Messages.Count;
            var button = Ui.Field<Button>(login, "btnLogin");
            Ui.Click(button);
            // Done when logged in, or when the login's own refusal was shown and its button is back.
            await Ui.Until(() => login.DialogResult == DialogResult.OK || (button.Enabled && Ui.Messages.Count > shown));
            return login;
        }

        public static async Task<MainForm> OpenMainAsync(string email = Db.AdminEmail, string password = Db.AdminPassword)
        {
            var login = await LogInAsync(email, password);
            Xunit.Assert.True(login.DialogResult == DialogResult.OK, string.Join("|", Ui.Messages));
            login.Dispose();
            // The dashboard marks this PC in use and then reloads the user and colour caches, which the
            // notices read: wait until it has.
            var colors = GlobalCache.ProductColors;
            var main = new MainForm();
            main.Show();
            await Ui.Until(() => GlobalCache.ProductColors != colors);
            return main;
        }
    }
}
