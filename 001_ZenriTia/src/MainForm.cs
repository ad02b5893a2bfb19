/*
 * Hosts the CRM's screens in one panel and routes navigation, paging, search and Esc among them.
 * togglePanelMain looks a key up in the screens table, disposes what is shown and builds a fresh
 * control; for a list, it also hooks the first load to the list's Load event. UpdateLabelText,
 * which a list can call after loading a page, stores the page and condition that Previous, Next
 * and HandleEditEvent reuse through LoadPageAsync. The search box and pager reach the active view
 * only through LoadOf and FilterOf. A timer polls the activity log and shows other users' changes
 * in the bottom notice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class MainForm : Form
    {
        private readonly MySqlService sqlService = new MySqlService();
        private readonly MySqlActivityLogger activityLogger = new MySqlActivityLogger();
        private readonly HelperFunctions helper = new HelperFunctions();
        /// <summary>
        /// Screens by the keys the code passes to togglePanelMain. A title puts the screen in the
        /// left menu; Back is the list that Esc returns to from an add or master edit screen.
        /// </summary>
        private readonly Dictionary<string, (string Title, string Back, Func<Control> Create)> screens;
        /// <summary>
        /// The control togglePanelMain last created; paging, search and Esc all act on it.
        /// </summary>
        private Control activeView;
        /// <summary>
        /// Page last shown: reset to 1 by togglePanelMain and overwritten by UpdateLabelText, so
        /// Previous and Next step from the page actually on screen.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// WHERE clause that page reloads reuse; it starts as "WHERE 1", which matches every row,
        /// and later takes whatever condition a list passes to UpdateLabelText.
        /// </summary>
        private string currentWhere;
        /// <summary>
        /// Highest activity log_id already summarised; each poll asks only for newer rows.
        /// </summary>
        private long lastLogId;

        /// <summary>
        /// Key of the screen shown; togglePanelMain(null) shows it again.
        /// </summary>
        public string ActiveUserControl { get; private set; }

        public MainForm()
        {
            InitializeComponent();
            // Screens with a null title (the master edit screens) are reachable only by key; the
            // invoice master edit also has no Back, so Esc does nothing there.
            screens = new Dictionary<string, (string, string, Func<Control>)>
            {
                ["dashboard"] = ("Dashboard", null, () => new UCDashboard()),
                ["complaints"] = ("Complaints", null, () => new UCComplaints(this)),
                ["add_complaint"] = ("Add Complaint", "complaints", () => new UCAddComplaint()),
                ["shopkeepers"] = ("Shopkeepers", null, () => new UCParties(this)),
                ["products"] = ("Products", null, () => new UCProducts(this)),
                ["invoices"] = ("Invoices", null, () => new UCInvoices(this)),
                ["returns"] = ("Returns", null, () => new UCReturns(this)),
                ["users"] = ("Users", null, () => new UCUsers(this)),
                ["sms_logs"] = ("SMS Logs", null, () => new UCSmsLogs(this)),
                ["chats"] = ("Chats", null, () => new UCChats { BtnChats = btnChats }),
                ["delivery"] = ("Delivery", null, () => new UCDelivery(this)),
                ["add_delivery"] = ("Add Delivery", "delivery", () => new UCAddDelivery()),
                ["godown"] = ("Godown", null, () => new UCGodown(this)),
                ["godown_in"] = ("Godown In", "godown", () => new UCAddGodownIn()),
                ["godown_out"] = ("Godown Out", "godown", () => new UCAddGodownOut()),
                ["track_history"] = ("Track History", null, () => new UCTrackHistory()),
                ["master_edit_complaint"] = (null, "complaints", CreateMasterEditComplaint),
                ["master_edit_invoice"] = (null, null, CreateMasterEditInvoice),
            };

            foreach (var screen in screens.Where(s => s.Value.Title != null))
            {
                // The chats entry reuses the designer's btnChats, so UCChats and ChatService
                // change the text of the same button the menu shows.
                Control button = screen.Key == "chats" ? btnChats : new Button();
                button.Text = screen.Value.Title;
                button.Size = new Size(170, 36);
                button.Click += (s, e) => togglePanelMain(screen.Key);
                flowPanelMenu.Controls.Add(button);
            }

            // "Add Product" relies on togglePanelMain setting activeView synchronously, so the
            // cast finds the new UCProducts before its dialog opens.
            var utilities = new (string Text, Action Run)[]
            {
                ("Clear Edit Locks", helper.CreateEditLockForm),
                ("Error Logs", ShowErrorLogs),
                ("Console Log", ShowConsoleLog),
                ("Export Activity Log", () => ExportActivityLogs(false)),
                ("Export and Clear Activity Log", () => ExportActivityLogs(true)),
                ("Delete Activity Logs Older Than 7 Days", CleanupActivityLogs),
                ("Add Forum", helper.CreateAddForumForm),
                ("Delete Forum", helper.CreateDeleteForumForm),
                ("Assign Forum Users", helper.AssignForumUsersForm),
                ("Add Product", async () => { togglePanelMain("products"); await ((UCProducts)activeView).ShowFullDetailsDialog("", "", ""); }),
                ("Add Product Colour", helper.CreateAddColorForm),
                ("Invoice Settings", () => { using (var settings = new InvoiceSettings()) settings.ShowDialog(this); }),
            };
            foreach (var item in utilities)
            {
                menuUtilities.DropDownItems.Add(item.Text, null, (s, e) => item.Run());
            }
        }

        private async void MainForm_Load(object sender, EventArgs e)
        {
            Text = $"ZenriTia CRM - Version {GeneralFunctions.GetAppVersion()}";
            lblUser.Text = $"{Globals.LoggedInUserName} ({Globals.CurrentUser.UserType})";
            togglePanelMain("dashboard");
            await new ChatService(this).ShowUnreadTotal(btnChats);
            try
            {
                // Notices start after the newest log, so older entries are not announced.
                long.TryParse(await sqlService.GetLastColumnValueAsync("tbl_activity_logs", "log_id"), out lastLogId);
                timerActivityLogs.Start();
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("reading the activity logs", GlobalMsgs.MSG_FETCH_DATA_ERROR, "MainForm_Load", ex, false);
            }
        }

        public void togglePanelMain(string userControl, string whereCondition = null)
        {
            // A null key redisplays the current screen with a freshly built control; an unknown
            // key, or null before any screen has opened, changes nothing.
            userControl ??= ActiveUserControl;
            if (userControl == null || !screens.TryGetValue(userControl, out var screen))
            {
                return;
            }

            // The children are copied to a list first because Dispose removes each one from
            // panelMain.Controls, which would break a live enumeration.
            foreach (Control oldView in panelMain.Controls.Cast<Control>().ToList())
            {
                oldView.Dispose();
            }

            ActiveUserControl = userControl;
            activeView = screen.Create();
            HidePagination();
            // The search box shows only for views FilterOf knows; SMS logs have a loader but no
            // filter, so they page without a search box.
            ucSearch.Visible = FilterOf(activeView) != null;
            ucSearch.ClearSearchTerm();
            btnExport.Visible = userControl == "complaints";
            btnLegend.Visible = userControl == "complaints" || userControl == "invoices";
            if (activeView == null)
            {
                return;
            }

            // Globals.QueryString is appended straight after "WHERE 1", so it has to begin with a
            // connective such as " AND".
            if (userControl == "complaints" && whereCondition == null && !string.IsNullOrEmpty(Globals.QueryString))
            {
                // A dashboard tile's filter applies once; the next opening goes through the filter.
                // A Technician's tile list keeps to their own complaints, as the filter does.
                whereCondition = "WHERE 1" + Globals.QueryString;
                if (Globals.CurrentUser.UserType == Globals.UserTypes["Technician"])
                {
                    // Narrows the list to complaints whose assign_tech_id is the current user's
                    // id.
                    whereCondition += $" AND assign_tech_id = '{Globals.CurrentUser.UserId}'";
                }
                Globals.QueryString = string.Empty;
            }
            currentPage = 1;
            currentWhere = whereCondition ?? "WHERE 1";

            // A list loads its first page after its own Load handler has prepared the grid. The
            // delivery, godown and (without a given condition) complaints lists open through their
            // filter, which keeps a Delivery user, a Godowner or a Technician to their own rows.
            if (activeView is UserControl list && LoadOf(list) is { } load)
            {
                // For example, opening complaints from the menu passes no condition, so the first
                // page comes from the filter with an empty term; a dashboard tile's condition
                // makes whereCondition non-null, so load(1, currentWhere) runs instead.
                Func<Task> first = list is UCDelivery || list is UCGodown || (list is UCComplaints && whereCondition == null)
                    ? () => FilterOf(list)("") : () => load(1, currentWhere);
                // The handler is attached before the control is added below, since adding it to
                // the visible panel is what raises Load.
                list.Load += async (s, e) => await first();
            }
            activeView.Dock = DockStyle.Fill;
            panelMain.Controls.Add(activeView);
        }

        private Control CreateMasterEditComplaint()
        {
            // Reads Globals.RecentComplaintId when the screen is built, so it has to be set before
            // togglePanelMain("master_edit_complaint") runs.
            var masterEdit = new UCMasterEditComplaint(Globals.RecentComplaintId, this);
            // Saving here raises EditEvent, which HandleEditEvent turns into a reload or a change
            // of screen.
            masterEdit.EditEvent += HandleEditEvent;
            return masterEdit;
        }

        private Control CreateMasterEditInvoice()
        {
            var masterEdit = new UCMasterEditInvoice(Globals.RecentInvoiceId, this);
            masterEdit.EditEvent += HandleEditEvent;
            return masterEdit;
        }

        /// <summary>
        /// Maps a list view to its page loader (page number, WHERE clause); any other view yields
        /// null, which LoadPageAsync turns into a no-op.
        /// </summary>
        private static Func<int, string, Task> LoadOf(Control view) => view switch
        {
            UCComplaints list => list.LoadComplaintsData,
            UCInvoices list => list.LoadInvoicesData,
            UCParties list => list.LoadPartiesData,
            UCProducts list => list.LoadProductsData,
            UCUsers list => list.LoadUsersData,
            UCReturns list => list.LoadReturnsData,
            UCSmsLogs list => list.LoadSmsLogData,
            UCDelivery list => list.LoadDeliveryData,
            UCGodown list => list.LoadGodownData,
            _ => null
        };

        /// <summary>
        /// The user type is read once, when FilterOf is called, and passed to the lists that
        /// restrict rows by role; products, users and returns filter by term alone.
        /// </summary>
        private static Func<string, Task> FilterOf(Control view)
        {
            string userType = Globals.CurrentUser.UserType;
            return view switch
            {
                UCComplaints list => term => list.FilterComplaintsData(term, userType),
                UCInvoices list => term => list.FilterInvoicesData(term, userType),
                UCParties list => term => list.FilterPartiesData(term, userType),
                UCProducts list => term => list.FilterProductsData(term),
                UCUsers list => term => list.FilterUsersData(term),
                UCReturns list => term => list.FilterReturnsData(term),
                UCDelivery list => term => list.FilterDeliveryData(term, userType),
                UCGodown list => term => list.FilterGodownData(term, userType),
                _ => null
            };
        }

        private Task LoadPageAsync(int pageNumber)
        {
            // With no loader, the ?? yields an already completed task, so callers can await it on
            // any screen.
            return LoadOf(activeView)?.Invoke(pageNumber, currentWhere) ?? Task.CompletedTask;
        }

        public void UpdateLabelText(string module, string rangeText, int pageNumber, int lastRecordsPage, string whereCondition)
        {
            // Storing the page and condition here lets Previous, Next and edit reloads repeat the
            // query the list actually ran, a search filter included.
            currentPage = pageNumber;
            currentWhere = whereCondition;
            lblRange.Text = rangeText;
            // Example: page 1 of 3 disables Previous and enables Next; page 3 of 3 is the reverse;
            // with a single page both stay disabled.
            btnPrev.Enabled = pageNumber > 1;
            btnNext.Enabled = pageNumber < lastRecordsPage;
            flowPanelPager.Visible = true;
        }

        public void HidePagination()
        {
            flowPanelPager.Visible = false;
        }

        /// <summary>
        /// Reloads the page shown when the event names the active list; otherwise opens that list
        /// (a save on the master edit screen returns to the complaints).
        /// </summary>
        public async void HandleEditEvent(object sender, EditCompletedEventArgs e)
        {
            // e.Module is compared with the screen key, so the module names in
            // EditCompletedEventArgs have to match keys of the screens table.
            if (e.Module == ActiveUserControl)
            {
                // Stays on the current page with the stored condition rather than returning to
                // page 1.
                await LoadPageAsync(currentPage);
            }
            else
            {
                togglePanelMain(e.Module);
            }
        }

        private async void btnPrev_Click(object sender, EventArgs e)
        {
            // No bounds check here: UpdateLabelText enables the buttons only when the previous or
            // next page exists.
            await LoadPageAsync(currentPage - 1);
        }

        private async void btnNext_Click(object sender, EventArgs e)
        {
            await LoadPageAsync(currentPage + 1);
        }

        private async void ucSearch_SearchTermChanged(string searchTerm)
        {
            var filter = FilterOf(activeView);
            if (filter != null)
            {
                await filter(searchTerm);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The button is visible only on the complaints screen, so in practice the complaints
            // key is passed.
            helper.DoExcelExport(ActiveUserControl);
        }

        private void btnLegend_Click(object sender, EventArgs e)
        {
            // CreateLegendPopup receives the button and the active key; the button is visible only
            // for complaints and invoices.
            GeneralFunctions.CreateLegendPopup(btnLegend, ActiveUserControl);
        }

        /// <summary>
        /// Esc on an add screen returns to its list, unless an open popup of that screen (the
        /// product list) is to take the key; the complaint master edit goes back through its own
        /// back, which releases its edit lock.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The ?? "" guard is needed because Dictionary.TryGetValue throws on a null key, which
            // ActiveUserControl is before any screen opens.
            if (keyData == Keys.Escape && screens.TryGetValue(ActiveUserControl ?? "", out var screen) &&
                screen.Back != null && !OwnedForms.Any(f => f.Visible))
            {
                if (activeView is UCMasterEditComplaint masterEdit)
                {
                    masterEdit.btnGoBack_Click(masterEdit, EventArgs.Empty);
                }
                else
                {
                    togglePanelMain(screen.Back);
                }
                // Returning true marks Esc as handled, so neither the form nor the focused control
                // processes it again.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private async void timerActivityLogs_Tick(object sender, EventArgs e)
        {
            await PollActivityLogsAsync();
        }

        /// <summary>
        /// Shows a summary of the records other users have changed since the last check.
        /// </summary>
        internal async Task PollActivityLogsAsync()
        {
            try
            {
                var logs = await activityLogger.GetNewLogsAsync(lastLogId);
                if (logs.Count == 0)
                {
                    return;
                }
                // The last row's log_id becomes the new mark, which assumes rows come in ascending
                // order; with lastLogId 40 and rows 41, 42 and 45, the next poll passes 45.
                lastLogId = Convert.ToInt64(logs[logs.Count - 1]["log_id"]);
                // The notice is replaced, not appended, so it shows only the latest batch.
                lblNotice.Text = string.Join("  ", activityLogger.SummarizeLogs(logs));
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("checking the activity logs", GlobalMsgs.MSG_FETCH_DATA_ERROR, "MainForm_PollActivityLogsAsync", ex, false);
            }
        }

        private async void ExportActivityLogs(bool deleteAfterExport)
        {
            using (var folderDialog = new FolderBrowserDialog())
            {
                if (folderDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    string filePath = await activityLogger.ExportLogsToCsvAsync(folderDialog.SelectedPath, deleteAfterExport);
                    if (filePath == null)
                    {
                        GlobalMsgs.ShowMessageBox("NoDataFound", "");
                    }
                    else
                    {
                        GlobalMsgs.ShowMessageBox("GeneralSuccess", $"The activity log was exported to {filePath}" + (deleteAfterExport ? " and the exported entries were deleted." : ""));
                    }
                }
                catch (Exception ex)
                {
                    AppErrorHandler.HandleError("exporting the activity logs", GlobalMsgs.MSG_FETCH_DATA_ERROR, "MainForm_ExportActivityLogs", ex, true);
                }
            }
        }

        private async void CleanupActivityLogs()
        {
            if (GlobalMsgs.ShowDialogMessageBox("ConfirmDeleteBig", "Delete the activity logs older than 7 days?") != DialogResult.Yes)
            {
                return;
            }
            try
            {
                int deleted = await activityLogger.CleanupOldLogsAsync();
                GlobalMsgs.ShowMessageBox("GeneralSuccess", $"{deleted} activity log(s) deleted.");
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("deleting old activity logs", GlobalMsgs.MSG_DELETE_DATA_ERROR, "MainForm_CleanupActivityLogs", ex, true);
            }
        }

        private void ShowErrorLogs()
        {
            using (Form dialog = DialogFactory.CreateDialog("Error Logs", "900x500", false, true))
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = ErrorLogger.LoadLogs() };
                var btnReset = new Button { Text = "Reset Error Logs", Dock = DockStyle.Bottom, Height = 35 };
                btnReset.Click += (s, e) =>
                {
                    if (GlobalMsgs.ShowDialogMessageBox("ConfirmDeleteBig", "Delete all error logs stored on this computer?") == DialogResult.Yes)
                    {
                        ErrorLogger.ResetErrorLogsTable();
                        grid.DataSource = ErrorLogger.LoadLogs();
                    }
                };
                // The Fill grid goes in before the Bottom button because docking lays out the
                // last-added control first, leaving the grid the space above the button.
                dialog.Controls.Add(grid);
                dialog.Controls.Add(btnReset);
                GeneralFunctions.EnableEscToClose(dialog);
                dialog.ShowDialog(this);
            }
        }

        private void ShowConsoleLog()
        {
            // One viewer is shared through Globals; a closed viewer is disposed, so a new one is
            // made, while an open one is just brought forward.
            if (Globals.ConsoleLogger == null || Globals.ConsoleLogger.IsDisposed)
            {
                Globals.ConsoleLogger = new ConsoleLogViewer();
            }
            Globals.ConsoleLogger.Show();
            Globals.ConsoleLogger.BringToFront();
        }
    }
}
