namespace ZenriTia
{
    partial class UCAddGodownOut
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAddGodownOut));
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties1 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties2 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties3 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties4 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            this.bobGodownOutbox = new System.Windows.Forms.GroupBox();
            this.txtInvoiceNo = new Bunifu.UI.WinForms.BunifuTextBox();
            this.bunifuLabel1 = new Bunifu.UI.WinForms.BunifuLabel();
            this.txtCustomerOut = new System.Windows.Forms.ComboBox();
            this.bunifuLabel5 = new Bunifu.UI.WinForms.BunifuLabel();
            this.txtInvoiceDate = new Bunifu.UI.WinForms.BunifuDatePicker();
            this.bunifuLabel4 = new Bunifu.UI.WinForms.BunifuLabel();
            this.txtDropSeller = new Bunifu.UI.WinForms.BunifuDropdown();
            this.bunifuLabel3 = new Bunifu.UI.WinForms.BunifuLabel();
            this.bunifuLabel2 = new Bunifu.UI.WinForms.BunifuLabel();
            this.btnOutPro = new Bunifu.UI.WinForms.BunifuImageButton();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.btnAddGodownOut = new System.Windows.Forms.Button();
            this.bobGodownOutbox.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // bobGodownOutbox
            // 
            this.bobGodownOutbox.Controls.Add(this.txtInvoiceNo);
            this.bobGodownOutbox.Controls.Add(this.bunifuLabel1);
            this.bobGodownOutbox.Controls.Add(this.txtCustomerOut);
            this.bobGodownOutbox.Controls.Add(this.bunifuLabel5);
            this.bobGodownOutbox.Controls.Add(this.txtInvoiceDate);
            this.bobGodownOutbox.Controls.Add(this.bunifuLabel4);
            this.bobGodownOutbox.Controls.Add(this.txtDropSeller);
            this.bobGodownOutbox.Controls.Add(this.bunifuLabel3);
            this.bobGodownOutbox.Controls.Add(this.bunifuLabel2);
            this.bobGodownOutbox.Controls.Add(this.btnOutPro);
            this.bobGodownOutbox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bobGodownOutbox.Location = new System.Drawing.Point(16, 56);
            this.bobGodownOutbox.Name = "bobGodownOutbox";
            this.bobGodownOutbox.Size = new System.Drawing.Size(381, 227);
            this.bobGodownOutbox.TabIndex = 8;
            this.bobGodownOutbox.TabStop = false;
            this.bobGodownOutbox.Text = "Godown Details";
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.AcceptsReturn = false;
            this.txtInvoiceNo.AcceptsTab = false;
            this.txtInvoiceNo.AnimationSpeed = 200;
            this.txtInvoiceNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtInvoiceNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtInvoiceNo.AutoSizeHeight = true;
            this.txtInvoiceNo.BackColor = System.Drawing.Color.Transparent;
            this.txtInvoiceNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtInvoiceNo.BackgroundImage")));
            this.txtInvoiceNo.BorderColorActive = System.Drawing.Color.DodgerBlue;
            this.txtInvoiceNo.BorderColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtInvoiceNo.BorderColorHover = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(181)))), ((int)(((byte)(255)))));
            this.txtInvoiceNo.BorderColorIdle = System.Drawing.Color.Silver;
            this.txtInvoiceNo.BorderRadius = 1;
            this.txtInvoiceNo.BorderThickness = 1;
            this.txtInvoiceNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtInvoiceNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtInvoiceNo.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
            this.txtInvoiceNo.DefaultText = "";
            this.txtInvoiceNo.FillColor = System.Drawing.Color.White;
            this.txtInvoiceNo.HideSelection = true;
            this.txtInvoiceNo.IconLeft = null;
            this.txtInvoiceNo.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtInvoiceNo.IconPadding = 10;
            this.txtInvoiceNo.IconRight = null;
            this.txtInvoiceNo.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.txtInvoiceNo.Lines = new string[0];
            this.txtInvoiceNo.Location = new System.Drawing.Point(143, 148);
            this.txtInvoiceNo.MaxLength = 32767;
            this.txtInvoiceNo.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtInvoiceNo.Modified = false;
            this.txtInvoiceNo.Multiline = false;
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            stateProperties1.BorderColor = System.Drawing.Color.DodgerBlue;
            stateProperties1.FillColor = System.Drawing.Color.Empty;
            stateProperties1.ForeColor = System.Drawing.Color.Empty;
            stateProperties1.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtInvoiceNo.OnActiveState = stateProperties1;
            stateProperties2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            stateProperties2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            stateProperties2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            stateProperties2.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.txtInvoiceNo.OnDisabledState = stateProperties2;
            stateProperties3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(181)))), ((int)(((byte)(255)))));
            stateProperties3.FillColor = System.Drawing.Color.Empty;
            stateProperties3.ForeColor = System.Drawing.Color.Empty;
            stateProperties3.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtInvoiceNo.OnHoverState = stateProperties3;
            stateProperties4.BorderColor = System.Drawing.Color.Silver;
            stateProperties4.FillColor = System.Drawing.Color.White;
            stateProperties4.ForeColor = System.Drawing.Color.Empty;
            stateProperties4.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.txtInvoiceNo.OnIdleState = stateProperties4;
            this.txtInvoiceNo.Padding = new System.Windows.Forms.Padding(3);
            this.txtInvoiceNo.PasswordChar = '\0';
            this.txtInvoiceNo.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.txtInvoiceNo.PlaceholderText = "Enter Invoice No";
            this.txtInvoiceNo.ReadOnly = false;
            this.txtInvoiceNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtInvoiceNo.SelectedText = "";
            this.txtInvoiceNo.SelectionLength = 0;
            this.txtInvoiceNo.SelectionStart = 0;
            this.txtInvoiceNo.ShortcutsEnabled = true;
            this.txtInvoiceNo.Size = new System.Drawing.Size(206, 39);
            this.txtInvoiceNo.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Material;
            this.txtInvoiceNo.TabIndex = 15;
            this.txtInvoiceNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtInvoiceNo.TextMarginBottom = 0;
            this.txtInvoiceNo.TextMarginLeft = 3;
            this.txtInvoiceNo.TextMarginTop = 1;
            this.txtInvoiceNo.TextPlaceholder = "Enter Invoice No";
            this.txtInvoiceNo.UseSystemPasswordChar = false;
            this.txtInvoiceNo.WordWrap = true;
            // 
            // bunifuLabel1
            // 
            this.bunifuLabel1.AllowParentOverrides = false;
            this.bunifuLabel1.AutoEllipsis = false;
            this.bunifuLabel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.bunifuLabel1.CursorType = System.Windows.Forms.Cursors.Default;
            this.bunifuLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuLabel1.Location = new System.Drawing.Point(32, 158);
            this.bunifuLabel1.Name = "bunifuLabel1";
            this.bunifuLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel1.Size = new System.Drawing.Size(63, 15);
            this.bunifuLabel1.TabIndex = 14;
            this.bunifuLabel1.Text = "Invoice No.";
            this.bunifuLabel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.bunifuLabel1.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtCustomerOut
            // 
            this.txtCustomerOut.FormattingEnabled = true;
            this.txtCustomerOut.Location = new System.Drawing.Point(143, 67);
            this.txtCustomerOut.Name = "txtCustomerOut";
            this.txtCustomerOut.Size = new System.Drawing.Size(206, 23);
            this.txtCustomerOut.TabIndex = 13;
            // 
            // bunifuLabel5
            // 
            this.bunifuLabel5.AllowParentOverrides = false;
            this.bunifuLabel5.AutoEllipsis = false;
            this.bunifuLabel5.Cursor = System.Windows.Forms.Cursors.Default;
            this.bunifuLabel5.CursorType = System.Windows.Forms.Cursors.Default;
            this.bunifuLabel5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuLabel5.Location = new System.Drawing.Point(32, 114);
            this.bunifuLabel5.Name = "bunifuLabel5";
            this.bunifuLabel5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel5.Size = new System.Drawing.Size(71, 15);
            this.bunifuLabel5.TabIndex = 12;
            this.bunifuLabel5.Text = "Invoice Date";
            this.bunifuLabel5.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.bunifuLabel5.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtInvoiceDate
            // 
            this.txtInvoiceDate.BackColor = System.Drawing.Color.White;
            this.txtInvoiceDate.BorderColor = System.Drawing.Color.Silver;
            this.txtInvoiceDate.BorderRadius = 1;
            this.txtInvoiceDate.Color = System.Drawing.Color.Silver;
            this.txtInvoiceDate.DateBorderThickness = Bunifu.UI.WinForms.BunifuDatePicker.BorderThickness.Thin;
            this.txtInvoiceDate.DateTextAlign = Bunifu.UI.WinForms.BunifuDatePicker.TextAlign.Left;
            this.txtInvoiceDate.DisabledColor = System.Drawing.Color.Gray;
            this.txtInvoiceDate.DisplayWeekNumbers = false;
            this.txtInvoiceDate.DPHeight = 0;
            this.txtInvoiceDate.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.txtInvoiceDate.FillDatePicker = false;
            this.txtInvoiceDate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtInvoiceDate.ForeColor = System.Drawing.Color.Black;
            this.txtInvoiceDate.Icon = ((System.Drawing.Image)(resources.GetObject("txtInvoiceDate.Icon")));
            this.txtInvoiceDate.IconColor = System.Drawing.Color.Gray;
            this.txtInvoiceDate.IconLocation = Bunifu.UI.WinForms.BunifuDatePicker.Indicator.Right;
            this.txtInvoiceDate.LeftTextMargin = 5;
            this.txtInvoiceDate.Location = new System.Drawing.Point(143, 103);
            this.txtInvoiceDate.MinimumSize = new System.Drawing.Size(4, 32);
            this.txtInvoiceDate.Name = "txtInvoiceDate";
            this.txtInvoiceDate.Size = new System.Drawing.Size(206, 32);
            this.txtInvoiceDate.TabIndex = 11;
            this.txtInvoiceDate.Value = new System.DateTime(2025, 1, 16, 19, 29, 0, 0);
            // 
            // bunifuLabel4
            // 
            this.bunifuLabel4.AllowParentOverrides = false;
            this.bunifuLabel4.AutoEllipsis = false;
            this.bunifuLabel4.Cursor = System.Windows.Forms.Cursors.Default;
            this.bunifuLabel4.CursorType = System.Windows.Forms.Cursors.Default;
            this.bunifuLabel4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuLabel4.Location = new System.Drawing.Point(32, 71);
            this.bunifuLabel4.Name = "bunifuLabel4";
            this.bunifuLabel4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel4.Size = new System.Drawing.Size(90, 15);
            this.bunifuLabel4.TabIndex = 9;
            this.bunifuLabel4.Text = "Customer Name";
            this.bunifuLabel4.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.bunifuLabel4.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtDropSeller
            // 
            this.txtDropSeller.BackColor = System.Drawing.Color.Transparent;
            this.txtDropSeller.BackgroundColor = System.Drawing.Color.White;
            this.txtDropSeller.BorderColor = System.Drawing.Color.Silver;
            this.txtDropSeller.BorderRadius = 1;
            this.txtDropSeller.Color = System.Drawing.Color.Silver;
            this.txtDropSeller.Direction = Bunifu.UI.WinForms.BunifuDropdown.Directions.Down;
            this.txtDropSeller.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtDropSeller.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtDropSeller.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtDropSeller.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDropSeller.DisabledIndicatorColor = System.Drawing.Color.DarkGray;
            this.txtDropSeller.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtDropSeller.DropdownBorderThickness = Bunifu.UI.WinForms.BunifuDropdown.BorderThickness.Thin;
            this.txtDropSeller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtDropSeller.DropDownTextAlign = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
            this.txtDropSeller.FillDropDown = true;
            this.txtDropSeller.FillIndicator = false;
            this.txtDropSeller.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtDropSeller.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtDropSeller.ForeColor = System.Drawing.Color.Black;
            this.txtDropSeller.FormattingEnabled = true;
            this.txtDropSeller.Icon = null;
            this.txtDropSeller.IndicatorAlignment = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
            this.txtDropSeller.IndicatorColor = System.Drawing.Color.DarkGray;
            this.txtDropSeller.IndicatorLocation = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
            this.txtDropSeller.IndicatorThickness = 2;
            this.txtDropSeller.IsDropdownOpened = false;
            this.txtDropSeller.ItemBackColor = System.Drawing.Color.White;
            this.txtDropSeller.ItemBorderColor = System.Drawing.Color.White;
            this.txtDropSeller.ItemForeColor = System.Drawing.Color.Black;
            this.txtDropSeller.ItemHeight = 26;
            this.txtDropSeller.ItemHighLightColor = System.Drawing.Color.DodgerBlue;
            this.txtDropSeller.ItemHighLightForeColor = System.Drawing.Color.White;
            this.txtDropSeller.ItemTopMargin = 3;
            this.txtDropSeller.Location = new System.Drawing.Point(143, 21);
            this.txtDropSeller.Name = "txtDropSeller";
            this.txtDropSeller.Size = new System.Drawing.Size(206, 32);
            this.txtDropSeller.TabIndex = 8;
            this.txtDropSeller.Text = null;
            this.txtDropSeller.TextAlignment = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
            this.txtDropSeller.TextLeftMargin = 5;
            // 
            // bunifuLabel3
            // 
            this.bunifuLabel3.AllowParentOverrides = false;
            this.bunifuLabel3.AutoEllipsis = false;
            this.bunifuLabel3.Cursor = System.Windows.Forms.Cursors.Default;
            this.bunifuLabel3.CursorType = System.Windows.Forms.Cursors.Default;
            this.bunifuLabel3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuLabel3.Location = new System.Drawing.Point(32, 31);
            this.bunifuLabel3.Name = "bunifuLabel3";
            this.bunifuLabel3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel3.Size = new System.Drawing.Size(68, 15);
            this.bunifuLabel3.TabIndex = 7;
            this.bunifuLabel3.Text = "Seller Name";
            this.bunifuLabel3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.bunifuLabel3.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // bunifuLabel2
            // 
            this.bunifuLabel2.AllowParentOverrides = false;
            this.bunifuLabel2.AutoEllipsis = false;
            this.bunifuLabel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bunifuLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bunifuLabel2.CursorType = System.Windows.Forms.Cursors.Hand;
            this.bunifuLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuLabel2.Location = new System.Drawing.Point(57, 200);
            this.bunifuLabel2.Name = "bunifuLabel2";
            this.bunifuLabel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel2.Size = new System.Drawing.Size(69, 15);
            this.bunifuLabel2.TabIndex = 6;
            this.bunifuLabel2.Text = "Add Product";
            this.bunifuLabel2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.bunifuLabel2.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            this.bunifuLabel2.Click += new System.EventHandler(this.btnOutPro_Click);
            // 
            // btnOutPro
            // 
            this.btnOutPro.ActiveImage = null;
            this.btnOutPro.AllowAnimations = true;
            this.btnOutPro.AllowBuffering = false;
            this.btnOutPro.AllowToggling = false;
            this.btnOutPro.AllowZooming = true;
            this.btnOutPro.AllowZoomingOnFocus = false;
            this.btnOutPro.BackColor = System.Drawing.Color.Transparent;
            this.btnOutPro.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOutPro.ErrorImage = ((System.Drawing.Image)(resources.GetObject("btnOutPro.ErrorImage")));
            this.btnOutPro.FadeWhenInactive = false;
            this.btnOutPro.Flip = Bunifu.UI.WinForms.BunifuImageButton.FlipOrientation.Normal;
            this.btnOutPro.Image = global::ZenriTia.Properties.Resources.add;
            this.btnOutPro.ImageActive = null;
            this.btnOutPro.ImageLocation = null;
            this.btnOutPro.ImageMargin = 0;
            this.btnOutPro.ImageSize = new System.Drawing.Size(17, 17);
            this.btnOutPro.ImageZoomSize = new System.Drawing.Size(18, 18);
            this.btnOutPro.InitialImage = ((System.Drawing.Image)(resources.GetObject("btnOutPro.InitialImage")));
            this.btnOutPro.Location = new System.Drawing.Point(32, 199);
            this.btnOutPro.Margin = new System.Windows.Forms.Padding(0);
            this.btnOutPro.Name = "btnOutPro";
            this.btnOutPro.Rotation = 0;
            this.btnOutPro.ShowActiveImage = true;
            this.btnOutPro.ShowCursorChanges = true;
            this.btnOutPro.ShowImageBorders = true;
            this.btnOutPro.ShowSizeMarkers = false;
            this.btnOutPro.Size = new System.Drawing.Size(18, 18);
            this.btnOutPro.TabIndex = 5;
            this.btnOutPro.ToolTipText = "";
            this.btnOutPro.WaitOnLoad = false;
            this.btnOutPro.Zoom = 0;
            this.btnOutPro.ZoomSpeed = 10;
            this.btnOutPro.Click += new System.EventHandler(this.btnOutPro_Click);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.btnAddGodownOut);
            this.panel_bottom.Location = new System.Drawing.Point(0, 340);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(710, 55);
            this.panel_bottom.TabIndex = 10;
            // 
            // btnAddGodownOut
            // 
            this.btnAddGodownOut.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnAddGodownOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddGodownOut.FlatAppearance.BorderSize = 0;
            this.btnAddGodownOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddGodownOut.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddGodownOut.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnAddGodownOut.Image = global::ZenriTia.Properties.Resources.accept;
            this.btnAddGodownOut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddGodownOut.Location = new System.Drawing.Point(263, 10);
            this.btnAddGodownOut.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddGodownOut.Name = "btnAddGodownOut";
            this.btnAddGodownOut.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnAddGodownOut.Size = new System.Drawing.Size(125, 40);
            this.btnAddGodownOut.TabIndex = 13;
            this.btnAddGodownOut.Text = "Submit";
            this.btnAddGodownOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddGodownOut.UseVisualStyleBackColor = false;
            this.btnAddGodownOut.Click += new System.EventHandler(this.btnAddGodownOut_Click);
            // 
            // UCAddGodownOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.bobGodownOutbox);
            this.Name = "UCAddGodownOut";
            this.Size = new System.Drawing.Size(710, 395);
            this.Load += new System.EventHandler(this.UCAddGodownOut_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UCAddGodownOut_KeyDown);
            this.Resize += new System.EventHandler(this.UCAddGodownOut_Resize);
            this.bobGodownOutbox.ResumeLayout(false);
            this.bobGodownOutbox.PerformLayout();
            this.panel_bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox bobGodownOutbox;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel5;
        private Bunifu.UI.WinForms.BunifuDatePicker txtInvoiceDate;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel4;
        private Bunifu.UI.WinForms.BunifuDropdown txtDropSeller;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel3;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel2;
        private Bunifu.UI.WinForms.BunifuImageButton btnOutPro;
        private System.Windows.Forms.ComboBox txtCustomerOut;
        private Bunifu.UI.WinForms.BunifuTextBox txtInvoiceNo;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel1;
        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.Button btnAddGodownOut;
    }
}
