namespace ZenriTia
{
    partial class UCComplaintsByCase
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCComplaintsByCase));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            panelComplaintsByCase = new System.Windows.Forms.Panel();
            dtGdViewComplaintsByCase = new Bunifu.UI.WinForms.BunifuDataGridView();
            dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            case_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            date_at = new System.Windows.Forms.DataGridViewTextBoxColumn();
            added_by = new System.Windows.Forms.DataGridViewTextBoxColumn();
            name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            complaint_by = new System.Windows.Forms.DataGridViewTextBoxColumn();
            address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            pin_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            issue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            assign_to = new System.Windows.Forms.DataGridViewTextBoxColumn();
            assign_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panelComplaintsByCase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dtGdViewComplaintsByCase).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewImageColumn3
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.NullValue = resources.GetObject("dataGridViewCellStyle1.NullValue");
            dataGridViewImageColumn3.DefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewImageColumn3.HeaderText = "Del";
            dataGridViewImageColumn3.Image = (System.Drawing.Image)resources.GetObject("dataGridViewImageColumn3.Image");
            dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            dataGridViewImageColumn3.Width = 56;
            // 
            // dataGridViewImageColumn2
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            dataGridViewImageColumn2.DefaultCellStyle = dataGridViewCellStyle6;
            dataGridViewImageColumn2.HeaderText = "Action";
            dataGridViewImageColumn2.Image = Properties.Resources.zoom;
            dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewImageColumn2.ToolTipText = "View Details";
            dataGridViewImageColumn2.Width = 168;
            // 
            // panelComplaintsByCase
            // 
            panelComplaintsByCase.AutoScroll = true;
            panelComplaintsByCase.Controls.Add(dtGdViewComplaintsByCase);
            panelComplaintsByCase.Dock = System.Windows.Forms.DockStyle.Fill;
            panelComplaintsByCase.Location = new System.Drawing.Point(0, 0);
            panelComplaintsByCase.Name = "panelComplaintsByCase";
            panelComplaintsByCase.Padding = new System.Windows.Forms.Padding(10);
            panelComplaintsByCase.Size = new System.Drawing.Size(1000, 495);
            panelComplaintsByCase.TabIndex = 1;
            // 
            // dtGdViewComplaintsByCase
            // 
            dtGdViewComplaintsByCase.AllowCustomTheming = true;
            dtGdViewComplaintsByCase.AllowUserToAddRows = false;
            dtGdViewComplaintsByCase.AllowUserToDeleteRows = false;
            dtGdViewComplaintsByCase.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dtGdViewComplaintsByCase.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            dtGdViewComplaintsByCase.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dtGdViewComplaintsByCase.BackgroundColor = System.Drawing.Color.White;
            dtGdViewComplaintsByCase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dtGdViewComplaintsByCase.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dtGdViewComplaintsByCase.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dtGdViewComplaintsByCase.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            dtGdViewComplaintsByCase.ColumnHeadersHeight = 40;
            dtGdViewComplaintsByCase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { case_id, date_at, added_by, name, mobile, complaint_by, address, pin_code, product, issue, assign_to, assign_date, status });
            // 
            // 
            // 
            dtGdViewComplaintsByCase.CurrentTheme.AlternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            dtGdViewComplaintsByCase.CurrentTheme.AlternatingRowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dtGdViewComplaintsByCase.CurrentTheme.AlternatingRowsStyle.ForeColor = System.Drawing.Color.Black;
            dtGdViewComplaintsByCase.CurrentTheme.AlternatingRowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            dtGdViewComplaintsByCase.CurrentTheme.AlternatingRowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            dtGdViewComplaintsByCase.CurrentTheme.BackColor = System.Drawing.Color.White;
            dtGdViewComplaintsByCase.CurrentTheme.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            dtGdViewComplaintsByCase.CurrentTheme.HeaderStyle.BackColor = System.Drawing.Color.DodgerBlue;
            dtGdViewComplaintsByCase.CurrentTheme.HeaderStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            dtGdViewComplaintsByCase.CurrentTheme.HeaderStyle.ForeColor = System.Drawing.Color.White;
            dtGdViewComplaintsByCase.CurrentTheme.HeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            dtGdViewComplaintsByCase.CurrentTheme.HeaderStyle.SelectionForeColor = System.Drawing.Color.White;
            dtGdViewComplaintsByCase.CurrentTheme.Name = null;
            dtGdViewComplaintsByCase.CurrentTheme.RowsStyle.BackColor = System.Drawing.Color.White;
            dtGdViewComplaintsByCase.CurrentTheme.RowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dtGdViewComplaintsByCase.CurrentTheme.RowsStyle.ForeColor = System.Drawing.Color.Black;
            dtGdViewComplaintsByCase.CurrentTheme.RowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            dtGdViewComplaintsByCase.CurrentTheme.RowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dtGdViewComplaintsByCase.DefaultCellStyle = dataGridViewCellStyle9;
            dtGdViewComplaintsByCase.Dock = System.Windows.Forms.DockStyle.Fill;
            dtGdViewComplaintsByCase.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            dtGdViewComplaintsByCase.EnableHeadersVisualStyles = false;
            dtGdViewComplaintsByCase.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            dtGdViewComplaintsByCase.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            dtGdViewComplaintsByCase.HeaderBgColor = System.Drawing.Color.Empty;
            dtGdViewComplaintsByCase.HeaderForeColor = System.Drawing.Color.White;
            dtGdViewComplaintsByCase.Location = new System.Drawing.Point(10, 10);
            dtGdViewComplaintsByCase.Name = "dtGdViewComplaintsByCase";
            dtGdViewComplaintsByCase.RowHeadersVisible = false;
            dtGdViewComplaintsByCase.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtGdViewComplaintsByCase.RowTemplate.Height = 40;
            dtGdViewComplaintsByCase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dtGdViewComplaintsByCase.Size = new System.Drawing.Size(980, 475);
            dtGdViewComplaintsByCase.TabIndex = 3;
            dtGdViewComplaintsByCase.Theme = Bunifu.UI.WinForms.BunifuDataGridView.PresetThemes.DodgerBlue;
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewImageColumn1.HeaderText = "Action";
            dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewImageColumn1.ToolTipText = "View Details";
            dataGridViewImageColumn1.Width = 143;
            // 
            // case_id
            // 
            case_id.HeaderText = "Case ID";
            case_id.Name = "case_id";
            case_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // date_at
            // 
            date_at.HeaderText = "Date Added";
            date_at.Name = "date_at";
            date_at.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // added_by
            // 
            added_by.HeaderText = "Add By";
            added_by.Name = "added_by";
            // 
            // name
            // 
            name.HeaderText = "Name";
            name.Name = "name";
            name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // mobile
            // 
            mobile.HeaderText = "Mobile";
            mobile.Name = "mobile";
            mobile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // complaint_by
            // 
            complaint_by.HeaderText = "Complaint By";
            complaint_by.Name = "complaint_by";
            complaint_by.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // address
            // 
            address.HeaderText = "Address";
            address.Name = "address";
            address.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // pin_code
            // 
            pin_code.HeaderText = "Pin Code";
            pin_code.Name = "pin_code";
            // 
            // product
            // 
            product.HeaderText = "Product";
            product.Name = "product";
            product.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // issue
            // 
            issue.HeaderText = "Issue";
            issue.Name = "issue";
            issue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // assign_to
            // 
            assign_to.HeaderText = "Assign To";
            assign_to.Name = "assign_to";
            assign_to.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // assign_date
            // 
            assign_date.HeaderText = "Assign Date";
            assign_date.Name = "assign_date";
            assign_date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // status
            // 
            status.HeaderText = "Status";
            status.Name = "status";
            status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // UCComplaintsByCase
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(panelComplaintsByCase);
            Name = "UCComplaintsByCase";
            Size = new System.Drawing.Size(1000, 495);
            Load += UCComplaintsByCase_Load;
            panelComplaintsByCase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dtGdViewComplaintsByCase).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.Panel panelComplaintsByCase;
        private Bunifu.UI.WinForms.BunifuDataGridView dtGdViewComplaintsByCase;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn case_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn date_at;
        private System.Windows.Forms.DataGridViewTextBoxColumn added_by;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn complaint_by;
        private System.Windows.Forms.DataGridViewTextBoxColumn address;
        private System.Windows.Forms.DataGridViewTextBoxColumn pin_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn product;
        private System.Windows.Forms.DataGridViewTextBoxColumn issue;
        private System.Windows.Forms.DataGridViewTextBoxColumn assign_to;
        private System.Windows.Forms.DataGridViewTextBoxColumn assign_date;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
    }
}
