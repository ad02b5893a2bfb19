namespace ZenriTia
{
    partial class UCGodown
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewGodown = new Bunifu.UI.WinForms.BunifuDataGridView();
            this.document = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.s_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seller_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customer_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.godown_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.godowner_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.date_at = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.action = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGodown)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewGodown
            // 
            this.dataGridViewGodown.AllowCustomTheming = false;
            this.dataGridViewGodown.AllowUserToAddRows = false;
            this.dataGridViewGodown.AllowUserToDeleteRows = false;
            this.dataGridViewGodown.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewGodown.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewGodown.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewGodown.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewGodown.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewGodown.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridViewGodown.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI Semibold", 11.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(115)))), ((int)(((byte)(204)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGodown.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewGodown.ColumnHeadersHeight = 40;
            this.dataGridViewGodown.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.document,
            this.s_no,
            this.seller_name,
            this.customer_name,
            this.product,
            this.quantity,
            this.godown_type,
            this.status,
            this.godowner_name,
            this.date_at,
            this.action});
            this.dataGridViewGodown.CurrentTheme.AlternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.dataGridViewGodown.CurrentTheme.AlternatingRowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewGodown.CurrentTheme.AlternatingRowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewGodown.CurrentTheme.AlternatingRowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.dataGridViewGodown.CurrentTheme.AlternatingRowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewGodown.CurrentTheme.BackColor = System.Drawing.Color.White;
            this.dataGridViewGodown.CurrentTheme.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.dataGridViewGodown.CurrentTheme.HeaderStyle.BackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewGodown.CurrentTheme.HeaderStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 11.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewGodown.CurrentTheme.HeaderStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridViewGodown.CurrentTheme.HeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(115)))), ((int)(((byte)(204)))));
            this.dataGridViewGodown.CurrentTheme.HeaderStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewGodown.CurrentTheme.Name = null;
            this.dataGridViewGodown.CurrentTheme.RowsStyle.BackColor = System.Drawing.Color.White;
            this.dataGridViewGodown.CurrentTheme.RowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewGodown.CurrentTheme.RowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewGodown.CurrentTheme.RowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.dataGridViewGodown.CurrentTheme.RowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewGodown.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewGodown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewGodown.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewGodown.EnableHeadersVisualStyles = false;
            this.dataGridViewGodown.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.dataGridViewGodown.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewGodown.HeaderBgColor = System.Drawing.Color.Empty;
            this.dataGridViewGodown.HeaderForeColor = System.Drawing.Color.White;
            this.dataGridViewGodown.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewGodown.Name = "dataGridViewGodown";
            this.dataGridViewGodown.RowHeadersVisible = false;
            this.dataGridViewGodown.RowTemplate.Height = 40;
            this.dataGridViewGodown.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewGodown.Size = new System.Drawing.Size(1000, 495);
            this.dataGridViewGodown.TabIndex = 3;
            this.dataGridViewGodown.Theme = Bunifu.UI.WinForms.BunifuDataGridView.PresetThemes.Light;
            this.dataGridViewGodown.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGodown_CellContentClick);
            this.dataGridViewGodown.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGodown_CellMouseEnter);
            this.dataGridViewGodown.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGodown_CellMouseLeave);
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
            // seller_name
            // 
            this.seller_name.HeaderText = "Supplier/Seller";
            this.seller_name.Name = "seller_name";
            // 
            // customer_name
            // 
            this.customer_name.HeaderText = "Customer Name";
            this.customer_name.Name = "customer_name";
            // 
            // product
            // 
            this.product.HeaderText = "Product";
            this.product.Name = "product";
            // 
            // quantity
            // 
            this.quantity.HeaderText = "Qty";
            this.quantity.Name = "quantity";
            // 
            // godown_type
            // 
            this.godown_type.HeaderText = "Godown Type";
            this.godown_type.Name = "godown_type";
            // 
            // status
            // 
            this.status.HeaderText = "Status";
            this.status.Name = "status";
            // 
            // godowner_name
            // 
            this.godowner_name.HeaderText = "Added By";
            this.godowner_name.Name = "godowner_name";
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
            // UCGodown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewGodown);
            this.Name = "UCGodown";
            this.Size = new System.Drawing.Size(1000, 495);
            this.Load += new System.EventHandler(this.UCGodown_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGodown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Bunifu.UI.WinForms.BunifuDataGridView dataGridViewGodown;
        private System.Windows.Forms.DataGridViewTextBoxColumn document;
        private System.Windows.Forms.DataGridViewTextBoxColumn s_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn seller_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn customer_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn product;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn godown_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn godowner_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn date_at;
        private System.Windows.Forms.DataGridViewImageColumn action;
    }
}
