/*
 * Writes timestamped plain-text lines to a per-day log file in a logs folder under the application
 * directory. HandleCustomMsg prepares the folder and file once per process through Initialize,
 * stamps the message with the current time and appends it. When preparing or writing fails, the
 * exception goes to ErrorLogger, which records it in the SQLite error log instead.
 */
using System;
using System.IO;

namespace TeldaZo
{
    public static class AppErrorHandler
    {
        private static readonly string LogDirectory = Path.Combine(Globals.AppDirectory, "logs");
        /// <summary>
        /// Evaluated once when the class is first used, so a process that runs past midnight keeps
        /// appending to the file named for its start day.
        /// </summary>
        private static readonly string LogFilePath = Path.Combine(LogDirectory, $"{DateTime.Now:dd-MM-yyyy}.log");
        private static bool _isInitialized = false;

        private static void Initialize()
        {
            if (_isInitialized)
                return;

            try
            {
                // Ensure the logs directory exists
                if (!Directory.Exists(LogDirectory))
                {
                    Directory.CreateDirectory(LogDirectory);
                }

                // Ensure the log file exists
                if (!File.Exists(LogFilePath))
                {
                    File.Create(LogFilePath).Close();
                }
            }
            catch (Exception ex)
            {
                // Log to fallback if log directory fails
                ErrorLogger.LogErrorWithMsg("AppErrorHandler_Initialise", "Failed to initialize logging", ex);
            }

            // Set even after a failure, so preparation is never retried; later writes simply fall
            // back to ErrorLogger when they fail.
            _isInitialized = true;
        }

        public static void HandleCustomMsg(string context)
        {
            Initialize();
            string logMessage = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {context}";
            WriteToLogFile(logMessage);
        }

        private static void WriteToLogFile(string message)
        {
            try
            {
                File.AppendAllText(LogFilePath, message + Environment.NewLine);
            }
            catch (Exception ex)
            {
                // Handle file write errors
                ErrorLogger.LogErrorWithMsg("AppErrorHandler_WriteToLogFile", "Failed to write to log file", ex);
            }
        }
    }

}
