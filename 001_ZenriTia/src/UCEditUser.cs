/*
 * Loads one user by id into text fields, two dropdowns and two module checkboxes, and saves the
 * edit back. userModules holds the whole user_modules JSON object from load until save, so a save
 * overwrites only the user_mgmt and show_mst_edit keys and writes any other keys back unchanged. A
 * save first checks that the email and mobile are not taken, then sends an "upd" through
 * MySqlService, raises EditEvent and closes the host form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZenriTia
{
    /// <summary>
    /// Edits one user (tbl_users) with the module flags in user_modules. The host dialog holds the
    /// "users" edit lock and closes after a save.
    /// </summary>
    public partial class UCEditUser : UserControl
    {
        private readonly MySqlService sqlService = new MySqlService();
        private readonly string userId;
        /// <summary>
        /// Starts empty, so if loading fails a save writes only the two flags.
        /// </summary>
        private Dictionary<string, int> userModules = new Dictionary<string, int>();

        public event EventHandler<EditCompletedEventArgs> EditEvent;

        public UCEditUser(string id, MainForm form)
        {
            InitializeComponent();
            userId = id;
        }

        private async void UCEditUser_Load(object sender, EventArgs e)
        {
            GeneralFunctions.AttachHoverEventsToDropdowns(this);
            drpDownUserType.Items.AddRange(Globals.UserTypes.Values.ToArray());
            drpDownStatus.Items.AddRange(Globals.ItemStatus.Values.ToArray());
            // Like the Users list, only an Admin sees the module flags.
            chkUserMgmt.Visible = chkMstEdit.Visible = Globals.CurrentUser.UserType == Globals.UserTypes["Admin"];
            try
            {
                var records = await sqlService.GetUserData(userId);
                if (records == null || records.Count == 0)
                {
                    GlobalMsgs.ShowMessageBox("RecordNotFound", "User");
                    return;
                }

                var user = records[0];
                txtFirstName.Text = GeneralFunctions.GetStringFieldValue(user, "first_name");
                txtLastName.Text = GeneralFunctions.GetStringFieldValue(user, "last_name");
                txtEmail.Text = GeneralFunctions.GetStringFieldValue(user, "email");
                txtMobile.Text = GeneralFunctions.GetStringFieldValue(user, "mobile");
                txtPassword.Text = GeneralFunctions.GetStringFieldValue(user, "password");
                // Matched by the stored text against the UserTypes values loaded above.
                drpDownUserType.SelectedItem = GeneralFunctions.GetStringFieldValue(user, "user_type");
                Globals.ItemStatus.TryGetValue(Convert.ToInt32(user["status"]), out string status);
                drpDownStatus.SelectedItem = status;

                // A null column falls back to "{}" and a JSON null to a new dictionary, so
                // userModules is never null after this line.
                userModules = JsonConvert.DeserializeObject<Dictionary<string, int>>(user["user_modules"]?.ToString() ?? "{}")
                              ?? new Dictionary<string, int>();
                // A flag counts as on only when its value is exactly 1; a missing key or any other
                // number leaves the box unticked.
                chkUserMgmt.Checked = userModules.TryGetValue("user_mgmt", out int userMgmt) && userMgmt == 1;
                chkMstEdit.Checked = userModules.TryGetValue("show_mst_edit", out int mstEdit) && mstEdit == 1;
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("fetching user details", GlobalMsgs.MSG_RETRIEVE_DATA_ERROR, "UCEditUser_Load", ex);
            }
        }

        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            string email = txtEmail.Text.Trim();
            string mobile = txtMobile.Text.Trim();
            var errors = new List<string>();
            // Disabled across the uniqueness checks and the save; the finally re-enables it on
            // every path, including the validation return.
            btnUpdate.Enabled = false;
            try
            {
                // Both checks run before anything is shown, so a clash on email and a clash on
                // mobile are reported together.
                if (await sqlService.CheckUserEmailOrPhone("email", email, userId))
                    errors.Add($"- The Email \"{email}\" is already used by another user");
                if (await sqlService.CheckUserEmailOrPhone("mobile", mobile, userId))
                    errors.Add($"- The Mobile Number \"{mobile}\" is already used by another user");
                if (errors.Count > 0)
                {
                    GlobalMsgs.ShowMessageBox("ValidationError", string.Join("\n", errors));
                    return;
                }

                // Written whether or not the boxes are visible, so for a non-Admin they save the
                // values that were loaded into them.
                userModules["user_mgmt"] = chkUserMgmt.Checked ? 1 : 0;
                userModules["show_mst_edit"] = chkMstEdit.Checked ? 1 : 0;
                // The password is sent as typed, untrimmed, while the other text fields are
                // trimmed; status is looked up in reverse from the shown text, giving 0 when
                // nothing is selected.
                var data = new Dictionary<string, object>
                {
                    { "first_name", txtFirstName.Text.Trim() },
                    { "last_name", txtLastName.Text.Trim() },
                    { "email", email },
                    { "mobile", mobile },
                    { "password", txtPassword.Text },
                    { "user_type", drpDownUserType.SelectedItem.ToString() },
                    { "status", Globals.ItemStatus.FirstOrDefault(x => x.Value == drpDownStatus.SelectedItem?.ToString()).Key },
                    { "user_modules", JsonConvert.SerializeObject(userModules) }
                };
                await sqlService.ManageUsers("upd", data, userId);
                GlobalMsgs.ShowMessageBox("RecordEdit", "User");
                // Tagged "users" for the listener, raised after the confirmation and before the
                // form closes.
                EditEvent?.Invoke(this, new EditCompletedEventArgs("users"));
                FindForm()?.Close();
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("updating user details", "User Update Failed", "UCEditUser_btnUpdate_Click", ex);
            }
            finally
            {
                btnUpdate.Enabled = true;
            }
        }

        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            GeneralFunctions.HandleNumericInput(e, txtMobile.Text, 10, false);
        }
    }
}
