using System.Windows.Forms;

namespace ZenriTia
{
    partial class UCReturns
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            panelReturns = new Panel();
            dataGridViewReturns = new Bunifu.UI.WinForms.BunifuDataGridView();
            document = new DataGridViewTextBoxColumn();
            s_no = new DataGridViewTextBoxColumn();
            customer_name = new DataGridViewTextBoxColumn();
            customer_phone = new DataGridViewTextBoxColumn();
            order_id = new DataGridViewTextBoxColumn();
            product_id = new DataGridViewTextBoxColumn();
            product_damage = new DataGridViewTextBoxColumn();
            return_from = new DataGridViewTextBoxColumn();
            return_date = new DataGridViewTextBoxColumn();
            status = new DataGridViewTextBoxColumn();
            date_at = new DataGridViewTextBoxColumn();
            action = new DataGridViewImageColumn();
            panelReturns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewReturns).BeginInit();
            SuspendLayout();
            // 
            // panelReturns
            // 
            panelReturns.Controls.Add(dataGridViewReturns);
            panelReturns.Dock = DockStyle.Fill;
            panelReturns.Location = new System.Drawing.Point(0, 0);
            panelReturns.Name = "panelReturns";
            panelReturns.Size = new System.Drawing.Size(1000, 495);
            panelReturns.TabIndex = 0;
            // 
            // dataGridViewReturns
            // 
            dataGridViewReturns.AllowCustomTheming = false;
            dataGridViewReturns.AllowUserToAddRows = false;
            dataGridViewReturns.AllowUserToDeleteRows = false;
            dataGridViewReturns.AllowUserToResizeRows = false;
            dataGridViewReturns.BackgroundColor = System.Drawing.Color.White;
            dataGridViewReturns.BorderStyle = BorderStyle.None;
            dataGridViewReturns.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewReturns.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewReturns.Columns.AddRange(new DataGridViewColumn[] { document, s_no, customer_name, customer_phone, order_id, product_id, product_damage, return_from, return_date, status, date_at, action });
            dataGridViewReturns.CurrentTheme.AlternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            dataGridViewReturns.CurrentTheme.AlternatingRowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewReturns.CurrentTheme.AlternatingRowsStyle.ForeColor = System.Drawing.Color.Black;
            dataGridViewReturns.CurrentTheme.AlternatingRowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            dataGridViewReturns.CurrentTheme.AlternatingRowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewReturns.CurrentTheme.BackColor = System.Drawing.Color.White;
            dataGridViewReturns.CurrentTheme.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            dataGridViewReturns.CurrentTheme.HeaderStyle.BackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewReturns.CurrentTheme.HeaderStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            dataGridViewReturns.CurrentTheme.HeaderStyle.ForeColor = System.Drawing.Color.White;
            dataGridViewReturns.CurrentTheme.HeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            dataGridViewReturns.CurrentTheme.HeaderStyle.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewReturns.CurrentTheme.Name = null;
            dataGridViewReturns.CurrentTheme.RowsStyle.BackColor = System.Drawing.Color.White;
            dataGridViewReturns.CurrentTheme.RowsStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewReturns.CurrentTheme.RowsStyle.ForeColor = System.Drawing.Color.Black;
            dataGridViewReturns.CurrentTheme.RowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            dataGridViewReturns.CurrentTheme.RowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewReturns.Dock = DockStyle.Fill;
            dataGridViewReturns.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGridViewReturns.GridColor = System.Drawing.Color.FromArgb(221, 238, 255);
            dataGridViewReturns.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewReturns.HeaderBgColor = System.Drawing.Color.Empty;
            dataGridViewReturns.HeaderForeColor = System.Drawing.Color.White;
            dataGridViewReturns.Location = new System.Drawing.Point(0, 0);
            dataGridViewReturns.Name = "dataGridViewReturns";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(248, 251, 255);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewReturns.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewReturns.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(24, 115, 204);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGridViewReturns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewReturns.ColumnHeadersHeight = 40;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(210, 232, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dataGridViewReturns.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewReturns.EnableHeadersVisualStyles = false;
            dataGridViewReturns.RowHeadersVisible = false;
            dataGridViewReturns.RowTemplate.Height = 40;
            dataGridViewReturns.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridViewReturns.Size = new System.Drawing.Size(1000, 495);
            dataGridViewReturns.TabIndex = 3;
            dataGridViewReturns.Theme = Bunifu.UI.WinForms.BunifuDataGridView.PresetThemes.Aqua;
            dataGridViewReturns.CellContentClick += dataGridViewReturns_CellContentClick;
            dataGridViewReturns.CellMouseEnter += dataGridViewReturns_CellMouseEnter;
            dataGridViewReturns.CellMouseLeave += dataGridViewReturns_CellMouseLeave;
            // 
            // document
            // 
            document.HeaderText = "document";
            document.Name = "document";
            // 
            // s_no
            // 
            s_no.HeaderText = "S. No.";
            s_no.Name = "s_no";
            // 
            // customer_name
            // 
            customer_name.HeaderText = "Customer Name";
            customer_name.Name = "customer_name";
            // 
            // customer_phone
            // 
            customer_phone.HeaderText = "Phone";
            customer_phone.Name = "customer_phone";
            // 
            // order_id
            // 
            order_id.HeaderText = "Order ID";
            order_id.Name = "order_id";
            // 
            // product_id
            // 
            product_id.HeaderText = "Product";
            product_id.Name = "product_id";
            // 
            // product_damage
            // 
            product_damage.HeaderText = "Damage Status";
            product_damage.Name = "product_damage";
            // 
            // return_from
            // 
            return_from.HeaderText = "Return From";
            return_from.Name = "return_from";
            // 
            // return_date
            // 
            return_date.HeaderText = "Return Date";
            return_date.Name = "return_date";
            // 
            // status
            // 
            status.HeaderText = "Return Status";
            status.Name = "status";
            // 
            // date_at
            // 
            date_at.HeaderText = "Date Added";
            date_at.Name = "date_at";
            // 
            // action
            // 
            action.HeaderText = "Action";
            action.Image = Properties.Resources.zoom;
            action.Name = "action";
            action.Resizable = DataGridViewTriState.True;
            action.SortMode = DataGridViewColumnSortMode.Automatic;
            action.ToolTipText = "View Details";
            // 
            // UCReturns
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelReturns);
            Name = "UCReturns";
            Size = new System.Drawing.Size(1000, 495);
            Load += UCReturns_Load;
            panelReturns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewReturns).EndInit();
            ResumeLayout(false);
        }

        private Panel panelReturns;
        private Bunifu.UI.WinForms.BunifuDataGridView dataGridViewReturns;
        private DataGridViewTextBoxColumn document;
        private DataGridViewTextBoxColumn s_no;
        private DataGridViewTextBoxColumn customer_name;
        private DataGridViewTextBoxColumn customer_phone;
        private DataGridViewTextBoxColumn order_id;
        private DataGridViewTextBoxColumn product_id;
        private DataGridViewTextBoxColumn product_damage;
        private DataGridViewTextBoxColumn return_from;
        private DataGridViewTextBoxColumn return_date;
        private DataGridViewTextBoxColumn status;
        private DataGridViewTextBoxColumn date_at;
        private DataGridViewImageColumn action;
        #endregion
    }
}
