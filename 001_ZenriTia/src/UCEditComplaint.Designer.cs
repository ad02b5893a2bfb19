using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Bunifu.UI.WinForms;

namespace ZenriTia
{
    partial class UCEditComplaint
    {
        /// <summary>
        /// Builds the five tabs read by index in tabControl_SelectedIndexChanged: main info,
        /// customer, product, images and logs. Events are wired last, after all controls exist.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel();
            groupBox3 = new GroupBox();
            txtSource = new BunifuLabel();
            bunifuLabel12 = new BunifuLabel();
            txtStatus = new BunifuLabel();
            bunifuLabel11 = new BunifuLabel();
            lblCaseId = new BunifuLabel();
            bunifuLabel8 = new BunifuLabel();
            lblPreferredTime = new BunifuLabel();
            bunifuLabel27 = new BunifuLabel();
            txtBoxComplaintBy = new BunifuLabel();
            bunifuLabel29 = new BunifuLabel();
            bunifuSeparator1 = new BunifuSeparator();
            lblAddedBy = new BunifuLabel();
            bunifuLabel30 = new BunifuLabel();
            dataGridViewImageColumn1 = new DataGridViewImageColumn();
            dataGridViewImageColumn2 = new DataGridViewImageColumn();
            tabPage5 = new TabPage();
            groupBox6 = new GroupBox();
            flowPanelComplaintLogs = new Panel();
            dataGridViewComplaintLogs = new BunifuDataGridView();
            document = new DataGridViewTextBoxColumn();
            date_at = new DataGridViewTextBoxColumn();
            added_by = new DataGridViewTextBoxColumn();
            name = new DataGridViewTextBoxColumn();
            assigned_to = new DataGridViewTextBoxColumn();
            action = new DataGridViewImageColumn();
            sms_details = new DataGridViewImageColumn();
            tabPage4 = new TabPage();
            lblOtherImgCount = new BunifuLabel();
            lblTechImgCount = new BunifuLabel();
            lblCustImgCount = new BunifuLabel();
            bunifuLabel34 = new BunifuLabel();
            bunifuLabel44 = new BunifuLabel();
            bunifuLabel32 = new BunifuLabel();
            bunifuLabel31 = new BunifuLabel();
            groupBox13 = new GroupBox();
            flowPanelTechImg = new FlowLayoutPanel();
            groupBox12 = new GroupBox();
            flowPanelUploadedImg = new FlowLayoutPanel();
            groupBox9 = new GroupBox();
            flowPanelCustImg = new FlowLayoutPanel();
            tabPage3 = new TabPage();
            tabPage2 = new TabPage();
            groupBox5 = new GroupBox();
            bunifuLabel22 = new BunifuLabel();
            txtBoxSavedLocation = new TextBox();
            bunifuLabel5 = new BunifuLabel();
            txtBoxAddress = new TextBox();
            txtBoxPostalCode = new TextBox();
            bunifuLabel20 = new BunifuLabel();
            groupBox1 = new GroupBox();
            bunifuLabel1 = new BunifuLabel();
            txtBoxShopName = new TextBox();
            txtBoxShopPhone = new TextBox();
            bunifuLabel23 = new BunifuLabel();
            groupBox2 = new GroupBox();
            txtBoxCustomer = new TextBox();
            txtBoxMobile = new TextBox();
            bunifuLabel6 = new BunifuLabel();
            bunifuLabel4 = new BunifuLabel();
            tabPage1 = new TabPage();
            groupBox4 = new GroupBox();
            panelOtherActions = new Panel();
            txtBoxLocation = new BunifuTextBox();
            bunifuLabel17 = new BunifuLabel();
            bunifuLabel2 = new BunifuLabel();
            drpDwnPrefTime = new BunifuDropdown();
            chkBoxSendSms = new CheckBox();
            bunifuLabel9 = new BunifuLabel();
            txtdropDownStatus = new BunifuDropdown();
            panel_bottom = new Panel();
            btnOpenEdit = new Button();
            btnUpdateSubmit = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
            tabControl = new TabControl();
            groupBox8 = new GroupBox();
            txtBoxProductColor = new TextBox();
            bunifuLabel3 = new BunifuLabel();
            txtBoxProduct = new TextBox();
            txtBoxPurchaseDate = new TextBox();
            bunifuLabel7 = new BunifuLabel();
            bunifuLabel10 = new BunifuLabel();
            groupBox7 = new GroupBox();
            txtBoxIssue = new TextBox();
            bunifuLabel13 = new BunifuLabel();
            txtBoxDateAt = new TextBox();
            bunifuLabel15 = new BunifuLabel();
            groupBox14 = new GroupBox();
            txtBoxAssignDate = new TextBox();
            txtBoxAssignTo = new TextBox();
            bunifuLabel14 = new BunifuLabel();
            bunifuLabel16 = new BunifuLabel();
            bunifuLabel18 = new BunifuLabel();
            txtBoxAssignNotes = new TextBox();
            groupBox15 = new GroupBox();
            bunifuLabel19 = new BunifuLabel();
            bunifuLabel21 = new BunifuLabel();
            bunifuLabel24 = new BunifuLabel();
            txtBoxResolvedBy = new TextBox();
            txtBoxResolvedDate = new TextBox();
            txtBoxResolveComments = new TextBox();
            groupBox16 = new GroupBox();
            txtBoxClosedBy = new TextBox();
            txtBoxCloseComments = new TextBox();
            bunifuLabel26 = new BunifuLabel();
            txtBoxClosedDate = new TextBox();
            bunifuLabel28 = new BunifuLabel();
            bunifuLabel33 = new BunifuLabel();
            txtBoxWarranty = new TextBox();
            bunifuLabel35 = new BunifuLabel();
            txtBoxArea = new TextBox();
            bunifuLabel36 = new BunifuLabel();
            bunifuLabel39 = new BunifuLabel();
            txtBoxLandmark = new TextBox();
            bunifuLabel38 = new BunifuLabel();
            bunifuLabel37 = new BunifuLabel();
            txtBoxState = new TextBox();
            txtBoxCity = new TextBox();
            panelExtendedAction = new Panel();
            panelResolveActions = new Panel();
            groupBox11 = new GroupBox();
            txtBoxServiceCharge = new BunifuTextBox();
            bunifuLabel25 = new BunifuLabel();
            txtBoxSpareParts = new BunifuTextBox();
            bunifuLabel40 = new BunifuLabel();
            bunifuSeparator2 = new BunifuSeparator();
            lblResolveNotes = new BunifuLabel();
            txtResolveNotes = new BunifuTextBox();
            dropDownResolvedBy = new BunifuDropdown();
            lblResolvedBy = new BunifuLabel();
            panelAssignActions = new Panel();
            panelCloseActions = new Panel();
            bunifuLabel41 = new BunifuLabel();
            txtClosingNotes = new BunifuTextBox();
            bunifuLabel42 = new BunifuLabel();
            txtBoxSpares = new TextBox();
            bunifuLabel43 = new BunifuLabel();
            txtBoxCharges = new TextBox();
            groupBox10 = new GroupBox();
            txtAssignNotes = new BunifuTextBox();
            dropdownFirstName = new BunifuDropdown();
            lblassgindhfto = new BunifuLabel();
            lblAssingdfnote = new BunifuLabel();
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
            void Cap(Control parent, Label l, string text, int x, int y) => Put(parent, l, x, y, 100, 17, text);
            // Read-only view box; a height above one line makes it multi-line.
            void View(Control parent, TextBox t, int x, int y, int w, int h = 23)
            {
                t.ReadOnly = true;
                t.BackColor = Color.White;
                t.Multiline = h > 23;
                t.ScrollBars = h > 23 ? ScrollBars.Vertical : ScrollBars.None;
                Put(parent, t, x, y, w, h);
            }
            void Group(Control parent, GroupBox g, string text, int y, int h) => Put(parent, g, 6, y, 600, h, text);
            void Col(DataGridViewColumn c, string n, string header, int width)
            {
                c.Name = n;
                c.HeaderText = header;
                c.Width = width;
            }

            // Tab 0: main info and the status update panels
            tabPage1.Text = "Complaint";
            tabPage1.AutoScroll = true;
            Group(tabPage1, groupBox3, "Complaint", 6, 120);
            Cap(groupBox3, bunifuLabel8, "Case ID", 10, 24);
            Cap(groupBox3, lblCaseId, ": ", 110, 24);
            Cap(groupBox3, bunifuLabel11, "Status", 310, 24);
            Cap(groupBox3, txtStatus, ": ", 410, 24);
            Cap(groupBox3, bunifuLabel12, "Source", 10, 50);
            Cap(groupBox3, txtSource, ": ", 110, 50);
            Cap(groupBox3, bunifuLabel29, "Complaint By", 310, 50);
            Cap(groupBox3, txtBoxComplaintBy, ": ", 410, 50);
            Cap(groupBox3, bunifuLabel27, "Preferred Time", 10, 76);
            Cap(groupBox3, lblPreferredTime, ": ", 110, 76);
            Cap(groupBox3, bunifuLabel30, "Added By", 310, 76);
            Cap(groupBox3, lblAddedBy, ": ", 410, 76);
            Put(groupBox3, bunifuSeparator1, 10, 104, 580, 4);

            Group(tabPage1, groupBox4, "Update Complaint", 132, 380);
            Cap(groupBox4, bunifuLabel9, "Status", 10, 30);
            Put(groupBox4, txtdropDownStatus, 120, 24, 240, 32);
            txtdropDownStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            Put(groupBox4, panelOtherActions, 5, 62, 590, 120);
            Cap(panelOtherActions, bunifuLabel17, "Location", 5, 10);
            Put(panelOtherActions, txtBoxLocation, 115, 2, 240, 32);
            Cap(panelOtherActions, bunifuLabel2, "Preferred Time", 5, 48);
            Put(panelOtherActions, drpDwnPrefTime, 115, 42, 240, 32);
            drpDwnPrefTime.DropDownStyle = ComboBoxStyle.DropDownList;
            // Display only: the SMS choice is read from the loaded complaint, not from this box.
            Put(panelOtherActions, chkBoxSendSms, 115, 84, 240, 24, "Send SMS to customer");
            chkBoxSendSms.Enabled = false;

            Put(groupBox4, panelExtendedAction, 5, 185, 590, 190);
            // Only one of these is shown at a time, by txtdropDownStatus_SelectedIndexChanged.
            foreach (Panel p in new[] { panelAssignActions, panelResolveActions, panelCloseActions })
            {
                p.Dock = DockStyle.Fill;
                p.Visible = false;
                panelExtendedAction.Controls.Add(p);
            }
            groupBox10.Dock = DockStyle.Fill;
            groupBox10.Text = "Assign";
            panelAssignActions.Controls.Add(groupBox10);
            Cap(groupBox10, lblassgindhfto, "Assign To", 10, 30);
            Put(groupBox10, dropdownFirstName, 120, 24, 280, 32);
            dropdownFirstName.DropDownStyle = ComboBoxStyle.DropDownList;
            Cap(groupBox10, lblAssingdfnote, "Assign Notes", 10, 70);
            Put(groupBox10, txtAssignNotes, 120, 64, 450, 80).Multiline = true;

            groupBox11.Dock = DockStyle.Fill;
            groupBox11.Text = "Resolve";
            panelResolveActions.Controls.Add(groupBox11);
            Cap(groupBox11, lblResolvedBy, "Resolved By", 10, 26);
            Put(groupBox11, dropDownResolvedBy, 120, 20, 280, 32);
            dropDownResolvedBy.DropDownStyle = ComboBoxStyle.DropDownList;
            Cap(groupBox11, lblResolveNotes, "Resolve Notes", 10, 62);
            Put(groupBox11, txtResolveNotes, 120, 56, 450, 56).Multiline = true;
            Put(groupBox11, bunifuSeparator2, 10, 118, 560, 4);
            Cap(groupBox11, bunifuLabel40, "Spare Parts", 10, 138);
            Put(groupBox11, txtBoxSpareParts, 120, 130, 190, 32);
            Cap(groupBox11, bunifuLabel25, "Service Charge", 320, 138);
            Put(groupBox11, txtBoxServiceCharge, 430, 130, 140, 32);

            Cap(panelCloseActions, bunifuLabel41, "Closing Notes", 10, 12);
            Put(panelCloseActions, txtClosingNotes, 120, 6, 450, 90).Multiline = true;

            // Tab 1: customer
            tabPage2.Text = "Customer";
            tabPage2.AutoScroll = true;
            Group(tabPage2, groupBox2, "Customer", 6, 64);
            Cap(groupBox2, bunifuLabel4, "Name", 10, 30);
            View(groupBox2, txtBoxCustomer, 110, 26, 180);
            Cap(groupBox2, bunifuLabel6, "Mobile", 300, 30);
            View(groupBox2, txtBoxMobile, 400, 26, 180);
            Group(tabPage2, groupBox1, "Shop", 76, 64);
            Cap(groupBox1, bunifuLabel1, "Shop Name", 10, 30);
            View(groupBox1, txtBoxShopName, 110, 26, 180);
            Cap(groupBox1, bunifuLabel23, "Shop Phone", 300, 30);
            View(groupBox1, txtBoxShopPhone, 400, 26, 180);
            Group(tabPage2, groupBox5, "Address", 146, 170);
            Cap(groupBox5, bunifuLabel5, "House No.", 10, 30);
            View(groupBox5, txtBoxAddress, 110, 26, 180);
            Cap(groupBox5, bunifuLabel36, "Area", 300, 30);
            View(groupBox5, txtBoxArea, 400, 26, 180);
            Cap(groupBox5, bunifuLabel39, "Landmark", 10, 62);
            View(groupBox5, txtBoxLandmark, 110, 58, 180);
            Cap(groupBox5, bunifuLabel20, "Pin Code", 300, 62);
            View(groupBox5, txtBoxPostalCode, 400, 58, 180);
            Cap(groupBox5, bunifuLabel37, "City", 10, 94);
            View(groupBox5, txtBoxCity, 110, 90, 180);
            Cap(groupBox5, bunifuLabel38, "State", 300, 94);
            View(groupBox5, txtBoxState, 400, 90, 180);
            Cap(groupBox5, bunifuLabel22, "Saved Location", 10, 126);
            View(groupBox5, txtBoxSavedLocation, 110, 122, 470);

            // Tab 2: product and the complaint history fields
            tabPage3.Text = "Product";
            tabPage3.AutoScroll = true;
            Group(tabPage3, groupBox8, "Product", 6, 96);
            Cap(groupBox8, bunifuLabel7, "Product", 10, 30);
            View(groupBox8, txtBoxProduct, 110, 26, 180);
            Cap(groupBox8, bunifuLabel3, "Colour", 300, 30);
            View(groupBox8, txtBoxProductColor, 400, 26, 180);
            Cap(groupBox8, bunifuLabel10, "Purchase Date", 10, 62);
            View(groupBox8, txtBoxPurchaseDate, 110, 58, 180);
            Cap(groupBox8, bunifuLabel35, "Warranty", 300, 62);
            View(groupBox8, txtBoxWarranty, 400, 58, 180);
            Group(tabPage3, groupBox7, "Complaint", 108, 118);
            Cap(groupBox7, bunifuLabel15, "Complaint Date", 10, 30);
            View(groupBox7, txtBoxDateAt, 110, 26, 180);
            Cap(groupBox7, bunifuLabel13, "Issue", 10, 62);
            View(groupBox7, txtBoxIssue, 110, 58, 470, 50);
            Group(tabPage3, groupBox14, "Assignment", 232, 126);
            Cap(groupBox14, bunifuLabel14, "Assigned To", 10, 30);
            View(groupBox14, txtBoxAssignTo, 110, 26, 180);
            Cap(groupBox14, bunifuLabel16, "Assign Date", 300, 30);
            View(groupBox14, txtBoxAssignDate, 400, 26, 180);
            Cap(groupBox14, bunifuLabel18, "Assign Notes", 10, 62);
            View(groupBox14, txtBoxAssignNotes, 110, 58, 470, 56);
            Group(tabPage3, groupBox15, "Resolution", 364, 158);
            Cap(groupBox15, bunifuLabel19, "Resolved By", 10, 30);
            View(groupBox15, txtBoxResolvedBy, 110, 26, 180);
            Cap(groupBox15, bunifuLabel21, "Resolve Date", 300, 30);
            View(groupBox15, txtBoxResolvedDate, 400, 26, 180);
            Cap(groupBox15, bunifuLabel24, "Resolve Notes", 10, 62);
            View(groupBox15, txtBoxResolveComments, 110, 58, 470, 56);
            Cap(groupBox15, bunifuLabel42, "Spare Parts", 10, 126);
            View(groupBox15, txtBoxSpares, 110, 122, 180);
            Cap(groupBox15, bunifuLabel43, "Service Charge", 300, 126);
            View(groupBox15, txtBoxCharges, 400, 122, 180);
            Group(tabPage3, groupBox16, "Closure", 528, 126);
            Cap(groupBox16, bunifuLabel26, "Closed By", 10, 30);
            View(groupBox16, txtBoxClosedBy, 110, 26, 180);
            Cap(groupBox16, bunifuLabel28, "Close Date", 300, 30);
            View(groupBox16, txtBoxClosedDate, 400, 26, 180);
            Cap(groupBox16, bunifuLabel33, "Close Notes", 10, 62);
            View(groupBox16, txtBoxCloseComments, 110, 58, 470, 56);

            // Tab 3: the three image galleries and their counts
            tabPage4.Text = "Images";
            tabPage4.AutoScroll = true;
            var galleries = new (BunifuLabel Title, string Text, BunifuLabel Count, GroupBox Box, FlowLayoutPanel Flow)[]
            {
                (bunifuLabel31, "Uploaded by Customer / Shopkeeper", lblCustImgCount, groupBox9, flowPanelCustImg),
                (bunifuLabel32, "Uploaded by Technician", lblTechImgCount, groupBox13, flowPanelTechImg),
                (bunifuLabel34, "Other Images", lblOtherImgCount, groupBox12, flowPanelUploadedImg)
            };
            int top = 6;
            foreach (var g in galleries)
            {
                Cap(tabPage4, g.Title, g.Text, 10, top);
                Cap(tabPage4, g.Count, "", 400, top);
                Group(tabPage4, g.Box, "", top + 20, 160);
                g.Flow.Dock = DockStyle.Fill;
                g.Flow.AutoScroll = true;
                g.Box.Controls.Add(g.Flow);
                top += 188;
            }
            Cap(tabPage4, bunifuLabel44, "Click an image to view it.", 10, top);

            // Tab 4: logs grid; the columns are read by name and by index 1 to 6
            tabPage5.Text = "Logs";
            groupBox6.Dock = DockStyle.Fill;
            groupBox6.Text = "Complaint Logs";
            tabPage5.Controls.Add(groupBox6);
            flowPanelComplaintLogs.Dock = DockStyle.Fill;
            groupBox6.Controls.Add(flowPanelComplaintLogs);
            Col(document, "document", "Log ID", 60);
            Col(date_at, "date_at", "Date", 180);
            Col(added_by, "added_by", "Added By", 100);
            Col(name, "name", "Status", 60);
            Col(assigned_to, "assigned_to", "Assigned To", 80);
            Col(action, "action", "View", 50);
            Col(sms_details, "sms_details", "SMS", 50);
            // Rows are added without these cells, so the null value shows the icon.
            foreach (var (column, image, tip) in new[] { (action, Properties.Resources.zoom, "View log details"), (sms_details, Properties.Resources.info20, "View SMS details") })
            {
                column.Image = image;
                column.DefaultCellStyle.NullValue = image;
                column.ToolTipText = tip;
            }
            Col(dataGridViewImageColumn1, "dataGridViewImageColumn1", "View", 50);
            Col(dataGridViewImageColumn2, "dataGridViewImageColumn2", "SMS", 50);
            dataGridViewComplaintLogs.Columns.AddRange(new DataGridViewColumn[] { document, date_at, added_by, name, assigned_to, action, sms_details });
            dataGridViewComplaintLogs.Dock = DockStyle.Fill;
            dataGridViewComplaintLogs.AllowUserToAddRows = false;
            dataGridViewComplaintLogs.AllowUserToDeleteRows = false;
            dataGridViewComplaintLogs.AllowUserToResizeRows = false;
            dataGridViewComplaintLogs.ReadOnly = true;
            dataGridViewComplaintLogs.RowHeadersVisible = false;
            dataGridViewComplaintLogs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewComplaintLogs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewComplaintLogs.BackgroundColor = Color.White;
            flowPanelComplaintLogs.Controls.Add(dataGridViewComplaintLogs);

            tabControl.Dock = DockStyle.Fill;
            tabControl.TabPages.AddRange(new[] { tabPage1, tabPage2, tabPage3, tabPage4, tabPage5 });
            foreach (TabPage page in tabControl.TabPages) page.BackColor = Color.White;
            panel1.Dock = DockStyle.Fill;
            panel1.Controls.Add(tabControl);

            // Bottom buttons; master edit is shown by UCEditComplaint_Load for allowed users only.
            panel_bottom.Dock = DockStyle.Bottom;
            panel_bottom.Height = 60;
            Put(panel_bottom, btnUpdateSubmit, 170, 10, 140, 40, "Update");
            btnUpdateSubmit.BackColor = Color.DodgerBlue;
            btnUpdateSubmit.ForeColor = Color.White;
            btnUpdateSubmit.FlatStyle = FlatStyle.Flat;
            btnUpdateSubmit.Cursor = Cursors.Hand;
            Put(panel_bottom, btnOpenEdit, 330, 10, 140, 40, "Master Edit");
            btnOpenEdit.Visible = false;
            btnOpenEdit.Cursor = Cursors.Hand;

            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Font = new Font("Segoe UI", 9F);
            Size = new Size(649, 646);
            Controls.Add(panel1);
            Controls.Add(panel_bottom);
            foreach (FieldInfo f in typeof(UCEditComplaint).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (f.GetValue(this) is Control c) c.Name = f.Name;
            }
            Name = "UCEditComplaint";

            Load += UCEditComplaint_Load;
            Resize += UCEditComplaint_Resize;
            tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
            txtdropDownStatus.SelectedIndexChanged += txtdropDownStatus_SelectedIndexChanged;
            btnUpdateSubmit.Click += btnUpdateSubmit_Click;
            btnOpenEdit.Click += btnOpenEdit_Click;
            dataGridViewComplaintLogs.CellContentClick += dataGridViewComplaintLogs_CellContentClick;
            dataGridViewComplaintLogs.CellMouseEnter += dataGridViewComplaintLogs_CellMouseEnter;
            dataGridViewComplaintLogs.CellMouseLeave += dataGridViewComplaintLogs_CellMouseLeave;
            ResumeLayout(false);
        }
    }
}
