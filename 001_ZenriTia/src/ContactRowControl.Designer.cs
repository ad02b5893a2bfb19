namespace ZenriTia
{
    partial class ContactRowControl
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactRowControl));
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties1 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties2 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties3 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties4 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties5 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties6 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties7 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties8 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            radioPrimary = new System.Windows.Forms.RadioButton();
            bunifuLabel9 = new Bunifu.UI.WinForms.BunifuLabel();
            btnRemove = new System.Windows.Forms.Button();
            btnAdd = new System.Windows.Forms.Button();
            txtMobile = new Bunifu.UI.WinForms.BunifuTextBox();
            bunifuLabel1 = new Bunifu.UI.WinForms.BunifuLabel();
            txtName = new Bunifu.UI.WinForms.BunifuTextBox();
            bunifuLabel7 = new Bunifu.UI.WinForms.BunifuLabel();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 8;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            tableLayoutPanel1.Controls.Add(radioPrimary, 0, 0);
            tableLayoutPanel1.Controls.Add(bunifuLabel9, 1, 0);
            tableLayoutPanel1.Controls.Add(btnRemove, 7, 0);
            tableLayoutPanel1.Controls.Add(btnAdd, 6, 0);
            tableLayoutPanel1.Controls.Add(txtMobile, 5, 0);
            tableLayoutPanel1.Controls.Add(bunifuLabel1, 4, 0);
            tableLayoutPanel1.Controls.Add(txtName, 3, 0);
            tableLayoutPanel1.Controls.Add(bunifuLabel7, 2, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(625, 45);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // radioPrimary
            // 
            radioPrimary.AutoSize = true;
            radioPrimary.Cursor = System.Windows.Forms.Cursors.Hand;
            radioPrimary.Dock = System.Windows.Forms.DockStyle.Fill;
            radioPrimary.Location = new System.Drawing.Point(3, 3);
            radioPrimary.Name = "radioPrimary";
            radioPrimary.Size = new System.Drawing.Size(14, 39);
            radioPrimary.TabIndex = 0;
            radioPrimary.TabStop = true;
            radioPrimary.UseVisualStyleBackColor = true;
            // 
            // bunifuLabel9
            // 
            bunifuLabel9.AllowParentOverrides = false;
            bunifuLabel9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            bunifuLabel9.AutoEllipsis = false;
            bunifuLabel9.CursorType = null;
            bunifuLabel9.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            bunifuLabel9.Location = new System.Drawing.Point(31, 14);
            bunifuLabel9.Name = "bunifuLabel9";
            bunifuLabel9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            bunifuLabel9.Size = new System.Drawing.Size(36, 17);
            bunifuLabel9.TabIndex = 44;
            bunifuLabel9.TabStop = false;
            bunifuLabel9.Text = "Name";
            bunifuLabel9.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            bunifuLabel9.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // btnRemove
            // 
            btnRemove.BackColor = System.Drawing.Color.DodgerBlue;
            btnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            btnRemove.FlatAppearance.BorderSize = 0;
            btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRemove.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnRemove.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            btnRemove.Image = Properties.Resources.delete;
            btnRemove.Location = new System.Drawing.Point(578, 3);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new System.Drawing.Size(39, 39);
            btnRemove.TabIndex = 14;
            btnRemove.UseVisualStyleBackColor = false;
            // 
            // btnAdd
            // 
            btnAdd.BackColor = System.Drawing.Color.DodgerBlue;
            btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            btnAdd.FlatAppearance.BorderSize = 0;
            btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAdd.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnAdd.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            btnAdd.Image = Properties.Resources.add;
            btnAdd.Location = new System.Drawing.Point(533, 3);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(39, 39);
            btnAdd.TabIndex = 12;
            btnAdd.UseVisualStyleBackColor = false;
            // 
            // txtMobile
            // 
            txtMobile.AcceptsReturn = false;
            txtMobile.AcceptsTab = false;
            txtMobile.AnimationSpeed = 200;
            txtMobile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            txtMobile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            txtMobile.AutoSizeHeight = true;
            txtMobile.BackColor = System.Drawing.Color.Transparent;
            txtMobile.BackgroundImage = (System.Drawing.Image)resources.GetObject("txtMobile.BackgroundImage");
            txtMobile.BorderColorActive = System.Drawing.Color.DodgerBlue;
            txtMobile.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
            txtMobile.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
            txtMobile.BorderColorIdle = System.Drawing.Color.Silver;
            txtMobile.BorderRadius = 1;
            txtMobile.BorderThickness = 1;
            txtMobile.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            txtMobile.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtMobile.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
            txtMobile.DefaultText = "";
            txtMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            txtMobile.FillColor = System.Drawing.Color.White;
            txtMobile.HideSelection = true;
            txtMobile.IconLeft = null;
            txtMobile.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            txtMobile.IconPadding = 10;
            txtMobile.IconRight = null;
            txtMobile.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            txtMobile.Lines = new string[0];
            txtMobile.Location = new System.Drawing.Point(333, 3);
            txtMobile.MaxLength = 32767;
            txtMobile.MinimumSize = new System.Drawing.Size(1, 1);
            txtMobile.Modified = false;
            txtMobile.Multiline = false;
            txtMobile.Name = "txtMobile";
            stateProperties1.BorderColor = System.Drawing.Color.DodgerBlue;
            stateProperties1.FillColor = System.Drawing.Color.Empty;
            stateProperties1.ForeColor = System.Drawing.Color.Empty;
            stateProperties1.PlaceholderForeColor = System.Drawing.Color.Empty;
            txtMobile.OnActiveState = stateProperties1;
            stateProperties2.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            stateProperties2.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            stateProperties2.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            stateProperties2.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            txtMobile.OnDisabledState = stateProperties2;
            stateProperties3.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
            stateProperties3.FillColor = System.Drawing.Color.Empty;
            stateProperties3.ForeColor = System.Drawing.Color.Empty;
            stateProperties3.PlaceholderForeColor = System.Drawing.Color.Empty;
            txtMobile.OnHoverState = stateProperties3;
            stateProperties4.BorderColor = System.Drawing.Color.Silver;
            stateProperties4.FillColor = System.Drawing.Color.White;
            stateProperties4.ForeColor = System.Drawing.Color.Empty;
            stateProperties4.PlaceholderForeColor = System.Drawing.Color.Empty;
            txtMobile.OnIdleState = stateProperties4;
            txtMobile.Padding = new System.Windows.Forms.Padding(3);
            txtMobile.PasswordChar = '\0';
            txtMobile.PlaceholderForeColor = System.Drawing.Color.Silver;
            txtMobile.PlaceholderText = "Enter Mobile";
            txtMobile.ReadOnly = false;
            txtMobile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtMobile.SelectedText = "";
            txtMobile.SelectionLength = 0;
            txtMobile.SelectionStart = 0;
            txtMobile.ShortcutsEnabled = true;
            txtMobile.Size = new System.Drawing.Size(194, 39);
            txtMobile.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            txtMobile.TabIndex = 2;
            txtMobile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            txtMobile.TextMarginBottom = 0;
            txtMobile.TextMarginLeft = 3;
            txtMobile.TextMarginTop = 1;
            txtMobile.TextPlaceholder = "Enter Mobile";
            txtMobile.UseSystemPasswordChar = false;
            txtMobile.WordWrap = true;
            txtMobile.TextChange += txtMobile_TextChange;
            // 
            // bunifuLabel1
            // 
            bunifuLabel1.AllowParentOverrides = false;
            bunifuLabel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            bunifuLabel1.AutoEllipsis = false;
            bunifuLabel1.CursorType = null;
            bunifuLabel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            bunifuLabel1.Location = new System.Drawing.Point(284, 14);
            bunifuLabel1.Name = "bunifuLabel1";
            bunifuLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            bunifuLabel1.Size = new System.Drawing.Size(43, 17);
            bunifuLabel1.TabIndex = 44;
            bunifuLabel1.TabStop = false;
            bunifuLabel1.Text = "Mobile";
            bunifuLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            bunifuLabel1.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // txtName
            // 
            txtName.AcceptsReturn = false;
            txtName.AcceptsTab = false;
            txtName.AnimationSpeed = 200;
            txtName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            txtName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            txtName.AutoSizeHeight = true;
            txtName.BackColor = System.Drawing.Color.Transparent;
            txtName.BackgroundImage = (System.Drawing.Image)resources.GetObject("txtName.BackgroundImage");
            txtName.BorderColorActive = System.Drawing.Color.DodgerBlue;
            txtName.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
            txtName.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
            txtName.BorderColorIdle = System.Drawing.Color.Silver;
            txtName.BorderRadius = 1;
            txtName.BorderThickness = 1;
            txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            txtName.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtName.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
            txtName.DefaultText = "";
            txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            txtName.FillColor = System.Drawing.Color.White;
            txtName.HideSelection = true;
            txtName.IconLeft = null;
            txtName.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            txtName.IconPadding = 10;
            txtName.IconRight = null;
            txtName.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            txtName.Lines = new string[0];
            txtName.Location = new System.Drawing.Point(83, 3);
            txtName.MaxLength = 32767;
            txtName.MinimumSize = new System.Drawing.Size(1, 1);
            txtName.Modified = false;
            txtName.Multiline = false;
            txtName.Name = "txtName";
            stateProperties5.BorderColor = System.Drawing.Color.DodgerBlue;
            stateProperties5.FillColor = System.Drawing.Color.Empty;
            stateProperties5.ForeColor = System.Drawing.Color.Empty;
            stateProperties5.PlaceholderForeColor = System.Drawing.Color.Empty;
            txtName.OnActiveState = stateProperties5;
            stateProperties6.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            stateProperties6.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            stateProperties6.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            stateProperties6.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            txtName.OnDisabledState = stateProperties6;
            stateProperties7.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
            stateProperties7.FillColor = System.Drawing.Color.Empty;
            stateProperties7.ForeColor = System.Drawing.Color.Empty;
            stateProperties7.PlaceholderForeColor = System.Drawing.Color.Empty;
            txtName.OnHoverState = stateProperties7;
            stateProperties8.BorderColor = System.Drawing.Color.Silver;
            stateProperties8.FillColor = System.Drawing.Color.White;
            stateProperties8.ForeColor = System.Drawing.Color.Empty;
            stateProperties8.PlaceholderForeColor = System.Drawing.Color.Empty;
            txtName.OnIdleState = stateProperties8;
            txtName.Padding = new System.Windows.Forms.Padding(3);
            txtName.PasswordChar = '\0';
            txtName.PlaceholderForeColor = System.Drawing.Color.Silver;
            txtName.PlaceholderText = "Enter Name";
            txtName.ReadOnly = false;
            txtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtName.SelectedText = "";
            txtName.SelectionLength = 0;
            txtName.SelectionStart = 0;
            txtName.ShortcutsEnabled = true;
            txtName.Size = new System.Drawing.Size(194, 39);
            txtName.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            txtName.TabIndex = 1;
            txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            txtName.TextMarginBottom = 0;
            txtName.TextMarginLeft = 3;
            txtName.TextMarginTop = 1;
            txtName.TextPlaceholder = "Enter Name";
            txtName.UseSystemPasswordChar = false;
            txtName.WordWrap = true;
            // 
            // bunifuLabel7
            // 
            bunifuLabel7.AllowParentOverrides = false;
            bunifuLabel7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            bunifuLabel7.AutoEllipsis = false;
            bunifuLabel7.CursorType = null;
            bunifuLabel7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            bunifuLabel7.ForeColor = System.Drawing.Color.Red;
            bunifuLabel7.Location = new System.Drawing.Point(73, 14);
            bunifuLabel7.Name = "bunifuLabel7";
            bunifuLabel7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            bunifuLabel7.Size = new System.Drawing.Size(4, 17);
            bunifuLabel7.TabIndex = 57;
            bunifuLabel7.TabStop = false;
            bunifuLabel7.Text = "*";
            bunifuLabel7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            bunifuLabel7.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // ContactRowControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(tableLayoutPanel1);
            MinimumSize = new System.Drawing.Size(625, 45);
            Name = "ContactRowControl";
            Size = new System.Drawing.Size(625, 45);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioPrimary;
        private Bunifu.UI.WinForms.BunifuTextBox txtName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private Bunifu.UI.WinForms.BunifuTextBox txtMobile;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel9;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel1;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel7;
    }
}
