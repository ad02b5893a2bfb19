namespace ZenriTia
{
    partial class UCInvoices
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
            this.dataGridViewInvoices = new Bunifu.UI.WinForms.BunifuDataGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelInvoice = new System.Windows.Forms.Panel();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.document = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.order_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoice_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.party = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoice_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grand_total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.due_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoice_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payment_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sms_sent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdf_act = new System.Windows.Forms.DataGridViewImageColumn();
            this.sms_act = new System.Windows.Forms.DataGridViewImageColumn();
            this.edit_act = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInvoices)).BeginInit();
            this.panelInvoice.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewInvoices
            // 
            this.dataGridViewInvoices.AllowCustomTheming = false;
            this.dataGridViewInvoices.AllowUserToAddRows = false;
            this.dataGridViewInvoices.AllowUserToDeleteRows = false;
            this.dataGridViewInvoices.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewInvoices.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewInvoices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewInvoices.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewInvoices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewInvoices.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridViewInvoices.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 11.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewInvoices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewInvoices.ColumnHeadersHeight = 40;
            this.dataGridViewInvoices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.document,
            this.order_no,
            this.invoice_no,
            this.party,
            this.invoice_date,
            this.grand_total,
            this.due_date,
            this.invoice_status,
            this.payment_status,
            this.sms_sent,
            this.pdf_act,
            this.sms_act,
            this.edit_act});
            this.dataGridViewInvoices.CurrentTheme.AlternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            this.dataGridViewInvoices.CurrentTheme.AlternatingRowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewInvoices.CurrentTheme.AlternatingRowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewInvoices.CurrentTheme.AlternatingRowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            this.dataGridViewInvoices.CurrentTheme.AlternatingRowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewInvoices.CurrentTheme.BackColor = System.Drawing.Color.White;
            this.dataGridViewInvoices.CurrentTheme.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            this.dataGridViewInvoices.CurrentTheme.HeaderStyle.BackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewInvoices.CurrentTheme.HeaderStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 11.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewInvoices.CurrentTheme.HeaderStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridViewInvoices.CurrentTheme.HeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            this.dataGridViewInvoices.CurrentTheme.HeaderStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewInvoices.CurrentTheme.Name = null;
            this.dataGridViewInvoices.CurrentTheme.RowsStyle.BackColor = System.Drawing.Color.White;
            this.dataGridViewInvoices.CurrentTheme.RowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewInvoices.CurrentTheme.RowsStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewInvoices.CurrentTheme.RowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            this.dataGridViewInvoices.CurrentTheme.RowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewInvoices.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewInvoices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewInvoices.EnableHeadersVisualStyles = false;
            this.dataGridViewInvoices.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            this.dataGridViewInvoices.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewInvoices.HeaderBgColor = System.Drawing.Color.Empty;
            this.dataGridViewInvoices.HeaderForeColor = System.Drawing.Color.White;
            this.dataGridViewInvoices.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewInvoices.Name = "dataGridViewInvoices";
            this.dataGridViewInvoices.RowHeadersVisible = false;
            this.dataGridViewInvoices.RowTemplate.Height = 40;
            this.dataGridViewInvoices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewInvoices.Size = new System.Drawing.Size(1000, 495);
            this.dataGridViewInvoices.TabIndex = 2;
            this.dataGridViewInvoices.Theme = Bunifu.UI.WinForms.BunifuDataGridView.PresetThemes.Light;
            this.dataGridViewInvoices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewInvoices_CellContentClick);
            this.dataGridViewInvoices.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewInvoices_CellFormatting);
            this.dataGridViewInvoices.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewInvoices_CellMouseEnter);
            this.dataGridViewInvoices.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewInvoices_CellMouseLeave);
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
            // panelInvoice
            // 
            this.panelInvoice.Controls.Add(this.dataGridViewInvoices);
            this.panelInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInvoice.Location = new System.Drawing.Point(0, 0);
            this.panelInvoice.Name = "panelInvoice";
            this.panelInvoice.Size = new System.Drawing.Size(1000, 495);
            this.panelInvoice.TabIndex = 1;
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
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.HeaderText = "Edit";
            this.dataGridViewImageColumn3.Image = global::ZenriTia.Properties.Resources.edit_button;
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn3.ToolTipText = "View Details";
            this.dataGridViewImageColumn3.Width = 91;
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.HeaderText = "Del";
            this.dataGridViewImageColumn4.Image = global::ZenriTia.Properties.Resources.delete_btn;
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn4.ToolTipText = "View Details";
            this.dataGridViewImageColumn4.Width = 91;
            // 
            // document
            // 
            this.document.HeaderText = "document";
            this.document.Name = "document";
            // 
            // order_no
            // 
            this.order_no.HeaderText = "Order No.";
            this.order_no.Name = "order_no";
            // 
            // invoice_no
            // 
            this.invoice_no.HeaderText = "Invoice No.";
            this.invoice_no.Name = "invoice_no";
            // 
            // party
            // 
            this.party.HeaderText = "Shopkeeper";
            this.party.Name = "party";
            // 
            // invoice_date
            // 
            this.invoice_date.HeaderText = "Dated";
            this.invoice_date.Name = "invoice_date";
            // 
            // grand_total
            // 
            this.grand_total.HeaderText = "Total";
            this.grand_total.Name = "grand_total";
            // 
            // due_date
            // 
            this.due_date.HeaderText = "Due";
            this.due_date.Name = "due_date";
            // 
            // invoice_status
            // 
            this.invoice_status.HeaderText = "Status";
            this.invoice_status.Name = "invoice_status";
            // 
            // payment_status
            // 
            this.payment_status.HeaderText = "Payment";
            this.payment_status.Name = "payment_status";
            // 
            // sms_sent
            // 
            this.sms_sent.HeaderText = "Msg Sent";
            this.sms_sent.Name = "sms_sent";
            // 
            // pdf_act
            // 
            this.pdf_act.HeaderText = "PDF";
            this.pdf_act.Image = global::ZenriTia.Properties.Resources.pdf32;
            this.pdf_act.Name = "pdf_act";
            // 
            // sms_act
            // 
            this.sms_act.HeaderText = "MSG";
            this.sms_act.Image = global::ZenriTia.Properties.Resources.whatsapp;
            this.sms_act.Name = "sms_act";
            // 
            // edit_act
            // 
            this.edit_act.HeaderText = "Edit";
            this.edit_act.Image = global::ZenriTia.Properties.Resources.edit_button;
            this.edit_act.Name = "edit_act";
            this.edit_act.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.edit_act.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.edit_act.ToolTipText = "View Details";
            // 
            // UCInvoices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelInvoice);
            this.Name = "UCInvoices";
            this.Size = new System.Drawing.Size(1000, 495);
            this.Load += new System.EventHandler(this.UCInvoices_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInvoices)).EndInit();
            this.panelInvoice.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Bunifu.UI.WinForms.BunifuDataGridView dataGridViewInvoices;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Panel panelInvoice;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn document;
        private System.Windows.Forms.DataGridViewTextBoxColumn order_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoice_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn party;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoice_date;
        private System.Windows.Forms.DataGridViewTextBoxColumn grand_total;
        private System.Windows.Forms.DataGridViewTextBoxColumn due_date;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoice_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn payment_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn sms_sent;
        private System.Windows.Forms.DataGridViewImageColumn pdf_act;
        private System.Windows.Forms.DataGridViewImageColumn sms_act;
        private System.Windows.Forms.DataGridViewImageColumn edit_act;
    }
}
