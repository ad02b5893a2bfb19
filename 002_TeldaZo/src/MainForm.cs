/*
 * Runs the app as a hidden form with a tray icon: it checks a database, signs in a stored user and
 * shows that user's unread notifications as balloon tips. Startup runs MainForm_Load, then
 * CheckDbStatusAsync, then InitializeAsync. InitializeAsync validates the login, waits fifteen
 * minutes, fetches once and then starts a ten-minute polling timer. A failed check, a rejected
 * login or an exception up to that point logs the problem and calls ExitApp. The tray menu opens a
 * separate CRM program located through the registry, toggles polling, or exits; showNotifications,
 * the menu text and the timer field together hold the polling state.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace TeldaZo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Used for the mode check, the login lookup, and every notification read and update.
        /// </summary>
        private readonly MySqlDatabase sqlDatabase;

        /// <summary>
        /// Null whenever polling is off; Start and StopPollingNotifications use that null as their
        /// on/off test.
        /// </summary>
        private System.Timers.Timer _notificationPollingTimer;
        /// <summary>
        /// Kept in step with the toggle item's text; optionNotifyStatus_Click acts only when the
        /// two agree.
        /// </summary>
        private bool showNotifications = true;
        public MainForm()
        {
            InitializeComponent();
            sqlDatabase = new MySqlDatabase();
        }

        /// <summary>
        /// This handler is async void because it is an event handler, so the try/catch is what
        /// keeps a startup exception from escaping it.
        /// </summary>
        private async void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Set initial NotifyIcon text and log the startup.
                notifyIcon.Text = "TeldaZo v" + Globals.GetAppVersion(false);
                AppErrorHandler.HandleCustomMsg("Starting TeldaZo - v" + Globals.GetAppVersion(false));
                // Initial DB check, non-blocking
                await CheckDbStatusAsync();
            }
            catch (Exception ex)
            {
                ErrorLogger.LogError("WAS_MainFormLoad", ex);
                AppErrorHandler.HandleCustomMsg("An unexpected error occurred during application startup:\n" + ex.Message);
                ExitApp();
            }
        }

        private async Task CheckDbStatusAsync()
        {
            try
            {
                AppErrorHandler.HandleCustomMsg("Checking DB Connection");
                await sqlDatabase.InitializeModeAsync();
                // After InitializeModeAsync, a false Globals.UseApiMode counts as ready with no
                // further check here; only API mode is probed, through CanReachApiAsync.
                bool databaseReady = !Globals.UseApiMode;
                if (!databaseReady)
                {
                    databaseReady = await MySqlApiBridge.CanReachApiAsync();
                }
                if (databaseReady)
                {
                    AppErrorHandler.HandleCustomMsg("DB Connection Successfull.");
                    await InitializeAsync();
                }
                else
                {
                    AppErrorHandler.HandleCustomMsg("Unable to connect to the local or remote database. The application will now close.");
                    ErrorLogger.LogErrorMsg("WAS_HandleConnectionFailure", "Unable to connect to the local or remote database.");
                    ExitApp();
                }
            }
            catch (Exception ex)
            {
                // InitializeAsync catches its own exceptions, so this catch mainly sees failures
                // from the mode setup or the API probe.
                ErrorLogger.LogError("WAS_CheckDbStatusAsync", ex);
                AppErrorHandler.HandleCustomMsg("Unable to connect to the local or remote database. The application will now close.");
                ExitApp();
            }
        }
        private async Task InitializeAsync()
        {

            try
            {
                // A false result covers a missing user row, a wrong password, an inactive account
                // and any exception, and each of these closes the app.
                if (await CheckUserLogin())
                {
                    this.Hide();
                    notifyIcon.Text = "TeldaZo v" + Globals.GetAppVersion(false);
                    // Subscribed only after a successful login, so clicks on the icon before then
                    // do not reach NotifyIcon_MouseClick.
                    notifyIcon.MouseClick += NotifyIcon_MouseClick;

                    AppErrorHandler.HandleCustomMsg("Starting receiving notifications in 15 min");
                    await Task.Delay(900000); //900000 = 15 mins trigger notification after initial load
                    await FetchNotificationsAsync();
                    // The timer's first tick comes ten minutes after this call. After startup,
                    // fetches therefore happen at about 15 minutes plus the first fetch's
                    // duration, and then every 10 minutes.
                    StartPollingNotifications();
                }
                else
                {
                    ExitApp();
                }
            }
            catch (Exception ex)
            {
         
                AppErrorHandler.HandleCustomMsg("TeldaZo : Initialization Failed");
                ErrorLogger.LogErrorWithMsg("WAS_InitializeAsync","Login Failed", ex);
                // Exit the app
                ExitApp();
            }

        }

        /// <summary>
        /// Compares the password decrypted from the local store with the password field of the
        /// first remote row. On success it fills the Globals user fields, which ErrorLogger stamps
        /// on every entry and FetchNotificationsAsync filters by.
        /// </summary>
        public async Task<bool> CheckUserLogin()
        {
            try
            {
                // Retrieve login credentials from the SQLite database
                var (username, password) = LoginCheck.LoadCredentials();
                // When no local credentials exist, username is null and is passed on unchanged.
                var userRecord = await sqlDatabase.CheckLoginDetails(username);

                // Preliminary checks
                if (userRecord == null || userRecord.Count == 0)
                    return false;

                var user = userRecord[0];
                // This is plain string equality with the stored value, so case and whitespace must
                // match exactly; a missing password key gives null.
                bool passwordMatches = (user.TryGetValue("password", out var pwdObj) ? pwdObj?.ToString() : null) == password;
                // Only the exact text "0" marks an account inactive; a missing key, a null, or any
                // other value such as "1" passes the check.
                string pcStatus = user.TryGetValue("pc_use_status", out var statusObj) ? statusObj?.ToString() : null;

                // Authentication: Validate password
                if (!passwordMatches)
                {
                    AppErrorHandler.HandleCustomMsg("User Password incorrect");
                    return false;
                }

                // Authorization: Check account status
                if (pcStatus == "0")
                {
                    AppErrorHandler.HandleCustomMsg("User Account is inactive");
                    return false;
                }

                // Store user info globally if login is successful
                Globals.CurrrentUserId = user["user_id"]?.ToString();
                // A null first or last name becomes empty text, which leaves a leading or trailing
                // space in the full name.
                Globals.CurrrentUserName = user["first_name"]?.ToString() + " " + user["last_name"]?.ToString();
                Globals.CurrrentUserType = user["user_type"]?.ToString();

                return true;
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleCustomMsg("TeldaZo : Checking User Login Failed");
                ErrorLogger.LogError("WAS_CheckUserLogin", ex);
                return false;
            }
        }

        /// <summary>
        /// Shows each unread notification of the current user, oldest first, as a balloon tip and
        /// marks it read, pausing between them. Errors are logged and never rethrown, so the timer
        /// keeps ticking after a failed fetch.
        /// </summary>
        private async Task FetchNotificationsAsync()
        {
            AppErrorHandler.HandleCustomMsg("Start receiving unread notifications");
            try
            {
                // Define the columns and conditions
                var keysSelect = new List<string> { "notification_id", "message", "timestamp" };
                // Values are bound by name through the parameters dictionary rather than written
                // into the condition text.
                string conditions = "user_id = @user_id AND read_status = 0";
                var parameters = new Dictionary<string, object>
                {
                    { "user_id", Globals.CurrrentUserId }
                };

                // Fetch unread notifications for the current user
                var notifications = await sqlDatabase.SelectDataAsync("tbl_pc_notifications", keysSelect, conditions, parameters, sortColumn: "timestamp", sortDirection: "ASC");

                // If there are any unread notifications
                if (notifications.Count > 0)
                {
                    AppErrorHandler.HandleCustomMsg("New Notification(s) arrived");
                    // A row that lacks a message or timestamp key is skipped: it gets no tip and
                    // no delay, and it stays unread, so each later fetch finds it again.
                    foreach (var notification in notifications)
                    {
                        // Safely extract notification message and timestamp
                        if (notification.TryGetValue("message", out var messageObj) &&
                            notification.TryGetValue("timestamp", out var timestampObj))
                        {
                            string message = messageObj?.ToString() ?? "(No message)";
                            // Only a value that is already a DateTime is used. Any other type,
                            // text for example, falls back to DateTime.MinValue and prints as
                            // 01-Jan-0001 12:00:00 AM in an English culture.
                            DateTime timestampDate = (timestampObj as DateTime?) ?? DateTime.MinValue;
                            string timestamp = timestampDate.ToString("dd-MMM-yyyy hh:mm:ss tt");

                            notifyIcon.BalloonTipTitle = "Norsalin : New Notification arrived";
                            notifyIcon.BalloonTipText = $"{message}\nTime : {timestamp}";
                            // The row is marked read right after its tip, and the 8-second pause
                            // follows, so three notifications take at least 24 seconds. A null
                            // notification_id throws on ToString and ends the whole loop in the
                            // catch below.
                            notifyIcon.ShowBalloonTip(5000);

                            // Ensure the notification_id is valid and convert it to long (bigint)
                            if (notification.TryGetValue("notification_id", out var idObj) && long.TryParse(idObj.ToString(), out long id))
                            {
                                // Update the read_status of the notification
                                await UpdateNotificationReadStatusAsync(id);
                            }
                            // Small delay if showing multiple notifications
                            await Task.Delay(8000);
                        }
                    }
                }
                else
                {
                    AppErrorHandler.HandleCustomMsg("No unread Notification(s) found");
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleCustomMsg("TeldaZo : Checking User Notification Failed");
                ErrorLogger.LogError("WAS_FetchNotificationsAsync", ex);
            }
        }


        /// <summary>
        /// Sets read_status to 1 for one notification_id. A failed update is only logged, so the
        /// row stays unread and is shown again on the next fetch.
        /// </summary>
        private async Task UpdateNotificationReadStatusAsync(long notificationId)
        {
            try
            {
                var updateData = new Dictionary<string, object>
                {
                    { "read_status", 1 } // 1 marks the notification as read
                };

                var condition = "notification_id = @notification_id";
                var parameters = new Dictionary<string, object>
                {
                    { "notification_id", notificationId }
                };
                // Success means the result's success entry is a bool true; a missing entry or a
                // value of any other type is treated as a failure.
                var result = await sqlDatabase.UpdateDataAsync("tbl_pc_notifications", updateData, condition, parameters);

                // Check the result
                if (result.TryGetValue("success", out var valueObj) && valueObj is bool success && success)
                {
                    AppErrorHandler.HandleCustomMsg($"Notification {notificationId} marked as read.");
                }
                else
                {
                    AppErrorHandler.HandleCustomMsg($"Failed to update notification {notificationId}.");
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleCustomMsg("TeldaZo : Updating User Notification Failed");
                ErrorLogger.LogError("WAS_UpdateNotificationReadStatusAsync", ex);
            }
        }

        /// <summary>
        /// Returns at once if a timer already exists, so repeated calls never stack timers.
        /// </summary>
        public void StartPollingNotifications()
        {
            if (_notificationPollingTimer != null)
            {
                return;
            }

            // Set up a timer to check for new notifications every 10 minutes
            _notificationPollingTimer = new System.Timers.Timer(600000); // 600,000 ms = 10 minutes
            // Elapsed runs on a thread-pool thread, not the UI thread. With AutoReset on, a new
            // tick fires every 10 minutes even if the previous fetch has not finished.
            _notificationPollingTimer.Elapsed += async (sender, e) =>
            {
                await FetchNotificationsAsync();

            };
            _notificationPollingTimer.AutoReset = true; // Keep polling repeatedly
            _notificationPollingTimer.Start();

            AppErrorHandler.HandleCustomMsg("Started polling for notifications every 10 minutes.");
        }

        /// <summary>
        /// Stops, disposes and clears the timer so that StartPollingNotifications can create a new
        /// one; when polling is already off it only logs.
        /// </summary>
        public void StopPollingNotifications()
        {
            if (_notificationPollingTimer != null)
            {
                _notificationPollingTimer.Stop();
                _notificationPollingTimer.Dispose();
                _notificationPollingTimer = null;
                AppErrorHandler.HandleCustomMsg("Stopped polling for notifications while exiting.");
            }
            else
            {
                AppErrorHandler.HandleCustomMsg("Polling was not active while exiting.");
            }
        }

        private void NotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Left click opens the CRM application
            if (e.Button == MouseButtons.Left)
            {
                optionOpenCrm_Click(sender, e);
            }

            // Right click shows a context menu (optional)
            if (e.Button == MouseButtons.Right)
            {
                // Get the current mouse position
                System.Drawing.Point mousePosition = Control.MousePosition;

                // Adjust the menu position to appear above the cursor

                int menuXTargetLocation = mousePosition.X;
                // For example, with the cursor at y 1040 and a 124-pixel menu, the menu is shown
                // at y 916, so its bottom edge sits at the cursor.
                int menuYTargetLocation = mousePosition.Y - contextMenuStrip.Height; // Move up by the height of the menu

                // Show the context menu at the adjusted position
                contextMenuStrip.Show(new System.Drawing.Point(menuXTargetLocation, menuYTargetLocation));
            }

        }
        /// <summary>
        /// Finds the CRM program's install folder in the current user's Uninstall registry entry
        /// and starts its executable; a missing SID or install folder is only logged.
        /// </summary>
        private void optionOpenCrm_Click(object sender, EventArgs e)
        {
            string appId = "{FB87065E-4F74-4187-B590-FAC7B29E42CE}_is1"; // Uninstall entry of the CRM application
            string registryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                                                                                         // Get the current user SID
            string userSid = GetCurrentUserSid();
            if (userSid != null)
            {
                // Get the install location from the registry
                string installLocation = GetInstallPathFromRegistry(appId, registryKey, userSid);
                // InstallLocation is joined to the file name by plain concatenation, so it must
                // end in a separator: C:\Apps\CRM\ followed by the file name gives a valid path,
                // but the same folder without the trailing backslash does not.
                if (installLocation != null)
                {
                    // Specify the path to the application's executable
                    string appExecutablePath = installLocation + "Norsalin CRM.exe";

                    // Launch the application
                    ProcessStartInfo processStartInfo = new ProcessStartInfo
                    {
                        FileName = appExecutablePath,
                        WorkingDirectory = System.IO.Path.GetDirectoryName(appExecutablePath)
                    };

                    // Launch the app
                    Process.Start(processStartInfo);
                }
                else
                {
                    AppErrorHandler.HandleCustomMsg(
                        "TeldaZo : Application not found."
                    );
                }
            }
            else
            {
                AppErrorHandler.HandleCustomMsg(
                    "TeldaZo : Current user SID not found."
                );
            }
        }

        // Function to get the current user SID from WindowsIdentity
        private static string GetCurrentUserSid()
        {
            // Get the current user's SID
            return WindowsIdentity.GetCurrent().User.Value;
        }

        // Function to retrieve the install path from the registry using the SID
        private static string GetInstallPathFromRegistry(string appId, string registryKey, string userSid)
        {
            // Build the full registry path using the user SID
            string fullRegistryPath = $@"{userSid}\{registryKey}\{appId}";
            // Reading through HKEY_USERS with the SID reaches the current user's own hive.
            // OpenSubKey returns null for a missing key and GetValue returns null for a missing
            // value, and each case gets its own log line below.
            try
            {
                // Open the registry key
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.Users.OpenSubKey(fullRegistryPath))
                {
                    if (key != null)
                    {
                        // Retrieve the InstallLocation value
                        object installLocation = key.GetValue("InstallLocation");
                        if (installLocation != null)
                        {
                            return installLocation.ToString();
                        }
                        else
                        {
                            AppErrorHandler.HandleCustomMsg(
                                "TeldaZo : InstallLocation key not found in the registry."
                            );
                        }
                    }
                    else
                    {
                        AppErrorHandler.HandleCustomMsg(
                           "TeldaZo : Registry key not found."
                        );
                    }
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleCustomMsg(
                    "TeldaZo : Error accessing registry"
                );

                ErrorLogger.LogError("WAS_GetInstallPathFromRegistry", ex);
            }
            return null;
        }

        /// <summary>
        /// The menu text and showNotifications must agree for either branch to run; if they differ,
        /// the click does nothing.
        /// </summary>
        private async void optionNotifyStatus_Click(object sender, EventArgs e)
        {
            if (optionNotifyStatus.Text == "Turn OFF Notifications" && showNotifications)
            {
                optionNotifyStatus.Text = "Turn ON Notifications";
                showNotifications = false;
                // Polling stops at once, but a fetch that is already running carries on to its
                // end.
                StopPollingNotifications();
            }
            else if (optionNotifyStatus.Text == "Turn ON Notifications" && !showNotifications)
            {
                optionNotifyStatus.Text = "Turn OFF Notifications";
                showNotifications = true;
                // After the 3-second pause, StartPollingNotifications creates a timer whose first
                // fetch comes 10 minutes later, not right away.
                await Task.Delay(3000);
                StartPollingNotifications();
            }
        }

        private void optionExitApp_Click(object sender, EventArgs e)
        {
            ExitApp();
        }

        /// <summary>
        /// Stops the timer and removes the tray icon before Application.Exit, so no poll runs during
        /// shutdown and no icon is left to its finalizer.
        /// </summary>
        private void ExitApp()
        {
            StopPollingNotifications();
            AppErrorHandler.HandleCustomMsg("TeldaZo : Exitting the application. Bye.");
            AppErrorHandler.HandleCustomMsg("----------------------------------------------------");
            notifyIcon.Visible = false;
            notifyIcon.Dispose();
            Application.Exit();
        }
    }
}
