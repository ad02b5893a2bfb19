using System.Drawing;
using System.Windows.Forms;

namespace ZenriTia
{
    partial class UCUploadImages
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowPanelThumbnails;
        private System.Windows.Forms.Label lblHeaderText;
        private System.Windows.Forms.Button btnAddPictures;
        private System.Windows.Forms.Button btnUploadImages;
        private Bunifu.UI.WinForms.BunifuLoader bUploadLoader;
        private System.Windows.Forms.Label lblUploading;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            components = new System.ComponentModel.Container();
            flowPanelThumbnails = new FlowLayoutPanel();
            lblHeaderText = new Label();
            btnAddPictures = new Button();
            btnUploadImages = new Button();
            bUploadLoader = new Bunifu.UI.WinForms.BunifuLoader();
            lblUploading = new Label();
            SuspendLayout();
            // 
            // flowPanelThumbnails
            // 
            flowPanelThumbnails.AutoScroll = true;
            flowPanelThumbnails.BorderStyle = BorderStyle.FixedSingle;
            flowPanelThumbnails.Location = new Point(12, 50);
            flowPanelThumbnails.Name = "flowPanelThumbnails";
            flowPanelThumbnails.Size = new Size(500, 200);
            flowPanelThumbnails.TabIndex = 19;
            // 
            // lblHeaderText
            // 
            lblHeaderText.AutoSize = true;
            lblHeaderText.Font = new Font("Segoe UI Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblHeaderText.Location = new Point(142, 22);
            lblHeaderText.Name = "lblHeaderText";
            lblHeaderText.Size = new Size(227, 25);
            lblHeaderText.TabIndex = 20;
            lblHeaderText.Text = "Add images to complaint";
            // 
            // btnAddPictures
            // 
            btnAddPictures.BackColor = Color.DodgerBlue;
            btnAddPictures.Cursor = Cursors.Hand;
            btnAddPictures.FlatAppearance.BorderSize = 0;
            btnAddPictures.FlatStyle = FlatStyle.Flat;
            btnAddPictures.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAddPictures.ForeColor = SystemColors.ControlLightLight;
            btnAddPictures.Image = Properties.Resources.link;
            btnAddPictures.ImageAlign = ContentAlignment.MiddleLeft;
            btnAddPictures.Location = new Point(332, 263);
            btnAddPictures.Margin = new Padding(0);
            btnAddPictures.Name = "btnAddPictures";
            btnAddPictures.Padding = new Padding(10, 0, 0, 0);
            btnAddPictures.Size = new Size(180, 50);
            btnAddPictures.TabIndex = 17;
            btnAddPictures.Text = "Attach Image(s) to complaint";
            btnAddPictures.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAddPictures.UseVisualStyleBackColor = false;
            btnAddPictures.Click += BtnAddPictures_Click;
            // 
            // btnUploadImages
            // 
            btnUploadImages.BackColor = Color.DodgerBlue;
            btnUploadImages.Cursor = Cursors.Hand;
            btnUploadImages.FlatAppearance.BorderSize = 0;
            btnUploadImages.FlatStyle = FlatStyle.Flat;
            btnUploadImages.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnUploadImages.ForeColor = SystemColors.ControlLightLight;
            btnUploadImages.Image = Properties.Resources.upload;
            btnUploadImages.ImageAlign = ContentAlignment.MiddleLeft;
            btnUploadImages.Location = new Point(12, 263);
            btnUploadImages.Margin = new Padding(0);
            btnUploadImages.Name = "btnUploadImages";
            btnUploadImages.Padding = new Padding(10, 0, 0, 0);
            btnUploadImages.Size = new Size(172, 50);
            btnUploadImages.TabIndex = 18;
            btnUploadImages.Text = "Select Image(s) for Upload";
            btnUploadImages.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnUploadImages.UseVisualStyleBackColor = false;
            btnUploadImages.Click += BtnUploadImages_Click;
            // 
            // bUploadLoader
            // 
            bUploadLoader.AllowStylePresets = true;
            bUploadLoader.BackColor = Color.Transparent;
            bUploadLoader.CapStyle = Bunifu.UI.WinForms.BunifuLoader.CapStyles.Round;
            bUploadLoader.Color = Color.DodgerBlue;
            bUploadLoader.Colors = new Bunifu.UI.WinForms.Bloom[0];
            bUploadLoader.Customization = "";
            bUploadLoader.DashWidth = 0.5F;
            bUploadLoader.Font = new Font("Segoe UI", 9F);
            bUploadLoader.Image = null;
            bUploadLoader.Location = new Point(193, 263);
            bUploadLoader.Name = "bUploadLoader";
            bUploadLoader.NoRounding = false;
            bUploadLoader.Preset = Bunifu.UI.WinForms.BunifuLoader.StylePresets.CircularWhiteLoader;
            bUploadLoader.RingStyle = Bunifu.UI.WinForms.BunifuLoader.RingStyles.Static;
            bUploadLoader.ShowText = false;
            bUploadLoader.Size = new Size(50, 50);
            bUploadLoader.Speed = 5;
            bUploadLoader.TabIndex = 1;
            bUploadLoader.Text = "bunifuLoader1";
            bUploadLoader.TextPadding = new Padding(0);
            bUploadLoader.Thickness = 9;
            bUploadLoader.Transparent = true;
            bUploadLoader.Visible = false;
            // 
            // lblUploading
            // 
            lblUploading.AutoSize = true;
            lblUploading.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblUploading.Location = new Point(243, 278);
            lblUploading.Name = "lblUploading";
            lblUploading.Size = new Size(83, 17);
            lblUploading.TabIndex = 21;
            lblUploading.Text = "Uploading ...";
            lblUploading.Visible = false;
            // 
            // UCUploadImages
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(bUploadLoader);
            Controls.Add(lblUploading);
            Controls.Add(lblHeaderText);
            Controls.Add(flowPanelThumbnails);
            Controls.Add(btnAddPictures);
            Controls.Add(btnUploadImages);
            MaximumSize = new Size(525, 325);
            MinimumSize = new Size(525, 325);
            Name = "UCUploadImages";
            Size = new Size(525, 325);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
