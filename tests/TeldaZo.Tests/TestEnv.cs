/*
 * Prepares each test's state: the MariaDB user row 9001, a fresh local SQLite file, the SystemSalt
 * setting and, when asked, an encrypted stored account. It also has helpers that run SQL, read the
 * day's log and reach private members by reflection. The assembly attribute runs tests one at a
 * time, because they share these rows, the SQLite file, the log and the static Globals.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TeldaZo.Tests
{
    /// <summary>
    /// The database rows and the local SQLite file the tray notifier reads, made for each test.
    /// </summary>
    internal static class TestEnv
    {
        /// <summary>
        /// The test user; tests use UserId + 1, 9002, as another user whose rows must stay
        /// untouched.
        /// </summary>
        public const int UserId = 9001;
        public const string Email = "tray.test@zenritia.local";
        /// <summary>
        /// Written as plain text to tbl_users and, encrypted, to the local account, so the two
        /// match unless a test stores a different password.
        /// </summary>
        public const string Password = "Tray@Pass1";
        /// <summary>
        /// Sixteen characters, padded to the 32-character AES key in Encrypt.
        /// </summary>
        public const string Salt = "TraySaltForTests";

        /// <summary>
        /// Parameters come as (name, value) tuples; each call opens and closes its own connection.
        /// </summary>
        public static void Sql(string sql, params (string, object)[] values)
        {
            using (var conn = new MySqlConnection(Globals.SQLConnectionStr))
            {
                conn.Open();
                var cmd = new MySqlCommand(sql, conn);
                foreach (var (name, value) in values) cmd.Parameters.AddWithValue(name, value);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Gives the first column of the first row, or null when the query returns no rows.
        /// </summary>
        public static object Scalar(string sql, params (string, object)[] values)
        {
            using (var conn = new MySqlConnection(Globals.SQLConnectionStr))
            {
                conn.Open();
                var cmd = new MySqlCommand(sql, conn);
                foreach (var (name, value) in values) cmd.Parameters.AddWithValue(name, value);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>The user row in MariaDB and, when storedPassword is given, the stored account.</summary>
        public static void Prepare(string storedPassword, int pcUseStatus = 1)
        {
            // Prepare always starts in direct mode, whatever an earlier test left in the static
            // flag.
            Globals.UseApiMode = false;
            // Clears the notification rows of both the test user and user 9002, so counts in the
            // notification test start from zero.
            Sql("DELETE FROM tbl_pc_notifications WHERE user_id IN (@id, @other)", ("@id", UserId), ("@other", UserId + 1));
            // REPLACE removes any row with the same key before inserting, so each test starts from
            // this exact row, with pc_use_status taken from the argument.
            Sql("REPLACE INTO tbl_users (user_id, first_name, last_name, email, password, user_type, status, pc_use_status) " +
                "VALUES (@id, 'Tray', 'Tester', @email, @pwd, 'Admin', 1, @pc)",
                ("@id", UserId), ("@email", Email), ("@pwd", Password), ("@pc", pcUseStatus));
            Directory.CreateDirectory(Path.GetDirectoryName(Globals.sqliteDbPath));
            using (var conn = new SQLiteConnection($"Data Source={Globals.sqliteDbPath};Version=3;"))
            {
                conn.Open();
                // The schema script from the app directory runs first, then both tables are
                // emptied, so no account or setting from a previous test survives.
                new SQLiteCommand(File.ReadAllText(Path.Combine(Globals.AppDirectory, "local.sql")) +
                    "DELETE FROM sys_users; DELETE FROM app_settings;", conn).ExecuteNonQuery();
            }
            // Written after app_settings is emptied; the stored password below is encrypted with
            // the same salt.
            Globals.SetAppSetting("SystemSalt", Salt);
            // Null means no stored account, which is the "Login credentials not found." case.
            if (storedPassword == null) return;
            using (var conn = new SQLiteConnection($"Data Source={Globals.sqliteDbPath};Version=3;"))
            {
                conn.Open();
                var cmd = new SQLiteCommand("INSERT INTO sys_users (email, password) VALUES (@e, @p)", conn);
                cmd.Parameters.AddWithValue("@e", Email);
                cmd.Parameters.AddWithValue("@p", Encrypt(Salt, storedPassword));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Pads the key with spaces to 32 characters; "TraySaltForTests" has 16, so 16 spaces are
        /// added, giving a 32-byte UTF-8 key for AES-256. The encrypted bytes are returned as
        /// Base64.
        /// </summary>
        private static string Encrypt(string key, string text)
        {
            using (var aes = Aes.Create())
            using (var enc = aes.CreateEncryptor(Encoding.UTF8.GetBytes(key.PadRight(32)), new byte[16]))
            {
                var bytes = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(enc.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        /// <summary>The day's log, read without refusing the program's own appends meanwhile.</summary>
        public static string Log()
        {
            // One file per day, named like 05-03-2025.log under logs in the app directory; when it
            // does not exist yet, an empty string gives a starting length of 0.
            var file = Path.Combine(Globals.AppDirectory, "logs", $"{DateTime.Now:dd-MM-yyyy}.log");
            if (!File.Exists(file)) return "";
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// Finds an instance method, public or not, by name on the object's runtime type and
        /// returns its result, which is a Task for the async methods that callers cast and await.
        /// Exceptions thrown inside come back wrapped by Invoke.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

        /// <summary>
        /// Reads only non-public instance fields, which is how the tests reach the form's timer,
        /// icon and menu item.
        /// </summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
