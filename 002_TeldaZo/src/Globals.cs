/*
 * Holds process-wide state and configuration shared by the rest of the program. It covers folder
 * and database paths resolved from the executable's base directory, values read from App.config
 * appSettings with in-code fallbacks, endpoint and header constants used by MySqlApiBridge, and
 * the signed-in user's details. GetAppSetting and SetAppSetting read and upsert rows of the
 * app_settings table in the local SQLite file. Static field initializers run in textual order, so
 * a field that builds on another one, such as WdataFolder on AppDirectory or MySQLApiServer on
 * host and port, must stay declared after it.
 */
using System.IO;
using System.Data.SQLite;
using Newtonsoft.Json;
using System.Collections.Generic;
using System;
using System.Reflection;
using System.Configuration;

namespace TeldaZo
{
    internal class Globals
    {
        /// <summary>
        /// Root from which WdataFolder is resolved; the local SQLite files sit one level above it,
        /// not inside it.
        /// </summary>
        public static string AppDirectory = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Starts false, so MySqlDatabase talks to MySQL directly until
        /// MySqlDatabase.InitializeModeAsync sets this flag; every MySqlDatabase instance reads the
        /// same flag.
        /// </summary>
        public static bool UseApiMode = false;
        /// <summary>
        /// The comparison is ordinal and case-sensitive, so only the exact text "true" enables
        /// forced API mode; "True" or "1" in App.config leave it off.
        /// </summary>
        public static bool ForceApiMode = Setting("ForceApiMode", "false") == "true";

        /// <summary>
        /// Uses the full four-part assembly version, for example TeldaZo/1.2.3.4.
        /// </summary>
        public static string AppUserAgent = $"TeldaZo/{GetAppVersion()}";
        /// <summary>
        /// GetFullPath collapses the ".." segment: with a base directory of C:\App\bin\, the
        /// combined C:\App\bin\..\wdata becomes C:\App\wdata.
        /// </summary>
        public static string WdataFolder = Path.GetFullPath(Path.Combine(AppDirectory, @"..\wdata"));

        /// <summary>
        /// Read once at type initialization, so later edits to App.config are not seen while the
        /// process runs.
        /// </summary>
        public static readonly string SQLConnectionStr = Setting("SQLConnectionStr", "Server=172.16.8.70;Port=50505;Database=zenritia;Uid=app_user;Pwd=YOUR_DB_PASSWORD;");
        public static string sqliteDbPath = Path.Combine(WdataFolder, "zenritia.db");
        public static string appLogDbPath = Path.Combine(WdataFolder, "app_logs.db");

        // Added use for reducing the hit to the database
        public static string CurrrentUserId = string.Empty;
        /// <summary>
        /// PostAsync sends this as the X-Name header; while it is empty or whitespace, a fixed
        /// service name is sent instead.
        /// </summary>
        public static string CurrrentUserName = string.Empty;
        public static string CurrrentUserType = string.Empty;

        /// <summary>
        /// Maps a logical name to the key stored in app_settings; PostAsync looks up "apiBase64"
        /// here and then reads that key's value from SQLite. Any other name makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<string, string> SystemSettings = new Dictionary<string, string>
        {
            {"SystemSalt", "SystemSalt"},
            {"apiBase64", "apiBase64" }
        };

        /// <summary>
        /// Reads an appSettings value of App.config; the code's own value is the fallback.
        /// </summary>
        private static string Setting(string name, string fallback)
        {
            // The indexer returns null for an absent key, which selects the fallback; a key that
            // is present with an empty value keeps the empty string.
            return ConfigurationManager.AppSettings[name] ?? fallback;
        }

        /// <summary>
        /// Opens and disposes a fresh SQLite connection on every call; the app_settings table must
        /// already exist in the file at sqliteDbPath, or the query throws.
        /// </summary>
        public static string GetAppSetting(string key)
        {
            using (var conn = new SQLiteConnection($"Data Source={sqliteDbPath};Version=3;"))
            {
                conn.Open();
                var cmd = new SQLiteCommand("SELECT Value FROM app_settings WHERE Key = @key", conn);
                cmd.Parameters.AddWithValue("@key", key);
                return cmd.ExecuteScalar()?.ToString(); // returns null if not found
            }
        }

        /// <summary>
        /// The ON CONFLICT(Key) upsert needs a unique or primary-key constraint on Key. With it, a
        /// second call with the same key overwrites Value instead of adding a row.
        /// </summary>
        public static void SetAppSetting(string key, string value)
        {
            using (var conn = new SQLiteConnection($"Data Source={sqliteDbPath};Version=3;"))
            {
                conn.Open();
                var cmd = new SQLiteCommand(
                    @"INSERT INTO app_settings (Key, Value) VALUES (@key, @value) ON CONFLICT(Key) DO UPDATE SET Value = excluded.Value;", conn);
                cmd.Parameters.AddWithValue("@key", key);
                cmd.Parameters.AddWithValue("@value", value);
                cmd.ExecuteNonQuery();
            }
        }

        public static string GetAppVersion(bool longVersion = true)
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;

            if (longVersion)
            { 
                return version.ToString();
            }
            else
            {
                return $"{version.Major}.{version.Minor}{version.Build}";
            }
        }

        public static readonly string MySqlDBHost = Setting("MySqlDBHost", "172.16.8.70");
        public static readonly string MySqlDBPort = Setting("MySqlDBPort", "50505");
        public const string MySqlDBUser = "app_user";
        public const string MySqlDBPswd = "YOUR_DB_PASSWORD";
        public const string DS = "/";
        public const string MySqlDBName = "zenritia";
        public static readonly string MySQLApiHost = Setting("MySQLApiHost", "http://203.0.113.10");
        public static readonly string MySQLApiPort = Setting("MySQLApiPort", "21212");
        public static readonly string MySQLApiServer = MySQLApiHost + ":" + MySQLApiPort + DS;
        /// <summary>
        /// Relative paths, resolved against MySQLApiServer by the HttpClient BaseAddress in
        /// MySqlApiBridge.
        /// </summary>
        public const string MySQLApiUrl = "api/sql/query";
        public const string MySQLHealthApiUrl = "api/sql/health";
        public const string MySQLApiSentMethod = "POST";
        public const string MySQLApiKeyHeader = "X-Api-Key";
        public const string MySQLApiKeyValue = "YOUR_API_KEY";
        public const string MySQLApiClientHeader = "X-Client-App";
        public const string MySQLApiClientValue = "desktop-csharp";
        public const string MySQLApiTimeStampHeader = "X-Timestamp";
        public const string MySQLApiSignatureHeader = "X-Signature";
        public const string MySQLApiUsernameHeader = "X-Name";

        /// <summary>
        /// 5000 ms is five seconds and 8000 ms is eight seconds; the next two values are three
        /// seconds and ten minutes.
        /// </summary>
        public const int BallonTipDisplayTimeMs = 5000;
        public const int INBetweenBallonDisplayDelayTimeMs = 8000;
        public const int PollingNotificationRestartDelayTimeMs = 3000;
        public const int notificationPollingTimerTimeMs = 600000;

        public const int BalloonTipVisibleDurationMs = 5000;      // Durée d'affichage
        public const int DelayBetweenBalloonTipsMs = 8000;        // Delai entre chaque affichage
        public const int NotificationPollingRestartDelayMs = 3000;
        public const int NotificationPollingIntervalMs = 600000;  // Recharche delai notification 10 minutes
        /// <summary>
        /// 900000 ms is fifteen minutes.
        /// </summary>
        public const int DelayToStartFetchNotificationMs = 900000;  // Recharche delai notification 15 minutes

        /// <summary>
        /// The same table name that GetAppSetting and SetAppSetting write literally in their SQL.
        /// </summary>
        public const string SQLSettingsDB = "app_settings";
        public const string SQLSavedUserDB = "sys_users";

        public const string SqlTblPcNotifications = "tbl_pc_notifications";
        public const string SqlTblUsers = "tbl_users";
    }
}
