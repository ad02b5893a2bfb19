using System.Drawing;
using System.Windows.Forms;
using Bunifu.UI.WinForms;

namespace ZenriTia
{
    partial class UCMasterEditInvoice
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

        private void InitializeComponent()
        {
            panel_top = new Panel { Dock = DockStyle.Top, Height = 56 };
            btnGoBack = new BunifuImageButton { Location = new Point(15, 10), Size = new Size(36, 36), Image = Properties.Resources.before, Cursor = Cursors.Hand, ToolTipText = "Go Back" };
            btnGoBack.Click += btnGoBack_Click;
            lblTitle = new BunifuLabel { Text = "Master Edit Invoice", Location = new Point(60, 10), AutoSize = true, Font = new Font("Segoe UI", 12F, FontStyle.Bold) };
            lblHint = new BunifuLabel { Text = "An item's amounts and the grand total are worked out again from the unit price (GST included), the discount and the GST %.", Location = new Point(60, 34), AutoSize = true };
            panel_top.Controls.AddRange(new Control[] { btnGoBack, lblTitle, lblHint });

            groupBoxInvoice = new GroupBox { Text = "Invoice", Dock = DockStyle.Top, Height = 165, Padding = new Padding(10) };
            txtInvoiceNo = new TextBox { BorderStyle = BorderStyle.FixedSingle };
            txtOrderNo = new TextBox { BorderStyle = BorderStyle.FixedSingle };
            dtInvoiceDate = new BunifuDatePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy" };
            drpDownParty = new BunifuDropdown { DropDownStyle = ComboBoxStyle.DropDownList, BackColor = Color.White, BorderColor = Color.Silver };
            drpDownStatus = new BunifuDropdown { DropDownStyle = ComboBoxStyle.DropDownList, BackColor = Color.White, BorderColor = Color.Silver };
            drpDownStatus.Items.AddRange(new object[] { "Billed", "Cancelled" });
            drpDownPaymentStatus = new BunifuDropdown { DropDownStyle = ComboBoxStyle.DropDownList, BackColor = Color.White, BorderColor = Color.Silver };
            drpDownPaymentStatus.Items.AddRange(new object[] { "Pending", "Part Paid", "Full Paid" });
            lblGrandTotal = new Label { Font = new Font("Segoe UI", 9F, FontStyle.Bold) };
            foreach (var (label, field, column, row) in new (string, Control, int, int)[]
            {
                ("Invoice No. :", txtInvoiceNo, 0, 0), ("Order No. :", txtOrderNo, 1, 0),
                ("Invoice Date :", dtInvoiceDate, 0, 1), ("Party :", drpDownParty, 1, 1),
                ("Status :", drpDownStatus, 0, 2), ("Payment Status :", drpDownPaymentStatus, 1, 2),
                ("Grand Total :", lblGrandTotal, 0, 3)
            })
            {
                groupBoxInvoice.Controls.Add(HelperFunctions.CreateLabel(label, 15 + column * 400, 28 + row * 33));
                field.Location = new Point(125 + column * 400, 25 + row * 33);
                field.Width = 265;
                groupBoxInvoice.Controls.Add(field);
            }

            groupBoxItems = new GroupBox { Text = "Items (a row is added on the last line and removed with Delete)", Dock = DockStyle.Fill };
            dataGridViewItems = new BunifuDataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = true,
                AllowUserToDeleteRows = true,
                AllowUserToResizeRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White
            };
            foreach (var (name, header) in new[] { ("product_id", "Product ID"), ("product_name", "Product"), ("hsn_code", "HSN"), ("quantity", "Qty"),
                ("unit_price", "Unit Price"), ("discount_rate", "Disc %"), ("gst_rate", "GST %"), ("total_amount", "Amount") })
            {
                dataGridViewItems.Columns.Add(name, header);
            }
            dataGridViewItems.Columns["product_id"].Visible = false;
            dataGridViewItems.Columns["product_name"].FillWeight = 250;
            dataGridViewItems.Columns["total_amount"].ReadOnly = true;
            dataGridViewItems.CellEndEdit += dataGridViewItems_CellEndEdit;
            groupBoxItems.Controls.Add(dataGridViewItems);

            panel_bottom = new Panel { Dock = DockStyle.Bottom, Height = 70 };
            btnUpdate = HelperFunctions.CreateStyledButton("Update Invoice", 320);
            btnUpdate.Width = 180;
            btnUpdate.Top = 15;
            btnUpdate.DialogResult = DialogResult.None;
            btnUpdate.Anchor = AnchorStyles.Top;
            btnUpdate.Click += btnUpdate_Click;
            panel_bottom.Controls.Add(btnUpdate);

            BackColor = Color.White;
            Font = new Font("Segoe UI", 9F);
            Name = "UCMasterEditInvoice";
            Size = new Size(820, 700);
            // Fill first, so the docked bars keep their place around the items.
            Controls.AddRange(new Control[] { groupBoxItems, groupBoxInvoice, panel_top, panel_bottom });
            Load += UCMasterEditInvoice_Load;
        }

        #endregion

        private Panel panel_top;
        private BunifuImageButton btnGoBack;
        private BunifuLabel lblTitle;
        private BunifuLabel lblHint;
        private GroupBox groupBoxInvoice;
        private TextBox txtInvoiceNo;
        private TextBox txtOrderNo;
        private BunifuDatePicker dtInvoiceDate;
        private BunifuDropdown drpDownParty;
        private BunifuDropdown drpDownStatus;
        private BunifuDropdown drpDownPaymentStatus;
        private Label lblGrandTotal;
        private GroupBox groupBoxItems;
        private BunifuDataGridView dataGridViewItems;
        private Panel panel_bottom;
        private Button btnUpdate;
    }
}
