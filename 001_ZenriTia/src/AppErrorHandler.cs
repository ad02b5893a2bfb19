using System;
using System.Runtime.CompilerServices;

namespace ZenriTia
{
    /// <summary>
    /// Logs an error to the local error log and the console viewer and, when asked, shows the
    /// user message. A failure to log never reaches the caller.
    /// </summary>
    public static class AppErrorHandler
    {
        public static void HandleError(string action, string message, string source, Exception exception, bool showMessageBox = true)
        {
            Globals.ConsoleLogger?.LogMessage($"[{source}] Error while {action}: {exception.Message}");
            try
            {
                ErrorLogger.LogErrorWithMsg(source, $"Error while {action}: {message}", exception);
            }
            catch (Exception logEx)
            {
                Globals.ConsoleLogger?.LogMessage($"[{source}] Error log not written: {logEx.Message}");
            }

            if (showMessageBox)
            {
                GlobalMsgs.ShowMessageBox("GeneralError", $"{message}\n\nError while {action}: {exception.Message}");
            }
        }

        public static void HandleErrorWithoutEx(string action, string message, string source, bool showMessageBox,
            [CallerMemberName] string caller = "", [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            Globals.ConsoleLogger?.LogMessage($"[{source}] Error while {action}: {message}");
            try
            {
                ErrorLogger.LogErrorMsg(source, $"Error while {action}: {message}", caller, file, line);
            }
            catch (Exception logEx)
            {
                Globals.ConsoleLogger?.LogMessage($"[{source}] Error log not written: {logEx.Message}");
            }

            if (showMessageBox)
            {
                GlobalMsgs.ShowMessageBox("GeneralError", message);
            }
        }
    }
}
