/*
 * Downloads one image from the image server and shows it scaled to fit on a black background. The
 * download starts when the form loads. If it fails, the error is reported and the window closes.
 * Escape also closes it, and the bitmap is disposed once the form has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriTia
{
    /// <summary>Shows one image from the image server enlarged.</summary>
    public class ImageViewer : Form
    {
        private readonly string imageUrl;
        private readonly PictureBox pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Black };

        public ImageViewer(string imageUrl)
        {
            this.imageUrl = imageUrl;
            Text = "Image Viewer";
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            // Lets the form receive Escape even while the picture box has focus.
            KeyPreview = true;
            ShowInTaskbar = false;
            Controls.Add(pictureBox);
            Load += ImageViewer_Load;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            FormClosed += (s, e) => pictureBox.Image?.Dispose();
        }

        private async void ImageViewer_Load(object sender, EventArgs e)
        {
            try
            {
                // Any download or decode error is caught below, because an exception from this
                // async void handler would otherwise go unhandled.
                pictureBox.Image = await ImageUploader.DownloadImageAsync(imageUrl);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading image", GlobalMsgs.MSG_IMG_DISPLAY_ERROR, "ImageViewer_Load", ex);
                Close();
            }
        }
    }
}
