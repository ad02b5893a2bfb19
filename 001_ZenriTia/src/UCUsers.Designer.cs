namespace ZenriTia
{
    partial class UCUsers
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle statusCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mstEditCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle userMgmtCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle serialCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelUsers = new System.Windows.Forms.Panel();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.action = new System.Windows.Forms.DataGridViewImageColumn();
            this.date_at = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mst_edit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.user_mgmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.user_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.last_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.first_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.s_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.document = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewUsers = new Bunifu.UI.WinForms.BunifuDataGridView();
            this.panelUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Action";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.ToolTipText = "View Details";
            this.dataGridViewImageColumn1.Width = 143;
            // 
            // panelUsers
            // 
            this.panelUsers.Controls.Add(this.dataGridViewUsers);
            this.panelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUsers.Location = new System.Drawing.Point(0, 0);
            this.panelUsers.Name = "panelUsers";
            this.panelUsers.Size = new System.Drawing.Size(1000, 495);
            this.panelUsers.TabIndex = 0;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "Action";
            this.dataGridViewImageColumn2.Image = global::ZenriTia.Properties.Resources.zoom;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.ToolTipText = "View Details";
            this.dataGridViewImageColumn2.Width = 168;
            // 
            // action
            // 
            this.action.HeaderText = "Action";
            this.action.Image = global::ZenriTia.Properties.Resources.edit_button;
            this.action.Name = "action";
            this.action.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.action.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.action.ToolTipText = "Edit User";
            // 
            // date_at
            // 
            this.date_at.HeaderText = "Date Added";
            this.date_at.Name = "date_at";
            // 
            // status
            // 
            statusCellStyle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.status.DefaultCellStyle = statusCellStyle;
            this.status.HeaderText = "User Status";
            this.status.Name = "status";
            // 
            // mst_edit
            // 
            mstEditCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.mst_edit.DefaultCellStyle = mstEditCellStyle;
            this.mst_edit.HeaderText = "Complaint Edit";
            this.mst_edit.Name = "mst_edit";
            // 
            // user_mgmt
            // 
            userMgmtCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.user_mgmt.DefaultCellStyle = userMgmtCellStyle;
            this.user_mgmt.HeaderText = "User Mgmt";
            this.user_mgmt.Name = "user_mgmt";
            // 
            // user_type
            // 
            this.user_type.HeaderText = "Type";
            this.user_type.Name = "user_type";
            // 
            // mobile
            // 
            this.mobile.HeaderText = "Mobile";
            this.mobile.Name = "mobile";
            // 
            // email
            // 
            this.email.HeaderText = "Email";
            this.email.Name = "email";
            // 
            // last_name
            // 
            this.last_name.HeaderText = "Last Name";
            this.last_name.Name = "last_name";
            // 
            // first_name
            // 
            this.first_name.HeaderText = "First Name";
            this.first_name.Name = "first_name";
            // 
            // s_no
            // 
            serialCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.s_no.DefaultCellStyle = serialCellStyle;
            this.s_no.HeaderText = "S. No.";
            this.s_no.Name = "s_no";
            // 
            // document
            // 
            this.document.HeaderText = "document";
            this.document.Name = "document";
            // 
            // dataGridViewUsers
            // 
            this.dataGridViewUsers.AllowCustomTheming = false;
            this.dataGridViewUsers.AllowUserToAddRows = false;
            this.dataGridViewUsers.AllowUserToDeleteRows = false;
            this.dataGridViewUsers.AllowUserToResizeRows = false;
            alternatingRowsCellStyle.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            alternatingRowsCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewUsers.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            this.dataGridViewUsers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewUsers.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewUsers.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridViewUsers.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            columnHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = System.Drawing.Color.DodgerBlue;
            columnHeadersCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 11.75F, System.Drawing.FontStyle.Bold);
            columnHeadersCellStyle.ForeColor = System.Drawing.Color.White;
            columnHeadersCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            columnHeadersCellStyle.SelectionForeColor = System.Drawing.Color.White;
            columnHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewUsers.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.dataGridViewUsers.ColumnHeadersHeight = 40;
            this.dataGridViewUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.document,
            this.s_no,
            this.first_name,
            this.last_name,
            this.email,
            this.mobile,
            this.user_type,
            this.user_mgmt,
            this.mst_edit,
            this.status,
            this.date_at,
            this.action});
            this.dataGridViewUsers.CurrentTheme.AlternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            this.dataGridViewUsers.CurrentTheme.AlternatingRowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewUsers.CurrentTheme.AlternatingRowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewUsers.CurrentTheme.AlternatingRowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            this.dataGridViewUsers.CurrentTheme.AlternatingRowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewUsers.CurrentTheme.BackColor = System.Drawing.Color.White;
            this.dataGridViewUsers.CurrentTheme.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            this.dataGridViewUsers.CurrentTheme.HeaderStyle.BackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewUsers.CurrentTheme.HeaderStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 11.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewUsers.CurrentTheme.HeaderStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridViewUsers.CurrentTheme.HeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            this.dataGridViewUsers.CurrentTheme.HeaderStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewUsers.CurrentTheme.Name = null;
            this.dataGridViewUsers.CurrentTheme.RowsStyle.BackColor = System.Drawing.Color.White;
            this.dataGridViewUsers.CurrentTheme.RowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewUsers.CurrentTheme.RowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewUsers.CurrentTheme.RowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            this.dataGridViewUsers.CurrentTheme.RowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.White;
            defaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            defaultCellStyle.ForeColor = System.Drawing.Color.Black;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewUsers.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewUsers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewUsers.EnableHeadersVisualStyles = false;
            this.dataGridViewUsers.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            this.dataGridViewUsers.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewUsers.HeaderBgColor = System.Drawing.Color.Empty;
            this.dataGridViewUsers.HeaderForeColor = System.Drawing.Color.White;
            this.dataGridViewUsers.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewUsers.Name = "dataGridViewUsers";
            this.dataGridViewUsers.RowHeadersVisible = false;
            this.dataGridViewUsers.RowTemplate.Height = 40;
            this.dataGridViewUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewUsers.Size = new System.Drawing.Size(1000, 495);
            this.dataGridViewUsers.TabIndex = 2;
            this.dataGridViewUsers.Theme = Bunifu.UI.WinForms.BunifuDataGridView.PresetThemes.Light;
            this.dataGridViewUsers.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellContentClick);
            this.dataGridViewUsers.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellMouseEnter);
            this.dataGridViewUsers.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellMouseLeave);
            // 
            // UCUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUsers);
            this.Name = "UCUsers";
            this.Size = new System.Drawing.Size(1000, 495);
            this.Load += new System.EventHandler(this.UCUsers_Load);
            this.panelUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.Panel panelUsers;
        private Bunifu.UI.WinForms.BunifuDataGridView dataGridViewUsers;
        private System.Windows.Forms.DataGridViewTextBoxColumn document;
        private System.Windows.Forms.DataGridViewTextBoxColumn s_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn first_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn last_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn email;
        private System.Windows.Forms.DataGridViewTextBoxColumn mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn user_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn user_mgmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn mst_edit;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn date_at;
        private System.Windows.Forms.DataGridViewImageColumn action;
    }
}
