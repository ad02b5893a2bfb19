namespace ZenriTia
{
    partial class UCParties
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle sNoCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle addressCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle pinCodeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle marketNameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewParties = new Bunifu.UI.WinForms.BunifuDataGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelParties = new System.Windows.Forms.Panel();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.document = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.s_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.date_at = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gstin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.visit_day = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pin_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.market_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edit_act = new System.Windows.Forms.DataGridViewImageColumn();
            this.del_act = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParties)).BeginInit();
            this.panelParties.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewParties
            // 
            this.dataGridViewParties.AllowCustomTheming = false;
            this.dataGridViewParties.AllowUserToAddRows = false;
            this.dataGridViewParties.AllowUserToDeleteRows = false;
            this.dataGridViewParties.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            alternatingRowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewParties.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dataGridViewParties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewParties.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewParties.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewParties.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridViewParties.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.DodgerBlue;
            headerStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 11.75F, System.Drawing.FontStyle.Bold);
            headerStyle.ForeColor = System.Drawing.Color.White;
            headerStyle.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            headerStyle.SelectionForeColor = System.Drawing.Color.White;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewParties.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridViewParties.ColumnHeadersHeight = 40;
            this.dataGridViewParties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.document,
            this.s_no,
            this.date_at,
            this.name,
            this.gstin,
            this.contact,
            this.phone,
            this.visit_day,
            this.address,
            this.pin_code,
            this.market_name,
            this.status,
            this.edit_act,
            this.del_act});
            this.dataGridViewParties.CurrentTheme.AlternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            this.dataGridViewParties.CurrentTheme.AlternatingRowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewParties.CurrentTheme.AlternatingRowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewParties.CurrentTheme.AlternatingRowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            this.dataGridViewParties.CurrentTheme.AlternatingRowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewParties.CurrentTheme.BackColor = System.Drawing.Color.White;
            this.dataGridViewParties.CurrentTheme.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            this.dataGridViewParties.CurrentTheme.HeaderStyle.BackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewParties.CurrentTheme.HeaderStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 11.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewParties.CurrentTheme.HeaderStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridViewParties.CurrentTheme.HeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            this.dataGridViewParties.CurrentTheme.HeaderStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewParties.CurrentTheme.Name = null;
            this.dataGridViewParties.CurrentTheme.RowsStyle.BackColor = System.Drawing.Color.White;
            this.dataGridViewParties.CurrentTheme.RowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewParties.CurrentTheme.RowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewParties.CurrentTheme.RowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            this.dataGridViewParties.CurrentTheme.RowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.White;
            defaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            defaultCellStyle.ForeColor = System.Drawing.Color.Black;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewParties.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewParties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewParties.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewParties.EnableHeadersVisualStyles = false;
            this.dataGridViewParties.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            this.dataGridViewParties.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewParties.HeaderBgColor = System.Drawing.Color.Empty;
            this.dataGridViewParties.HeaderForeColor = System.Drawing.Color.White;
            this.dataGridViewParties.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewParties.Name = "dataGridViewParties";
            this.dataGridViewParties.RowHeadersVisible = false;
            this.dataGridViewParties.RowTemplate.Height = 40;
            this.dataGridViewParties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewParties.Size = new System.Drawing.Size(1000, 495);
            this.dataGridViewParties.TabIndex = 2;
            this.dataGridViewParties.Theme = Bunifu.UI.WinForms.BunifuDataGridView.PresetThemes.Light;
            this.dataGridViewParties.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParties_CellContentClick);
            this.dataGridViewParties.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParties_CellMouseEnter);
            this.dataGridViewParties.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParties_CellMouseLeave);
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
            // panelParties
            // 
            this.panelParties.Controls.Add(this.dataGridViewParties);
            this.panelParties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelParties.Location = new System.Drawing.Point(0, 0);
            this.panelParties.Name = "panelParties";
            this.panelParties.Size = new System.Drawing.Size(1000, 495);
            this.panelParties.TabIndex = 1;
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
            // document
            // 
            this.document.HeaderText = "document";
            this.document.Name = "document";
            // 
            // s_no
            // 
            sNoCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.s_no.DefaultCellStyle = sNoCellStyle;
            this.s_no.HeaderText = "S. No.";
            this.s_no.Name = "s_no";
            // 
            // date_at
            // 
            this.date_at.HeaderText = "Creation Date";
            this.date_at.Name = "date_at";
            // 
            // name
            // 
            this.name.HeaderText = "Name";
            this.name.Name = "name";
            // 
            // gstin
            // 
            this.gstin.HeaderText = "GSTIN";
            this.gstin.Name = "gstin";
            // 
            // contact
            // 
            this.contact.HeaderText = "Sales Person";
            this.contact.Name = "contact";
            // 
            // phone
            // 
            this.phone.HeaderText = "Phone";
            this.phone.Name = "phone";
            // 
            // visit_day
            // 
            this.visit_day.HeaderText = "Visit Day";
            this.visit_day.Name = "visit_day";
            // 
            // address
            // 
            addressCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.address.DefaultCellStyle = addressCellStyle;
            this.address.HeaderText = "Address";
            this.address.Name = "address";
            // 
            // pin_code
            // 
            pinCodeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.pin_code.DefaultCellStyle = pinCodeCellStyle;
            this.pin_code.HeaderText = "Pincode";
            this.pin_code.Name = "pin_code";
            // 
            // market_name
            // 
            marketNameCellStyle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.market_name.DefaultCellStyle = marketNameCellStyle;
            this.market_name.HeaderText = "Market Name";
            this.market_name.Name = "market_name";
            // 
            // status
            // 
            this.status.HeaderText = "Status";
            this.status.Name = "status";
            // 
            // edit_act
            // 
            this.edit_act.HeaderText = "Edit";
            this.edit_act.Image = global::ZenriTia.Properties.Resources.edit_button;
            this.edit_act.Name = "edit_act";
            this.edit_act.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.edit_act.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.edit_act.ToolTipText = "Edit User";
            // 
            // del_act
            // 
            this.del_act.HeaderText = "Del";
            this.del_act.Image = global::ZenriTia.Properties.Resources.delete_btn;
            this.del_act.Name = "del_act";
            // 
            // UCParties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelParties);
            this.Name = "UCParties";
            this.Size = new System.Drawing.Size(1000, 495);
            this.Load += new System.EventHandler(this.UCParties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParties)).EndInit();
            this.panelParties.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Bunifu.UI.WinForms.BunifuDataGridView dataGridViewParties;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Panel panelParties;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn document;
        private System.Windows.Forms.DataGridViewTextBoxColumn s_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn date_at;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn gstin;
        private System.Windows.Forms.DataGridViewTextBoxColumn contact;
        private System.Windows.Forms.DataGridViewTextBoxColumn phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn visit_day;
        private System.Windows.Forms.DataGridViewTextBoxColumn address;
        private System.Windows.Forms.DataGridViewTextBoxColumn pin_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn market_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.DataGridViewImageColumn edit_act;
        private System.Windows.Forms.DataGridViewImageColumn del_act;
    }
}
