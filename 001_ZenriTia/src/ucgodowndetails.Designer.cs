namespace ZenriTia
{
    partial class UCGodownDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCGodownDetails));
            this.txtBoxAddBy = new System.Windows.Forms.TextBox();
            this.txtBoxCustName = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxPaymentDate = new System.Windows.Forms.TextBox();
            this.bunifuLabel12 = new Bunifu.UI.WinForms.BunifuLabel();
            this.bunifuLabel9 = new Bunifu.UI.WinForms.BunifuLabel();
            this.panelProductDetails = new System.Windows.Forms.Panel();
            this.textBoxInvoice = new System.Windows.Forms.TextBox();
            this.bunifuLabel11 = new Bunifu.UI.WinForms.BunifuLabel();
            this.groupBoxGodown = new System.Windows.Forms.GroupBox();
            this.lblGodownStatus = new Bunifu.UI.WinForms.BunifuLabel();
            this.bunifuLabel1 = new Bunifu.UI.WinForms.BunifuLabel();
            this.bunifuLabel4 = new Bunifu.UI.WinForms.BunifuLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bunifuLabel8 = new Bunifu.UI.WinForms.BunifuLabel();
            this.panelCustomerDetails = new System.Windows.Forms.Panel();
            this.bunifuLabel6 = new Bunifu.UI.WinForms.BunifuLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBoxSeller = new System.Windows.Forms.GroupBox();
            this.bunifuLabel13 = new Bunifu.UI.WinForms.BunifuLabel();
            this.panelSellerDetails = new System.Windows.Forms.Panel();
            this.textBoxSellerName = new System.Windows.Forms.TextBox();
            this.bunifuLabel19 = new Bunifu.UI.WinForms.BunifuLabel();
            this.groupBoxSupplier = new System.Windows.Forms.GroupBox();
            this.bunifuLabel17 = new Bunifu.UI.WinForms.BunifuLabel();
            this.panelSupplierDetails = new System.Windows.Forms.Panel();
            this.textBoxSupplierName = new System.Windows.Forms.TextBox();
            this.bunifuLabel18 = new Bunifu.UI.WinForms.BunifuLabel();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxGodown.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBoxSeller.SuspendLayout();
            this.groupBoxSupplier.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBoxAddBy
            // 
            this.txtBoxAddBy.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxAddBy.Location = new System.Drawing.Point(84, 24);
            this.txtBoxAddBy.Multiline = true;
            this.txtBoxAddBy.Name = "txtBoxAddBy";
            this.txtBoxAddBy.ReadOnly = true;
            this.txtBoxAddBy.Size = new System.Drawing.Size(200, 25);
            this.txtBoxAddBy.TabIndex = 30;
            // 
            // txtBoxCustName
            // 
            this.txtBoxCustName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxCustName.Location = new System.Drawing.Point(34, 36);
            this.txtBoxCustName.Multiline = true;
            this.txtBoxCustName.Name = "txtBoxCustName";
            this.txtBoxCustName.ReadOnly = true;
            this.txtBoxCustName.Size = new System.Drawing.Size(200, 25);
            this.txtBoxCustName.TabIndex = 29;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBoxGodown);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(572, 559);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "View Godown Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxPaymentDate);
            this.groupBox3.Controls.Add(this.bunifuLabel12);
            this.groupBox3.Controls.Add(this.bunifuLabel9);
            this.groupBox3.Controls.Add(this.panelProductDetails);
            this.groupBox3.Controls.Add(this.textBoxInvoice);
            this.groupBox3.Controls.Add(this.bunifuLabel11);
            this.groupBox3.Location = new System.Drawing.Point(17, 317);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(541, 223);
            this.groupBox3.TabIndex = 35;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Product Details";
            // 
            // textBoxPaymentDate
            // 
            this.textBoxPaymentDate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPaymentDate.Location = new System.Drawing.Point(263, 36);
            this.textBoxPaymentDate.Multiline = true;
            this.textBoxPaymentDate.Name = "textBoxPaymentDate";
            this.textBoxPaymentDate.ReadOnly = true;
            this.textBoxPaymentDate.Size = new System.Drawing.Size(200, 25);
            this.textBoxPaymentDate.TabIndex = 36;
            // 
            // bunifuLabel12
            // 
            this.bunifuLabel12.AllowParentOverrides = false;
            this.bunifuLabel12.AutoEllipsis = false;
            this.bunifuLabel12.CursorType = null;
            this.bunifuLabel12.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bunifuLabel12.Location = new System.Drawing.Point(265, 19);
            this.bunifuLabel12.Name = "bunifuLabel12";
            this.bunifuLabel12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel12.Size = new System.Drawing.Size(80, 15);
            this.bunifuLabel12.TabIndex = 35;
            this.bunifuLabel12.Text = "Payment Date :";
            this.bunifuLabel12.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.bunifuLabel12.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // bunifuLabel9
            // 
            this.bunifuLabel9.AllowParentOverrides = false;
            this.bunifuLabel9.AutoEllipsis = false;
            this.bunifuLabel9.CursorType = null;
            this.bunifuLabel9.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bunifuLabel9.Location = new System.Drawing.Point(37, 81);
            this.bunifuLabel9.Name = "bunifuLabel9";
            this.bunifuLabel9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel9.Size = new System.Drawing.Size(53, 15);
            this.bunifuLabel9.TabIndex = 34;
            this.bunifuLabel9.Text = "Products :";
            this.bunifuLabel9.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.bunifuLabel9.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // panelProductDetails
            // 
            this.panelProductDetails.AutoScroll = true;
            this.panelProductDetails.Location = new System.Drawing.Point(34, 97);
            this.panelProductDetails.Name = "panelProductDetails";
            this.panelProductDetails.Size = new System.Drawing.Size(479, 107);
            this.panelProductDetails.TabIndex = 33;
            // 
            // textBoxInvoice
            // 
            this.textBoxInvoice.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInvoice.Location = new System.Drawing.Point(34, 36);
            this.textBoxInvoice.Multiline = true;
            this.textBoxInvoice.Name = "textBoxInvoice";
            this.textBoxInvoice.ReadOnly = true;
            this.textBoxInvoice.Size = new System.Drawing.Size(200, 25);
            this.textBoxInvoice.TabIndex = 29;
            // 
            // bunifuLabel11
            // 
            this.bunifuLabel11.AllowParentOverrides = false;
            this.bunifuLabel11.AutoEllipsis = false;
            this.bunifuLabel11.CursorType = null;
            this.bunifuLabel11.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bunifuLabel11.Location = new System.Drawing.Point(36, 19);
            this.bunifuLabel11.Name = "bunifuLabel11";
            this.bunifuLabel11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel11.Size = new System.Drawing.Size(63, 15);
            this.bunifuLabel11.TabIndex = 2;
            this.bunifuLabel11.Text = "Invoice  No :";
            this.bunifuLabel11.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.bunifuLabel11.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // groupBoxGodown
            // 
            this.groupBoxGodown.Controls.Add(this.lblGodownStatus);
            this.groupBoxGodown.Controls.Add(this.bunifuLabel1);
            this.groupBoxGodown.Controls.Add(this.txtBoxAddBy);
            this.groupBoxGodown.Controls.Add(this.bunifuLabel4);
            this.groupBoxGodown.Location = new System.Drawing.Point(17, 14);
            this.groupBoxGodown.Name = "groupBoxGodown";
            this.groupBoxGodown.Size = new System.Drawing.Size(541, 64);
            this.groupBoxGodown.TabIndex = 5;
            this.groupBoxGodown.TabStop = false;
            this.groupBoxGodown.Text = "Godown Details";
            // 
            // lblGodownStatus
            // 
            this.lblGodownStatus.AllowParentOverrides = false;
            this.lblGodownStatus.AutoEllipsis = false;
            this.lblGodownStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGodownStatus.CursorType = System.Windows.Forms.Cursors.Default;
            this.lblGodownStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGodownStatus.Location = new System.Drawing.Point(423, 28);
            this.lblGodownStatus.Name = "lblGodownStatus";
            this.lblGodownStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGodownStatus.Size = new System.Drawing.Size(56, 17);
            this.lblGodownStatus.TabIndex = 32;
            this.lblGodownStatus.Text = "In or Out";
            this.lblGodownStatus.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblGodownStatus.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // bunifuLabel1
            // 
            this.bunifuLabel1.AllowParentOverrides = false;
            this.bunifuLabel1.AutoEllipsis = false;
            this.bunifuLabel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.bunifuLabel1.CursorType = System.Windows.Forms.Cursors.Default;
            this.bunifuLabel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuLabel1.Location = new System.Drawing.Point(324, 28);
            this.bunifuLabel1.Name = "bunifuLabel1";
            this.bunifuLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel1.Size = new System.Drawing.Size(93, 17);
            this.bunifuLabel1.TabIndex = 31;
            this.bunifuLabel1.Text = "Godown Type : ";
            this.bunifuLabel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.bunifuLabel1.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // bunifuLabel4
            // 
            this.bunifuLabel4.AllowParentOverrides = false;
            this.bunifuLabel4.AutoEllipsis = false;
            this.bunifuLabel4.CursorType = null;
            this.bunifuLabel4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bunifuLabel4.Location = new System.Drawing.Point(34, 26);
            this.bunifuLabel4.Name = "bunifuLabel4";
            this.bunifuLabel4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel4.Size = new System.Drawing.Size(44, 15);
            this.bunifuLabel4.TabIndex = 0;
            this.bunifuLabel4.Text = "Add By :";
            this.bunifuLabel4.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.bunifuLabel4.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bunifuLabel8);
            this.groupBox1.Controls.Add(this.panelCustomerDetails);
            this.groupBox1.Controls.Add(this.txtBoxCustName);
            this.groupBox1.Controls.Add(this.bunifuLabel6);
            this.groupBox1.Location = new System.Drawing.Point(17, 87);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(541, 224);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Customer Details";
            // 
            // bunifuLabel8
            // 
            this.bunifuLabel8.AllowParentOverrides = false;
            this.bunifuLabel8.AutoEllipsis = false;
            this.bunifuLabel8.CursorType = null;
            this.bunifuLabel8.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bunifuLabel8.Location = new System.Drawing.Point(37, 76);
            this.bunifuLabel8.Name = "bunifuLabel8";
            this.bunifuLabel8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel8.Size = new System.Drawing.Size(96, 15);
            this.bunifuLabel8.TabIndex = 34;
            this.bunifuLabel8.Text = "Customer Details :";
            this.bunifuLabel8.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.bunifuLabel8.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // panelCustomerDetails
            // 
            this.panelCustomerDetails.AutoScroll = true;
            this.panelCustomerDetails.Location = new System.Drawing.Point(34, 92);
            this.panelCustomerDetails.Name = "panelCustomerDetails";
            this.panelCustomerDetails.Size = new System.Drawing.Size(475, 115);
            this.panelCustomerDetails.TabIndex = 33;
            // 
            // bunifuLabel6
            // 
            this.bunifuLabel6.AllowParentOverrides = false;
            this.bunifuLabel6.AutoEllipsis = false;
            this.bunifuLabel6.AutoSize = false;
            this.bunifuLabel6.CursorType = null;
            this.bunifuLabel6.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bunifuLabel6.Location = new System.Drawing.Point(34, 19);
            this.bunifuLabel6.Name = "bunifuLabel6";
            this.bunifuLabel6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel6.Size = new System.Drawing.Size(93, 25);
            this.bunifuLabel6.TabIndex = 2;
            this.bunifuLabel6.Text = "Customer Name :";
            this.bunifuLabel6.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.bunifuLabel6.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(10, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(580, 585);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBoxSeller);
            this.tabPage3.Controls.Add(this.groupBoxSupplier);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(572, 559);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Seller Details";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBoxSeller
            // 
            this.groupBoxSeller.Controls.Add(this.bunifuLabel13);
            this.groupBoxSeller.Controls.Add(this.panelSellerDetails);
            this.groupBoxSeller.Controls.Add(this.textBoxSellerName);
            this.groupBoxSeller.Controls.Add(this.bunifuLabel19);
            this.groupBoxSeller.Location = new System.Drawing.Point(16, 288);
            this.groupBoxSeller.Name = "groupBoxSeller";
            this.groupBoxSeller.Size = new System.Drawing.Size(540, 265);
            this.groupBoxSeller.TabIndex = 38;
            this.groupBoxSeller.TabStop = false;
            this.groupBoxSeller.Text = "Seller Details";
            this.groupBoxSeller.Visible = false;
            // 
            // bunifuLabel13
            // 
            this.bunifuLabel13.AllowParentOverrides = false;
            this.bunifuLabel13.AutoEllipsis = false;
            this.bunifuLabel13.CursorType = null;
            this.bunifuLabel13.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bunifuLabel13.Location = new System.Drawing.Point(39, 77);
            this.bunifuLabel13.Name = "bunifuLabel13";
            this.bunifuLabel13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel13.Size = new System.Drawing.Size(72, 15);
            this.bunifuLabel13.TabIndex = 34;
            this.bunifuLabel13.Text = "Seller Details :";
            this.bunifuLabel13.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.bunifuLabel13.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // panelSellerDetails
            // 
            this.panelSellerDetails.AutoScroll = true;
            this.panelSellerDetails.Location = new System.Drawing.Point(36, 94);
            this.panelSellerDetails.Name = "panelSellerDetails";
            this.panelSellerDetails.Size = new System.Drawing.Size(480, 150);
            this.panelSellerDetails.TabIndex = 33;
            // 
            // textBoxSellerName
            // 
            this.textBoxSellerName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSellerName.Location = new System.Drawing.Point(34, 36);
            this.textBoxSellerName.Multiline = true;
            this.textBoxSellerName.Name = "textBoxSellerName";
            this.textBoxSellerName.ReadOnly = true;
            this.textBoxSellerName.Size = new System.Drawing.Size(200, 25);
            this.textBoxSellerName.TabIndex = 29;
            // 
            // bunifuLabel19
            // 
            this.bunifuLabel19.AllowParentOverrides = false;
            this.bunifuLabel19.AutoEllipsis = false;
            this.bunifuLabel19.CursorType = null;
            this.bunifuLabel19.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bunifuLabel19.Location = new System.Drawing.Point(36, 19);
            this.bunifuLabel19.Name = "bunifuLabel19";
            this.bunifuLabel19.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel19.Size = new System.Drawing.Size(69, 15);
            this.bunifuLabel19.TabIndex = 2;
            this.bunifuLabel19.Text = "Seller Name :";
            this.bunifuLabel19.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.bunifuLabel19.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // groupBoxSupplier
            // 
            this.groupBoxSupplier.Controls.Add(this.bunifuLabel17);
            this.groupBoxSupplier.Controls.Add(this.panelSupplierDetails);
            this.groupBoxSupplier.Controls.Add(this.textBoxSupplierName);
            this.groupBoxSupplier.Controls.Add(this.bunifuLabel18);
            this.groupBoxSupplier.Location = new System.Drawing.Point(16, 15);
            this.groupBoxSupplier.Name = "groupBoxSupplier";
            this.groupBoxSupplier.Size = new System.Drawing.Size(540, 265);
            this.groupBoxSupplier.TabIndex = 37;
            this.groupBoxSupplier.TabStop = false;
            this.groupBoxSupplier.Text = "Supplier Details";
            this.groupBoxSupplier.Visible = false;
            // 
            // bunifuLabel17
            // 
            this.bunifuLabel17.AllowParentOverrides = false;
            this.bunifuLabel17.AutoEllipsis = false;
            this.bunifuLabel17.CursorType = null;
            this.bunifuLabel17.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bunifuLabel17.Location = new System.Drawing.Point(36, 80);
            this.bunifuLabel17.Name = "bunifuLabel17";
            this.bunifuLabel17.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel17.Size = new System.Drawing.Size(87, 15);
            this.bunifuLabel17.TabIndex = 34;
            this.bunifuLabel17.Text = "Supplier Details :";
            this.bunifuLabel17.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.bunifuLabel17.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // panelSupplierDetails
            // 
            this.panelSupplierDetails.AutoScroll = true;
            this.panelSupplierDetails.Location = new System.Drawing.Point(34, 96);
            this.panelSupplierDetails.Name = "panelSupplierDetails";
            this.panelSupplierDetails.Size = new System.Drawing.Size(480, 150);
            this.panelSupplierDetails.TabIndex = 33;
            // 
            // textBoxSupplierName
            // 
            this.textBoxSupplierName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSupplierName.Location = new System.Drawing.Point(34, 36);
            this.textBoxSupplierName.Multiline = true;
            this.textBoxSupplierName.Name = "textBoxSupplierName";
            this.textBoxSupplierName.ReadOnly = true;
            this.textBoxSupplierName.Size = new System.Drawing.Size(200, 25);
            this.textBoxSupplierName.TabIndex = 29;
            // 
            // bunifuLabel18
            // 
            this.bunifuLabel18.AllowParentOverrides = false;
            this.bunifuLabel18.AutoEllipsis = false;
            this.bunifuLabel18.CursorType = null;
            this.bunifuLabel18.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bunifuLabel18.Location = new System.Drawing.Point(36, 19);
            this.bunifuLabel18.Name = "bunifuLabel18";
            this.bunifuLabel18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel18.Size = new System.Drawing.Size(84, 15);
            this.bunifuLabel18.TabIndex = 2;
            this.bunifuLabel18.Text = "Supplier Name :";
            this.bunifuLabel18.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.bunifuLabel18.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // UCGodownDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UCGodownDetails";
            this.Size = new System.Drawing.Size(600, 600);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBoxGodown.ResumeLayout(false);
            this.groupBoxGodown.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBoxSeller.ResumeLayout(false);
            this.groupBoxSeller.PerformLayout();
            this.groupBoxSupplier.ResumeLayout(false);
            this.groupBoxSupplier.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox txtBoxAddBy;
        private System.Windows.Forms.TextBox txtBoxCustName;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel6;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel4;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.GroupBox groupBoxGodown;
        private Bunifu.UI.WinForms.BunifuLabel lblGodownStatus;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel1;
        private System.Windows.Forms.Panel panelCustomerDetails;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel8;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxPaymentDate;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel12;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel9;
        private System.Windows.Forms.Panel panelProductDetails;
        private System.Windows.Forms.TextBox textBoxInvoice;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel11;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBoxSeller;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel13;
        private System.Windows.Forms.Panel panelSellerDetails;
        private System.Windows.Forms.TextBox textBoxSellerName;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel19;
        private System.Windows.Forms.GroupBox groupBoxSupplier;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel17;
        private System.Windows.Forms.Panel panelSupplierDetails;
        private System.Windows.Forms.TextBox textBoxSupplierName;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel18;
    }
}
