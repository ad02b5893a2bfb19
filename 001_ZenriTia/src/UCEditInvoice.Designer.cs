using System.Drawing;
using System.Windows.Forms;
using Bunifu.UI.WinForms;

namespace ZenriTia
{
    partial class UCEditInvoice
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
            groupBoxInvoice = new GroupBox { Text = "Invoice Details", Location = new Point(10, 5), Size = new Size(780, 125) };
            lblInvoiceNo = AddValue(groupBoxInvoice, "Invoice No. :", 0, 0);
            lblOrderNo = AddValue(groupBoxInvoice, "Order No. :", 1, 0);
            lblStatus = AddValue(groupBoxInvoice, "Status :", 2, 0);
            lblInvoiceDate = AddValue(groupBoxInvoice, "Invoice Date :", 0, 1);
            lblDueDate = AddValue(groupBoxInvoice, "Due Date :", 1, 1);
            lblPaymentStatus = AddValue(groupBoxInvoice, "Payment :", 2, 1);
            lblGrandTotal = AddValue(groupBoxInvoice, "Grand Total :", 0, 2);
            lblPaid = AddValue(groupBoxInvoice, "Paid :", 1, 2);
            lblBalance = AddValue(groupBoxInvoice, "Balance :", 2, 2);
            lblSmsSent = AddValue(groupBoxInvoice, "SMS Sent :", 0, 3);

            groupBoxParty = new GroupBox { Text = "Party Details", Location = new Point(10, 135), Size = new Size(780, 80) };
            lblPartyName = AddValue(groupBoxParty, "Name :", 0, 0);
            lblPartyMobile = AddValue(groupBoxParty, "Mobile :", 1, 0);
            lblPartyGstin = AddValue(groupBoxParty, "GSTIN :", 2, 0);
            lblPartyAddress = AddValue(groupBoxParty, "Address :", 0, 1);
            lblPartyAddress.Width = 640;

            groupBoxItems = new GroupBox { Text = "Items", Location = new Point(10, 220), Size = new Size(780, 140) };
            dataGridViewItems = AddGrid(groupBoxItems);
            foreach (var header in new[] { "Sl", "Product", "HSN", "Qty", "Unit Price", "Disc %", "GST %", "GST Amt", "Amount" })
            {
                dataGridViewItems.Columns.Add(header, header);
            }
            dataGridViewItems.Columns["Product"].FillWeight = 250;

            groupBoxPayments = new GroupBox { Text = "Payments", Location = new Point(10, 365), Size = new Size(780, 140) };
            dataGridViewPayments = AddGrid(groupBoxPayments);
            dataGridViewPayments.Columns.Add("payment_id", "ID");
            dataGridViewPayments.Columns["payment_id"].Visible = false;
            foreach (var header in new[] { "Date", "Method", "Reference", "Amount", "Status", "Created By" })
            {
                dataGridViewPayments.Columns.Add(header, header);
            }
            foreach (var (name, text) in new[] { ("view_act", "View"), ("edit_act", "Edit") })
            {
                dataGridViewPayments.Columns.Add(new DataGridViewButtonColumn { Name = name, HeaderText = "", Text = text, UseColumnTextForButtonValue = true, FillWeight = 50 });
            }
            dataGridViewPayments.CellContentClick += dataGridViewPayments_CellContentClick;

            groupBoxAddPayment = new GroupBox { Text = "Add Payment", Location = new Point(10, 510), Size = new Size(780, 140) };
            drpDownPaymentMethod = helper.CreatePaymentModeDropdown(135, 20);
            txtAmount = helper.CreateTextbox(515, 20, "");
            drpDownPaymentStatus = helper.CreateStatusDropdown(135, 58);
            txtTransactionRef = helper.CreateTextbox(515, 58, "");
            txtRemarks = helper.CreateTextbox(135, 96, "");
            foreach (var (label, field, column, row) in new (string, Control, int, int)[]
            {
                ("Payment Method :", drpDownPaymentMethod, 0, 0), ("Amount :", txtAmount, 1, 0),
                ("Status :", drpDownPaymentStatus, 0, 1), ("Transaction Ref. :", txtTransactionRef, 1, 1), ("Remarks :", txtRemarks, 0, 2)
            })
            {
                groupBoxAddPayment.Controls.Add(HelperFunctions.CreateLabel(label, 15 + column * 380, 28 + row * 38));
                groupBoxAddPayment.Controls.Add(field);
            }
            btnAddPayment = HelperFunctions.CreateStyledButton("Add Payment", 515);
            btnAddPayment.Top = 92;
            btnAddPayment.Width = 160;
            btnAddPayment.DialogResult = DialogResult.None;
            btnAddPayment.Click += btnAddPayment_Click;
            groupBoxAddPayment.Controls.Add(btnAddPayment);

            panel_bottom = HelperFunctions.CreateButtonPanel();
            btnSendSms = HelperFunctions.CreateStyledButton("Send SMS", 250);
            btnSendSms.DialogResult = DialogResult.None;
            btnSendSms.Click += btnSendSms_Click;
            btnOpenEdit = HelperFunctions.CreateStyledButton("Master Edit", 410);
            btnOpenEdit.DialogResult = DialogResult.None;
            btnOpenEdit.Visible = false;
            btnOpenEdit.Click += btnOpenEdit_Click;
            panel_bottom.Controls.AddRange(new Control[] { btnSendSms, btnOpenEdit });

            AutoScroll = true;
            BackColor = Color.White;
            Font = new Font("Segoe UI", 9F);
            Name = "UCEditInvoice";
            Size = new Size(800, 725);
            Controls.AddRange(new Control[] { groupBoxInvoice, groupBoxParty, groupBoxItems, groupBoxPayments, groupBoxAddPayment, panel_bottom });
            Load += UCEditInvoice_Load;
        }

        /// <summary>
        /// Three caption-and-value columns, 24 px a row.
        /// </summary>
        private Label AddValue(GroupBox box, string caption, int column, int row)
        {
            var value = new Label { Location = new Point(105 + column * 255, 22 + row * 24), Size = new Size(150, 20), Font = new Font("Segoe UI", 9F, FontStyle.Bold), Text = "N/A" };
            box.Controls.Add(HelperFunctions.CreateLabel(caption, 15 + column * 255, 22 + row * 24));
            box.Controls.Add(value);
            return value;
        }

        private BunifuDataGridView AddGrid(GroupBox box)
        {
            var grid = new BunifuDataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                ScrollBars = ScrollBars.Vertical,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White
            };
            box.Controls.Add(grid);
            return grid;
        }

        #endregion

        private GroupBox groupBoxInvoice;
        private Label lblInvoiceNo;
        private Label lblOrderNo;
        private Label lblStatus;
        private Label lblInvoiceDate;
        private Label lblDueDate;
        private Label lblPaymentStatus;
        private Label lblGrandTotal;
        private Label lblPaid;
        private Label lblBalance;
        private Label lblSmsSent;
        private GroupBox groupBoxParty;
        private Label lblPartyName;
        private Label lblPartyMobile;
        private Label lblPartyGstin;
        private Label lblPartyAddress;
        private GroupBox groupBoxItems;
        private BunifuDataGridView dataGridViewItems;
        private GroupBox groupBoxPayments;
        private BunifuDataGridView dataGridViewPayments;
        private GroupBox groupBoxAddPayment;
        private BunifuDropdown drpDownPaymentMethod;
        private BunifuTextBox txtAmount;
        private BunifuDropdown drpDownPaymentStatus;
        private BunifuTextBox txtTransactionRef;
        private BunifuTextBox txtRemarks;
        private Button btnAddPayment;
        private Panel panel_bottom;
        private Button btnSendSms;
        private Button btnOpenEdit;
    }
}
