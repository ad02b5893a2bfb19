namespace ZenriTia
{
    partial class UCDelivery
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
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelDelivery = new System.Windows.Forms.Panel();
            this.dataGridViewDelivery = new Bunifu.UI.WinForms.BunifuDataGridView();
            this.document = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.s_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customer_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.meeting_conversation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.date_at = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.action = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDelivery)).BeginInit();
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
            // panelDelivery
            // 
            this.panelDelivery.Controls.Add(this.dataGridViewDelivery);
            this.panelDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDelivery.Location = new System.Drawing.Point(0, 0);
            this.panelDelivery.Name = "panelDelivery";
            this.panelDelivery.Size = new System.Drawing.Size(1000, 495);
            this.panelDelivery.TabIndex = 0;
            // 
            // dataGridViewDelivery
            // 
            this.dataGridViewDelivery.AllowCustomTheming = false;
            this.dataGridViewDelivery.AllowUserToAddRows = false;
            this.dataGridViewDelivery.AllowUserToDeleteRows = false;
            this.dataGridViewDelivery.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            alternatingRowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewDelivery.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dataGridViewDelivery.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDelivery.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewDelivery.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDelivery.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridViewDelivery.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = System.Drawing.Color.DodgerBlue;
            columnHeadersStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 11.75F, System.Drawing.FontStyle.Bold);
            columnHeadersStyle.ForeColor = System.Drawing.Color.White;
            columnHeadersStyle.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            columnHeadersStyle.SelectionForeColor = System.Drawing.Color.White;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDelivery.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridViewDelivery.ColumnHeadersHeight = 40;
            this.dataGridViewDelivery.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.document,
            this.s_no,
            this.customer_name,
            this.mobile,
            this.email,
            this.meeting_conversation,
            this.address,
            this.date_at,
            this.action});
            this.dataGridViewDelivery.CurrentTheme.AlternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            this.dataGridViewDelivery.CurrentTheme.AlternatingRowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewDelivery.CurrentTheme.AlternatingRowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewDelivery.CurrentTheme.AlternatingRowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            this.dataGridViewDelivery.CurrentTheme.AlternatingRowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewDelivery.CurrentTheme.BackColor = System.Drawing.Color.White;
            this.dataGridViewDelivery.CurrentTheme.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            this.dataGridViewDelivery.CurrentTheme.HeaderStyle.BackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewDelivery.CurrentTheme.HeaderStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 11.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewDelivery.CurrentTheme.HeaderStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridViewDelivery.CurrentTheme.HeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            this.dataGridViewDelivery.CurrentTheme.HeaderStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewDelivery.CurrentTheme.Name = null;
            this.dataGridViewDelivery.CurrentTheme.RowsStyle.BackColor = System.Drawing.Color.White;
            this.dataGridViewDelivery.CurrentTheme.RowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewDelivery.CurrentTheme.RowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewDelivery.CurrentTheme.RowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            this.dataGridViewDelivery.CurrentTheme.RowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.White;
            defaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            defaultCellStyle.ForeColor = System.Drawing.Color.Black;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDelivery.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDelivery.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDelivery.EnableHeadersVisualStyles = false;
            this.dataGridViewDelivery.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            this.dataGridViewDelivery.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewDelivery.HeaderBgColor = System.Drawing.Color.Empty;
            this.dataGridViewDelivery.HeaderForeColor = System.Drawing.Color.White;
            this.dataGridViewDelivery.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDelivery.Name = "dataGridViewDelivery";
            this.dataGridViewDelivery.RowHeadersVisible = false;
            this.dataGridViewDelivery.RowTemplate.Height = 40;
            this.dataGridViewDelivery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDelivery.Size = new System.Drawing.Size(1000, 495);
            this.dataGridViewDelivery.TabIndex = 3;
            this.dataGridViewDelivery.Theme = Bunifu.UI.WinForms.BunifuDataGridView.PresetThemes.Light;
            this.dataGridViewDelivery.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDelivery_CellContentClick);
            this.dataGridViewDelivery.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDelivery_CellMouseEnter);
            this.dataGridViewDelivery.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDelivery_CellMouseLeave);
            // 
            // document
            // 
            this.document.HeaderText = "document";
            this.document.Name = "document";
            // 
            // s_no
            // 
            this.s_no.HeaderText = "S. No.";
            this.s_no.Name = "s_no";
            // 
            // customer_name
            // 
            this.customer_name.HeaderText = "Customer Name";
            this.customer_name.Name = "customer_name";
            // 
            // mobile
            // 
            this.mobile.HeaderText = "Mobile";
            this.mobile.Name = "mobile";
            // 
            // email
            // 
            this.email.HeaderText = "Contact Person";
            this.email.Name = "email";
            // 
            // meeting_conversation
            // 
            this.meeting_conversation.HeaderText = "Note";
            this.meeting_conversation.Name = "meeting_conversation";
            // 
            // address
            // 
            this.address.HeaderText = "Address";
            this.address.Name = "address";
            // 
            // date_at
            // 
            this.date_at.HeaderText = "Date Added";
            this.date_at.Name = "date_at";
            // 
            // action
            // 
            this.action.HeaderText = "Action";
            this.action.Image = global::ZenriTia.Properties.Resources.zoom;
            this.action.Name = "action";
            this.action.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.action.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.action.ToolTipText = "View Details";
            // 
            // UCDelivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDelivery);
            this.Name = "UCDelivery";
            this.Size = new System.Drawing.Size(1000, 495);
            this.Load += new System.EventHandler(this.UCDelivery_Load);
            this.panelDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDelivery)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.Panel panelDelivery;
        private Bunifu.UI.WinForms.BunifuDataGridView dataGridViewDelivery;
        private System.Windows.Forms.DataGridViewTextBoxColumn document;
        private System.Windows.Forms.DataGridViewTextBoxColumn s_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn customer_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn email;
        private System.Windows.Forms.DataGridViewTextBoxColumn meeting_conversation;
        private System.Windows.Forms.DataGridViewTextBoxColumn address;
        private System.Windows.Forms.DataGridViewTextBoxColumn date_at;
        private System.Windows.Forms.DataGridViewImageColumn action;
    }
}
