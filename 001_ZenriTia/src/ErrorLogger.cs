/*
 * Writes error records into a SQLite table in the database file at Globals.appLogDbPath, and reads
 * them back. The static helpers build an ErrorLog from an exception or from a message with caller
 * details. Each helper then creates an ErrorLogger, whose constructor creates the table if it is
 * missing, and inserts one row stamped with local time and the current user's identity. Every
 * operation opens its own connection and disposes it afterwards. LoadLogs returns all rows newest
 * first, and ResetErrorLogsTable drops and recreates the table, which discards every entry.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace ZenriTia
{
    class ErrorLogger
    {
        /// <summary>
        /// The table name is placed into SQL text by interpolation rather than passed as a
        /// parameter, and every query in this class reads it from here.
        /// </summary>
        string tableName = "error_logs";
        /// <summary>
        /// Creating an instance guarantees the table exists, so each static helper can insert or
        /// select straight after construction.
        /// </summary>
        public ErrorLogger()
        {
            EnsureTableExists();
        }

        /// <summary>
        /// Opens a fresh connection on each call; callers wrap it in using so it is closed when the
        /// operation ends. Version=3 selects the SQLite 3 file format.
        /// </summary>
        private SQLiteConnection OpenConnection()
        {
            SQLiteConnection conn = new SQLiteConnection($"Data Source={Globals.appLogDbPath};Version=3;");
            conn.Open();
            return conn;
        }

        private void EnsureTableExists()
        {
            using (SQLiteConnection conn = OpenConnection())
            {
                // IF NOT EXISTS makes this idempotent, so running it from both the constructor and
                // CreateLogEntry leaves existing rows untouched.
                string createTableQuery = $@"
                CREATE TABLE IF NOT EXISTS {tableName} (
                    id INTEGER PRIMARY KEY AUTOINCREMENT,
                    timestamp TEXT NOT NULL,
                    user_id TEXT,
                    user_name TEXT,
                    user_type TEXT,
                    error_code TEXT,
                    message TEXT,
                    stack_trace TEXT,
                    source TEXT,
                    target_site TEXT
                );";

                using (SQLiteCommand createTableCmd = new SQLiteCommand(createTableQuery, conn))
                    createTableCmd.ExecuteNonQuery();
            }
        }

        public void CreateLogEntry(ErrorLog log)
        {
            // Checks the table again even though the constructor already did, so the insert still
            // succeeds if another instance dropped the table in the meantime.
            EnsureTableExists();

            // With no signed-in user, all three user columns receive the "Startup Error" marker
            // instead of null.
            string userId = Globals.CurrentUser?.UserId ?? "Startup Error";
            string userName = Globals.CurrentUser != null
                ? Globals.CurrentUser.FirstName + " " + Globals.CurrentUser.LastName
                : "Startup Error";
            string userType = Globals.CurrentUser?.UserType ?? "Startup Error";
            // Uses local time, not UTC, and the stored text carries no time-zone offset.
            DateTime timestampDate = DateTime.Now;

            using (SQLiteConnection conn = OpenConnection())
            {
                string insertQuery = $@"
                INSERT INTO {tableName} (timestamp, user_id, user_name, user_type, error_code, message, stack_trace, source, target_site)
                VALUES (@timestamp, @user_id, @user_name, @user_type, @error_code, @message, @stack_trace, @source, @target_site);";

                using (SQLiteCommand insertCmd = new SQLiteCommand(insertQuery, conn))
                {
                    // This fixed-width, year-first format makes text order match time order, which
                    // LoadLogs relies on when it sorts by timestamp. Precision stops at whole
                    // seconds.
                    insertCmd.Parameters.AddWithValue("@timestamp", timestampDate.ToString("yyyy-MM-ddTHH:mm:ss"));
                    // Null values are stored as empty strings, so these columns hold "" rather
                    // than NULL.
                    insertCmd.Parameters.AddWithValue("@user_id", userId ?? "");
                    insertCmd.Parameters.AddWithValue("@user_name", userName ?? "");
                    insertCmd.Parameters.AddWithValue("@user_type", userType ?? "");
                    insertCmd.Parameters.AddWithValue("@error_code", log.ErrorCode ?? "");
                    insertCmd.Parameters.AddWithValue("@message", log.Message ?? "");
                    insertCmd.Parameters.AddWithValue("@stack_trace", log.StackTrace ?? "");
                    insertCmd.Parameters.AddWithValue("@source", log.Source ?? "");
                    insertCmd.Parameters.AddWithValue("@target_site", log.TargetSite ?? "");

                    insertCmd.ExecuteNonQuery();
                }
            }
        }





        /// <summary>
        /// ex is dereferenced directly, so it must not be null. TargetSite is optional and is
        /// stored as "" when absent.
        /// </summary>
        public static void LogError(string errorCode, Exception ex)
        {
            ErrorLog log = new ErrorLog
            {
                ErrorCode = errorCode,
                Message = ex.Message,
                StackTrace = ex.StackTrace,
                Source = ex.Source,
                TargetSite = ex.TargetSite?.ToString()
            };
            ErrorLogger errorLogger = new ErrorLogger();
            errorLogger.CreateLogEntry(log);
        }

        /// <summary>
        /// The message column joins both texts with " : ", so "Save failed" and "Timeout" become
        /// "Save failed : Timeout".
        /// </summary>
        public static void LogErrorWithMsg(string errorCode, string customMessage, Exception ex)
        {
            ErrorLog log = new ErrorLog
            {
                ErrorCode = errorCode,
                Message = customMessage + " : " + ex.Message,
                StackTrace = ex.StackTrace,
                Source = ex.Source,
                TargetSite = ex.TargetSite?.ToString()
            };
            ErrorLogger errorLogger = new ErrorLogger();
            errorLogger.CreateLogEntry(log);
        }

        /// <summary>
        /// Logs without an exception. The caller-info attributes fill in the calling member, file
        /// path and line number, which are stored in stack_trace and target_site. Source is fixed
        /// to "Manual Logging" so these rows can be told apart from exception rows.
        /// </summary>
        public static void LogErrorMsg(string errorCode, string customMsg, [CallerMemberName] string caller = "", [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            ErrorLog log = new ErrorLog
            {
                ErrorCode = errorCode,
                Message = customMsg,
                StackTrace = $"Logged from: {caller} in {file} at line {line}",
                Source = "Manual Logging",
                TargetSite = caller
            };
            ErrorLogger errorLogger = new ErrorLogger();
            errorLogger.CreateLogEntry(log);
        }


        /// <summary>
        /// Returns every row, newest first, as an untyped DataTable.
        /// </summary>
        public static DataTable LoadLogs()
        {
            var dataTable = new DataTable();
            using (var conn = new SQLiteConnection($"Data Source={Globals.appLogDbPath};Version=3;"))
            {
                // This instance is created only to read tableName, but its constructor also
                // creates the table, so the SELECT does not fail on a new, empty database file.
                ErrorLogger errorLogger = new ErrorLogger();
                conn.Open();
                using (var adapter = new SQLiteDataAdapter($"SELECT * FROM {errorLogger.tableName} ORDER BY timestamp DESC", conn))
                {
                    adapter.Fill(dataTable);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Permanently removes all logged errors and leaves an empty table of the same shape.
        /// </summary>
        public static void ResetErrorLogsTable()
        {
            ErrorLogger errorLogger = new ErrorLogger();
            errorLogger.DeleteAndRecreateLogsTable();
        }

        public void DeleteAndRecreateLogsTable()
        {
            // Drop the existing logs table
            using (SQLiteConnection conn = OpenConnection())
            {
                // The drop runs on its own connection, which is disposed before the table is
                // recreated on a new one.
                string dropTableQuery = $@"DROP TABLE IF EXISTS {tableName};";

                using (SQLiteCommand dropCommand = new SQLiteCommand(dropTableQuery, conn))
                    dropCommand.ExecuteNonQuery();
            }

            // Recreate the logs table
            EnsureTableExists();
        }



    }

    /// <summary>
    /// A plain data holder in which every field may be null; CreateLogEntry writes null fields as
    /// empty strings.
    /// </summary>
    public class ErrorLog
    {
        public string? ErrorCode { get; set; }
        public string? Message { get; set; }
        public string? StackTrace { get; set; }
        public string? Source { get; set; }
        public string? TargetSite { get; set; }
    }
}
