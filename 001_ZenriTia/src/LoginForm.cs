using System;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class LoginForm : Form
    {
        private readonly MySqlService sqlService;

        public LoginForm()
        {
            InitializeComponent();
            sqlService = new MySqlService();
        }

        private async void LoginForm_Load(object sender, EventArgs e)
        {
            lblVersion.Text = $"Version {GeneralFunctions.GetAppVersion()}";
            try
            {
                string serverVersion = GeneralFunctions.FormatServerVersion(await sqlService.FetchServerVersion());
                if (!string.IsNullOrEmpty(serverVersion))
                {
                    lblVersion.Text += $"  |  Server {serverVersion}";
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("fetching the server version", GlobalMsgs.MSG_FETCH_DATA_ERROR, "LoginForm_Load", ex, false);
            }
        }

        /// <summary>
        /// The form stays open on every failure; only a full login sets DialogResult.OK.
        /// </summary>
        private async void btnLogin_Click(object sender, EventArgs e)
        {
            string email = txtEmail.Text.Trim();
            string password = txtPassword.Text;
            if (email.Length == 0 || password.Length == 0)
            {
                GlobalMsgs.ShowMessageBox("ValidationError", "Please enter your email and password.");
                return;
            }

            btnLogin.Enabled = false;
            try
            {
                // Only active users (status = '1') are returned, so an inactive one is unknown here.
                var users = await sqlService.CheckLoginDetails(email);
                if (users == null || users.Count == 0)
                {
                    GlobalMsgs.ShowMessageBox("GeneralError", "No active user was found with this email.");
                    return;
                }

                var user = users[0];
                // Stored as given, like TeldaZo compares it after decrypting its local copy.
                if (user["password"]?.ToString() != password)
                {
                    GlobalMsgs.ShowMessageBox("GeneralError", "The password is incorrect.");
                    return;
                }

                Globals.CurrentUser = new(user);
                Globals.LoggedInUserName = $"{user["first_name"]} {user["last_name"]}".Trim();
                StoreAccount(email, password);

                GlobalCache.Users = await sqlService.GetAllUsersAsDictionaryAsync();
                GlobalCache.Products = await sqlService.FetchActiveProducts();
                GlobalCache.ProductColors = await sqlService.FetchActiveProductColors();
                await GlobalCache.LoadPartiesAsync();

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("logging in", GlobalMsgs.MSG_FETCH_DATA_ERROR, "LoginForm_btnLogin_Click", ex, true);
            }
            finally
            {
                btnLogin.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps one account in the local sys_users table for TeldaZo, which decrypts the password
        /// with the SystemSalt setting as key (LoginCheck.DecryptPassword).
        /// </summary>
        private static void StoreAccount(string email, string password)
        {
            var sqliteService = new SQLiteService();
            string saltKey = Globals.SystemSettings["SystemSalt"];
            string key = sqliteService.GetAppSetting(saltKey);
            if (string.IsNullOrEmpty(key))
            {
                // ASCII and 32 characters at most, so UTF-8 of key.PadRight(32) is a 32-byte AES key.
                key = GeneralFunctions.GenerateToken(32);
                sqliteService.SetAppSetting(saltKey, key);
            }

            using (var conn = new SQLiteConnection($"Data Source={Globals.sqliteDbPath};Version=3;"))
            {
                conn.Open();
                var cmd = new SQLiteCommand(
                    "DELETE FROM sys_users; INSERT INTO sys_users (email, password) VALUES (@email, @password);", conn);
                cmd.Parameters.AddWithValue("@email", email);
                cmd.Parameters.AddWithValue("@password", EncryptPassword(key, password));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The counterpart of TeldaZo's LoginCheck.DecryptPassword: AES (CBC, PKCS7) with a zero
        /// IV over the UTF-8 text, given as Base64.
        /// </summary>
        private static string EncryptPassword(string key, string password)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key.PadRight(32));
                aes.IV = new byte[16];
                using (ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV))
                {
                    byte[] plain = Encoding.UTF8.GetBytes(password);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
                }
            }
        }
    }
}
