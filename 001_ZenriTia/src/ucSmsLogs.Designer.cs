namespace ZenriTia
{
    partial class UCSmsLogs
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSmsLogs));
            this.panelSmsLogs = new System.Windows.Forms.Panel();
            this.dataGridViewSmsLogs = new Bunifu.UI.WinForms.BunifuDataGridView();
            this.document = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.case_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.case_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.date_at = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.action = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelSmsLogs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSmsLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSmsLogs
            // 
            this.panelSmsLogs.Controls.Add(this.dataGridViewSmsLogs);
            this.panelSmsLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSmsLogs.Location = new System.Drawing.Point(0, 0);
            this.panelSmsLogs.Name = "panelSmsLogs";
            this.panelSmsLogs.Size = new System.Drawing.Size(1000, 495);
            this.panelSmsLogs.TabIndex = 0;
            // 
            // dataGridViewSmsLogs
            // 
            this.dataGridViewSmsLogs.AllowCustomTheming = true;
            this.dataGridViewSmsLogs.AllowUserToAddRows = false;
            this.dataGridViewSmsLogs.AllowUserToDeleteRows = false;
            this.dataGridViewSmsLogs.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewSmsLogs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSmsLogs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSmsLogs.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewSmsLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSmsLogs.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridViewSmsLogs.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSmsLogs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewSmsLogs.ColumnHeadersHeight = 40;
            this.dataGridViewSmsLogs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.document,
            this.case_id,
            this.mobile,
            this.case_type,
            this.status,
            this.date_at,
            this.action});
            this.dataGridViewSmsLogs.CurrentTheme.AlternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            this.dataGridViewSmsLogs.CurrentTheme.AlternatingRowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewSmsLogs.CurrentTheme.AlternatingRowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewSmsLogs.CurrentTheme.AlternatingRowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            this.dataGridViewSmsLogs.CurrentTheme.AlternatingRowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewSmsLogs.CurrentTheme.BackColor = System.Drawing.Color.White;
            this.dataGridViewSmsLogs.CurrentTheme.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            this.dataGridViewSmsLogs.CurrentTheme.HeaderStyle.BackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewSmsLogs.CurrentTheme.HeaderStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.dataGridViewSmsLogs.CurrentTheme.HeaderStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridViewSmsLogs.CurrentTheme.HeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            this.dataGridViewSmsLogs.CurrentTheme.HeaderStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewSmsLogs.CurrentTheme.Name = null;
            this.dataGridViewSmsLogs.CurrentTheme.RowsStyle.BackColor = System.Drawing.Color.White;
            this.dataGridViewSmsLogs.CurrentTheme.RowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewSmsLogs.CurrentTheme.RowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewSmsLogs.CurrentTheme.RowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            this.dataGridViewSmsLogs.CurrentTheme.RowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSmsLogs.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewSmsLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSmsLogs.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewSmsLogs.EnableHeadersVisualStyles = false;
            this.dataGridViewSmsLogs.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            this.dataGridViewSmsLogs.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewSmsLogs.HeaderBgColor = System.Drawing.Color.Empty;
            this.dataGridViewSmsLogs.HeaderForeColor = System.Drawing.Color.White;
            this.dataGridViewSmsLogs.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSmsLogs.Name = "dataGridViewSmsLogs";
            this.dataGridViewSmsLogs.RowHeadersVisible = false;
            this.dataGridViewSmsLogs.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewSmsLogs.RowTemplate.Height = 40;
            this.dataGridViewSmsLogs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewSmsLogs.Size = new System.Drawing.Size(1000, 495);
            this.dataGridViewSmsLogs.TabIndex = 6;
            this.dataGridViewSmsLogs.Theme = Bunifu.UI.WinForms.BunifuDataGridView.PresetThemes.Light;
            this.dataGridViewSmsLogs.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSmsLogs_CellContentClick);
            this.dataGridViewSmsLogs.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSmsLogs_CellMouseEnter);
            this.dataGridViewSmsLogs.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSmsLogs_CellMouseLeave);
            // 
            // document
            // 
            this.document.HeaderText = "document";
            this.document.Name = "document";
            // 
            // case_id
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.case_id.DefaultCellStyle = dataGridViewCellStyle5;
            this.case_id.HeaderText = "Case ID";
            this.case_id.Name = "case_id";
            this.case_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.case_id.ToolTipText = "Click on ID to go to case";
            // 
            // mobile
            // 
            this.mobile.HeaderText = "Mobile No.";
            this.mobile.Name = "mobile";
            // 
            // case_type
            // 
            this.case_type.HeaderText = "Event";
            this.case_type.Name = "case_type";
            // 
            // status
            // 
            this.status.HeaderText = "Status";
            this.status.Name = "status";
            this.status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // date_at
            // 
            this.date_at.HeaderText = "Date Added";
            this.date_at.Name = "date_at";
            this.date_at.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // action
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle4.NullValue");
            this.action.DefaultCellStyle = dataGridViewCellStyle4;
            this.action.HeaderText = "View";
            this.action.Image = global::ZenriTia.Properties.Resources.zoom;
            this.action.Name = "action";
            this.action.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.action.ToolTipText = "View Details";
            // 
            // UCSmsLogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSmsLogs);
            this.Name = "UCSmsLogs";
            this.Size = new System.Drawing.Size(1000, 495);
            this.Load += new System.EventHandler(this.UCSmsLogs_Load);
            this.panelSmsLogs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSmsLogs)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelSmsLogs;
        private Bunifu.UI.WinForms.BunifuDataGridView dataGridViewSmsLogs;
        private System.Windows.Forms.DataGridViewTextBoxColumn document;
        private System.Windows.Forms.DataGridViewTextBoxColumn case_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn case_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn date_at;
        private System.Windows.Forms.DataGridViewImageColumn action;
    }
}
