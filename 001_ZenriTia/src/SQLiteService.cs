/*
 * Opens a new SQLite connection for each call and keeps app settings as key/value rows. The first
 * construction creates the folder and runs the schema script under a static lock; later
 * constructions skip it. GetAppSetting and SetAppSetting read and upsert a single key.
 */
using System.Data.SQLite;
using System.IO;

namespace ZenriTia
{
    /// <summary>
    /// The local SQLite file Globals.sqliteDbPath (shared with TeldaZo). The first instance creates
    /// the wdata folder and runs local.sql, which ships beside the program.
    /// </summary>
    public class SQLiteService
    {
        /// <summary>
        /// Shared by all instances, so the script runs once per process, not once per object.
        /// </summary>
        private static readonly object initLock = new object();
        private static bool isInitialized;

        public SQLiteService()
        {
            // The lock keeps two threads constructing at the same time from both running the
            // script.
            lock (initLock)
            {
                if (isInitialized)
                    return;

                Directory.CreateDirectory(Globals.WdataFolder);
                using (var conn = OpenConnection())
                using (var cmd = new SQLiteCommand(File.ReadAllText(Path.Combine(Globals.AppDirectory, "local.sql")), conn))
                {
                    cmd.ExecuteNonQuery();
                }
                // Set only after the script succeeds, so a failed run is tried again by the next
                // construction.
                isInitialized = true;
            }
        }

        private static SQLiteConnection OpenConnection()
        {
            var conn = new SQLiteConnection($"Data Source={Globals.sqliteDbPath};Version=3;");
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Returns null when the key is not stored.
        /// </summary>
        public string GetAppSetting(string key)
        {
            using (var conn = OpenConnection())
            using (var cmd = new SQLiteCommand("SELECT Value FROM app_settings WHERE Key = @key", conn))
            {
                cmd.Parameters.AddWithValue("@key", key);
                // No matching row gives null; a stored NULL value returns DBNull, whose ToString
                // is an empty string.
                return cmd.ExecuteScalar()?.ToString();
            }
        }

        public void SetAppSetting(string key, string value)
        {
            using (var conn = OpenConnection())
            using (var cmd = new SQLiteCommand(
                "INSERT INTO app_settings (Key, Value) VALUES (@key, @value) ON CONFLICT(Key) DO UPDATE SET Value = excluded.Value;", conn))
            {
                cmd.Parameters.AddWithValue("@key", key);
                cmd.Parameters.AddWithValue("@value", value);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
