namespace ZenriTia
{
    partial class UCChats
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCChats));
            this.panelChats = new System.Windows.Forms.Panel();
            this.panelMessages = new System.Windows.Forms.Panel();
            this.flowPanelMessages = new System.Windows.Forms.FlowLayoutPanel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelBtmCenter = new System.Windows.Forms.Panel();
            this.txtBoxSendMsg = new System.Windows.Forms.TextBox();
            this.panelBtmLeft = new System.Windows.Forms.Panel();
            this.imgBtnAddFile = new Bunifu.UI.WinForms.BunifuImageButton();
            this.panelBtmRight = new System.Windows.Forms.Panel();
            this.btnSendMsg = new System.Windows.Forms.Button();
            this.panelBtmTop = new System.Windows.Forms.Panel();
            this.separatorSendMsg = new Bunifu.UI.WinForms.BunifuSeparator();
            this.panelBtmBottom = new System.Windows.Forms.Panel();
            this.panelUsers = new System.Windows.Forms.Panel();
            this.panelUserList = new System.Windows.Forms.Panel();
            this.flowPanelUsersList = new System.Windows.Forms.FlowLayoutPanel();
            this.panelUserTop = new System.Windows.Forms.Panel();
            this.lblUsersList = new Bunifu.UI.WinForms.BunifuLabel();
            this.panelForums = new System.Windows.Forms.Panel();
            this.flowPanelForumList = new System.Windows.Forms.FlowLayoutPanel();
            this.panelForumTop = new System.Windows.Forms.Panel();
            this.lblForumsList = new Bunifu.UI.WinForms.BunifuLabel();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uploadImageItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uploadPdfItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uploadXlsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelChats.SuspendLayout();
            this.panelMessages.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelBtmCenter.SuspendLayout();
            this.panelBtmLeft.SuspendLayout();
            this.panelBtmRight.SuspendLayout();
            this.panelBtmTop.SuspendLayout();
            this.panelUsers.SuspendLayout();
            this.panelUserList.SuspendLayout();
            this.panelUserTop.SuspendLayout();
            this.panelForums.SuspendLayout();
            this.panelForumTop.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChats
            // 
            this.panelChats.BackColor = System.Drawing.Color.White;
            this.panelChats.Controls.Add(this.panelMessages);
            this.panelChats.Controls.Add(this.panelBottom);
            this.panelChats.Controls.Add(this.panelUsers);
            this.panelChats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChats.Location = new System.Drawing.Point(0, 0);
            this.panelChats.Name = "panelChats";
            this.panelChats.Size = new System.Drawing.Size(1000, 495);
            this.panelChats.TabIndex = 1;
            // 
            // panelMessages
            // 
            this.panelMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMessages.Controls.Add(this.flowPanelMessages);
            this.panelMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMessages.Location = new System.Drawing.Point(210, 0);
            this.panelMessages.Name = "panelMessages";
            this.panelMessages.Padding = new System.Windows.Forms.Padding(10);
            this.panelMessages.Size = new System.Drawing.Size(790, 420);
            this.panelMessages.TabIndex = 9;
            // 
            // flowPanelMessages
            // 
            this.flowPanelMessages.AutoScroll = true;
            this.flowPanelMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelMessages.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanelMessages.Location = new System.Drawing.Point(10, 10);
            this.flowPanelMessages.Name = "flowPanelMessages";
            this.flowPanelMessages.Size = new System.Drawing.Size(768, 398);
            this.flowPanelMessages.TabIndex = 0;
            this.flowPanelMessages.WrapContents = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.panelBtmCenter);
            this.panelBottom.Controls.Add(this.panelBtmLeft);
            this.panelBottom.Controls.Add(this.panelBtmRight);
            this.panelBottom.Controls.Add(this.panelBtmTop);
            this.panelBottom.Controls.Add(this.panelBtmBottom);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(210, 420);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panelBottom.Size = new System.Drawing.Size(790, 75);
            this.panelBottom.TabIndex = 8;
            // 
            // panelBtmCenter
            // 
            this.panelBtmCenter.Controls.Add(this.txtBoxSendMsg);
            this.panelBtmCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBtmCenter.Location = new System.Drawing.Point(60, 10);
            this.panelBtmCenter.Name = "panelBtmCenter";
            this.panelBtmCenter.Padding = new System.Windows.Forms.Padding(5);
            this.panelBtmCenter.Size = new System.Drawing.Size(620, 60);
            this.panelBtmCenter.TabIndex = 17;
            // 
            // txtBoxSendMsg
            // 
            this.txtBoxSendMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBoxSendMsg.Enabled = false;
            this.txtBoxSendMsg.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxSendMsg.ForeColor = System.Drawing.Color.Silver;
            this.txtBoxSendMsg.Location = new System.Drawing.Point(5, 5);
            this.txtBoxSendMsg.Multiline = true;
            this.txtBoxSendMsg.Name = "txtBoxSendMsg";
            this.txtBoxSendMsg.Size = new System.Drawing.Size(610, 50);
            this.txtBoxSendMsg.TabIndex = 16;
            this.txtBoxSendMsg.Text = "Enter Message ...";
            this.txtBoxSendMsg.Enter += new System.EventHandler(this.txtBoxSendMsg_Enter);
            this.txtBoxSendMsg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxSendMsg_KeyDown);
            this.txtBoxSendMsg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSendMsg_KeyPress);
            this.txtBoxSendMsg.Leave += new System.EventHandler(this.txtBoxSendMsg_Leave);
            // 
            // panelBtmLeft
            // 
            this.panelBtmLeft.Controls.Add(this.imgBtnAddFile);
            this.panelBtmLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBtmLeft.Location = new System.Drawing.Point(10, 10);
            this.panelBtmLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelBtmLeft.Name = "panelBtmLeft";
            this.panelBtmLeft.Padding = new System.Windows.Forms.Padding(10);
            this.panelBtmLeft.Size = new System.Drawing.Size(50, 60);
            this.panelBtmLeft.TabIndex = 15;
            // 
            // imgBtnAddFile
            // 
            this.imgBtnAddFile.ActiveImage = null;
            this.imgBtnAddFile.AllowAnimations = true;
            this.imgBtnAddFile.AllowBuffering = false;
            this.imgBtnAddFile.AllowToggling = false;
            this.imgBtnAddFile.AllowZooming = true;
            this.imgBtnAddFile.AllowZoomingOnFocus = false;
            this.imgBtnAddFile.BackColor = System.Drawing.Color.Transparent;
            this.imgBtnAddFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgBtnAddFile.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnAddFile.Enabled = false;
            this.imgBtnAddFile.ErrorImage = ((System.Drawing.Image)(resources.GetObject("imgBtnAddFile.ErrorImage")));
            this.imgBtnAddFile.FadeWhenInactive = false;
            this.imgBtnAddFile.Flip = Bunifu.UI.WinForms.BunifuImageButton.FlipOrientation.Normal;
            this.imgBtnAddFile.Image = global::ZenriTia.Properties.Resources.image_add;
            this.imgBtnAddFile.ImageActive = null;
            this.imgBtnAddFile.ImageLocation = null;
            this.imgBtnAddFile.ImageMargin = 0;
            this.imgBtnAddFile.ImageSize = new System.Drawing.Size(31, 31);
            this.imgBtnAddFile.ImageZoomSize = new System.Drawing.Size(32, 32);
            this.imgBtnAddFile.InitialImage = ((System.Drawing.Image)(resources.GetObject("imgBtnAddFile.InitialImage")));
            this.imgBtnAddFile.Location = new System.Drawing.Point(9, 14);
            this.imgBtnAddFile.Margin = new System.Windows.Forms.Padding(0);
            this.imgBtnAddFile.Name = "imgBtnAddFile";
            this.imgBtnAddFile.Rotation = 0;
            this.imgBtnAddFile.ShowActiveImage = true;
            this.imgBtnAddFile.ShowCursorChanges = true;
            this.imgBtnAddFile.ShowImageBorders = true;
            this.imgBtnAddFile.ShowSizeMarkers = false;
            this.imgBtnAddFile.Size = new System.Drawing.Size(32, 32);
            this.imgBtnAddFile.TabIndex = 0;
            this.imgBtnAddFile.ToolTipText = "";
            this.imgBtnAddFile.WaitOnLoad = false;
            this.imgBtnAddFile.Zoom = 0;
            this.imgBtnAddFile.ZoomSpeed = 10;
            this.imgBtnAddFile.Click += new System.EventHandler(this.imgBtnAddFile_Click);
            // 
            // panelBtmRight
            // 
            this.panelBtmRight.Controls.Add(this.btnSendMsg);
            this.panelBtmRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBtmRight.Location = new System.Drawing.Point(680, 10);
            this.panelBtmRight.Name = "panelBtmRight";
            this.panelBtmRight.Padding = new System.Windows.Forms.Padding(5);
            this.panelBtmRight.Size = new System.Drawing.Size(100, 60);
            this.panelBtmRight.TabIndex = 13;
            // 
            // btnSendMsg
            // 
            this.btnSendMsg.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSendMsg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendMsg.Enabled = false;
            this.btnSendMsg.FlatAppearance.BorderSize = 0;
            this.btnSendMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendMsg.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendMsg.ForeColor = System.Drawing.Color.White;
            this.btnSendMsg.Image = global::ZenriTia.Properties.Resources.send24;
            this.btnSendMsg.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSendMsg.Location = new System.Drawing.Point(5, 5);
            this.btnSendMsg.Name = "btnSendMsg";
            this.btnSendMsg.Size = new System.Drawing.Size(90, 50);
            this.btnSendMsg.TabIndex = 9;
            this.btnSendMsg.Text = "SEND";
            this.btnSendMsg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSendMsg.UseVisualStyleBackColor = false;
            this.btnSendMsg.Click += new System.EventHandler(this.btnSendMsg_Click);
            // 
            // panelBtmTop
            // 
            this.panelBtmTop.Controls.Add(this.separatorSendMsg);
            this.panelBtmTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBtmTop.Location = new System.Drawing.Point(10, 0);
            this.panelBtmTop.Name = "panelBtmTop";
            this.panelBtmTop.Size = new System.Drawing.Size(770, 10);
            this.panelBtmTop.TabIndex = 12;
            // 
            // separatorSendMsg
            // 
            this.separatorSendMsg.BackColor = System.Drawing.Color.Transparent;
            this.separatorSendMsg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("separatorSendMsg.BackgroundImage")));
            this.separatorSendMsg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.separatorSendMsg.DashCap = Bunifu.UI.WinForms.BunifuSeparator.CapStyles.Round;
            this.separatorSendMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.separatorSendMsg.LineColor = System.Drawing.Color.Silver;
            this.separatorSendMsg.LineStyle = Bunifu.UI.WinForms.BunifuSeparator.LineStyles.Solid;
            this.separatorSendMsg.LineThickness = 1;
            this.separatorSendMsg.Location = new System.Drawing.Point(0, 0);
            this.separatorSendMsg.Name = "separatorSendMsg";
            this.separatorSendMsg.Orientation = Bunifu.UI.WinForms.BunifuSeparator.LineOrientation.Vertical;
            this.separatorSendMsg.Size = new System.Drawing.Size(770, 10);
            this.separatorSendMsg.TabIndex = 11;
            // 
            // panelBtmBottom
            // 
            this.panelBtmBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtmBottom.Location = new System.Drawing.Point(10, 70);
            this.panelBtmBottom.Name = "panelBtmBottom";
            this.panelBtmBottom.Size = new System.Drawing.Size(770, 5);
            this.panelBtmBottom.TabIndex = 11;
            // 
            // panelUsers
            // 
            this.panelUsers.Controls.Add(this.panelUserList);
            this.panelUsers.Controls.Add(this.panelForums);
            this.panelUsers.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelUsers.Location = new System.Drawing.Point(0, 0);
            this.panelUsers.Name = "panelUsers";
            this.panelUsers.Size = new System.Drawing.Size(210, 495);
            this.panelUsers.TabIndex = 7;
            // 
            // panelUserList
            // 
            this.panelUserList.Controls.Add(this.flowPanelUsersList);
            this.panelUserList.Controls.Add(this.panelUserTop);
            this.panelUserList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUserList.Location = new System.Drawing.Point(0, 200);
            this.panelUserList.Name = "panelUserList";
            this.panelUserList.Padding = new System.Windows.Forms.Padding(5);
            this.panelUserList.Size = new System.Drawing.Size(210, 295);
            this.panelUserList.TabIndex = 1;
            // 
            // flowPanelUsersList
            // 
            this.flowPanelUsersList.AutoScroll = true;
            this.flowPanelUsersList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowPanelUsersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelUsersList.Location = new System.Drawing.Point(5, 29);
            this.flowPanelUsersList.Name = "flowPanelUsersList";
            this.flowPanelUsersList.Size = new System.Drawing.Size(200, 261);
            this.flowPanelUsersList.TabIndex = 11;
            // 
            // panelUserTop
            // 
            this.panelUserTop.Controls.Add(this.lblUsersList);
            this.panelUserTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUserTop.Location = new System.Drawing.Point(5, 5);
            this.panelUserTop.Name = "panelUserTop";
            this.panelUserTop.Size = new System.Drawing.Size(200, 24);
            this.panelUserTop.TabIndex = 10;
            // 
            // lblUsersList
            // 
            this.lblUsersList.AllowParentOverrides = false;
            this.lblUsersList.AutoEllipsis = false;
            this.lblUsersList.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUsersList.CursorType = System.Windows.Forms.Cursors.Default;
            this.lblUsersList.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsersList.Location = new System.Drawing.Point(25, 3);
            this.lblUsersList.Name = "lblUsersList";
            this.lblUsersList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUsersList.Size = new System.Drawing.Size(73, 19);
            this.lblUsersList.TabIndex = 6;
            this.lblUsersList.Text = "USERS LIST";
            this.lblUsersList.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblUsersList.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // panelForums
            // 
            this.panelForums.Controls.Add(this.flowPanelForumList);
            this.panelForums.Controls.Add(this.panelForumTop);
            this.panelForums.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelForums.Location = new System.Drawing.Point(0, 0);
            this.panelForums.Name = "panelForums";
            this.panelForums.Padding = new System.Windows.Forms.Padding(5);
            this.panelForums.Size = new System.Drawing.Size(210, 200);
            this.panelForums.TabIndex = 0;
            // 
            // flowPanelForumList
            // 
            this.flowPanelForumList.AutoScroll = true;
            this.flowPanelForumList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowPanelForumList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelForumList.Location = new System.Drawing.Point(5, 29);
            this.flowPanelForumList.Name = "flowPanelForumList";
            this.flowPanelForumList.Size = new System.Drawing.Size(200, 166);
            this.flowPanelForumList.TabIndex = 4;
            // 
            // panelForumTop
            // 
            this.panelForumTop.Controls.Add(this.lblForumsList);
            this.panelForumTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelForumTop.Location = new System.Drawing.Point(5, 5);
            this.panelForumTop.Name = "panelForumTop";
            this.panelForumTop.Size = new System.Drawing.Size(200, 24);
            this.panelForumTop.TabIndex = 3;
            // 
            // lblForumsList
            // 
            this.lblForumsList.AllowParentOverrides = false;
            this.lblForumsList.AutoEllipsis = false;
            this.lblForumsList.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblForumsList.CursorType = System.Windows.Forms.Cursors.Default;
            this.lblForumsList.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForumsList.Location = new System.Drawing.Point(15, 2);
            this.lblForumsList.Name = "lblForumsList";
            this.lblForumsList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblForumsList.Size = new System.Drawing.Size(92, 19);
            this.lblForumsList.TabIndex = 1;
            this.lblForumsList.Text = "FORUMS LIST";
            this.lblForumsList.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblForumsList.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadImageItem,
            this.toolStripSeparator1,
            this.uploadPdfItem,
            this.toolStripSeparator2,
            this.uploadXlsItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(212, 130);
            // 
            // uploadImageItem
            // 
            this.uploadImageItem.Image = global::ZenriTia.Properties.Resources.file_image;
            this.uploadImageItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uploadImageItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uploadImageItem.Name = "uploadImageItem";
            this.uploadImageItem.Size = new System.Drawing.Size(211, 38);
            this.uploadImageItem.Text = "Upload Image";
            this.uploadImageItem.Click += new System.EventHandler(this.UploadImageItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // uploadPdfItem
            // 
            this.uploadPdfItem.Enabled = false;
            this.uploadPdfItem.Image = global::ZenriTia.Properties.Resources.file_extension_pdf;
            this.uploadPdfItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uploadPdfItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uploadPdfItem.Name = "uploadPdfItem";
            this.uploadPdfItem.Size = new System.Drawing.Size(211, 38);
            this.uploadPdfItem.Text = "Upload PDF Document";
            this.uploadPdfItem.Click += new System.EventHandler(this.UploadPdfItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(208, 6);
            // 
            // uploadXlsItem
            // 
            this.uploadXlsItem.Enabled = false;
            this.uploadXlsItem.Image = global::ZenriTia.Properties.Resources.file_extension_xls;
            this.uploadXlsItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uploadXlsItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uploadXlsItem.Name = "uploadXlsItem";
            this.uploadXlsItem.Size = new System.Drawing.Size(211, 38);
            this.uploadXlsItem.Text = "Upload Excel File";
            this.uploadXlsItem.Click += new System.EventHandler(this.UploadXlsItem_Click);
            // 
            // UCChats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelChats);
            this.Name = "UCChats";
            this.Size = new System.Drawing.Size(1000, 495);
            this.Load += new System.EventHandler(this.UCChats_Load);
            this.panelChats.ResumeLayout(false);
            this.panelMessages.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBtmCenter.ResumeLayout(false);
            this.panelBtmCenter.PerformLayout();
            this.panelBtmLeft.ResumeLayout(false);
            this.panelBtmRight.ResumeLayout(false);
            this.panelBtmTop.ResumeLayout(false);
            this.panelUsers.ResumeLayout(false);
            this.panelUserList.ResumeLayout(false);
            this.panelUserTop.ResumeLayout(false);
            this.panelUserTop.PerformLayout();
            this.panelForums.ResumeLayout(false);
            this.panelForumTop.ResumeLayout(false);
            this.panelForumTop.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelChats;
        private System.Windows.Forms.Panel panelUsers;
        private System.Windows.Forms.Panel panelForums;
        private System.Windows.Forms.Panel panelUserList;
        private System.Windows.Forms.Panel panelForumTop;
        private Bunifu.UI.WinForms.BunifuLabel lblForumsList;
        private System.Windows.Forms.FlowLayoutPanel flowPanelForumList;
        private System.Windows.Forms.Panel panelUserTop;
        private Bunifu.UI.WinForms.BunifuLabel lblUsersList;
        private System.Windows.Forms.FlowLayoutPanel flowPanelUsersList;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button btnSendMsg;
        private System.Windows.Forms.Panel panelMessages;
        private System.Windows.Forms.FlowLayoutPanel flowPanelMessages;
        private System.Windows.Forms.Panel panelBtmBottom;
        private System.Windows.Forms.Panel panelBtmTop;
        private Bunifu.UI.WinForms.BunifuSeparator separatorSendMsg;
        private System.Windows.Forms.Panel panelBtmRight;
        private System.Windows.Forms.Panel panelBtmLeft;
        private Bunifu.UI.WinForms.BunifuImageButton imgBtnAddFile;
        private System.Windows.Forms.Panel panelBtmCenter;
        private System.Windows.Forms.TextBox txtBoxSendMsg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem uploadImageItem;
        private System.Windows.Forms.ToolStripMenuItem uploadPdfItem;
        private System.Windows.Forms.ToolStripMenuItem uploadXlsItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
