using System.Windows.Forms;

namespace ZenriTia
{
	partial class UCAddProduct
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAddProduct));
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
			groupBox1 = new GroupBox();
			drpDownStatus = new Bunifu.UI.WinForms.BunifuDropdown();
			label2 = new Label();
			panel_bottom = new Panel();
			btnSaveProduct = new Button();
			txtGstRate = new Bunifu.UI.WinForms.BunifuTextBox();
			label4 = new Label();
			txtHsnCode = new Bunifu.UI.WinForms.BunifuTextBox();
			label3 = new Label();
			txtProductName = new Bunifu.UI.WinForms.BunifuTextBox();
			label1 = new Label();
			groupBox1.SuspendLayout();
			panel_bottom.SuspendLayout();
			SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(drpDownStatus);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(panel_bottom);
			groupBox1.Controls.Add(txtGstRate);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(txtHsnCode);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(txtProductName);
			groupBox1.Controls.Add(label1);
			groupBox1.Location = new System.Drawing.Point(7, 3);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(362, 256);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "Product Details";
			// 
			// drpDownStatus
			// 
			drpDownStatus.BackColor = System.Drawing.Color.Transparent;
			drpDownStatus.BackgroundColor = System.Drawing.Color.White;
			drpDownStatus.BorderColor = System.Drawing.Color.Silver;
			drpDownStatus.BorderRadius = 1;
			drpDownStatus.Color = System.Drawing.Color.Silver;
			drpDownStatus.Direction = Bunifu.UI.WinForms.BunifuDropdown.Directions.Down;
			drpDownStatus.DisabledBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			drpDownStatus.DisabledBorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
			drpDownStatus.DisabledColor = System.Drawing.Color.FromArgb(240, 240, 240);
			drpDownStatus.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
			drpDownStatus.DisabledIndicatorColor = System.Drawing.Color.DarkGray;
			drpDownStatus.DrawMode = DrawMode.OwnerDrawFixed;
			drpDownStatus.DropdownBorderThickness = Bunifu.UI.WinForms.BunifuDropdown.BorderThickness.Thin;
			drpDownStatus.DropDownStyle = ComboBoxStyle.DropDownList;
			drpDownStatus.DropDownTextAlign = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
			drpDownStatus.FillDropDown = true;
			drpDownStatus.FillIndicator = false;
			drpDownStatus.FlatStyle = FlatStyle.Flat;
			drpDownStatus.Font = new System.Drawing.Font("Segoe UI", 9F);
			drpDownStatus.ForeColor = System.Drawing.Color.Black;
			drpDownStatus.FormattingEnabled = true;
			drpDownStatus.Icon = null;
			drpDownStatus.IndicatorAlignment = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
			drpDownStatus.IndicatorColor = System.Drawing.Color.DarkGray;
			drpDownStatus.IndicatorLocation = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
			drpDownStatus.IndicatorThickness = 2;
			drpDownStatus.IsDropdownOpened = false;
			drpDownStatus.ItemBackColor = System.Drawing.Color.White;
			drpDownStatus.ItemBorderColor = System.Drawing.Color.White;
			drpDownStatus.ItemForeColor = System.Drawing.Color.Black;
			drpDownStatus.ItemHeight = 26;
			drpDownStatus.ItemHighLightColor = System.Drawing.Color.DodgerBlue;
			drpDownStatus.ItemHighLightForeColor = System.Drawing.Color.White;
			drpDownStatus.ItemTopMargin = 3;
			drpDownStatus.Location = new System.Drawing.Point(113, 157);
			drpDownStatus.Name = "drpDownStatus";
			drpDownStatus.Size = new System.Drawing.Size(238, 32);
			drpDownStatus.TabIndex = 4;
			drpDownStatus.Text = "Select Status";
			drpDownStatus.TextAlignment = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
			drpDownStatus.TextLeftMargin = 5;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(62, 165);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(45, 15);
			label2.TabIndex = 39;
			label2.Text = "Status :";
			// 
			// panel_bottom
			// 
			panel_bottom.Controls.Add(btnSaveProduct);
			panel_bottom.Location = new System.Drawing.Point(20, 205);
			panel_bottom.Name = "panel_bottom";
			panel_bottom.Size = new System.Drawing.Size(331, 41);
			panel_bottom.TabIndex = 36;
			// 
			// btnSaveProduct
			// 
			btnSaveProduct.BackColor = System.Drawing.Color.DodgerBlue;
			btnSaveProduct.Cursor = Cursors.Hand;
			btnSaveProduct.FlatAppearance.BorderSize = 0;
			btnSaveProduct.FlatStyle = FlatStyle.Flat;
			btnSaveProduct.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			btnSaveProduct.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			btnSaveProduct.Image = Properties.Resources.accept;
			btnSaveProduct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnSaveProduct.Location = new System.Drawing.Point(93, 1);
			btnSaveProduct.Margin = new Padding(0);
			btnSaveProduct.Name = "btnSaveProduct";
			btnSaveProduct.Padding = new Padding(10, 0, 0, 0);
			btnSaveProduct.Size = new System.Drawing.Size(125, 40);
			btnSaveProduct.TabIndex = 5;
			btnSaveProduct.Text = "Submit";
			btnSaveProduct.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnSaveProduct.UseVisualStyleBackColor = false;
			btnSaveProduct.Click += btnSaveProduct_Click;
			// 
			// txtGstRate
			// 
			txtGstRate.AcceptsReturn = false;
			txtGstRate.AcceptsTab = false;
			txtGstRate.AnimationSpeed = 200;
			txtGstRate.AutoCompleteMode = AutoCompleteMode.None;
			txtGstRate.AutoCompleteSource = AutoCompleteSource.None;
			txtGstRate.AutoSizeHeight = true;
			txtGstRate.BackColor = System.Drawing.Color.Transparent;
			txtGstRate.BackgroundImage = (System.Drawing.Image)resources.GetObject("txtGstRate.BackgroundImage");
			txtGstRate.BorderColorActive = System.Drawing.Color.DodgerBlue;
			txtGstRate.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
			txtGstRate.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
			txtGstRate.BorderColorIdle = System.Drawing.Color.Silver;
			txtGstRate.BorderRadius = 1;
			txtGstRate.BorderThickness = 1;
			txtGstRate.CharacterCasing = CharacterCasing.Normal;
			txtGstRate.Cursor = Cursors.IBeam;
			txtGstRate.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
			txtGstRate.DefaultText = "";
			txtGstRate.FillColor = System.Drawing.Color.White;
			txtGstRate.ForeColor = System.Drawing.SystemColors.ControlText;
			txtGstRate.HideSelection = true;
			txtGstRate.IconLeft = null;
			txtGstRate.IconLeftCursor = Cursors.IBeam;
			txtGstRate.IconPadding = 10;
			txtGstRate.IconRight = null;
			txtGstRate.IconRightCursor = Cursors.IBeam;
			txtGstRate.Lines = new string[0];
			txtGstRate.Location = new System.Drawing.Point(113, 112);
			txtGstRate.MaxLength = 32767;
			txtGstRate.MinimumSize = new System.Drawing.Size(1, 1);
			txtGstRate.Modified = false;
			txtGstRate.Multiline = false;
			txtGstRate.Name = "txtGstRate";
			stateProperties1.BorderColor = System.Drawing.Color.DodgerBlue;
			stateProperties1.FillColor = System.Drawing.Color.Empty;
			stateProperties1.ForeColor = System.Drawing.Color.Empty;
			stateProperties1.PlaceholderForeColor = System.Drawing.Color.Empty;
			txtGstRate.OnActiveState = stateProperties1;
			stateProperties2.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
			stateProperties2.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
			stateProperties2.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
			stateProperties2.PlaceholderForeColor = System.Drawing.Color.DarkGray;
			txtGstRate.OnDisabledState = stateProperties2;
			stateProperties3.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
			stateProperties3.FillColor = System.Drawing.Color.Empty;
			stateProperties3.ForeColor = System.Drawing.Color.Empty;
			stateProperties3.PlaceholderForeColor = System.Drawing.Color.Empty;
			txtGstRate.OnHoverState = stateProperties3;
			stateProperties4.BorderColor = System.Drawing.Color.Silver;
			stateProperties4.FillColor = System.Drawing.Color.White;
			stateProperties4.ForeColor = System.Drawing.SystemColors.ControlText;
			stateProperties4.PlaceholderForeColor = System.Drawing.Color.Empty;
			txtGstRate.OnIdleState = stateProperties4;
			txtGstRate.Padding = new Padding(3);
			txtGstRate.PasswordChar = '\0';
			txtGstRate.PlaceholderForeColor = System.Drawing.Color.Silver;
			txtGstRate.PlaceholderText = "Enter gst rate";
			txtGstRate.ReadOnly = false;
			txtGstRate.ScrollBars = ScrollBars.None;
			txtGstRate.SelectedText = "";
			txtGstRate.SelectionLength = 0;
			txtGstRate.SelectionStart = 0;
			txtGstRate.ShortcutsEnabled = true;
			txtGstRate.Size = new System.Drawing.Size(240, 39);
			txtGstRate.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
			txtGstRate.TabIndex = 3;
			txtGstRate.TextAlign = HorizontalAlignment.Left;
			txtGstRate.TextMarginBottom = 0;
			txtGstRate.TextMarginLeft = 3;
			txtGstRate.TextMarginTop = 1;
			txtGstRate.TextPlaceholder = "Enter gst rate";
			txtGstRate.UseSystemPasswordChar = false;
			txtGstRate.WordWrap = true;
			txtGstRate.TextChange += txtGstRate_TextChange;
			txtGstRate.KeyPress += txtGstRate_KeyPress;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(48, 121);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(59, 15);
			label4.TabIndex = 0;
			label4.Text = "GST Rate :";
			// 
			// txtHsnCode
			// 
			txtHsnCode.AcceptsReturn = false;
			txtHsnCode.AcceptsTab = false;
			txtHsnCode.AnimationSpeed = 200;
			txtHsnCode.AutoCompleteMode = AutoCompleteMode.None;
			txtHsnCode.AutoCompleteSource = AutoCompleteSource.None;
			txtHsnCode.AutoSizeHeight = true;
			txtHsnCode.BackColor = System.Drawing.Color.Transparent;
			txtHsnCode.BackgroundImage = (System.Drawing.Image)resources.GetObject("txtHsnCode.BackgroundImage");
			txtHsnCode.BorderColorActive = System.Drawing.Color.DodgerBlue;
			txtHsnCode.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
			txtHsnCode.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
			txtHsnCode.BorderColorIdle = System.Drawing.Color.Silver;
			txtHsnCode.BorderRadius = 1;
			txtHsnCode.BorderThickness = 1;
			txtHsnCode.CharacterCasing = CharacterCasing.Normal;
			txtHsnCode.Cursor = Cursors.IBeam;
			txtHsnCode.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
			txtHsnCode.DefaultText = "";
			txtHsnCode.FillColor = System.Drawing.Color.White;
			txtHsnCode.ForeColor = System.Drawing.SystemColors.ControlText;
			txtHsnCode.HideSelection = true;
			txtHsnCode.IconLeft = null;
			txtHsnCode.IconLeftCursor = Cursors.IBeam;
			txtHsnCode.IconPadding = 10;
			txtHsnCode.IconRight = null;
			txtHsnCode.IconRightCursor = Cursors.IBeam;
			txtHsnCode.Lines = new string[0];
			txtHsnCode.Location = new System.Drawing.Point(113, 67);
			txtHsnCode.MaxLength = 32767;
			txtHsnCode.MinimumSize = new System.Drawing.Size(1, 1);
			txtHsnCode.Modified = false;
			txtHsnCode.Multiline = false;
			txtHsnCode.Name = "txtHsnCode";
			stateProperties5.BorderColor = System.Drawing.Color.DodgerBlue;
			stateProperties5.FillColor = System.Drawing.Color.Empty;
			stateProperties5.ForeColor = System.Drawing.Color.Empty;
			stateProperties5.PlaceholderForeColor = System.Drawing.Color.Empty;
			txtHsnCode.OnActiveState = stateProperties5;
			stateProperties6.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
			stateProperties6.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
			stateProperties6.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
			stateProperties6.PlaceholderForeColor = System.Drawing.Color.DarkGray;
			txtHsnCode.OnDisabledState = stateProperties6;
			stateProperties7.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
			stateProperties7.FillColor = System.Drawing.Color.Empty;
			stateProperties7.ForeColor = System.Drawing.Color.Empty;
			stateProperties7.PlaceholderForeColor = System.Drawing.Color.Empty;
			txtHsnCode.OnHoverState = stateProperties7;
			stateProperties8.BorderColor = System.Drawing.Color.Silver;
			stateProperties8.FillColor = System.Drawing.Color.White;
			stateProperties8.ForeColor = System.Drawing.SystemColors.ControlText;
			stateProperties8.PlaceholderForeColor = System.Drawing.Color.Empty;
			txtHsnCode.OnIdleState = stateProperties8;
			txtHsnCode.Padding = new Padding(3);
			txtHsnCode.PasswordChar = '\0';
			txtHsnCode.PlaceholderForeColor = System.Drawing.Color.Silver;
			txtHsnCode.PlaceholderText = "Enter hsn code";
			txtHsnCode.ReadOnly = false;
			txtHsnCode.ScrollBars = ScrollBars.None;
			txtHsnCode.SelectedText = "";
			txtHsnCode.SelectionLength = 0;
			txtHsnCode.SelectionStart = 0;
			txtHsnCode.ShortcutsEnabled = true;
			txtHsnCode.Size = new System.Drawing.Size(240, 39);
			txtHsnCode.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
			txtHsnCode.TabIndex = 2;
			txtHsnCode.TextAlign = HorizontalAlignment.Left;
			txtHsnCode.TextMarginBottom = 0;
			txtHsnCode.TextMarginLeft = 3;
			txtHsnCode.TextMarginTop = 1;
			txtHsnCode.TextPlaceholder = "Enter hsn code";
			txtHsnCode.UseSystemPasswordChar = false;
			txtHsnCode.WordWrap = true;
			txtHsnCode.TextChange += txtHsnCode_TextChange;
			txtHsnCode.KeyPress += txtHsnCode_KeyPress;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(39, 76);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(68, 15);
			label3.TabIndex = 0;
			label3.Text = "HSN Code :";
			// 
			// txtProductName
			// 
			txtProductName.AcceptsReturn = false;
			txtProductName.AcceptsTab = false;
			txtProductName.AnimationSpeed = 200;
			txtProductName.AutoCompleteMode = AutoCompleteMode.None;
			txtProductName.AutoCompleteSource = AutoCompleteSource.None;
			txtProductName.AutoSizeHeight = true;
			txtProductName.BackColor = System.Drawing.Color.Transparent;
			txtProductName.BackgroundImage = (System.Drawing.Image)resources.GetObject("txtProductName.BackgroundImage");
			txtProductName.BorderColorActive = System.Drawing.Color.DodgerBlue;
			txtProductName.BorderColorDisabled = System.Drawing.Color.FromArgb(204, 204, 204);
			txtProductName.BorderColorHover = System.Drawing.Color.FromArgb(105, 181, 255);
			txtProductName.BorderColorIdle = System.Drawing.Color.Silver;
			txtProductName.BorderRadius = 1;
			txtProductName.BorderThickness = 1;
			txtProductName.CharacterCasing = CharacterCasing.Normal;
			txtProductName.Cursor = Cursors.IBeam;
			txtProductName.DefaultFont = new System.Drawing.Font("Segoe UI", 9.25F);
			txtProductName.DefaultText = "";
			txtProductName.FillColor = System.Drawing.Color.White;
			txtProductName.ForeColor = System.Drawing.SystemColors.ControlText;
			txtProductName.HideSelection = true;
			txtProductName.IconLeft = null;
			txtProductName.IconLeftCursor = Cursors.IBeam;
			txtProductName.IconPadding = 10;
			txtProductName.IconRight = null;
			txtProductName.IconRightCursor = Cursors.IBeam;
			txtProductName.Lines = new string[0];
			txtProductName.Location = new System.Drawing.Point(113, 22);
			txtProductName.MaxLength = 32767;
			txtProductName.MinimumSize = new System.Drawing.Size(1, 1);
			txtProductName.Modified = false;
			txtProductName.Multiline = false;
			txtProductName.Name = "txtProductName";
			stateProperties9.BorderColor = System.Drawing.Color.DodgerBlue;
			stateProperties9.FillColor = System.Drawing.Color.Empty;
			stateProperties9.ForeColor = System.Drawing.Color.Empty;
			stateProperties9.PlaceholderForeColor = System.Drawing.Color.Empty;
			txtProductName.OnActiveState = stateProperties9;
			stateProperties10.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
			stateProperties10.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
			stateProperties10.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
			stateProperties10.PlaceholderForeColor = System.Drawing.Color.DarkGray;
			txtProductName.OnDisabledState = stateProperties10;
			stateProperties11.BorderColor = System.Drawing.Color.FromArgb(105, 181, 255);
			stateProperties11.FillColor = System.Drawing.Color.Empty;
			stateProperties11.ForeColor = System.Drawing.Color.Empty;
			stateProperties11.PlaceholderForeColor = System.Drawing.Color.Empty;
			txtProductName.OnHoverState = stateProperties11;
			stateProperties12.BorderColor = System.Drawing.Color.Silver;
			stateProperties12.FillColor = System.Drawing.Color.White;
			stateProperties12.ForeColor = System.Drawing.SystemColors.ControlText;
			stateProperties12.PlaceholderForeColor = System.Drawing.Color.Empty;
			txtProductName.OnIdleState = stateProperties12;
			txtProductName.Padding = new Padding(3);
			txtProductName.PasswordChar = '\0';
			txtProductName.PlaceholderForeColor = System.Drawing.Color.Silver;
			txtProductName.PlaceholderText = "Enter product name";
			txtProductName.ReadOnly = false;
			txtProductName.ScrollBars = ScrollBars.None;
			txtProductName.SelectedText = "";
			txtProductName.SelectionLength = 0;
			txtProductName.SelectionStart = 0;
			txtProductName.ShortcutsEnabled = true;
			txtProductName.Size = new System.Drawing.Size(240, 39);
			txtProductName.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
			txtProductName.TabIndex = 1;
			txtProductName.TextAlign = HorizontalAlignment.Left;
			txtProductName.TextMarginBottom = 0;
			txtProductName.TextMarginLeft = 3;
			txtProductName.TextMarginTop = 1;
			txtProductName.TextPlaceholder = "Enter product name";
			txtProductName.UseSystemPasswordChar = false;
			txtProductName.WordWrap = true;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(17, 31);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(90, 15);
			label1.TabIndex = 0;
			label1.Text = "Product Name :";
			// 
			// UCAddProduct
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(groupBox1);
			Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			Name = "UCAddProduct";
			Size = new System.Drawing.Size(375, 265);
			Load += UCAddProduct_Load;
			Resize += UCAddProduct_Resize;
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			panel_bottom.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		private GroupBox groupBox1;
		private Bunifu.UI.WinForms.BunifuDropdown drpDownStatus;
		private Label label2;
		private Panel panel_bottom;
		private Button btnSaveProduct;
		private Bunifu.UI.WinForms.BunifuTextBox txtGstRate;
		private Label label4;
		private Bunifu.UI.WinForms.BunifuTextBox txtHsnCode;
		private Label label3;
		private Bunifu.UI.WinForms.BunifuTextBox txtProductName;
		private Label label1;
	}
}
