using System.Drawing;
using System.Windows.Forms;

namespace ZenriTia
{
    partial class UCComplaintLogItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Bunifu.UI.WinForms.BunifuLabel lblStatus;
        private Bunifu.UI.WinForms.BunifuLabel lblDate;
        private Bunifu.UI.WinForms.BunifuLabel lblUser;
        private Bunifu.UI.WinForms.BunifuLabel lblActionTaken;
        private Bunifu.UI.WinForms.BunifuLabel lblAssignee;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Panel panelContainer;
        private Bunifu.UI.WinForms.BunifuGroupBox bunifuGroupBox1;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel5;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel6;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel3;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel2;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel1;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel4;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel7;
        private System.Windows.Forms.FlowLayoutPanel flowPanelUploadedImg;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel8;
        private Bunifu.UI.WinForms.BunifuLabel lblImgCount;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCComplaintLogItem));
            lblStatus = new Bunifu.UI.WinForms.BunifuLabel();
            lblDate = new Bunifu.UI.WinForms.BunifuLabel();
            lblUser = new Bunifu.UI.WinForms.BunifuLabel();
            lblActionTaken = new Bunifu.UI.WinForms.BunifuLabel();
            lblAssignee = new Bunifu.UI.WinForms.BunifuLabel();
            txtNotes = new TextBox();
            panelContainer = new Panel();
            bunifuGroupBox1 = new Bunifu.UI.WinForms.BunifuGroupBox();
            bunifuLabel7 = new Bunifu.UI.WinForms.BunifuLabel();
            bunifuLabel4 = new Bunifu.UI.WinForms.BunifuLabel();
            bunifuLabel5 = new Bunifu.UI.WinForms.BunifuLabel();
            bunifuLabel6 = new Bunifu.UI.WinForms.BunifuLabel();
            bunifuLabel3 = new Bunifu.UI.WinForms.BunifuLabel();
            bunifuLabel2 = new Bunifu.UI.WinForms.BunifuLabel();
            bunifuLabel1 = new Bunifu.UI.WinForms.BunifuLabel();
            flowPanelUploadedImg = new FlowLayoutPanel();
            bunifuLabel8 = new Bunifu.UI.WinForms.BunifuLabel();
            lblImgCount = new Bunifu.UI.WinForms.BunifuLabel();
            panelContainer.SuspendLayout();
            bunifuGroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // lblStatus
            // 
            lblStatus.AllowParentOverrides = false;
            lblStatus.AutoEllipsis = false;
            lblStatus.Cursor = Cursors.Default;
            lblStatus.CursorType = Cursors.Default;
            lblStatus.Font = new Font("Segoe UI", 9F);
            lblStatus.Location = new Point(103, 30);
            lblStatus.Name = "lblStatus";
            lblStatus.RightToLeft = RightToLeft.No;
            lblStatus.Size = new Size(69, 15);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "bunifuLabel1";
            lblStatus.TextAlignment = ContentAlignment.TopLeft;
            lblStatus.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // lblDate
            // 
            lblDate.AllowParentOverrides = false;
            lblDate.AutoEllipsis = false;
            lblDate.CursorType = null;
            lblDate.Font = new Font("Segoe UI", 9F);
            lblDate.Location = new Point(103, 120);
            lblDate.Name = "lblDate";
            lblDate.RightToLeft = RightToLeft.No;
            lblDate.Size = new Size(69, 15);
            lblDate.TabIndex = 1;
            lblDate.Text = "bunifuLabel2";
            lblDate.TextAlignment = ContentAlignment.TopLeft;
            lblDate.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // lblUser
            // 
            lblUser.AllowParentOverrides = false;
            lblUser.AutoEllipsis = false;
            lblUser.CursorType = null;
            lblUser.Font = new Font("Segoe UI", 9F);
            lblUser.Location = new Point(103, 60);
            lblUser.Name = "lblUser";
            lblUser.RightToLeft = RightToLeft.No;
            lblUser.Size = new Size(69, 15);
            lblUser.TabIndex = 2;
            lblUser.Text = "bunifuLabel3";
            lblUser.TextAlignment = ContentAlignment.TopLeft;
            lblUser.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // lblActionTaken
            // 
            lblActionTaken.AllowParentOverrides = false;
            lblActionTaken.AutoEllipsis = false;
            lblActionTaken.CursorType = null;
            lblActionTaken.Font = new Font("Segoe UI", 9F);
            lblActionTaken.Location = new Point(103, 90);
            lblActionTaken.Name = "lblActionTaken";
            lblActionTaken.RightToLeft = RightToLeft.No;
            lblActionTaken.Size = new Size(69, 15);
            lblActionTaken.TabIndex = 3;
            lblActionTaken.Text = "bunifuLabel4";
            lblActionTaken.TextAlignment = ContentAlignment.TopLeft;
            lblActionTaken.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // lblAssignee
            // 
            lblAssignee.AllowParentOverrides = false;
            lblAssignee.AutoEllipsis = false;
            lblAssignee.CursorType = null;
            lblAssignee.Font = new Font("Segoe UI", 9F);
            lblAssignee.Location = new Point(103, 150);
            lblAssignee.Name = "lblAssignee";
            lblAssignee.RightToLeft = RightToLeft.No;
            lblAssignee.Size = new Size(69, 15);
            lblAssignee.TabIndex = 4;
            lblAssignee.Text = "bunifuLabel5";
            lblAssignee.TextAlignment = ContentAlignment.TopLeft;
            lblAssignee.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtNotes
            // 
            txtNotes.Location = new Point(103, 180);
            txtNotes.Multiline = true;
            txtNotes.Name = "txtNotes";
            txtNotes.ReadOnly = true;
            txtNotes.ScrollBars = ScrollBars.Vertical;
            txtNotes.Size = new Size(216, 87);
            txtNotes.TabIndex = 5;
            // 
            // panelContainer
            // 
            panelContainer.BackColor = Color.White;
            panelContainer.Controls.Add(bunifuGroupBox1);
            panelContainer.Dock = DockStyle.Fill;
            panelContainer.Location = new Point(0, 0);
            panelContainer.Name = "panelContainer";
            panelContainer.Size = new Size(375, 450);
            panelContainer.TabIndex = 7;
            // 
            // bunifuGroupBox1
            // 
            bunifuGroupBox1.BorderColor = Color.LightGray;
            bunifuGroupBox1.BorderRadius = 1;
            bunifuGroupBox1.BorderThickness = 1;
            bunifuGroupBox1.Controls.Add(lblImgCount);
            bunifuGroupBox1.Controls.Add(bunifuLabel8);
            bunifuGroupBox1.Controls.Add(flowPanelUploadedImg);
            bunifuGroupBox1.Controls.Add(bunifuLabel7);
            bunifuGroupBox1.Controls.Add(bunifuLabel4);
            bunifuGroupBox1.Controls.Add(bunifuLabel5);
            bunifuGroupBox1.Controls.Add(lblStatus);
            bunifuGroupBox1.Controls.Add(lblAssignee);
            bunifuGroupBox1.Controls.Add(lblUser);
            bunifuGroupBox1.Controls.Add(lblActionTaken);
            bunifuGroupBox1.Controls.Add(lblDate);
            bunifuGroupBox1.Controls.Add(bunifuLabel6);
            bunifuGroupBox1.Controls.Add(txtNotes);
            bunifuGroupBox1.Controls.Add(bunifuLabel3);
            bunifuGroupBox1.Controls.Add(bunifuLabel2);
            bunifuGroupBox1.Controls.Add(bunifuLabel1);
            bunifuGroupBox1.Font = new Font("Segoe UI", 9F);
            bunifuGroupBox1.LabelAlign = HorizontalAlignment.Left;
            bunifuGroupBox1.LabelIndent = 10;
            bunifuGroupBox1.LineStyle = Bunifu.UI.WinForms.BunifuGroupBox.LineStyles.Solid;
            bunifuGroupBox1.Location = new Point(16, 8);
            bunifuGroupBox1.Name = "bunifuGroupBox1";
            bunifuGroupBox1.Size = new Size(344, 428);
            bunifuGroupBox1.TabIndex = 7;
            bunifuGroupBox1.TabStop = false;
            bunifuGroupBox1.Text = "Log Details";
            // 
            // bunifuLabel7
            // 
            bunifuLabel7.AllowParentOverrides = false;
            bunifuLabel7.AutoEllipsis = false;
            bunifuLabel7.CursorType = null;
            bunifuLabel7.Font = new Font("Segoe UI", 9F);
            bunifuLabel7.Location = new Point(4, 273);
            bunifuLabel7.Name = "bunifuLabel7";
            bunifuLabel7.RightToLeft = RightToLeft.No;
            bunifuLabel7.Size = new Size(93, 15);
            bunifuLabel7.TabIndex = 7;
            bunifuLabel7.Text = "Uploaded Image :";
            bunifuLabel7.TextAlignment = ContentAlignment.TopLeft;
            bunifuLabel7.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // bunifuLabel4
            // 
            bunifuLabel4.AllowParentOverrides = false;
            bunifuLabel4.AutoEllipsis = false;
            bunifuLabel4.CursorType = null;
            bunifuLabel4.Font = new Font("Segoe UI", 9F);
            bunifuLabel4.Location = new Point(58, 180);
            bunifuLabel4.Name = "bunifuLabel4";
            bunifuLabel4.RightToLeft = RightToLeft.No;
            bunifuLabel4.Size = new Size(37, 15);
            bunifuLabel4.TabIndex = 6;
            bunifuLabel4.Text = "Notes :";
            bunifuLabel4.TextAlignment = ContentAlignment.TopLeft;
            bunifuLabel4.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // bunifuLabel5
            // 
            bunifuLabel5.AllowParentOverrides = false;
            bunifuLabel5.AutoEllipsis = false;
            bunifuLabel5.CursorType = null;
            bunifuLabel5.Font = new Font("Segoe UI", 9F);
            bunifuLabel5.Location = new Point(25, 150);
            bunifuLabel5.Name = "bunifuLabel5";
            bunifuLabel5.RightToLeft = RightToLeft.No;
            bunifuLabel5.Size = new Size(70, 15);
            bunifuLabel5.TabIndex = 4;
            bunifuLabel5.Text = "Assigned To : ";
            bunifuLabel5.TextAlignment = ContentAlignment.TopLeft;
            bunifuLabel5.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // bunifuLabel6
            // 
            bunifuLabel6.AllowParentOverrides = false;
            bunifuLabel6.AutoEllipsis = false;
            bunifuLabel6.CursorType = null;
            bunifuLabel6.Font = new Font("Segoe UI", 9F);
            bunifuLabel6.Location = new Point(31, 120);
            bunifuLabel6.Name = "bunifuLabel6";
            bunifuLabel6.RightToLeft = RightToLeft.No;
            bunifuLabel6.Size = new Size(66, 15);
            bunifuLabel6.TabIndex = 3;
            bunifuLabel6.Text = "Updated At : ";
            bunifuLabel6.TextAlignment = ContentAlignment.TopLeft;
            bunifuLabel6.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // bunifuLabel3
            // 
            bunifuLabel3.AllowParentOverrides = false;
            bunifuLabel3.AutoEllipsis = false;
            bunifuLabel3.CursorType = null;
            bunifuLabel3.Font = new Font("Segoe UI", 9F);
            bunifuLabel3.Location = new Point(25, 90);
            bunifuLabel3.Name = "bunifuLabel3";
            bunifuLabel3.RightToLeft = RightToLeft.No;
            bunifuLabel3.Size = new Size(72, 15);
            bunifuLabel3.TabIndex = 2;
            bunifuLabel3.Text = "Action Done :";
            bunifuLabel3.TextAlignment = ContentAlignment.TopLeft;
            bunifuLabel3.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // bunifuLabel2
            // 
            bunifuLabel2.AllowParentOverrides = false;
            bunifuLabel2.AutoEllipsis = false;
            bunifuLabel2.Cursor = Cursors.Default;
            bunifuLabel2.CursorType = Cursors.Default;
            bunifuLabel2.Font = new Font("Segoe UI", 9F);
            bunifuLabel2.Location = new Point(30, 60);
            bunifuLabel2.Name = "bunifuLabel2";
            bunifuLabel2.RightToLeft = RightToLeft.No;
            bunifuLabel2.Size = new Size(67, 15);
            bunifuLabel2.TabIndex = 1;
            bunifuLabel2.Text = "Updated By :";
            bunifuLabel2.TextAlignment = ContentAlignment.TopLeft;
            bunifuLabel2.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // bunifuLabel1
            // 
            bunifuLabel1.AllowParentOverrides = false;
            bunifuLabel1.AutoEllipsis = false;
            bunifuLabel1.Cursor = Cursors.Default;
            bunifuLabel1.CursorType = Cursors.Default;
            bunifuLabel1.Font = new Font("Segoe UI", 9F);
            bunifuLabel1.Location = new Point(16, 30);
            bunifuLabel1.Name = "bunifuLabel1";
            bunifuLabel1.RightToLeft = RightToLeft.No;
            bunifuLabel1.Size = new Size(81, 15);
            bunifuLabel1.TabIndex = 0;
            bunifuLabel1.Text = "Current Status : ";
            bunifuLabel1.TextAlignment = ContentAlignment.TopLeft;
            bunifuLabel1.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // flowPanelUploadedImg
            // 
            flowPanelUploadedImg.AutoScroll = true;
            flowPanelUploadedImg.BorderStyle = BorderStyle.FixedSingle;
            flowPanelUploadedImg.Location = new Point(103, 273);
            flowPanelUploadedImg.Name = "flowPanelUploadedImg";
            flowPanelUploadedImg.Size = new Size(216, 140);
            flowPanelUploadedImg.TabIndex = 10;
            // 
            // bunifuLabel8
            // 
            bunifuLabel8.AllowParentOverrides = false;
            bunifuLabel8.AutoEllipsis = false;
            bunifuLabel8.CursorType = null;
            bunifuLabel8.Font = new Font("Segoe UI", 9F);
            bunifuLabel8.Location = new Point(6, 294);
            bunifuLabel8.Name = "bunifuLabel8";
            bunifuLabel8.RightToLeft = RightToLeft.No;
            bunifuLabel8.Size = new Size(39, 15);
            bunifuLabel8.TabIndex = 11;
            bunifuLabel8.Text = "Count : ";
            bunifuLabel8.TextAlignment = ContentAlignment.TopLeft;
            bunifuLabel8.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // lblImgCount
            // 
            lblImgCount.AllowParentOverrides = false;
            lblImgCount.AutoEllipsis = false;
            lblImgCount.CursorType = null;
            lblImgCount.Font = new Font("Segoe UI", 9F);
            lblImgCount.Location = new Point(58, 294);
            lblImgCount.Name = "lblImgCount";
            lblImgCount.RightToLeft = RightToLeft.No;
            lblImgCount.Size = new Size(6, 15);
            lblImgCount.TabIndex = 12;
            lblImgCount.Text = "0";
            lblImgCount.TextAlignment = ContentAlignment.TopLeft;
            lblImgCount.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // UCComplaintLogItem
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelContainer);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "UCComplaintLogItem";
            Size = new Size(375, 450);
            Load += UCComplaintLogItem_Load;
            panelContainer.ResumeLayout(false);
            bunifuGroupBox1.ResumeLayout(false);
            bunifuGroupBox1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
