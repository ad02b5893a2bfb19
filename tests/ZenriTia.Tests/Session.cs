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
            Ui.Click(Ui.Field<Button>(login, "btnLogin"));
            await Ui.Until(() => login.DialogResult == DialogResult.OK || Ui.Messages.Count > shown);
            return login;
        }

        public static async Task<MainForm> OpenMainAsync(string email = Db.AdminEmail, string password = Db.AdminPassword)
        {
            var login = await LogInAsync(email, password);
            Xunit.Assert.Equal(DialogResult.OK, login.DialogResult);
            login.Dispose();
            var main = new MainForm();
            main.Show();
            return main;
        }
    }
}
