using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Bunifu.UI.WinForms;

namespace ZenriTia
{
    partial class UCMasterEditComplaint
    {
        /// <summary>
        /// A scrolling page of two-column groups between a back bar and an update bar. The three
        /// "Change" boxes start unticked, so the case id and both dates show as read-only until
        /// ticked; the assign, resolve and close pickers start blank (a single-space format).
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel_main = new Panel();
            panel_top = new Panel();
            btnGoBack = new BunifuImageButton();
            panel_bottom = new Panel();
            btnMstUpdComplaint = new Button();
            groupBox4 = new GroupBox();
            txtIssueDetails = new BunifuTextBox();
            txtDropDownStatus = new BunifuDropdown();
            txtDropdownComplaintBy = new BunifuDropdown();
            lblStatus = new BunifuLabel();
            lblComplaints = new BunifuLabel();
            lblIssue = new BunifuLabel();
            groupBox1 = new GroupBox();
            txtCustomerName = new BunifuTextBox();
            lblName = new BunifuLabel();
            txtMobile = new BunifuTextBox();
            lblMobile = new BunifuLabel();
            groupBox3 = new GroupBox();
            chkBoxPurchaseDate = new CheckBox();
            bunifuLabel2 = new BunifuLabel();
            txtPurchaseDate = new BunifuDatePicker();
            lblProduct = new BunifuLabel();
            lblPurchase = new BunifuLabel();
            txtProduct = new BunifuTextBox();
            groupBox5 = new GroupBox();
            bunifuLabel6 = new BunifuLabel();
            txtBoxLocation = new BunifuTextBox();
            bunifuLabel3 = new BunifuLabel();
            groupBox2 = new GroupBox();
            bunifuLabel1 = new BunifuLabel();
            txtShopPhone = new BunifuTextBox();
            txtAddress = new BunifuTextBox();
            lblAddress = new BunifuLabel();
            lblShopname = new BunifuLabel();
            txtShopName = new BunifuTextBox();
            groupBox6 = new GroupBox();
            txtCaseId = new BunifuTextBox();
            bunifuLabel7 = new BunifuLabel();
            bunifuLabel8 = new BunifuLabel();
            chkBoxComplaintDate = new CheckBox();
            chkBoxChangeCase = new CheckBox();
            groupBox7 = new GroupBox();
            bunifuLabel9 = new BunifuLabel();
            bunifuLabel11 = new BunifuLabel();
            bunifuLabel12 = new BunifuLabel();
            groupBox8 = new GroupBox();
            txtBoxAssignNotes = new BunifuTextBox();
            dropDownAssignedTo = new BunifuDropdown();
            txtBoxResolveNotes = new BunifuTextBox();
            dropDownResolvedBy = new BunifuDropdown();
            bunifuLabel13 = new BunifuLabel();
            bunifuLabel10 = new BunifuLabel();
            txtComplaintDate = new BunifuDatePicker();
            lblSendNotifications = new BunifuLabel();
            chkBoxSendSms = new BunifuCheckBox();
            txtBoxPreferredTime = new BunifuTextBox();
            txtBoxComplaintSource = new BunifuTextBox();
            lblPurchaseDate = new BunifuLabel();
            bunifuLabel19 = new BunifuLabel();
            bunifuLabel20 = new BunifuLabel();
            bunifuLabel18 = new BunifuLabel();
            bunifuLabel14 = new BunifuLabel();
            bunifuLabel21 = new BunifuLabel();
            bunifuLabel16 = new BunifuLabel();
            bunifuLabel17 = new BunifuLabel();
            txtBoxPinCode = new BunifuTextBox();
            bunifuLabel15 = new BunifuLabel();
            txtCloseDate = new BunifuDatePicker();
            txtResolveDate = new BunifuDatePicker();
            lblComplaintDate = new BunifuLabel();
            bunifuLabel5 = new BunifuLabel();
            drpDownAddedBy = new BunifuDropdown();
            txtAssignDate = new BunifuDatePicker();
            txtDropDownColor = new BunifuDropdown();
            groupBox9 = new GroupBox();
            bunifuLabel22 = new BunifuLabel();
            bunifuLabel23 = new BunifuLabel();
            txtBoxCloseNotes = new BunifuTextBox();
            dropDownClosedBy = new BunifuDropdown();
            bunifuLabel24 = new BunifuLabel();
            bunifuLabel25 = new BunifuLabel();
            SuspendLayout();

            int tabIndex = 0;
            T Put<T>(Control parent, T c, int x, int y, int w, int h, string text = null) where T : Control
            {
                c.SetBounds(x, y, w, h);
                c.TabIndex = tabIndex++;
                if (text != null) c.Text = text;
                parent.Controls.Add(c);
                return c;
            }
            void Cap(Control parent, Label l, string text, int x, int y) => Put(parent, l, x, y, 120, 17, text);
            void Box(BunifuTextBox t, Control parent, int x, int y, int h = 40)
            {
                t.Multiline = h > 40;
                Put(parent, t, x, y, 280, h);
            }
            void Drop(BunifuDropdown d, Control parent, int x, int y)
            {
                d.DropDownStyle = ComboBoxStyle.DropDownList;
                Put(parent, d, x, y, 280, 32);
            }
            void Date(BunifuDatePicker d, Control parent, int x, int y, string format)
            {
                d.Format = DateTimePickerFormat.Custom;
                d.CustomFormat = format;
                Put(parent, d, x, y, 280, 40);
            }
            void Change(CheckBox c, Label l, Control parent, int x, int y)
            {
                Put(parent, c, x, y, 18, 18);
                Cap(parent, l, "Change", x + 20, y);
            }
            int top = 10;
            void Group(GroupBox g, string text, int h)
            {
                Put(panel_main, g, 15, top, 750, h, text);
                top += h + 10;
            }

            panel_top.Dock = DockStyle.Top;
            panel_top.Height = 56;
            Put(panel_top, btnGoBack, 15, 10, 36, 36);
            btnGoBack.Image = Properties.Resources.before;
            btnGoBack.Cursor = Cursors.Hand;
            btnGoBack.ToolTipText = "Go Back";
            Cap(panel_top, bunifuLabel21, "Master Edit Complaint", 60, 10);
            bunifuLabel21.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            Cap(panel_top, bunifuLabel25, "The case id and the complaint and purchase dates are saved only when their \"Change\" box is ticked.", 60, 34);

            Group(groupBox6, "Complaint", 236);
            Cap(groupBox6, bunifuLabel7, "Case ID", 15, 25);
            Change(chkBoxChangeCase, bunifuLabel17, groupBox6, 150, 25);
            Box(txtCaseId, groupBox6, 15, 45);
            txtCaseId.Enabled = false;
            Cap(groupBox6, bunifuLabel8, "Complaint Date", 400, 25);
            Change(chkBoxComplaintDate, bunifuLabel18, groupBox6, 550, 25);
            Cap(groupBox6, lblComplaintDate, "", 400, 56);
            Date(txtComplaintDate, groupBox6, 400, 45, "dd-MM-yyyy HH:mm:ss");
            txtComplaintDate.Visible = false;
            Cap(groupBox6, bunifuLabel6, "Complaint Source", 15, 95);
            Box(txtBoxComplaintSource, groupBox6, 15, 115);
            Cap(groupBox6, bunifuLabel16, "Preferred Time", 400, 95);
            Box(txtBoxPreferredTime, groupBox6, 400, 115);
            Cap(groupBox6, bunifuLabel5, "Added By", 15, 165);
            Drop(drpDownAddedBy, groupBox6, 15, 185);
            Cap(groupBox6, lblSendNotifications, "Notifications", 400, 165);
            Put(groupBox6, chkBoxSendSms, 400, 190, 21, 21);
            Cap(groupBox6, bunifuLabel20, "Send SMS to customer", 425, 191);
            chkBoxSendSms.BindingControl = bunifuLabel20;

            Group(groupBox1, "Customer", 96);
            Cap(groupBox1, lblName, "Customer Name", 15, 25);
            Box(txtCustomerName, groupBox1, 15, 45);
            Cap(groupBox1, lblMobile, "Mobile No.", 400, 25);
            Box(txtMobile, groupBox1, 400, 45);

            Group(groupBox2, "Shop", 96);
            Cap(groupBox2, lblShopname, "Shop Name", 15, 25);
            Box(txtShopName, groupBox2, 15, 45);
            Cap(groupBox2, bunifuLabel1, "Shop Phone", 400, 25);
            Box(txtShopPhone, groupBox2, 400, 45);

            Group(groupBox5, "Address", 170);
            Cap(groupBox5, lblAddress, "Address", 15, 25);
            Box(txtAddress, groupBox5, 15, 45, 90);
            Cap(groupBox5, bunifuLabel15, "Pin Code", 400, 25);
            Box(txtBoxPinCode, groupBox5, 400, 45);
            Cap(groupBox5, bunifuLabel3, "Location", 400, 95);
            Box(txtBoxLocation, groupBox5, 400, 115);

            Group(groupBox3, "Product", 166);
            Cap(groupBox3, lblProduct, "Product", 15, 25);
            Put(groupBox3, txtProduct, 15, 45, 705, 40);
            Cap(groupBox3, bunifuLabel2, "Colour", 15, 95);
            Drop(txtDropDownColor, groupBox3, 15, 115);
            Cap(groupBox3, lblPurchase, "Purchase Date", 400, 95);
            Change(chkBoxPurchaseDate, bunifuLabel19, groupBox3, 550, 95);
            Cap(groupBox3, lblPurchaseDate, "", 400, 126);
            Date(txtPurchaseDate, groupBox3, 400, 115, "dd-MM-yyyy");
            txtPurchaseDate.Visible = false;

            Group(groupBox4, "Complaint Details", 176);
            Cap(groupBox4, lblIssue, "Issue Details", 15, 25);
            Box(txtIssueDetails, groupBox4, 15, 45, 80);
            Cap(groupBox4, lblStatus, "Status", 400, 25);
            Drop(txtDropDownStatus, groupBox4, 400, 45);
            Cap(groupBox4, lblComplaints, "Complaint By", 400, 95);
            Drop(txtDropdownComplaintBy, groupBox4, 400, 115);

            var stages = new (GroupBox Box, string Title, BunifuLabel ByCap, string By, BunifuDropdown ByDrop,
                BunifuLabel DateCap, string DateText, BunifuDatePicker Picker, BunifuLabel NotesCap, string Notes, BunifuTextBox NotesBox)[]
            {
                (groupBox7, "Assignment", bunifuLabel9, "Assigned To", dropDownAssignedTo, bunifuLabel11, "Assign Date", txtAssignDate, bunifuLabel12, "Assign Notes", txtBoxAssignNotes),
                (groupBox8, "Resolution", bunifuLabel13, "Resolved By", dropDownResolvedBy, bunifuLabel10, "Resolve Date", txtResolveDate, bunifuLabel14, "Resolve Notes", txtBoxResolveNotes),
                (groupBox9, "Closure", bunifuLabel22, "Closed By", dropDownClosedBy, bunifuLabel23, "Close Date", txtCloseDate, bunifuLabel24, "Close Notes", txtBoxCloseNotes)
            };
            foreach (var s in stages)
            {
                Group(s.Box, s.Title, 176);
                Cap(s.Box, s.ByCap, s.By, 15, 25);
                Drop(s.ByDrop, s.Box, 15, 45);
                Cap(s.Box, s.DateCap, s.DateText, 15, 95);
                Date(s.Picker, s.Box, 15, 115, " ");
                Cap(s.Box, s.NotesCap, s.Notes, 400, 25);
                Box(s.NotesBox, s.Box, 400, 45, 80);
            }

            panel_main.Dock = DockStyle.Fill;
            panel_main.AutoScroll = true;
            panel_bottom.Dock = DockStyle.Bottom;
            panel_bottom.Height = 70;
            Put(panel_bottom, btnMstUpdComplaint, 0, 15, 180, 40, "Update Complaint");
            btnMstUpdComplaint.BackColor = Color.DodgerBlue;
            btnMstUpdComplaint.ForeColor = Color.White;
            btnMstUpdComplaint.FlatStyle = FlatStyle.Flat;
            btnMstUpdComplaint.Image = Properties.Resources.accept;
            btnMstUpdComplaint.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnMstUpdComplaint.Cursor = Cursors.Hand;
            // Unanchored, so it stays centred where the constructor's CenterControl puts it.
            btnMstUpdComplaint.Anchor = AnchorStyles.None;

            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Font = new Font("Segoe UI", 9F);
            Size = new Size(810, 910);
            Controls.Add(panel_main);
            Controls.Add(panel_top);
            Controls.Add(panel_bottom);
            foreach (FieldInfo f in typeof(UCMasterEditComplaint).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (f.GetValue(this) is Control c) c.Name = f.Name;
            }
            Name = "UCMasterEditComplaint";

            Load += UCMasterEditComplaint_Load;
            KeyDown += UCMasterEditComplaint_KeyDown;
            Resize += UCMasterEditComplaint_Resize;
            panel_main.Scroll += panel_main_Scroll;
            btnGoBack.Click += btnGoBack_Click;
            btnMstUpdComplaint.Click += btnMstUpdComplaint_Click;
            chkBoxChangeCase.Click += chkBoxChangeCase_Click;
            chkBoxComplaintDate.Click += chkBoxComplaintDate_Click;
            chkBoxPurchaseDate.Click += chkBoxPurchaseDate_Click;
            txtAssignDate.ValueChanged += txtAssignDate_ValueChanged;
            txtResolveDate.ValueChanged += txtResolveDate_ValueChanged;
            txtCloseDate.ValueChanged += txtCloseDate_ValueChanged;
            txtMobile.TextChange += txtMobile_TextChange;
            txtShopPhone.TextChange += txtShopPhone_TextChange;
            txtBoxPinCode.TextChange += txtBoxPinCode_TextChange;
            txtProduct.TextChange += txtProduct_TextChange;
            txtProduct.KeyDown += txtProduct_KeyDown;
            txtProduct.KeyPress += txtProduct_KeyPress;
            txtProduct.Enter += txtProduct_Enter;
            txtProduct.Leave += txtProduct_Leave;
            // Laid out now so that panel_bottom has its docked width when the constructor centres the button.
            ResumeLayout(true);
        }
    }
}
