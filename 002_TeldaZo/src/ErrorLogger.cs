/*
 * Records errors as rows in an error_logs table of the SQLite database at Globals.appLogDbPath.
 * Each of the three static helpers turns its input into an ErrorLog, builds a fresh ErrorLogger
 * and calls CreateLogEntry. CreateLogEntry stamps the row with the local time and the user fields
 * held in Globals. Every step opens and closes its own connection, and the table is created on
 * demand in the constructor and again before each insert.
 */
using System;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace TeldaZo
{
    internal class ErrorLogger
    {
        /// <summary>
        /// Spliced into the SQL text rather than bound, because SQLite parameters can stand only
        /// for values, not for table names.
        /// </summary>
        private string tableName = "error_logs";

        public ErrorLogger()
        {
            EnsureTableExists();
        }

        private SQLiteConnection OpenConnection()
        {
            var conn = new SQLiteConnection("Data Source=" + Globals.appLogDbPath + ";Version=3;");
            conn.Open();
            return conn;
        }

        private void EnsureTableExists()
        {
            using (var conn = OpenConnection())
            {
                using (var cmd = new SQLiteCommand(
                    $@"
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
                );", conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void CreateLogEntry(ErrorLog log)
        {
            EnsureTableExists();
            // Read at the moment of logging, so entries made before a login completes carry
            // whatever Globals holds; nulls are stored as empty strings below.
            string currentUserId = Globals.CurrrentUserId;
            string currentUserName = Globals.CurrrentUserName;
            string currentUserType = Globals.CurrrentUserType;
            DateTime now = DateTime.Now;
            using (var conn = OpenConnection())
            {
                using (var cmd = new SQLiteCommand(
                    $@"
                INSERT INTO {tableName} (timestamp, user_id, user_name, user_type, error_code, message, stack_trace, source, target_site)
                VALUES (@timestamp, @user_id, @user_name, @user_type, @error_code, @message, @stack_trace, @source, @target_site);", conn))
                {
                    // Local time with no zone and the year first, so sorting this column as text
                    // matches time order.
                    cmd.Parameters.AddWithValue("@timestamp", now.ToString("yyyy-MM-ddTHH:mm:ss"));
                    cmd.Parameters.AddWithValue("@user_id", currentUserId ?? "");
                    cmd.Parameters.AddWithValue("@user_name", currentUserName ?? "");
                    cmd.Parameters.AddWithValue("@user_type", currentUserType ?? "");
                    cmd.Parameters.AddWithValue("@error_code", log.ErrorCode ?? "");
                    cmd.Parameters.AddWithValue("@message", log.Message ?? "");
                    cmd.Parameters.AddWithValue("@stack_trace", log.StackTrace ?? "");
                    cmd.Parameters.AddWithValue("@source", log.Source ?? "");
                    cmd.Parameters.AddWithValue("@target_site", log.TargetSite ?? "");

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// ex must not be null, because Message, StackTrace and Source are read from it directly; a
        /// null TargetSite is stored as an empty string.
        /// </summary>
        public static void LogError(string errorCode, Exception ex)
        {
            var log = new ErrorLog
            {
                ErrorCode = errorCode,
                Message = ex.Message,
                StackTrace = ex.StackTrace,
                Source = ex.Source,
                TargetSite = ex.TargetSite?.ToString()
            };

            var errorlogger = new ErrorLogger();
            errorlogger.CreateLogEntry(log);
        }

        /// <summary>
        /// Same as LogError, except that the stored message is the custom text, then " : ", then
        /// the exception message, for example "Failed to write to log file : Access denied".
        /// </summary>
        public static void LogErrorWithMsg(string errorCode, string customMessage,Exception ex)
        {
            var log = new ErrorLog
            {
                ErrorCode = errorCode,
                Message = customMessage + " : " + ex.Message,
                StackTrace = ex.StackTrace,
                Source = ex.Source,
                TargetSite = ex.TargetSite?.ToString()
            };

            var errorlogger = new ErrorLogger();
            errorlogger.CreateLogEntry(log);
        }

        /// <summary>
        /// Logs without an exception. When caller, file and line are omitted they are filled from
        /// the call site, so the stack_trace column holds that location instead of a real trace.
        /// </summary>
        public static void LogErrorMsg(
        string errorCode,
        string customMsg,
        [CallerMemberName] string caller = "",
        [CallerFilePath] string file = "",
        [CallerLineNumber] int line = 0)
        {
            var log = new ErrorLog
            {
                ErrorCode = errorCode,
                Message = customMsg,
                StackTrace = $"Logged from: {caller} in {file} at line {line}",
                Source = "Manual Logging",
                TargetSite = caller
            };

            var errorlogger = new ErrorLogger();
            errorlogger.CreateLogEntry(log);
        }
    }
}
