/*
 * Reads the single stored login from the local SQLite sys_users table and decrypts its password
 * with AES, using a key taken from the app settings. LoadCredentials is the entry point: it
 * returns the email and plain password, or two nulls when the table is empty.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Security.Cryptography;

namespace TeldaZo
{
    internal class LoginCheck
    {

        public static string CheckForSystemHashKey()
        {
            return Globals.GetAppSetting(Globals.SystemSettings["SystemSalt"]);
        }

        public static (string username, string password) LoadCredentials()
        {
            using (var conn = new SQLiteConnection("Data Source=" + Globals.sqliteDbPath + ";Version=3;"))
            {
                conn.Open();
                // Only one row is read; with no ORDER BY, a table holding several rows yields
                // whichever row the query returns first.
                using (var cmd = new SQLiteCommand("SELECT email, password FROM sys_users LIMIT 1", conn))
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        string password = DecryptPassword(CheckForSystemHashKey(), reader["password"].ToString());
                        AppErrorHandler.HandleCustomMsg("Login credentials found and loaded."); ;
                        return (reader["email"].ToString(), password);
                    }
                    else {
                        AppErrorHandler.HandleCustomMsg("Login credentials not found.");
                        return (null, null);
                    }
                }
            }
        }

        private static string DecryptPassword(string key, string encryptedPassword)
        {
            using (Aes aes = Aes.Create())
            {
                // The setting is padded with spaces to 32 characters, which for ASCII text gives a
                // 32-byte AES-256 key; a 20-character setting, for example, gets 12 spaces. A
                // longer setting is not cut.
                aes.Key = System.Text.Encoding.UTF8.GetBytes(key.PadRight(32));
                aes.IV = new byte[16]; // 16 bytes of 0s for simplicity

                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(encryptedPassword)))
                using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                using (StreamReader reader = new StreamReader(cs))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
