using System.Drawing;
using System.Windows.Forms;
using Bunifu.UI.WinForms;

namespace ZenriTia
{
    partial class UCEditUser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            groupBoxDetails = new GroupBox { Text = "User Details", Location = new Point(10, 5), Size = new Size(439, 375) };
            txtFirstName = AddTextField("First Name :", 0);
            txtLastName = AddTextField("Last Name :", 1);
            txtEmail = AddTextField("Email :", 2);
            txtMobile = AddTextField("Mobile :", 3);
            txtMobile.KeyPress += txtMobile_KeyPress;
            txtPassword = AddTextField("Password :", 4);
            txtPassword.UseSystemPasswordChar = true;
            drpDownUserType = AddDropdown("User Type :", 5);
            drpDownStatus = AddDropdown("Status :", 6);
            chkUserMgmt = new CheckBox { Text = "User Management", Location = new Point(130, 300), AutoSize = true, Cursor = Cursors.Hand };
            chkMstEdit = new CheckBox { Text = "Complaint Master Edit", Location = new Point(130, 330), AutoSize = true, Cursor = Cursors.Hand };
            groupBoxDetails.Controls.AddRange(new Control[] { chkUserMgmt, chkMstEdit });

            panel_bottom = HelperFunctions.CreateButtonPanel();
            btnUpdate = HelperFunctions.CreateStyledButton("Update", 164);
            btnUpdate.DialogResult = DialogResult.None;
            btnUpdate.Click += btnUpdate_Click;
            panel_bottom.Controls.Add(btnUpdate);

            Font = new Font("Segoe UI", 9F);
            Name = "UCEditUser";
            Size = new Size(459, 561);
            Controls.AddRange(new Control[] { groupBoxDetails, panel_bottom });
            Load += UCEditUser_Load;
        }

        /// <summary>
        /// One label-and-field pair a row, 40 px apart.
        /// </summary>
        private TextBox AddTextField(string label, int row)
        {
            var textBox = new TextBox { Location = new Point(130, 22 + row * 40), Width = 285, BorderStyle = BorderStyle.FixedSingle };
            groupBoxDetails.Controls.Add(HelperFunctions.CreateLabel(label, 20, 25 + row * 40));
            groupBoxDetails.Controls.Add(textBox);
            return textBox;
        }

        private BunifuDropdown AddDropdown(string label, int row)
        {
            var dropdown = new BunifuDropdown { Location = new Point(130, 21 + row * 40), Width = 285, DropDownStyle = ComboBoxStyle.DropDownList, BackColor = Color.White, BorderColor = Color.Silver };
            groupBoxDetails.Controls.Add(HelperFunctions.CreateLabel(label, 20, 25 + row * 40));
            groupBoxDetails.Controls.Add(dropdown);
            return dropdown;
        }

        #endregion

        private GroupBox groupBoxDetails;
        private TextBox txtFirstName;
        private TextBox txtLastName;
        private TextBox txtEmail;
        private TextBox txtMobile;
        private TextBox txtPassword;
        private BunifuDropdown drpDownUserType;
        private BunifuDropdown drpDownStatus;
        private CheckBox chkUserMgmt;
        private CheckBox chkMstEdit;
        private Panel panel_bottom;
        private Button btnUpdate;
    }
}
