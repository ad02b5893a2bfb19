using System.Drawing;
using System.Windows.Forms;

namespace ZenriTia
{
    partial class UCSearch
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Bunifu.UI.WinForms.BunifuTextBox txtBoxSearch;
        private Bunifu.UI.WinForms.BunifuTextBox txtBoxResetSearch;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSearch));
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties1 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties2 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties3 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties4 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties5 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties6 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties7 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextBox.StateProperties stateProperties8 = new Bunifu.UI.WinForms.BunifuTextBox.StateProperties();
            txtBoxSearch = new Bunifu.UI.WinForms.BunifuTextBox();
            txtBoxResetSearch = new Bunifu.UI.WinForms.BunifuTextBox();
            SuspendLayout();
            // 
            // txtBoxSearch
            // 
            txtBoxSearch.AcceptsReturn = false;
            txtBoxSearch.AcceptsTab = false;
            txtBoxSearch.AnimationSpeed = 200;
            txtBoxSearch.AutoCompleteMode = AutoCompleteMode.None;
            txtBoxSearch.AutoCompleteSource = AutoCompleteSource.None;
            txtBoxSearch.AutoSizeHeight = true;
            txtBoxSearch.BackColor = Color.Transparent;
            txtBoxSearch.BackgroundImage = (Image)resources.GetObject("txtBoxSearch.BackgroundImage");
            txtBoxSearch.BorderColorActive = Color.DodgerBlue;
            txtBoxSearch.BorderColorDisabled = Color.FromArgb(204, 204, 204);
            txtBoxSearch.BorderColorHover = Color.FromArgb(105, 181, 255);
            txtBoxSearch.BorderColorIdle = Color.Silver;
            txtBoxSearch.BorderRadius = 1;
            txtBoxSearch.BorderThickness = 1;
            txtBoxSearch.CharacterCasing = CharacterCasing.Normal;
            txtBoxSearch.Cursor = Cursors.IBeam;
            txtBoxSearch.DefaultFont = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            txtBoxSearch.DefaultText = "";
            txtBoxSearch.Dock = DockStyle.Fill;
            txtBoxSearch.FillColor = Color.White;
            txtBoxSearch.HideSelection = true;
            txtBoxSearch.IconLeft = null;
            txtBoxSearch.IconLeftCursor = Cursors.IBeam;
            txtBoxSearch.IconPadding = 10;
            txtBoxSearch.IconRight = Properties.Resources.zoom;
            txtBoxSearch.IconRightCursor = Cursors.Hand;
            txtBoxSearch.Lines = new string[0];
            txtBoxSearch.Location = new Point(0, 0);
            txtBoxSearch.MaxLength = 32767;
            txtBoxSearch.MinimumSize = new Size(1, 1);
            txtBoxSearch.Modified = false;
            txtBoxSearch.Multiline = false;
            txtBoxSearch.Name = "txtBoxSearch";
            stateProperties1.BorderColor = Color.DodgerBlue;
            stateProperties1.FillColor = Color.Empty;
            stateProperties1.ForeColor = Color.Empty;
            stateProperties1.PlaceholderForeColor = Color.Empty;
            txtBoxSearch.OnActiveState = stateProperties1;
            stateProperties2.BorderColor = Color.FromArgb(204, 204, 204);
            stateProperties2.FillColor = Color.FromArgb(240, 240, 240);
            stateProperties2.ForeColor = Color.FromArgb(109, 109, 109);
            stateProperties2.PlaceholderForeColor = Color.DarkGray;
            txtBoxSearch.OnDisabledState = stateProperties2;
            stateProperties3.BorderColor = Color.FromArgb(105, 181, 255);
            stateProperties3.FillColor = Color.Empty;
            stateProperties3.ForeColor = Color.Empty;
            stateProperties3.PlaceholderForeColor = Color.Empty;
            txtBoxSearch.OnHoverState = stateProperties3;
            stateProperties4.BorderColor = Color.Silver;
            stateProperties4.FillColor = Color.White;
            stateProperties4.ForeColor = Color.Empty;
            stateProperties4.PlaceholderForeColor = Color.Empty;
            txtBoxSearch.OnIdleState = stateProperties4;
            txtBoxSearch.Padding = new Padding(3);
            txtBoxSearch.PasswordChar = '\0';
            txtBoxSearch.PlaceholderForeColor = Color.Silver;
            txtBoxSearch.PlaceholderText = "Search ...";
            txtBoxSearch.ReadOnly = false;
            txtBoxSearch.ScrollBars = ScrollBars.None;
            txtBoxSearch.SelectedText = "";
            txtBoxSearch.SelectionLength = 0;
            txtBoxSearch.SelectionStart = 0;
            txtBoxSearch.ShortcutsEnabled = true;
            txtBoxSearch.Size = new Size(300, 35);
            txtBoxSearch.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            txtBoxSearch.TabIndex = 0;
            txtBoxSearch.TextAlign = HorizontalAlignment.Left;
            txtBoxSearch.TextMarginBottom = 0;
            txtBoxSearch.TextMarginLeft = 3;
            txtBoxSearch.TextMarginTop = 1;
            txtBoxSearch.TextPlaceholder = "Search ...";
            txtBoxSearch.UseSystemPasswordChar = false;
            txtBoxSearch.WordWrap = true;
            txtBoxSearch.OnIconRightClick += txtBoxSearch_OnIconRightClick;
            txtBoxSearch.KeyDown += txtBoxSearch_KeyDown;
            // 
            // txtBoxResetSearch
            // 
            txtBoxResetSearch.AcceptsReturn = false;
            txtBoxResetSearch.AcceptsTab = false;
            txtBoxResetSearch.AnimationSpeed = 200;
            txtBoxResetSearch.AutoCompleteMode = AutoCompleteMode.None;
            txtBoxResetSearch.AutoCompleteSource = AutoCompleteSource.None;
            txtBoxResetSearch.AutoSizeHeight = true;
            txtBoxResetSearch.BackColor = Color.Transparent;
            txtBoxResetSearch.BackgroundImage = (Image)resources.GetObject("txtBoxResetSearch.BackgroundImage");
            txtBoxResetSearch.BorderColorActive = Color.DodgerBlue;
            txtBoxResetSearch.BorderColorDisabled = Color.FromArgb(204, 204, 204);
            txtBoxResetSearch.BorderColorHover = Color.FromArgb(105, 181, 255);
            txtBoxResetSearch.BorderColorIdle = Color.Silver;
            txtBoxResetSearch.BorderRadius = 1;
            txtBoxResetSearch.BorderThickness = 1;
            txtBoxResetSearch.CharacterCasing = CharacterCasing.Normal;
            txtBoxResetSearch.Cursor = Cursors.IBeam;
            txtBoxResetSearch.DefaultFont = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            txtBoxResetSearch.DefaultText = "";
            txtBoxResetSearch.Dock = DockStyle.Fill;
            txtBoxResetSearch.FillColor = Color.White;
            txtBoxResetSearch.HideSelection = true;
            txtBoxResetSearch.IconLeft = null;
            txtBoxResetSearch.IconLeftCursor = Cursors.IBeam;
            txtBoxResetSearch.IconPadding = 10;
            txtBoxResetSearch.IconRight = Properties.Resources.cross;
            txtBoxResetSearch.IconRightCursor = Cursors.Hand;
            txtBoxResetSearch.Lines = new string[0];
            txtBoxResetSearch.Location = new Point(0, 0);
            txtBoxResetSearch.MaxLength = 32767;
            txtBoxResetSearch.MinimumSize = new Size(1, 1);
            txtBoxResetSearch.Modified = false;
            txtBoxResetSearch.Multiline = false;
            txtBoxResetSearch.Name = "txtBoxResetSearch";
            stateProperties5.BorderColor = Color.DodgerBlue;
            stateProperties5.FillColor = Color.Empty;
            stateProperties5.ForeColor = Color.Empty;
            stateProperties5.PlaceholderForeColor = Color.Empty;
            txtBoxResetSearch.OnActiveState = stateProperties5;
            stateProperties6.BorderColor = Color.FromArgb(204, 204, 204);
            stateProperties6.FillColor = Color.FromArgb(240, 240, 240);
            stateProperties6.ForeColor = Color.FromArgb(109, 109, 109);
            stateProperties6.PlaceholderForeColor = Color.DarkGray;
            txtBoxResetSearch.OnDisabledState = stateProperties6;
            stateProperties7.BorderColor = Color.FromArgb(105, 181, 255);
            stateProperties7.FillColor = Color.Empty;
            stateProperties7.ForeColor = Color.Empty;
            stateProperties7.PlaceholderForeColor = Color.Empty;
            txtBoxResetSearch.OnHoverState = stateProperties7;
            stateProperties8.BorderColor = Color.Silver;
            stateProperties8.FillColor = Color.White;
            stateProperties8.ForeColor = Color.Empty;
            stateProperties8.PlaceholderForeColor = Color.Empty;
            txtBoxResetSearch.OnIdleState = stateProperties8;
            txtBoxResetSearch.Padding = new Padding(3);
            txtBoxResetSearch.PasswordChar = '\0';
            txtBoxResetSearch.PlaceholderForeColor = Color.Silver;
            txtBoxResetSearch.PlaceholderText = "Search ...";
            txtBoxResetSearch.ReadOnly = false;
            txtBoxResetSearch.ScrollBars = ScrollBars.None;
            txtBoxResetSearch.SelectedText = "";
            txtBoxResetSearch.SelectionLength = 0;
            txtBoxResetSearch.SelectionStart = 0;
            txtBoxResetSearch.ShortcutsEnabled = true;
            txtBoxResetSearch.Size = new Size(300, 35);
            txtBoxResetSearch.Style = Bunifu.UI.WinForms.BunifuTextBox._Style.Bunifu;
            txtBoxResetSearch.TabIndex = 1;
            txtBoxResetSearch.TextAlign = HorizontalAlignment.Left;
            txtBoxResetSearch.TextMarginBottom = 0;
            txtBoxResetSearch.TextMarginLeft = 3;
            txtBoxResetSearch.TextMarginTop = 1;
            txtBoxResetSearch.TextPlaceholder = "Search ...";
            txtBoxResetSearch.UseSystemPasswordChar = false;
            txtBoxResetSearch.Visible = false;
            txtBoxResetSearch.WordWrap = true;
            txtBoxResetSearch.OnIconRightClick += txtBoxResetSearch_OnIconRightClick;
            txtBoxResetSearch.KeyDown += txtBoxResetSearch_KeyDown;
            // 
            // UCSearch
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtBoxResetSearch);
            Controls.Add(txtBoxSearch);
            Name = "UCSearch";
            Size = new Size(300, 35);
            Load += UCSearch_Load;
            ResumeLayout(false);
        }

        #endregion
    }
}
