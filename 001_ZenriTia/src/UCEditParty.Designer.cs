using System.Drawing;
using System.Windows.Forms;
using Bunifu.UI.WinForms;

namespace ZenriTia
{
    partial class UCEditParty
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
            groupBoxDetails = new GroupBox { Text = "Shopkeeper Details", Location = new Point(10, 5), Size = new Size(814, 265) };
            txtName = AddTextField("Name :", 0, 0);
            txtGstin = AddTextField("GSTIN No. :", 1, 0);
            txtAddress = AddTextField("Address :", 0, 1);
            txtMarketName = AddTextField("Market Name :", 1, 1);
            txtCity = AddTextField("City :", 0, 2);
            txtState = AddTextField("State :", 1, 2);
            txtPincode = AddTextField("Pincode :", 0, 3);
            txtTallyId = AddTextField("Tally ID :", 1, 3);
            txtEmail = AddTextField("Email :", 0, 4);
            txtMobile = AddTextField("Phone :", 1, 4);
            drpDownSalesPerson = AddDropdown("Sales Person :", 0, 5, ComboBoxStyle.DropDown);
            txtVisitDay = AddTextField("Visit Day :", 1, 5);
            drpDownStatus = AddDropdown("Status :", 0, 6, ComboBoxStyle.DropDownList);

            groupBoxContacts = new GroupBox { Text = "Contact Details", Location = new Point(10, 275), Size = new Size(814, 295) };
            flowPanelContacts = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            groupBoxContacts.Controls.Add(flowPanelContacts);

            panel_bottom = HelperFunctions.CreateButtonPanel();
            btnUpdate = HelperFunctions.CreateStyledButton("Update", 352);
            btnUpdate.DialogResult = DialogResult.None;
            btnUpdate.Click += btnUpdate_Click;
            panel_bottom.Controls.Add(btnUpdate);

            Font = new Font("Segoe UI", 9F);
            Name = "UCEditParty";
            Size = new Size(834, 636);
            Controls.AddRange(new Control[] { groupBoxDetails, groupBoxContacts, panel_bottom });
            Load += UCEditParty_Load;
        }

        /// <summary>
        /// Two label-and-field columns in the details box, 33 px a row.
        /// </summary>
        private TextBox AddTextField(string label, int column, int row)
        {
            var textBox = new TextBox { Location = new Point(125 + column * 400, 22 + row * 33), Width = 265, BorderStyle = BorderStyle.FixedSingle };
            groupBoxDetails.Controls.Add(HelperFunctions.CreateLabel(label, 15 + column * 400, 25 + row * 33));
            groupBoxDetails.Controls.Add(textBox);
            return textBox;
        }

        private BunifuDropdown AddDropdown(string label, int column, int row, ComboBoxStyle style)
        {
            var dropdown = new BunifuDropdown { Location = new Point(125 + column * 400, 21 + row * 33), Width = 265, DropDownStyle = style, BackColor = Color.White, BorderColor = Color.Silver };
            groupBoxDetails.Controls.Add(HelperFunctions.CreateLabel(label, 15 + column * 400, 25 + row * 33));
            groupBoxDetails.Controls.Add(dropdown);
            return dropdown;
        }

        #endregion

        private GroupBox groupBoxDetails;
        private TextBox txtName;
        private TextBox txtGstin;
        private TextBox txtAddress;
        private TextBox txtMarketName;
        private TextBox txtCity;
        private TextBox txtState;
        private TextBox txtPincode;
        private TextBox txtTallyId;
        private TextBox txtEmail;
        private TextBox txtMobile;
        private BunifuDropdown drpDownSalesPerson;
        private TextBox txtVisitDay;
        private BunifuDropdown drpDownStatus;
        private GroupBox groupBoxContacts;
        private FlowLayoutPanel flowPanelContacts;
        private Panel panel_bottom;
        private Button btnUpdate;
    }
}
