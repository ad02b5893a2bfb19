namespace ZenriTia
{
    partial class UCAddGodownIn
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAddGodownIn));
            this.bobGodownInBox = new System.Windows.Forms.GroupBox();
            this.txtDropSupplier = new Bunifu.UI.WinForms.BunifuDropdown();
            this.bunifuLabel2 = new Bunifu.UI.WinForms.BunifuLabel();
            this.btnAddpro = new Bunifu.UI.WinForms.BunifuImageButton();
            this.lblSupplierName = new Bunifu.UI.WinForms.BunifuLabel();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.btnAddGodownIn = new System.Windows.Forms.Button();
            this.bobGodownInBox.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // bobGodownInBox
            // 
            this.bobGodownInBox.Controls.Add(this.txtDropSupplier);
            this.bobGodownInBox.Controls.Add(this.bunifuLabel2);
            this.bobGodownInBox.Controls.Add(this.btnAddpro);
            this.bobGodownInBox.Controls.Add(this.lblSupplierName);
            this.bobGodownInBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bobGodownInBox.Location = new System.Drawing.Point(16, 56);
            this.bobGodownInBox.Name = "bobGodownInBox";
            this.bobGodownInBox.Size = new System.Drawing.Size(381, 89);
            this.bobGodownInBox.TabIndex = 4;
            this.bobGodownInBox.TabStop = false;
            this.bobGodownInBox.Text = "Godown Details";
            // 
            // txtDropSupplier
            // 
            this.txtDropSupplier.BackColor = System.Drawing.Color.Transparent;
            this.txtDropSupplier.BackgroundColor = System.Drawing.Color.White;
            this.txtDropSupplier.BorderColor = System.Drawing.Color.Silver;
            this.txtDropSupplier.BorderRadius = 1;
            this.txtDropSupplier.Color = System.Drawing.Color.Silver;
            this.txtDropSupplier.Direction = Bunifu.UI.WinForms.BunifuDropdown.Directions.Down;
            this.txtDropSupplier.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtDropSupplier.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtDropSupplier.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtDropSupplier.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDropSupplier.DisabledIndicatorColor = System.Drawing.Color.DarkGray;
            this.txtDropSupplier.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtDropSupplier.DropdownBorderThickness = Bunifu.UI.WinForms.BunifuDropdown.BorderThickness.Thin;
            this.txtDropSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtDropSupplier.DropDownTextAlign = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
            this.txtDropSupplier.FillDropDown = true;
            this.txtDropSupplier.FillIndicator = false;
            this.txtDropSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtDropSupplier.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtDropSupplier.ForeColor = System.Drawing.Color.Black;
            this.txtDropSupplier.FormattingEnabled = true;
            this.txtDropSupplier.Icon = null;
            this.txtDropSupplier.IndicatorAlignment = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
            this.txtDropSupplier.IndicatorColor = System.Drawing.Color.DarkGray;
            this.txtDropSupplier.IndicatorLocation = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
            this.txtDropSupplier.IndicatorThickness = 2;
            this.txtDropSupplier.IsDropdownOpened = false;
            this.txtDropSupplier.ItemBackColor = System.Drawing.Color.White;
            this.txtDropSupplier.ItemBorderColor = System.Drawing.Color.White;
            this.txtDropSupplier.ItemForeColor = System.Drawing.Color.Black;
            this.txtDropSupplier.ItemHeight = 26;
            this.txtDropSupplier.ItemHighLightColor = System.Drawing.Color.DodgerBlue;
            this.txtDropSupplier.ItemHighLightForeColor = System.Drawing.Color.White;
            this.txtDropSupplier.ItemTopMargin = 3;
            this.txtDropSupplier.Location = new System.Drawing.Point(140, 20);
            this.txtDropSupplier.Name = "txtDropSupplier";
            this.txtDropSupplier.Size = new System.Drawing.Size(206, 32);
            this.txtDropSupplier.TabIndex = 5;
            this.txtDropSupplier.Text = null;
            this.txtDropSupplier.TextAlignment = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
            this.txtDropSupplier.TextLeftMargin = 5;
            // 
            // bunifuLabel2
            // 
            this.bunifuLabel2.AllowParentOverrides = false;
            this.bunifuLabel2.AutoEllipsis = false;
            this.bunifuLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bunifuLabel2.CursorType = System.Windows.Forms.Cursors.Hand;
            this.bunifuLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuLabel2.Location = new System.Drawing.Point(52, 62);
            this.bunifuLabel2.Name = "bunifuLabel2";
            this.bunifuLabel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bunifuLabel2.Size = new System.Drawing.Size(69, 15);
            this.bunifuLabel2.TabIndex = 4;
            this.bunifuLabel2.Text = "Add Product";
            this.bunifuLabel2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.bunifuLabel2.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            this.bunifuLabel2.Click += new System.EventHandler(this.btnAddpro_Click);
            // 
            // btnAddpro
            // 
            this.btnAddpro.ActiveImage = null;
            this.btnAddpro.AllowAnimations = true;
            this.btnAddpro.AllowBuffering = false;
            this.btnAddpro.AllowToggling = false;
            this.btnAddpro.AllowZooming = true;
            this.btnAddpro.AllowZoomingOnFocus = false;
            this.btnAddpro.BackColor = System.Drawing.Color.Transparent;
            this.btnAddpro.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddpro.ErrorImage = ((System.Drawing.Image)(resources.GetObject("btnAddpro.ErrorImage")));
            this.btnAddpro.FadeWhenInactive = false;
            this.btnAddpro.Flip = Bunifu.UI.WinForms.BunifuImageButton.FlipOrientation.Normal;
            this.btnAddpro.Image = global::ZenriTia.Properties.Resources.add;
            this.btnAddpro.ImageActive = null;
            this.btnAddpro.ImageLocation = null;
            this.btnAddpro.ImageMargin = 0;
            this.btnAddpro.ImageSize = new System.Drawing.Size(17, 17);
            this.btnAddpro.ImageZoomSize = new System.Drawing.Size(18, 18);
            this.btnAddpro.InitialImage = ((System.Drawing.Image)(resources.GetObject("btnAddpro.InitialImage")));
            this.btnAddpro.Location = new System.Drawing.Point(28, 60);
            this.btnAddpro.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddpro.Name = "btnAddpro";
            this.btnAddpro.Rotation = 0;
            this.btnAddpro.ShowActiveImage = true;
            this.btnAddpro.ShowCursorChanges = true;
            this.btnAddpro.ShowImageBorders = true;
            this.btnAddpro.ShowSizeMarkers = false;
            this.btnAddpro.Size = new System.Drawing.Size(18, 18);
            this.btnAddpro.TabIndex = 3;
            this.btnAddpro.ToolTipText = "";
            this.btnAddpro.WaitOnLoad = false;
            this.btnAddpro.Zoom = 0;
            this.btnAddpro.ZoomSpeed = 10;
            this.btnAddpro.Click += new System.EventHandler(this.btnAddpro_Click);
            // 
            // lblSupplierName
            // 
            this.lblSupplierName.AllowParentOverrides = false;
            this.lblSupplierName.AutoEllipsis = false;
            this.lblSupplierName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSupplierName.CursorType = System.Windows.Forms.Cursors.Default;
            this.lblSupplierName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupplierName.Location = new System.Drawing.Point(29, 28);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSupplierName.Size = new System.Drawing.Size(82, 15);
            this.lblSupplierName.TabIndex = 1;
            this.lblSupplierName.Text = "Supplier Name";
            this.lblSupplierName.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSupplierName.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.btnAddGodownIn);
            this.panel_bottom.Location = new System.Drawing.Point(16, 186);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(381, 55);
            this.panel_bottom.TabIndex = 6;
            // 
            // btnAddGodownIn
            // 
            this.btnAddGodownIn.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnAddGodownIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddGodownIn.FlatAppearance.BorderSize = 0;
            this.btnAddGodownIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddGodownIn.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddGodownIn.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnAddGodownIn.Image = global::ZenriTia.Properties.Resources.accept;
            this.btnAddGodownIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddGodownIn.Location = new System.Drawing.Point(140, 8);
            this.btnAddGodownIn.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddGodownIn.Name = "btnAddGodownIn";
            this.btnAddGodownIn.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnAddGodownIn.Size = new System.Drawing.Size(125, 40);
            this.btnAddGodownIn.TabIndex = 12;
            this.btnAddGodownIn.Text = "Submit";
            this.btnAddGodownIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddGodownIn.UseVisualStyleBackColor = false;
            this.btnAddGodownIn.Click += new System.EventHandler(this.btnAddGodownIn_Click);
            // 
            // UCAddGodownIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.bobGodownInBox);
            this.Controls.Add(this.panel_bottom);
            this.Name = "UCAddGodownIn";
            this.Size = new System.Drawing.Size(704, 388);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UCAddGodownIn_KeyDown);
            this.bobGodownInBox.ResumeLayout(false);
            this.bobGodownInBox.PerformLayout();
            this.panel_bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox bobGodownInBox;
        private Bunifu.UI.WinForms.BunifuDropdown txtDropSupplier;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel2;
        private Bunifu.UI.WinForms.BunifuImageButton btnAddpro;
        private Bunifu.UI.WinForms.BunifuLabel lblSupplierName;
        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.Button btnAddGodownIn;
    }
}
