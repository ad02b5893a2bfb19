namespace ZenriTia
{
    partial class UCComplaints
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCComplaints));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelComplaints = new System.Windows.Forms.Panel();
            this.dataGridViewComplaints = new Bunifu.UI.WinForms.BunifuDataGridView();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.document = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.case_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.date_at = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.added_by = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.complaint_by = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shop_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pin_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.product_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.assign_to = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.assign_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resolve_by = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resolve_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resolve_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.case_count = new System.Windows.Forms.DataGridViewButtonColumn();
            this.edit_act = new System.Windows.Forms.DataGridViewImageColumn();
            this.review_act = new System.Windows.Forms.DataGridViewImageColumn();
            this.del_act = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelComplaints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewComplaints)).BeginInit();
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
            // panelComplaints
            // 
            this.panelComplaints.AutoScroll = true;
            this.panelComplaints.Controls.Add(this.dataGridViewComplaints);
            this.panelComplaints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelComplaints.Location = new System.Drawing.Point(0, 0);
            this.panelComplaints.Name = "panelComplaints";
            this.panelComplaints.Size = new System.Drawing.Size(1000, 495);
            this.panelComplaints.TabIndex = 0;
            // 
            // dataGridViewComplaints
            // 
            this.dataGridViewComplaints.AllowCustomTheming = true;
            this.dataGridViewComplaints.AllowUserToAddRows = false;
            this.dataGridViewComplaints.AllowUserToDeleteRows = false;
            this.dataGridViewComplaints.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewComplaints.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewComplaints.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewComplaints.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewComplaints.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewComplaints.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridViewComplaints.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComplaints.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewComplaints.ColumnHeadersHeight = 40;
            this.dataGridViewComplaints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.document,
            this.product,
            this.case_id,
            this.date_at,
            this.added_by,
            this.name,
            this.mobile,
            this.complaint_by,
            this.shop_name,
            this.address,
            this.pin_code,
            this.product_name,
            this.issue,
            this.assign_to,
            this.assign_date,
            this.resolve_by,
            this.resolve_date,
            this.status,
            this.resolve_time,
            this.case_count,
            this.edit_act,
            this.review_act,
            this.del_act});
            this.dataGridViewComplaints.CurrentTheme.AlternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            this.dataGridViewComplaints.CurrentTheme.AlternatingRowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewComplaints.CurrentTheme.AlternatingRowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewComplaints.CurrentTheme.AlternatingRowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            this.dataGridViewComplaints.CurrentTheme.AlternatingRowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewComplaints.CurrentTheme.BackColor = System.Drawing.Color.White;
            this.dataGridViewComplaints.CurrentTheme.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            this.dataGridViewComplaints.CurrentTheme.HeaderStyle.BackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewComplaints.CurrentTheme.HeaderStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.dataGridViewComplaints.CurrentTheme.HeaderStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridViewComplaints.CurrentTheme.HeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            this.dataGridViewComplaints.CurrentTheme.HeaderStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewComplaints.CurrentTheme.Name = null;
            this.dataGridViewComplaints.CurrentTheme.RowsStyle.BackColor = System.Drawing.Color.White;
            this.dataGridViewComplaints.CurrentTheme.RowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewComplaints.CurrentTheme.RowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewComplaints.CurrentTheme.RowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            this.dataGridViewComplaints.CurrentTheme.RowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewComplaints.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewComplaints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewComplaints.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewComplaints.EnableHeadersVisualStyles = false;
            this.dataGridViewComplaints.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            this.dataGridViewComplaints.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewComplaints.HeaderBgColor = System.Drawing.Color.Empty;
            this.dataGridViewComplaints.HeaderForeColor = System.Drawing.Color.White;
            this.dataGridViewComplaints.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewComplaints.Name = "dataGridViewComplaints";
            this.dataGridViewComplaints.RowHeadersVisible = false;
            this.dataGridViewComplaints.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewComplaints.RowTemplate.Height = 40;
            this.dataGridViewComplaints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewComplaints.Size = new System.Drawing.Size(1000, 495);
            this.dataGridViewComplaints.TabIndex = 3;
            this.dataGridViewComplaints.Theme = Bunifu.UI.WinForms.BunifuDataGridView.PresetThemes.White;
            this.dataGridViewComplaints.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewComplaints_CellContentClick);
            this.dataGridViewComplaints.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewComplaints_CellFormatting);
            this.dataGridViewComplaints.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewComplaints_CellMouseEnter);
            this.dataGridViewComplaints.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewComplaints_CellMouseLeave);
            this.dataGridViewComplaints.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewComplaints_ColumnHeaderMouseClick);
            // 
            // dataGridViewImageColumn2
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle6.NullValue")));
            this.dataGridViewImageColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewImageColumn2.HeaderText = "Action";
            this.dataGridViewImageColumn2.Image = global::ZenriTia.Properties.Resources.zoom;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.ToolTipText = "View Details";
            this.dataGridViewImageColumn2.Width = 168;
            // 
            // dataGridViewImageColumn3
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle7.NullValue")));
            this.dataGridViewImageColumn3.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewImageColumn3.HeaderText = "Del";
            this.dataGridViewImageColumn3.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn3.Image")));
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.Width = 56;
            // 
            // dataGridViewImageColumn4
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle8.NullValue")));
            this.dataGridViewImageColumn4.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewImageColumn4.HeaderText = "Del";
            this.dataGridViewImageColumn4.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn4.Image")));
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.Width = 48;
            // 
            // document
            // 
            this.document.HeaderText = "document";
            this.document.Name = "document";
            // 
            // product
            // 
            this.product.HeaderText = "product";
            this.product.Name = "product";
            // 
            // case_id
            // 
            this.case_id.HeaderText = "Case ID";
            this.case_id.Name = "case_id";
            this.case_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // date_at
            // 
            this.date_at.HeaderText = "Date Added";
            this.date_at.Name = "date_at";
            this.date_at.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // added_by
            // 
            this.added_by.HeaderText = "Add By";
            this.added_by.Name = "added_by";
            // 
            // name
            // 
            this.name.HeaderText = "Name";
            this.name.Name = "name";
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // mobile
            // 
            this.mobile.HeaderText = "Mobile";
            this.mobile.Name = "mobile";
            this.mobile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // complaint_by
            // 
            this.complaint_by.HeaderText = "Complaint By";
            this.complaint_by.Name = "complaint_by";
            this.complaint_by.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // shop_name
            // 
            this.shop_name.HeaderText = "Shop Name";
            this.shop_name.Name = "shop_name";
            this.shop_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // address
            // 
            this.address.HeaderText = "Address";
            this.address.Name = "address";
            this.address.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // pin_code
            // 
            this.pin_code.HeaderText = "Pin Code";
            this.pin_code.Name = "pin_code";
            // 
            // product_name
            // 
            this.product_name.HeaderText = "Product";
            this.product_name.Name = "product_name";
            this.product_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // issue
            // 
            this.issue.HeaderText = "Issue";
            this.issue.Name = "issue";
            this.issue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // assign_to
            // 
            this.assign_to.HeaderText = "Assign To";
            this.assign_to.Name = "assign_to";
            this.assign_to.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // assign_date
            // 
            this.assign_date.HeaderText = "Assign Date";
            this.assign_date.Name = "assign_date";
            this.assign_date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // resolve_by
            // 
            this.resolve_by.HeaderText = "Resolve By";
            this.resolve_by.Name = "resolve_by";
            // 
            // resolve_date
            // 
            this.resolve_date.HeaderText = "Resolve Date";
            this.resolve_date.Name = "resolve_date";
            // 
            // status
            // 
            this.status.HeaderText = "Status";
            this.status.Name = "status";
            this.status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // resolve_time
            // 
            this.resolve_time.HeaderText = "Res. Time";
            this.resolve_time.Name = "resolve_time";
            // 
            // case_count
            // 
            this.case_count.HeaderText = "Case Count";
            this.case_count.Name = "case_count";
            this.case_count.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.case_count.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.case_count.ToolTipText = "No of cases against this mobile number";
            // 
            // edit_act
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle3.NullValue")));
            this.edit_act.DefaultCellStyle = dataGridViewCellStyle7;
            this.edit_act.HeaderText = "Edit";
            this.edit_act.Image = global::ZenriTia.Properties.Resources.edit_button;
            this.edit_act.Name = "edit_act";
            this.edit_act.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.edit_act.ToolTipText = "View Details";
            // 
            // review_act
            // 
            this.review_act.HeaderText = "Review";
            this.review_act.Image = global::ZenriTia.Properties.Resources.rating;
            this.review_act.Name = "review_act";
            // 
            // del_act
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle4.NullValue")));
            this.del_act.DefaultCellStyle = dataGridViewCellStyle8;
            this.del_act.HeaderText = "Del";
            this.del_act.Image = ((System.Drawing.Image)(resources.GetObject("del_act.Image")));
            this.del_act.Name = "del_act";
            // 
            // UCComplaints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panelComplaints);
            this.Name = "UCComplaints";
            this.Size = new System.Drawing.Size(1000, 495);
            this.Load += new System.EventHandler(this.UCComplaints_Load);
            this.panelComplaints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewComplaints)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.Panel panelComplaints;
        private Bunifu.UI.WinForms.BunifuDataGridView dataGridViewComplaints;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn document;
        private System.Windows.Forms.DataGridViewTextBoxColumn product;
        private System.Windows.Forms.DataGridViewTextBoxColumn case_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn date_at;
        private System.Windows.Forms.DataGridViewTextBoxColumn added_by;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn complaint_by;
        private System.Windows.Forms.DataGridViewTextBoxColumn shop_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn address;
        private System.Windows.Forms.DataGridViewTextBoxColumn pin_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn product_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn issue;
        private System.Windows.Forms.DataGridViewTextBoxColumn assign_to;
        private System.Windows.Forms.DataGridViewTextBoxColumn assign_date;
        private System.Windows.Forms.DataGridViewTextBoxColumn resolve_by;
        private System.Windows.Forms.DataGridViewTextBoxColumn resolve_date;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn resolve_time;
        private System.Windows.Forms.DataGridViewButtonColumn case_count;
        private System.Windows.Forms.DataGridViewImageColumn edit_act;
        private System.Windows.Forms.DataGridViewImageColumn review_act;
        private System.Windows.Forms.DataGridViewImageColumn del_act;
    }
}
