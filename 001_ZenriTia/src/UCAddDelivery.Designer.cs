namespace ZenriTia
{
    partial class UCAddDelivery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAddDelivery));
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties1 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties2 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties3 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties4 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties5 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties6 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties7 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties8 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties9 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties10 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties11 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties12 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties13 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties14 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties15 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties16 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties17 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties18 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties19 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties20 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties21 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties22 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties23 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties24 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties25 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties26 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties27 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties28 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties29 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties30 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties31 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties32 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties33 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties34 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties35 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties36 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            this.panel_main = new System.Windows.Forms.Panel();
            this.flowLayoutPanelshow = new System.Windows.Forms.FlowLayoutPanel();
            this.txtMeetMssage = new Bunifu.UI.WinForms.BunifuTextBox();
            this.txtPath = new Bunifu.UI.WinForms.BunifuLabel();
            this.btnImage = new System.Windows.Forms.Button();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.btnAddDelivery = new System.Windows.Forms.Button();
            this.btnGoBack = new Bunifu.UI.WinForms.BunifuImageButton();
            this.bobPaymentBox = new System.Windows.Forms.GroupBox();
            this.txtPayNotes = new Bunifu.UI.WinForms.BunifuTextBox();
            this.lblPayNotes = new Bunifu.UI.WinForms.BunifuLabel();
            this.txtDropPayMethod = new Bunifu.UI.WinForms.BunifuDropdown();
            this.lblPaymethod = new Bunifu.UI.WinForms.BunifuLabel();
            this.txtPayAmount = new Bunifu.UI.WinForms.BunifuTextBox();
            this.lblPayAmt = new Bunifu.UI.WinForms.BunifuLabel();
            this.txtBillNo = new Bunifu.UI.WinForms.BunifuTextBox();
            this.lblBillno = new Bunifu.UI.WinForms.BunifuLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtCustName = new System.Windows.Forms.ComboBox();
            this.lblShopno = new Bunifu.UI.WinForms.BunifuLabel();
            this.txtShopename = new Bunifu.UI.WinForms.BunifuTextBox();
            this.lblCustName = new Bunifu.UI.WinForms.BunifuLabel();
            this.txtEmail = new Bunifu.UI.WinForms.BunifuTextBox();
            this.lblMobile = new Bunifu.UI.WinForms.BunifuLabel();
            this.lblEmail = new Bunifu.UI.WinForms.BunifuLabel();
            this.txtMobile = new Bunifu.UI.WinForms.BunifuTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtAddress = new Bunifu.UI.WinForms.BunifuTextBox();
            this.lblAddress = new Bunifu.UI.WinForms.BunifuLabel();
            this.txtPinNo = new Bunifu.UI.WinForms.BunifuTextBox();
            this.lblPin = new Bunifu.UI.WinForms.BunifuLabel();
            this.txtDropStatus = new Bunifu.UI.WinForms.BunifuDropdown();
            this.lblShopStaus = new Bunifu.UI.WinForms.BunifuLabel();
            this.bobOpenStaus = new System.Windows.Forms.GroupBox();
            this.btnOrder = new System.Windows.Forms.Button();
            this.btnPayment = new System.Windows.Forms.Button();
            this.panel_main.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.bobPaymentBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.bobOpenStaus.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_main
            // 
            this.panel_main.AutoScroll = true;
            this.panel_main.BackColor = System.Drawing.SystemColors.Control;
            this.panel_main.Controls.Add(this.flowLayoutPanelshow);
            this.panel_main.Controls.Add(this.txtMeetMssage);
            this.panel_main.Controls.Add(this.txtPath);
            this.panel_main.Controls.Add(this.btnImage);
            this.panel_main.Controls.Add(this.panel_bottom);
            this.panel_main.Controls.Add(this.btnGoBack);
            this.panel_main.Controls.Add(this.bobPaymentBox);
            this.panel_main.Controls.Add(this.groupBox1);
            this.panel_main.Controls.Add(this.groupBox2);
            this.panel_main.Controls.Add(this.bobOpenStaus);
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_main.Location = new System.Drawing.Point(10, 10);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(779, 592);
            this.panel_main.TabIndex = 0;
            // 
            // flowLayoutPanelshow
            // 
            this.flowLayoutPanelshow.AutoScroll = true;
            this.flowLayoutPanelshow.Location = new System.Drawing.Point(13, 430);
            this.flowLayoutPanelshow.Name = "flowLayoutPanelshow";
            this.flowLayoutPanelshow.Size = new System.Drawing.Size(280, 49);
            this.flowLayoutPanelshow.TabIndex = 37;
            // 
            // txtMeetMssage
            // 
            this.txtMeetMssage.AcceptsReturn = false;
            this.txtMeetMssage.AcceptsTab = false;
            this.txtMeetMssage.AnimationSpeed = 200;
            this.txtMeetMssage.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtMeetMssage.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtMeetMssage.AutoSizeHeight = true;
            this.txtMeetMssage.BackColor = System.Drawing.Color.Transparent;
            this.txtMeetMssage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtMeetMssage.BackgroundImage")));
            this.txtMeetMssage.BorderColorActive = System.Drawing.Color.DodgerBlue;
            this.txtMeetMssage.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtMeetMssage.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
            this.txtMeetMssage.BorderColorIdle = System.Drawing.Color.Silver;
            this.txtMeetMssage.BorderRadius = 1;
            this.txtMeetMssage.BorderThickness = 1;
            this.txtMeetMssage.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMeetMssage.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMeetMssage.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
            this.txtMeetMssage.DefaultText = "";
            this.txtMeetMssage.FillColor = System.Drawing.Color.White;
            this.txtMeetMssage.HideSelection = true;
            this.txtMeetMssage.IconLeft = null;
            this.txtMeetMssage.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMeetMssage.IconPadding = 10;
            this.txtMeetMssage.IconRight = null;
            this.txtMeetMssage.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMeetMssage.Lines = new string[0];
            this.txtMeetMssage.Location = new System.Drawing.Point(110, 382);
            this.txtMeetMssage.MaxLength = 32767;
            this.txtMeetMssage.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtMeetMssage.Modified = false;
            this.txtMeetMssage.Multiline = false;
            this.txtMeetMssage.Name = "txtMeetMssage";
            stateProperties1.BorderColor = System.Drawing.Color.DodgerBlue;
            stateProperties1.FillColor = System.Drawing.Color.Empty;
            stateProperties1.ForeColor = System.Drawing.Color.Empty;
            stateProperties1.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtMeetMssage.OnActiveState = stateProperties1;
            stateProperties2.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            stateProperties2.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            stateProperties2.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            stateProperties2.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.txtMeetMssage.OnDisabledState = stateProperties2;
            stateProperties3.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
            stateProperties3.FillColor = System.Drawing.Color.Empty;
            stateProperties3.ForeColor = System.Drawing.Color.Empty;
            stateProperties3.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtMeetMssage.OnHoverState = stateProperties3;
            stateProperties4.BorderColor = System.Drawing.Color.Silver;
            stateProperties4.FillColor = System.Drawing.Color.White;
            stateProperties4.ForeColor = System.Drawing.Color.Empty;
            stateProperties4.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtMeetMssage.OnIdleState = stateProperties4;
            this.txtMeetMssage.Padding = new System.Windows.Forms.Padding(3);
            this.txtMeetMssage.PasswordChar = '\0';
            this.txtMeetMssage.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.txtMeetMssage.PlaceholderText = "Meeting Message";
            this.txtMeetMssage.ReadOnly = false;
            this.txtMeetMssage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMeetMssage.SelectedText = "";
            this.txtMeetMssage.SelectionLength = 0;
            this.txtMeetMssage.SelectionStart = 0;
            this.txtMeetMssage.ShortcutsEnabled = true;
            this.txtMeetMssage.Size = new System.Drawing.Size(183, 39);
            this.txtMeetMssage.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            this.txtMeetMssage.TabIndex = 35;
            this.txtMeetMssage.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMeetMssage.TextMarginBottom = 0;
            this.txtMeetMssage.TextMarginLeft = 3;
            this.txtMeetMssage.TextMarginTop = 1;
            this.txtMeetMssage.TextPlaceholder = "Meeting Message";
            this.txtMeetMssage.UseSystemPasswordChar = false;
            this.txtMeetMssage.WordWrap = true;
            // 
            // txtPath
            // 
            this.txtPath.AllowParentOverrides = false;
            this.txtPath.AutoEllipsis = false;
            this.txtPath.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPath.CursorType = System.Windows.Forms.Cursors.Default;
            this.txtPath.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtPath.Location = new System.Drawing.Point(41, 336);
            this.txtPath.Name = "txtPath";
            this.txtPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPath.Size = new System.Drawing.Size(0, 0);
            this.txtPath.TabIndex = 34;
            this.txtPath.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.txtPath.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            this.txtPath.Visible = false;
            // 
            // btnImage
            // 
            this.btnImage.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnImage.FlatAppearance.BorderSize = 0;
            this.btnImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImage.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImage.Location = new System.Drawing.Point(13, 381);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(92, 42);
            this.btnImage.TabIndex = 33;
            this.btnImage.Text = "Upload Image(s)";
            this.btnImage.UseVisualStyleBackColor = false;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.btnAddDelivery);
            this.panel_bottom.Location = new System.Drawing.Point(13, 485);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(280, 50);
            this.panel_bottom.TabIndex = 36;
            // 
            // btnAddDelivery
            // 
            this.btnAddDelivery.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnAddDelivery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddDelivery.FlatAppearance.BorderSize = 0;
            this.btnAddDelivery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddDelivery.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddDelivery.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnAddDelivery.Image = global::ZenriTia.Properties.Resources.accept;
            this.btnAddDelivery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddDelivery.Location = new System.Drawing.Point(77, 4);
            this.btnAddDelivery.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddDelivery.Name = "btnAddDelivery";
            this.btnAddDelivery.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnAddDelivery.Size = new System.Drawing.Size(125, 40);
            this.btnAddDelivery.TabIndex = 22;
            this.btnAddDelivery.Text = "Submit";
            this.btnAddDelivery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddDelivery.UseVisualStyleBackColor = false;
            this.btnAddDelivery.Click += new System.EventHandler(this.btnAddDelivery_Click);
            // 
            // btnGoBack
            // 
            this.btnGoBack.ActiveImage = null;
            this.btnGoBack.AllowAnimations = true;
            this.btnGoBack.AllowBuffering = false;
            this.btnGoBack.AllowToggling = false;
            this.btnGoBack.AllowZooming = true;
            this.btnGoBack.AllowZoomingOnFocus = false;
            this.btnGoBack.BackColor = System.Drawing.Color.Transparent;
            this.btnGoBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGoBack.ErrorImage = ((System.Drawing.Image)(resources.GetObject("btnGoBack.ErrorImage")));
            this.btnGoBack.FadeWhenInactive = false;
            this.btnGoBack.Flip = Bunifu.UI.WinForms.BunifuImageButton.FlipOrientation.Normal;
            this.btnGoBack.Image = global::ZenriTia.Properties.Resources.before;
            this.btnGoBack.ImageActive = null;
            this.btnGoBack.ImageLocation = null;
            this.btnGoBack.ImageMargin = 0;
            this.btnGoBack.ImageSize = new System.Drawing.Size(39, 39);
            this.btnGoBack.ImageZoomSize = new System.Drawing.Size(40, 40);
            this.btnGoBack.InitialImage = ((System.Drawing.Image)(resources.GetObject("btnGoBack.InitialImage")));
            this.btnGoBack.Location = new System.Drawing.Point(25, 15);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Rotation = 0;
            this.btnGoBack.ShowActiveImage = true;
            this.btnGoBack.ShowCursorChanges = true;
            this.btnGoBack.ShowImageBorders = true;
            this.btnGoBack.ShowSizeMarkers = false;
            this.btnGoBack.Size = new System.Drawing.Size(40, 40);
            this.btnGoBack.TabIndex = 31;
            this.btnGoBack.ToolTipText = "Go Back";
            this.btnGoBack.WaitOnLoad = false;
            this.btnGoBack.Zoom = 0;
            this.btnGoBack.ZoomSpeed = 10;
            this.btnGoBack.Click += new System.EventHandler(this.btnGoBack_Click);
            // 
            // bobPaymentBox
            // 
            this.bobPaymentBox.Controls.Add(this.txtPayNotes);
            this.bobPaymentBox.Controls.Add(this.lblPayNotes);
            this.bobPaymentBox.Controls.Add(this.txtDropPayMethod);
            this.bobPaymentBox.Controls.Add(this.lblPaymethod);
            this.bobPaymentBox.Controls.Add(this.txtPayAmount);
            this.bobPaymentBox.Controls.Add(this.lblPayAmt);
            this.bobPaymentBox.Controls.Add(this.txtBillNo);
            this.bobPaymentBox.Controls.Add(this.lblBillno);
            this.bobPaymentBox.Location = new System.Drawing.Point(310, 315);
            this.bobPaymentBox.Name = "bobPaymentBox";
            this.bobPaymentBox.Size = new System.Drawing.Size(411, 220);
            this.bobPaymentBox.TabIndex = 32;
            this.bobPaymentBox.TabStop = false;
            this.bobPaymentBox.Text = "Payment Box";
            this.bobPaymentBox.Visible = false;
            // 
            // txtPayNotes
            // 
            this.txtPayNotes.AcceptsReturn = false;
            this.txtPayNotes.AcceptsTab = false;
            this.txtPayNotes.AnimationSpeed = 200;
            this.txtPayNotes.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtPayNotes.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtPayNotes.AutoSizeHeight = true;
            this.txtPayNotes.BackColor = System.Drawing.Color.Transparent;
            this.txtPayNotes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPayNotes.BackgroundImage")));
            this.txtPayNotes.BorderColorActive = System.Drawing.Color.DodgerBlue;
            this.txtPayNotes.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtPayNotes.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
            this.txtPayNotes.BorderColorIdle = System.Drawing.Color.Silver;
            this.txtPayNotes.BorderRadius = 1;
            this.txtPayNotes.BorderThickness = 1;
            this.txtPayNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPayNotes.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayNotes.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
            this.txtPayNotes.DefaultText = "";
            this.txtPayNotes.FillColor = System.Drawing.Color.White;
            this.txtPayNotes.HideSelection = true;
            this.txtPayNotes.IconLeft = null;
            this.txtPayNotes.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayNotes.IconPadding = 0;
            this.txtPayNotes.IconRight = null;
            this.txtPayNotes.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayNotes.Lines = new string[0];
            this.txtPayNotes.Location = new System.Drawing.Point(133, 144);
            this.txtPayNotes.MaxLength = 32767;
            this.txtPayNotes.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPayNotes.Modified = false;
            this.txtPayNotes.Multiline = true;
            this.txtPayNotes.Name = "txtPayNotes";
            stateProperties5.BorderColor = System.Drawing.Color.DodgerBlue;
            stateProperties5.FillColor = System.Drawing.Color.Empty;
            stateProperties5.ForeColor = System.Drawing.Color.Empty;
            stateProperties5.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtPayNotes.OnActiveState = stateProperties5;
            stateProperties6.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            stateProperties6.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            stateProperties6.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            stateProperties6.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.txtPayNotes.OnDisabledState = stateProperties6;
            stateProperties7.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
            stateProperties7.FillColor = System.Drawing.Color.Empty;
            stateProperties7.ForeColor = System.Drawing.Color.Empty;
            stateProperties7.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtPayNotes.OnHoverState = stateProperties7;
            stateProperties8.BorderColor = System.Drawing.Color.Silver;
            stateProperties8.FillColor = System.Drawing.Color.White;
            stateProperties8.ForeColor = System.Drawing.Color.Empty;
            stateProperties8.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtPayNotes.OnIdleState = stateProperties8;
            this.txtPayNotes.Padding = new System.Windows.Forms.Padding(3);
            this.txtPayNotes.PasswordChar = '\0';
            this.txtPayNotes.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.txtPayNotes.PlaceholderText = "Enter text";
            this.txtPayNotes.ReadOnly = false;
            this.txtPayNotes.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPayNotes.SelectedText = "";
            this.txtPayNotes.SelectionLength = 0;
            this.txtPayNotes.SelectionStart = 0;
            this.txtPayNotes.ShortcutsEnabled = true;
            this.txtPayNotes.Size = new System.Drawing.Size(218, 66);
            this.txtPayNotes.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            this.txtPayNotes.TabIndex = 11;
            this.txtPayNotes.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPayNotes.TextMarginBottom = 0;
            this.txtPayNotes.TextMarginLeft = 3;
            this.txtPayNotes.TextMarginTop = 1;
            this.txtPayNotes.TextPlaceholder = "Enter text";
            this.txtPayNotes.UseSystemPasswordChar = false;
            this.txtPayNotes.WordWrap = true;
            // 
            // lblPayNotes
            // 
            this.lblPayNotes.AllowParentOverrides = false;
            this.lblPayNotes.AutoEllipsis = false;
            this.lblPayNotes.CursorType = null;
            this.lblPayNotes.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblPayNotes.Location = new System.Drawing.Point(15, 161);
            this.lblPayNotes.Name = "lblPayNotes";
            this.lblPayNotes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPayNotes.Size = new System.Drawing.Size(37, 15);
            this.lblPayNotes.TabIndex = 9;
            this.lblPayNotes.Text = "Notes :";
            this.lblPayNotes.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblPayNotes.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtDropPayMethod
            // 
            this.txtDropPayMethod.BackColor = System.Drawing.Color.Transparent;
            this.txtDropPayMethod.BackgroundColor = System.Drawing.Color.White;
            this.txtDropPayMethod.BorderColor = System.Drawing.Color.Silver;
            this.txtDropPayMethod.BorderRadius = 1;
            this.txtDropPayMethod.Color = System.Drawing.Color.Silver;
            this.txtDropPayMethod.Direction = Bunifu.UI.WinForms.BunifuDropdown.Directions.Down;
            this.txtDropPayMethod.DisabledBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.txtDropPayMethod.DisabledBorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtDropPayMethod.DisabledColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.txtDropPayMethod.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtDropPayMethod.DisabledIndicatorColor = System.Drawing.Color.DarkGray;
            this.txtDropPayMethod.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtDropPayMethod.DropdownBorderThickness = Bunifu.UI.WinForms.BunifuDropdown.BorderThickness.Thin;
            this.txtDropPayMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtDropPayMethod.DropDownTextAlign = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
            this.txtDropPayMethod.FillDropDown = true;
            this.txtDropPayMethod.FillIndicator = false;
            this.txtDropPayMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtDropPayMethod.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtDropPayMethod.ForeColor = System.Drawing.Color.Black;
            this.txtDropPayMethod.FormattingEnabled = true;
            this.txtDropPayMethod.Icon = null;
            this.txtDropPayMethod.IndicatorAlignment = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
            this.txtDropPayMethod.IndicatorColor = System.Drawing.Color.DarkGray;
            this.txtDropPayMethod.IndicatorLocation = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
            this.txtDropPayMethod.IndicatorThickness = 2;
            this.txtDropPayMethod.IsDropdownOpened = false;
            this.txtDropPayMethod.ItemBackColor = System.Drawing.Color.White;
            this.txtDropPayMethod.ItemBorderColor = System.Drawing.Color.White;
            this.txtDropPayMethod.ItemForeColor = System.Drawing.Color.Black;
            this.txtDropPayMethod.ItemHeight = 26;
            this.txtDropPayMethod.ItemHighLightColor = System.Drawing.Color.DodgerBlue;
            this.txtDropPayMethod.ItemHighLightForeColor = System.Drawing.Color.White;
            this.txtDropPayMethod.Items.AddRange(new object[] {
            "Cash",
            "UPI",
            "Check"});
            this.txtDropPayMethod.ItemTopMargin = 3;
            this.txtDropPayMethod.Location = new System.Drawing.Point(133, 106);
            this.txtDropPayMethod.Name = "txtDropPayMethod";
            this.txtDropPayMethod.Size = new System.Drawing.Size(218, 32);
            this.txtDropPayMethod.TabIndex = 5;
            this.txtDropPayMethod.Text = "Select Method";
            this.txtDropPayMethod.TextAlignment = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
            this.txtDropPayMethod.TextLeftMargin = 5;
            // 
            // lblPaymethod
            // 
            this.lblPaymethod.AllowParentOverrides = false;
            this.lblPaymethod.AutoEllipsis = false;
            this.lblPaymethod.CursorType = null;
            this.lblPaymethod.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblPaymethod.Location = new System.Drawing.Point(15, 115);
            this.lblPaymethod.Name = "lblPaymethod";
            this.lblPaymethod.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPaymethod.Size = new System.Drawing.Size(98, 15);
            this.lblPaymethod.TabIndex = 4;
            this.lblPaymethod.Text = "Payment Method :";
            this.lblPaymethod.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblPaymethod.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtPayAmount
            // 
            this.txtPayAmount.AcceptsReturn = false;
            this.txtPayAmount.AcceptsTab = false;
            this.txtPayAmount.AnimationSpeed = 200;
            this.txtPayAmount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtPayAmount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtPayAmount.AutoSizeHeight = true;
            this.txtPayAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtPayAmount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPayAmount.BackgroundImage")));
            this.txtPayAmount.BorderColorActive = System.Drawing.Color.DodgerBlue;
            this.txtPayAmount.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtPayAmount.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
            this.txtPayAmount.BorderColorIdle = System.Drawing.Color.Silver;
            this.txtPayAmount.BorderRadius = 1;
            this.txtPayAmount.BorderThickness = 1;
            this.txtPayAmount.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPayAmount.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayAmount.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
            this.txtPayAmount.DefaultText = "";
            this.txtPayAmount.FillColor = System.Drawing.Color.White;
            this.txtPayAmount.HideSelection = true;
            this.txtPayAmount.IconLeft = null;
            this.txtPayAmount.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayAmount.IconPadding = 10;
            this.txtPayAmount.IconRight = null;
            this.txtPayAmount.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayAmount.Lines = new string[0];
            this.txtPayAmount.Location = new System.Drawing.Point(133, 61);
            this.txtPayAmount.MaxLength = 32767;
            this.txtPayAmount.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPayAmount.Modified = false;
            this.txtPayAmount.Multiline = false;
            this.txtPayAmount.Name = "txtPayAmount";
            stateProperties9.BorderColor = System.Drawing.Color.DodgerBlue;
            stateProperties9.FillColor = System.Drawing.Color.Empty;
            stateProperties9.ForeColor = System.Drawing.Color.Empty;
            stateProperties9.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtPayAmount.OnActiveState = stateProperties9;
            stateProperties10.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            stateProperties10.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            stateProperties10.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            stateProperties10.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.txtPayAmount.OnDisabledState = stateProperties10;
            stateProperties11.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
            stateProperties11.FillColor = System.Drawing.Color.Empty;
            stateProperties11.ForeColor = System.Drawing.Color.Empty;
            stateProperties11.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtPayAmount.OnHoverState = stateProperties11;
            stateProperties12.BorderColor = System.Drawing.Color.Silver;
            stateProperties12.FillColor = System.Drawing.Color.White;
            stateProperties12.ForeColor = System.Drawing.Color.Empty;
            stateProperties12.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtPayAmount.OnIdleState = stateProperties12;
            this.txtPayAmount.Padding = new System.Windows.Forms.Padding(3);
            this.txtPayAmount.PasswordChar = '\0';
            this.txtPayAmount.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.txtPayAmount.PlaceholderText = "Enter Amount";
            this.txtPayAmount.ReadOnly = false;
            this.txtPayAmount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPayAmount.SelectedText = "";
            this.txtPayAmount.SelectionLength = 0;
            this.txtPayAmount.SelectionStart = 0;
            this.txtPayAmount.ShortcutsEnabled = true;
            this.txtPayAmount.Size = new System.Drawing.Size(218, 39);
            this.txtPayAmount.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            this.txtPayAmount.TabIndex = 3;
            this.txtPayAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPayAmount.TextMarginBottom = 0;
            this.txtPayAmount.TextMarginLeft = 3;
            this.txtPayAmount.TextMarginTop = 1;
            this.txtPayAmount.TextPlaceholder = "Enter Amount";
            this.txtPayAmount.UseSystemPasswordChar = false;
            this.txtPayAmount.WordWrap = true;
            // 
            // lblPayAmt
            // 
            this.lblPayAmt.AllowParentOverrides = false;
            this.lblPayAmt.AutoEllipsis = false;
            this.lblPayAmt.CursorType = null;
            this.lblPayAmt.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblPayAmt.Location = new System.Drawing.Point(15, 74);
            this.lblPayAmt.Name = "lblPayAmt";
            this.lblPayAmt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPayAmt.Size = new System.Drawing.Size(50, 15);
            this.lblPayAmt.TabIndex = 2;
            this.lblPayAmt.Text = "Amount :";
            this.lblPayAmt.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblPayAmt.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtBillNo
            // 
            this.txtBillNo.AcceptsReturn = false;
            this.txtBillNo.AcceptsTab = false;
            this.txtBillNo.AnimationSpeed = 200;
            this.txtBillNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtBillNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtBillNo.AutoSizeHeight = true;
            this.txtBillNo.BackColor = System.Drawing.Color.Transparent;
            this.txtBillNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBillNo.BackgroundImage")));
            this.txtBillNo.BorderColorActive = System.Drawing.Color.DodgerBlue;
            this.txtBillNo.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtBillNo.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
            this.txtBillNo.BorderColorIdle = System.Drawing.Color.Silver;
            this.txtBillNo.BorderRadius = 1;
            this.txtBillNo.BorderThickness = 1;
            this.txtBillNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBillNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtBillNo.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
            this.txtBillNo.DefaultText = "";
            this.txtBillNo.FillColor = System.Drawing.Color.White;
            this.txtBillNo.HideSelection = true;
            this.txtBillNo.IconLeft = null;
            this.txtBillNo.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtBillNo.IconPadding = 10;
            this.txtBillNo.IconRight = null;
            this.txtBillNo.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtBillNo.Lines = new string[0];
            this.txtBillNo.Location = new System.Drawing.Point(133, 17);
            this.txtBillNo.MaxLength = 32767;
            this.txtBillNo.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtBillNo.Modified = false;
            this.txtBillNo.Multiline = false;
            this.txtBillNo.Name = "txtBillNo";
            stateProperties13.BorderColor = System.Drawing.Color.DodgerBlue;
            stateProperties13.FillColor = System.Drawing.Color.Empty;
            stateProperties13.ForeColor = System.Drawing.Color.Empty;
            stateProperties13.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtBillNo.OnActiveState = stateProperties13;
            stateProperties14.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            stateProperties14.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            stateProperties14.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            stateProperties14.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.txtBillNo.OnDisabledState = stateProperties14;
            stateProperties15.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
            stateProperties15.FillColor = System.Drawing.Color.Empty;
            stateProperties15.ForeColor = System.Drawing.Color.Empty;
            stateProperties15.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtBillNo.OnHoverState = stateProperties15;
            stateProperties16.BorderColor = System.Drawing.Color.Silver;
            stateProperties16.FillColor = System.Drawing.Color.White;
            stateProperties16.ForeColor = System.Drawing.Color.Empty;
            stateProperties16.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtBillNo.OnIdleState = stateProperties16;
            this.txtBillNo.Padding = new System.Windows.Forms.Padding(3);
            this.txtBillNo.PasswordChar = '\0';
            this.txtBillNo.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.txtBillNo.PlaceholderText = "Enter bill no";
            this.txtBillNo.ReadOnly = false;
            this.txtBillNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtBillNo.SelectedText = "";
            this.txtBillNo.SelectionLength = 0;
            this.txtBillNo.SelectionStart = 0;
            this.txtBillNo.ShortcutsEnabled = true;
            this.txtBillNo.Size = new System.Drawing.Size(218, 39);
            this.txtBillNo.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            this.txtBillNo.TabIndex = 1;
            this.txtBillNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBillNo.TextMarginBottom = 0;
            this.txtBillNo.TextMarginLeft = 3;
            this.txtBillNo.TextMarginTop = 1;
            this.txtBillNo.TextPlaceholder = "Enter bill no";
            this.txtBillNo.UseSystemPasswordChar = false;
            this.txtBillNo.WordWrap = true;
            // 
            // lblBillno
            // 
            this.lblBillno.AllowParentOverrides = false;
            this.lblBillno.AutoEllipsis = false;
            this.lblBillno.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBillno.CursorType = System.Windows.Forms.Cursors.Default;
            this.lblBillno.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblBillno.Location = new System.Drawing.Point(15, 30);
            this.lblBillno.Name = "lblBillno";
            this.lblBillno.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBillno.Size = new System.Drawing.Size(44, 15);
            this.lblBillno.TabIndex = 0;
            this.lblBillno.Text = "Bill No. :";
            this.lblBillno.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblBillno.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtCustName);
            this.groupBox1.Controls.Add(this.lblShopno);
            this.groupBox1.Controls.Add(this.txtShopename);
            this.groupBox1.Controls.Add(this.lblCustName);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.lblMobile);
            this.groupBox1.Controls.Add(this.lblEmail);
            this.groupBox1.Controls.Add(this.txtMobile);
            this.groupBox1.Location = new System.Drawing.Point(13, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(708, 120);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Meeting Info";
            // 
            // txtCustName
            // 
            this.txtCustName.FormattingEnabled = true;
            this.txtCustName.Location = new System.Drawing.Point(129, 28);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Size = new System.Drawing.Size(219, 23);
            this.txtCustName.TabIndex = 8;
            this.txtCustName.SelectedValueChanged += new System.EventHandler(this.TxtCustName_SelectedValueChanged);
            // 
            // lblShopno
            // 
            this.lblShopno.AllowParentOverrides = false;
            this.lblShopno.AutoEllipsis = false;
            this.lblShopno.CursorType = null;
            this.lblShopno.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShopno.Location = new System.Drawing.Point(390, 78);
            this.lblShopno.Name = "lblShopno";
            this.lblShopno.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblShopno.Size = new System.Drawing.Size(43, 17);
            this.lblShopno.TabIndex = 6;
            this.lblShopno.Text = "Market";
            this.lblShopno.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblShopno.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtShopename
            // 
            this.txtShopename.AcceptsReturn = false;
            this.txtShopename.AcceptsTab = false;
            this.txtShopename.AnimationSpeed = 200;
            this.txtShopename.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtShopename.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtShopename.AutoSizeHeight = true;
            this.txtShopename.BackColor = System.Drawing.Color.Transparent;
            this.txtShopename.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtShopename.BackgroundImage")));
            this.txtShopename.BorderColorActive = System.Drawing.Color.DodgerBlue;
            this.txtShopename.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtShopename.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
            this.txtShopename.BorderColorIdle = System.Drawing.Color.Silver;
            this.txtShopename.BorderRadius = 1;
            this.txtShopename.BorderThickness = 1;
            this.txtShopename.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtShopename.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtShopename.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
            this.txtShopename.DefaultText = "";
            this.txtShopename.FillColor = System.Drawing.Color.White;
            this.txtShopename.HideSelection = true;
            this.txtShopename.IconLeft = null;
            this.txtShopename.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtShopename.IconPadding = 10;
            this.txtShopename.IconRight = null;
            this.txtShopename.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtShopename.Lines = new string[0];
            this.txtShopename.Location = new System.Drawing.Point(457, 71);
            this.txtShopename.MaxLength = 32767;
            this.txtShopename.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtShopename.Modified = false;
            this.txtShopename.Multiline = false;
            this.txtShopename.Name = "txtShopename";
            stateProperties17.BorderColor = System.Drawing.Color.DodgerBlue;
            stateProperties17.FillColor = System.Drawing.Color.Empty;
            stateProperties17.ForeColor = System.Drawing.Color.Empty;
            stateProperties17.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtShopename.OnActiveState = stateProperties17;
            stateProperties18.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            stateProperties18.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            stateProperties18.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            stateProperties18.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.txtShopename.OnDisabledState = stateProperties18;
            stateProperties19.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
            stateProperties19.FillColor = System.Drawing.Color.Empty;
            stateProperties19.ForeColor = System.Drawing.Color.Empty;
            stateProperties19.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtShopename.OnHoverState = stateProperties19;
            stateProperties20.BorderColor = System.Drawing.Color.Silver;
            stateProperties20.FillColor = System.Drawing.Color.White;
            stateProperties20.ForeColor = System.Drawing.Color.Empty;
            stateProperties20.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtShopename.OnIdleState = stateProperties20;
            this.txtShopename.Padding = new System.Windows.Forms.Padding(3);
            this.txtShopename.PasswordChar = '\0';
            this.txtShopename.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.txtShopename.PlaceholderText = "Enter shop name";
            this.txtShopename.ReadOnly = false;
            this.txtShopename.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtShopename.SelectedText = "";
            this.txtShopename.SelectionLength = 0;
            this.txtShopename.SelectionStart = 0;
            this.txtShopename.ShortcutsEnabled = true;
            this.txtShopename.Size = new System.Drawing.Size(223, 39);
            this.txtShopename.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            this.txtShopename.TabIndex = 7;
            this.txtShopename.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtShopename.TextMarginBottom = 0;
            this.txtShopename.TextMarginLeft = 3;
            this.txtShopename.TextMarginTop = 1;
            this.txtShopename.TextPlaceholder = "Enter shop name";
            this.txtShopename.UseSystemPasswordChar = false;
            this.txtShopename.WordWrap = true;
            // 
            // lblCustName
            // 
            this.lblCustName.AllowParentOverrides = false;
            this.lblCustName.AutoEllipsis = false;
            this.lblCustName.CursorType = null;
            this.lblCustName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustName.Location = new System.Drawing.Point(21, 30);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCustName.Size = new System.Drawing.Size(71, 17);
            this.lblCustName.TabIndex = 0;
            this.lblCustName.Text = "Shop Name";
            this.lblCustName.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCustName.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtEmail
            // 
            this.txtEmail.AcceptsReturn = false;
            this.txtEmail.AcceptsTab = false;
            this.txtEmail.AnimationSpeed = 200;
            this.txtEmail.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtEmail.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtEmail.AutoSizeHeight = true;
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtEmail.BackgroundImage")));
            this.txtEmail.BorderColorActive = System.Drawing.Color.DodgerBlue;
            this.txtEmail.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtEmail.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
            this.txtEmail.BorderColorIdle = System.Drawing.Color.Silver;
            this.txtEmail.BorderRadius = 1;
            this.txtEmail.BorderThickness = 1;
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtEmail.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
            this.txtEmail.DefaultText = "";
            this.txtEmail.FillColor = System.Drawing.Color.White;
            this.txtEmail.HideSelection = true;
            this.txtEmail.IconLeft = null;
            this.txtEmail.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtEmail.IconPadding = 10;
            this.txtEmail.IconRight = null;
            this.txtEmail.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtEmail.Lines = new string[0];
            this.txtEmail.Location = new System.Drawing.Point(127, 70);
            this.txtEmail.MaxLength = 32767;
            this.txtEmail.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtEmail.Modified = false;
            this.txtEmail.Multiline = false;
            this.txtEmail.Name = "txtEmail";
            stateProperties21.BorderColor = System.Drawing.Color.DodgerBlue;
            stateProperties21.FillColor = System.Drawing.Color.Empty;
            stateProperties21.ForeColor = System.Drawing.Color.Empty;
            stateProperties21.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtEmail.OnActiveState = stateProperties21;
            stateProperties22.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            stateProperties22.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            stateProperties22.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            stateProperties22.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.txtEmail.OnDisabledState = stateProperties22;
            stateProperties23.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
            stateProperties23.FillColor = System.Drawing.Color.Empty;
            stateProperties23.ForeColor = System.Drawing.Color.Empty;
            stateProperties23.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtEmail.OnHoverState = stateProperties23;
            stateProperties24.BorderColor = System.Drawing.Color.Silver;
            stateProperties24.FillColor = System.Drawing.Color.White;
            stateProperties24.ForeColor = System.Drawing.Color.Empty;
            stateProperties24.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtEmail.OnIdleState = stateProperties24;
            this.txtEmail.Padding = new System.Windows.Forms.Padding(3);
            this.txtEmail.PasswordChar = '\0';
            this.txtEmail.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.txtEmail.PlaceholderText = "Enter email";
            this.txtEmail.ReadOnly = false;
            this.txtEmail.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmail.SelectedText = "";
            this.txtEmail.SelectionLength = 0;
            this.txtEmail.SelectionStart = 0;
            this.txtEmail.ShortcutsEnabled = true;
            this.txtEmail.Size = new System.Drawing.Size(221, 39);
            this.txtEmail.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            this.txtEmail.TabIndex = 5;
            this.txtEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEmail.TextMarginBottom = 0;
            this.txtEmail.TextMarginLeft = 3;
            this.txtEmail.TextMarginTop = 1;
            this.txtEmail.TextPlaceholder = "Enter email";
            this.txtEmail.UseSystemPasswordChar = false;
            this.txtEmail.WordWrap = true;
            // 
            // lblMobile
            // 
            this.lblMobile.AllowParentOverrides = false;
            this.lblMobile.AutoEllipsis = false;
            this.lblMobile.CursorType = null;
            this.lblMobile.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobile.Location = new System.Drawing.Point(390, 27);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMobile.Size = new System.Drawing.Size(43, 17);
            this.lblMobile.TabIndex = 2;
            this.lblMobile.Text = "Mobile";
            this.lblMobile.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblMobile.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // lblEmail
            // 
            this.lblEmail.AllowParentOverrides = false;
            this.lblEmail.AutoEllipsis = false;
            this.lblEmail.CursorType = null;
            this.lblEmail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new System.Drawing.Point(21, 78);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblEmail.Size = new System.Drawing.Size(93, 17);
            this.lblEmail.TabIndex = 4;
            this.lblEmail.Text = "Contact Person";
            this.lblEmail.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblEmail.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtMobile
            // 
            this.txtMobile.AcceptsReturn = false;
            this.txtMobile.AcceptsTab = false;
            this.txtMobile.AnimationSpeed = 200;
            this.txtMobile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtMobile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtMobile.AutoSizeHeight = true;
            this.txtMobile.BackColor = System.Drawing.Color.Transparent;
            this.txtMobile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtMobile.BackgroundImage")));
            this.txtMobile.BorderColorActive = System.Drawing.Color.DodgerBlue;
            this.txtMobile.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtMobile.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
            this.txtMobile.BorderColorIdle = System.Drawing.Color.Silver;
            this.txtMobile.BorderRadius = 1;
            this.txtMobile.BorderThickness = 1;
            this.txtMobile.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMobile.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMobile.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
            this.txtMobile.DefaultText = "";
            this.txtMobile.FillColor = System.Drawing.Color.White;
            this.txtMobile.HideSelection = true;
            this.txtMobile.IconLeft = null;
            this.txtMobile.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMobile.IconPadding = 10;
            this.txtMobile.IconRight = null;
            this.txtMobile.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMobile.Lines = new string[0];
            this.txtMobile.Location = new System.Drawing.Point(457, 20);
            this.txtMobile.MaxLength = 32767;
            this.txtMobile.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtMobile.Modified = false;
            this.txtMobile.Multiline = false;
            this.txtMobile.Name = "txtMobile";
            stateProperties25.BorderColor = System.Drawing.Color.DodgerBlue;
            stateProperties25.FillColor = System.Drawing.Color.Empty;
            stateProperties25.ForeColor = System.Drawing.Color.Empty;
            stateProperties25.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtMobile.OnActiveState = stateProperties25;
            stateProperties26.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            stateProperties26.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            stateProperties26.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            stateProperties26.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.txtMobile.OnDisabledState = stateProperties26;
            stateProperties27.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
            stateProperties27.FillColor = System.Drawing.Color.Empty;
            stateProperties27.ForeColor = System.Drawing.Color.Empty;
            stateProperties27.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtMobile.OnHoverState = stateProperties27;
            stateProperties28.BorderColor = System.Drawing.Color.Silver;
            stateProperties28.FillColor = System.Drawing.Color.White;
            stateProperties28.ForeColor = System.Drawing.Color.Empty;
            stateProperties28.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtMobile.OnIdleState = stateProperties28;
            this.txtMobile.Padding = new System.Windows.Forms.Padding(3);
            this.txtMobile.PasswordChar = '\0';
            this.txtMobile.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.txtMobile.PlaceholderText = "Enter mobile";
            this.txtMobile.ReadOnly = false;
            this.txtMobile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMobile.SelectedText = "";
            this.txtMobile.SelectionLength = 0;
            this.txtMobile.SelectionStart = 0;
            this.txtMobile.ShortcutsEnabled = true;
            this.txtMobile.Size = new System.Drawing.Size(223, 39);
            this.txtMobile.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            this.txtMobile.TabIndex = 3;
            this.txtMobile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMobile.TextMarginBottom = 0;
            this.txtMobile.TextMarginLeft = 3;
            this.txtMobile.TextMarginTop = 1;
            this.txtMobile.TextPlaceholder = "Enter mobile";
            this.txtMobile.UseSystemPasswordChar = false;
            this.txtMobile.WordWrap = true;
            this.txtMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobile_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtAddress);
            this.groupBox2.Controls.Add(this.lblAddress);
            this.groupBox2.Controls.Add(this.txtPinNo);
            this.groupBox2.Controls.Add(this.lblPin);
            this.groupBox2.Controls.Add(this.txtDropStatus);
            this.groupBox2.Controls.Add(this.lblShopStaus);
            this.groupBox2.Location = new System.Drawing.Point(13, 200);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(708, 106);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select Status";
            // 
            // txtAddress
            // 
            this.txtAddress.AcceptsReturn = false;
            this.txtAddress.AcceptsTab = false;
            this.txtAddress.AnimationSpeed = 200;
            this.txtAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtAddress.AutoSizeHeight = true;
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtAddress.BackgroundImage")));
            this.txtAddress.BorderColorActive = System.Drawing.Color.DodgerBlue;
            this.txtAddress.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtAddress.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
            this.txtAddress.BorderColorIdle = System.Drawing.Color.Silver;
            this.txtAddress.BorderRadius = 1;
            this.txtAddress.BorderThickness = 1;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddress.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
            this.txtAddress.DefaultText = "";
            this.txtAddress.FillColor = System.Drawing.Color.White;
            this.txtAddress.HideSelection = true;
            this.txtAddress.IconLeft = null;
            this.txtAddress.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddress.IconPadding = 0;
            this.txtAddress.IconRight = null;
            this.txtAddress.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddress.Lines = new string[0];
            this.txtAddress.Location = new System.Drawing.Point(457, 19);
            this.txtAddress.MaxLength = 32767;
            this.txtAddress.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtAddress.Modified = false;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            stateProperties29.BorderColor = System.Drawing.Color.DodgerBlue;
            stateProperties29.FillColor = System.Drawing.Color.Empty;
            stateProperties29.ForeColor = System.Drawing.Color.Empty;
            stateProperties29.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtAddress.OnActiveState = stateProperties29;
            stateProperties30.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            stateProperties30.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            stateProperties30.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            stateProperties30.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.txtAddress.OnDisabledState = stateProperties30;
            stateProperties31.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
            stateProperties31.FillColor = System.Drawing.Color.Empty;
            stateProperties31.ForeColor = System.Drawing.Color.Empty;
            stateProperties31.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtAddress.OnHoverState = stateProperties31;
            stateProperties32.BorderColor = System.Drawing.Color.Silver;
            stateProperties32.FillColor = System.Drawing.Color.White;
            stateProperties32.ForeColor = System.Drawing.Color.Empty;
            stateProperties32.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtAddress.OnIdleState = stateProperties32;
            this.txtAddress.Padding = new System.Windows.Forms.Padding(3);
            this.txtAddress.PasswordChar = '\0';
            this.txtAddress.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.txtAddress.PlaceholderText = "Enter address";
            this.txtAddress.ReadOnly = false;
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtAddress.SelectedText = "";
            this.txtAddress.SelectionLength = 0;
            this.txtAddress.SelectionStart = 0;
            this.txtAddress.ShortcutsEnabled = true;
            this.txtAddress.Size = new System.Drawing.Size(223, 68);
            this.txtAddress.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            this.txtAddress.TabIndex = 10;
            this.txtAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAddress.TextMarginBottom = 0;
            this.txtAddress.TextMarginLeft = 3;
            this.txtAddress.TextMarginTop = 1;
            this.txtAddress.TextPlaceholder = "Enter address";
            this.txtAddress.UseSystemPasswordChar = false;
            this.txtAddress.WordWrap = true;
            // 
            // lblAddress
            // 
            this.lblAddress.AllowParentOverrides = false;
            this.lblAddress.AutoEllipsis = false;
            this.lblAddress.CursorType = null;
            this.lblAddress.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(384, 27);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress.Size = new System.Drawing.Size(49, 17);
            this.lblAddress.TabIndex = 9;
            this.lblAddress.Text = "Address";
            this.lblAddress.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblAddress.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtPinNo
            // 
            this.txtPinNo.AcceptsReturn = false;
            this.txtPinNo.AcceptsTab = false;
            this.txtPinNo.AnimationSpeed = 200;
            this.txtPinNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtPinNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtPinNo.AutoSizeHeight = true;
            this.txtPinNo.BackColor = System.Drawing.Color.Transparent;
            this.txtPinNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPinNo.BackgroundImage")));
            this.txtPinNo.BorderColorActive = System.Drawing.Color.DodgerBlue;
            this.txtPinNo.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtPinNo.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
            this.txtPinNo.BorderColorIdle = System.Drawing.Color.Silver;
            this.txtPinNo.BorderRadius = 1;
            this.txtPinNo.BorderThickness = 1;
            this.txtPinNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPinNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPinNo.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
            this.txtPinNo.DefaultText = "";
            this.txtPinNo.FillColor = System.Drawing.Color.White;
            this.txtPinNo.HideSelection = true;
            this.txtPinNo.IconLeft = null;
            this.txtPinNo.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPinNo.IconPadding = 10;
            this.txtPinNo.IconRight = null;
            this.txtPinNo.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPinNo.Lines = new string[0];
            this.txtPinNo.Location = new System.Drawing.Point(125, 19);
            this.txtPinNo.MaxLength = 32767;
            this.txtPinNo.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPinNo.Modified = false;
            this.txtPinNo.Multiline = false;
            this.txtPinNo.Name = "txtPinNo";
            stateProperties33.BorderColor = System.Drawing.Color.DodgerBlue;
            stateProperties33.FillColor = System.Drawing.Color.Empty;
            stateProperties33.ForeColor = System.Drawing.Color.Empty;
            stateProperties33.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtPinNo.OnActiveState = stateProperties33;
            stateProperties34.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            stateProperties34.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            stateProperties34.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            stateProperties34.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.txtPinNo.OnDisabledState = stateProperties34;
            stateProperties35.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
            stateProperties35.FillColor = System.Drawing.Color.Empty;
            stateProperties35.ForeColor = System.Drawing.Color.Empty;
            stateProperties35.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtPinNo.OnHoverState = stateProperties35;
            stateProperties36.BorderColor = System.Drawing.Color.Silver;
            stateProperties36.FillColor = System.Drawing.Color.White;
            stateProperties36.ForeColor = System.Drawing.Color.Empty;
            stateProperties36.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtPinNo.OnIdleState = stateProperties36;
            this.txtPinNo.Padding = new System.Windows.Forms.Padding(3);
            this.txtPinNo.PasswordChar = '\0';
            this.txtPinNo.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.txtPinNo.PlaceholderText = "Enter pin code";
            this.txtPinNo.ReadOnly = false;
            this.txtPinNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPinNo.SelectedText = "";
            this.txtPinNo.SelectionLength = 0;
            this.txtPinNo.SelectionStart = 0;
            this.txtPinNo.ShortcutsEnabled = true;
            this.txtPinNo.Size = new System.Drawing.Size(223, 39);
            this.txtPinNo.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            this.txtPinNo.TabIndex = 8;
            this.txtPinNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPinNo.TextMarginBottom = 0;
            this.txtPinNo.TextMarginLeft = 3;
            this.txtPinNo.TextMarginTop = 1;
            this.txtPinNo.TextPlaceholder = "Enter pin code";
            this.txtPinNo.UseSystemPasswordChar = false;
            this.txtPinNo.WordWrap = true;
            this.txtPinNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPinNo_KeyPress);
            // 
            // lblPin
            // 
            this.lblPin.AllowParentOverrides = false;
            this.lblPin.AutoEllipsis = false;
            this.lblPin.CursorType = null;
            this.lblPin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPin.Location = new System.Drawing.Point(19, 27);
            this.lblPin.Name = "lblPin";
            this.lblPin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPin.Size = new System.Drawing.Size(55, 17);
            this.lblPin.TabIndex = 4;
            this.lblPin.Text = "Pin Code";
            this.lblPin.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblPin.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtDropStatus
            // 
            this.txtDropStatus.BackColor = System.Drawing.Color.Transparent;
            this.txtDropStatus.BackgroundColor = System.Drawing.Color.White;
            this.txtDropStatus.BorderColor = System.Drawing.Color.Silver;
            this.txtDropStatus.BorderRadius = 1;
            this.txtDropStatus.Color = System.Drawing.Color.Silver;
            this.txtDropStatus.Direction = Bunifu.UI.WinForms.BunifuDropdown.Directions.Down;
            this.txtDropStatus.DisabledBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.txtDropStatus.DisabledBorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtDropStatus.DisabledColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.txtDropStatus.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtDropStatus.DisabledIndicatorColor = System.Drawing.Color.DarkGray;
            this.txtDropStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtDropStatus.DropdownBorderThickness = Bunifu.UI.WinForms.BunifuDropdown.BorderThickness.Thin;
            this.txtDropStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtDropStatus.DropDownTextAlign = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
            this.txtDropStatus.FillDropDown = true;
            this.txtDropStatus.FillIndicator = false;
            this.txtDropStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtDropStatus.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtDropStatus.ForeColor = System.Drawing.Color.Black;
            this.txtDropStatus.FormattingEnabled = true;
            this.txtDropStatus.Icon = null;
            this.txtDropStatus.IndicatorAlignment = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
            this.txtDropStatus.IndicatorColor = System.Drawing.Color.DarkGray;
            this.txtDropStatus.IndicatorLocation = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
            this.txtDropStatus.IndicatorThickness = 2;
            this.txtDropStatus.IsDropdownOpened = false;
            this.txtDropStatus.ItemBackColor = System.Drawing.Color.White;
            this.txtDropStatus.ItemBorderColor = System.Drawing.Color.White;
            this.txtDropStatus.ItemForeColor = System.Drawing.Color.Black;
            this.txtDropStatus.ItemHeight = 26;
            this.txtDropStatus.ItemHighLightColor = System.Drawing.Color.DodgerBlue;
            this.txtDropStatus.ItemHighLightForeColor = System.Drawing.Color.White;
            this.txtDropStatus.Items.AddRange(new object[] {
            "Open",
            "Closed",
            "Owner not available"});
            this.txtDropStatus.ItemTopMargin = 3;
            this.txtDropStatus.Location = new System.Drawing.Point(126, 63);
            this.txtDropStatus.Name = "txtDropStatus";
            this.txtDropStatus.Size = new System.Drawing.Size(222, 32);
            this.txtDropStatus.TabIndex = 3;
            this.txtDropStatus.Text = "Select";
            this.txtDropStatus.TextAlignment = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
            this.txtDropStatus.TextLeftMargin = 5;
            this.txtDropStatus.SelectedIndexChanged += new System.EventHandler(this.TxtDropStatus_SelectedIndexChanged);
            // 
            // lblShopStaus
            // 
            this.lblShopStaus.AllowParentOverrides = false;
            this.lblShopStaus.AutoEllipsis = false;
            this.lblShopStaus.CursorType = null;
            this.lblShopStaus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShopStaus.Location = new System.Drawing.Point(19, 71);
            this.lblShopStaus.Name = "lblShopStaus";
            this.lblShopStaus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblShopStaus.Size = new System.Drawing.Size(73, 17);
            this.lblShopStaus.TabIndex = 2;
            this.lblShopStaus.Text = "Shop Status";
            this.lblShopStaus.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblShopStaus.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // bobOpenStaus
            // 
            this.bobOpenStaus.Controls.Add(this.btnOrder);
            this.bobOpenStaus.Controls.Add(this.btnPayment);
            this.bobOpenStaus.Location = new System.Drawing.Point(13, 315);
            this.bobOpenStaus.Name = "bobOpenStaus";
            this.bobOpenStaus.Size = new System.Drawing.Size(280, 61);
            this.bobOpenStaus.TabIndex = 30;
            this.bobOpenStaus.TabStop = false;
            this.bobOpenStaus.Text = "Open Status";
            this.bobOpenStaus.Visible = false;
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.Gray;
            this.btnOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrder.FlatAppearance.BorderSize = 0;
            this.btnOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrder.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOrder.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnOrder.Location = new System.Drawing.Point(10, 21);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(125, 30);
            this.btnOrder.TabIndex = 27;
            this.btnOrder.Text = "Order";
            this.btnOrder.UseVisualStyleBackColor = false;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            this.btnOrder.MouseEnter += new System.EventHandler(this.btnOrder_MouseEnter);
            this.btnOrder.MouseLeave += new System.EventHandler(this.btnOrder_MouseLeave);
            this.btnOrder.MouseHover += new System.EventHandler(this.btnOrder_MouseHover);
            // 
            // btnPayment
            // 
            this.btnPayment.BackColor = System.Drawing.Color.Gray;
            this.btnPayment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayment.FlatAppearance.BorderSize = 0;
            this.btnPayment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPayment.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPayment.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnPayment.Location = new System.Drawing.Point(144, 21);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new System.Drawing.Size(125, 30);
            this.btnPayment.TabIndex = 28;
            this.btnPayment.Text = "Payments";
            this.btnPayment.UseVisualStyleBackColor = false;
            this.btnPayment.Click += new System.EventHandler(this.btnPayment_Click);
            this.btnPayment.MouseEnter += new System.EventHandler(this.btnPayment_MouseEnter);
            this.btnPayment.MouseLeave += new System.EventHandler(this.btnPayment_MouseLeave);
            this.btnPayment.MouseHover += new System.EventHandler(this.btnPayment_MouseHover);
            // 
            // UCAddDelivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_main);
            this.Name = "UCAddDelivery";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(799, 612);
            this.Load += new System.EventHandler(this.UCAddDelivery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UCAddDelivery_KeyDown);
            this.Resize += new System.EventHandler(this.UCAddDelivery_Resize);
            this.panel_main.ResumeLayout(false);
            this.panel_main.PerformLayout();
            this.panel_bottom.ResumeLayout(false);
            this.bobPaymentBox.ResumeLayout(false);
            this.bobPaymentBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.bobOpenStaus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_main;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelshow;
        private Bunifu.UI.WinForms.BunifuTextBox txtMeetMssage;
        private Bunifu.UI.WinForms.BunifuLabel txtPath;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.Button btnAddDelivery;
        private Bunifu.UI.WinForms.BunifuImageButton btnGoBack;
        private System.Windows.Forms.GroupBox bobPaymentBox;
        private Bunifu.UI.WinForms.BunifuLabel lblPayNotes;
        private Bunifu.UI.WinForms.BunifuDropdown txtDropPayMethod;
        private Bunifu.UI.WinForms.BunifuLabel lblPaymethod;
        private Bunifu.UI.WinForms.BunifuTextBox txtPayAmount;
        private Bunifu.UI.WinForms.BunifuLabel lblPayAmt;
        private Bunifu.UI.WinForms.BunifuTextBox txtBillNo;
        private Bunifu.UI.WinForms.BunifuLabel lblBillno;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox txtCustName;
        private Bunifu.UI.WinForms.BunifuLabel lblShopno;
        private Bunifu.UI.WinForms.BunifuTextBox txtShopename;
        private Bunifu.UI.WinForms.BunifuLabel lblCustName;
        private Bunifu.UI.WinForms.BunifuTextBox txtEmail;
        private Bunifu.UI.WinForms.BunifuLabel lblMobile;
        private Bunifu.UI.WinForms.BunifuLabel lblEmail;
        private Bunifu.UI.WinForms.BunifuTextBox txtMobile;
        private System.Windows.Forms.GroupBox groupBox2;
        private Bunifu.UI.WinForms.BunifuTextBox txtAddress;
        private Bunifu.UI.WinForms.BunifuLabel lblAddress;
        private Bunifu.UI.WinForms.BunifuTextBox txtPinNo;
        private Bunifu.UI.WinForms.BunifuLabel lblPin;
        private Bunifu.UI.WinForms.BunifuDropdown txtDropStatus;
        private Bunifu.UI.WinForms.BunifuLabel lblShopStaus;
        private System.Windows.Forms.GroupBox bobOpenStaus;
        private System.Windows.Forms.Button btnOrder;
        private System.Windows.Forms.Button btnPayment;
        private Bunifu.UI.WinForms.BunifuTextBox txtPayNotes;
    }
}
