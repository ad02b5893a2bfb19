namespace ZenriTia
{
    partial class UCDeliveryDetails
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
            this.groupBoxDelivery = new System.Windows.Forms.GroupBox();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.lblMobile = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.lblContactPerson = new System.Windows.Forms.Label();
            this.txtContactPerson = new System.Windows.Forms.TextBox();
            this.lblShopNo = new System.Windows.Forms.Label();
            this.txtShopNo = new System.Windows.Forms.TextBox();
            this.lblPinCode = new System.Windows.Forms.Label();
            this.txtPinCode = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.lblOrderDetails = new System.Windows.Forms.Label();
            this.txtOrderDetails = new System.Windows.Forms.TextBox();
            this.lblPaymentDetails = new System.Windows.Forms.Label();
            this.txtPaymentDetails = new System.Windows.Forms.TextBox();
            this.lblAddBy = new System.Windows.Forms.Label();
            this.txtAddBy = new System.Windows.Forms.TextBox();
            this.lblDateAt = new System.Windows.Forms.Label();
            this.txtDateAt = new System.Windows.Forms.TextBox();
            this.groupBoxDelivery.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDelivery
            // 
            this.groupBoxDelivery.Controls.Add(this.lblCustomerName);
            this.groupBoxDelivery.Controls.Add(this.txtCustomerName);
            this.groupBoxDelivery.Controls.Add(this.lblMobile);
            this.groupBoxDelivery.Controls.Add(this.txtMobile);
            this.groupBoxDelivery.Controls.Add(this.lblContactPerson);
            this.groupBoxDelivery.Controls.Add(this.txtContactPerson);
            this.groupBoxDelivery.Controls.Add(this.lblShopNo);
            this.groupBoxDelivery.Controls.Add(this.txtShopNo);
            this.groupBoxDelivery.Controls.Add(this.lblPinCode);
            this.groupBoxDelivery.Controls.Add(this.txtPinCode);
            this.groupBoxDelivery.Controls.Add(this.lblAddress);
            this.groupBoxDelivery.Controls.Add(this.txtAddress);
            this.groupBoxDelivery.Controls.Add(this.lblStatus);
            this.groupBoxDelivery.Controls.Add(this.txtStatus);
            this.groupBoxDelivery.Controls.Add(this.lblNote);
            this.groupBoxDelivery.Controls.Add(this.txtNote);
            this.groupBoxDelivery.Controls.Add(this.lblOrderDetails);
            this.groupBoxDelivery.Controls.Add(this.txtOrderDetails);
            this.groupBoxDelivery.Controls.Add(this.lblPaymentDetails);
            this.groupBoxDelivery.Controls.Add(this.txtPaymentDetails);
            this.groupBoxDelivery.Controls.Add(this.lblAddBy);
            this.groupBoxDelivery.Controls.Add(this.txtAddBy);
            this.groupBoxDelivery.Controls.Add(this.lblDateAt);
            this.groupBoxDelivery.Controls.Add(this.txtDateAt);
            this.groupBoxDelivery.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDelivery.Location = new System.Drawing.Point(12, 10);
            this.groupBoxDelivery.Name = "groupBoxDelivery";
            this.groupBoxDelivery.Size = new System.Drawing.Size(495, 547);
            this.groupBoxDelivery.TabIndex = 0;
            this.groupBoxDelivery.TabStop = false;
            this.groupBoxDelivery.Text = "Delivery Details";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Location = new System.Drawing.Point(16, 29);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.TabIndex = 0;
            this.lblCustomerName.Text = "Customer Name :";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(150, 25);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.ReadOnly = true;
            this.txtCustomerName.Size = new System.Drawing.Size(330, 25);
            this.txtCustomerName.TabIndex = 1;
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new System.Drawing.Point(16, 61);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.TabIndex = 2;
            this.lblMobile.Text = "Mobile :";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(150, 57);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.ReadOnly = true;
            this.txtMobile.Size = new System.Drawing.Size(330, 25);
            this.txtMobile.TabIndex = 3;
            // 
            // lblContactPerson
            // 
            this.lblContactPerson.AutoSize = true;
            this.lblContactPerson.Location = new System.Drawing.Point(16, 93);
            this.lblContactPerson.Name = "lblContactPerson";
            this.lblContactPerson.TabIndex = 4;
            this.lblContactPerson.Text = "Contact Person :";
            // 
            // txtContactPerson
            // 
            this.txtContactPerson.Location = new System.Drawing.Point(150, 89);
            this.txtContactPerson.Name = "txtContactPerson";
            this.txtContactPerson.ReadOnly = true;
            this.txtContactPerson.Size = new System.Drawing.Size(330, 25);
            this.txtContactPerson.TabIndex = 5;
            // 
            // lblShopNo
            // 
            this.lblShopNo.AutoSize = true;
            this.lblShopNo.Location = new System.Drawing.Point(16, 125);
            this.lblShopNo.Name = "lblShopNo";
            this.lblShopNo.TabIndex = 6;
            this.lblShopNo.Text = "Shop :";
            // 
            // txtShopNo
            // 
            this.txtShopNo.Location = new System.Drawing.Point(150, 121);
            this.txtShopNo.Name = "txtShopNo";
            this.txtShopNo.ReadOnly = true;
            this.txtShopNo.Size = new System.Drawing.Size(330, 25);
            this.txtShopNo.TabIndex = 7;
            // 
            // lblPinCode
            // 
            this.lblPinCode.AutoSize = true;
            this.lblPinCode.Location = new System.Drawing.Point(16, 157);
            this.lblPinCode.Name = "lblPinCode";
            this.lblPinCode.TabIndex = 8;
            this.lblPinCode.Text = "Pin Code :";
            // 
            // txtPinCode
            // 
            this.txtPinCode.Location = new System.Drawing.Point(150, 153);
            this.txtPinCode.Name = "txtPinCode";
            this.txtPinCode.ReadOnly = true;
            this.txtPinCode.Size = new System.Drawing.Size(330, 25);
            this.txtPinCode.TabIndex = 9;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(16, 189);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.TabIndex = 10;
            this.lblAddress.Text = "Address :";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(150, 185);
            this.txtAddress.Multiline = true;
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(330, 45);
            this.txtAddress.TabIndex = 11;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(16, 241);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 12;
            this.lblStatus.Text = "Status :";
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(150, 237);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(330, 25);
            this.txtStatus.TabIndex = 13;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(16, 273);
            this.lblNote.Name = "lblNote";
            this.lblNote.TabIndex = 14;
            this.lblNote.Text = "Note :";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(150, 269);
            this.txtNote.Multiline = true;
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Name = "txtNote";
            this.txtNote.ReadOnly = true;
            this.txtNote.Size = new System.Drawing.Size(330, 45);
            this.txtNote.TabIndex = 15;
            // 
            // lblOrderDetails
            // 
            this.lblOrderDetails.AutoSize = true;
            this.lblOrderDetails.Location = new System.Drawing.Point(16, 325);
            this.lblOrderDetails.Name = "lblOrderDetails";
            this.lblOrderDetails.TabIndex = 16;
            this.lblOrderDetails.Text = "Order Details :";
            // 
            // txtOrderDetails
            // 
            this.txtOrderDetails.Location = new System.Drawing.Point(150, 321);
            this.txtOrderDetails.Multiline = true;
            this.txtOrderDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOrderDetails.Name = "txtOrderDetails";
            this.txtOrderDetails.ReadOnly = true;
            this.txtOrderDetails.Size = new System.Drawing.Size(330, 70);
            this.txtOrderDetails.TabIndex = 17;
            // 
            // lblPaymentDetails
            // 
            this.lblPaymentDetails.AutoSize = true;
            this.lblPaymentDetails.Location = new System.Drawing.Point(16, 402);
            this.lblPaymentDetails.Name = "lblPaymentDetails";
            this.lblPaymentDetails.TabIndex = 18;
            this.lblPaymentDetails.Text = "Payment Details :";
            // 
            // txtPaymentDetails
            // 
            this.txtPaymentDetails.Location = new System.Drawing.Point(150, 398);
            this.txtPaymentDetails.Multiline = true;
            this.txtPaymentDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPaymentDetails.Name = "txtPaymentDetails";
            this.txtPaymentDetails.ReadOnly = true;
            this.txtPaymentDetails.Size = new System.Drawing.Size(330, 70);
            this.txtPaymentDetails.TabIndex = 19;
            // 
            // lblAddBy
            // 
            this.lblAddBy.AutoSize = true;
            this.lblAddBy.Location = new System.Drawing.Point(16, 479);
            this.lblAddBy.Name = "lblAddBy";
            this.lblAddBy.TabIndex = 20;
            this.lblAddBy.Text = "Added By :";
            // 
            // txtAddBy
            // 
            this.txtAddBy.Location = new System.Drawing.Point(150, 475);
            this.txtAddBy.Name = "txtAddBy";
            this.txtAddBy.ReadOnly = true;
            this.txtAddBy.Size = new System.Drawing.Size(330, 25);
            this.txtAddBy.TabIndex = 21;
            // 
            // lblDateAt
            // 
            this.lblDateAt.AutoSize = true;
            this.lblDateAt.Location = new System.Drawing.Point(16, 511);
            this.lblDateAt.Name = "lblDateAt";
            this.lblDateAt.TabIndex = 22;
            this.lblDateAt.Text = "Date Added :";
            // 
            // txtDateAt
            // 
            this.txtDateAt.Location = new System.Drawing.Point(150, 507);
            this.txtDateAt.Name = "txtDateAt";
            this.txtDateAt.ReadOnly = true;
            this.txtDateAt.Size = new System.Drawing.Size(330, 25);
            this.txtDateAt.TabIndex = 23;
            // 
            // groupBoxImages
            // 
            this.groupBoxImages = new System.Windows.Forms.GroupBox { Text = "Delivery Images", Location = new System.Drawing.Point(12, 565), Size = new System.Drawing.Size(495, 160) };
            this.lblImgCountCaption = new Bunifu.UI.WinForms.BunifuLabel { Text = "Images :", Location = new System.Drawing.Point(16, 22) };
            this.lblImgCount = new Bunifu.UI.WinForms.BunifuLabel { Text = "0", Location = new System.Drawing.Point(71, 22) };
            this.flowPanelImages = new System.Windows.Forms.FlowLayoutPanel { Location = new System.Drawing.Point(10, 45), Size = new System.Drawing.Size(475, 110), AutoScroll = true };
            this.groupBoxImages.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblImgCountCaption, this.lblImgCount, this.flowPanelImages });
            // 
            // UCDeliveryDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.groupBoxDelivery);
            this.Controls.Add(this.groupBoxImages);
            this.Name = "UCDeliveryDetails";
            this.Size = new System.Drawing.Size(600, 600);
            this.Load += new System.EventHandler(this.UCDeliveryDetails_Load);
            this.groupBoxDelivery.ResumeLayout(false);
            this.groupBoxDelivery.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxDelivery;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label lblContactPerson;
        private System.Windows.Forms.TextBox txtContactPerson;
        private System.Windows.Forms.Label lblShopNo;
        private System.Windows.Forms.TextBox txtShopNo;
        private System.Windows.Forms.Label lblPinCode;
        private System.Windows.Forms.TextBox txtPinCode;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label lblOrderDetails;
        private System.Windows.Forms.TextBox txtOrderDetails;
        private System.Windows.Forms.Label lblPaymentDetails;
        private System.Windows.Forms.TextBox txtPaymentDetails;
        private System.Windows.Forms.Label lblAddBy;
        private System.Windows.Forms.TextBox txtAddBy;
        private System.Windows.Forms.Label lblDateAt;
        private System.Windows.Forms.TextBox txtDateAt;
        private System.Windows.Forms.GroupBox groupBoxImages;
        private Bunifu.UI.WinForms.BunifuLabel lblImgCountCaption;
        private Bunifu.UI.WinForms.BunifuLabel lblImgCount;
        private System.Windows.Forms.FlowLayoutPanel flowPanelImages;
    }
}
