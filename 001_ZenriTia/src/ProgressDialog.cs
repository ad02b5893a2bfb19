/*
 * A small fixed-size window holding a centred message label above a progress bar, laid out with
 * absolute bounds inside a 400x80 client area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenriTia
{
    /// <summary>
    /// A modeless progress window; the caller drives progressBar and label.
    /// </summary>
    public class ProgressDialog : Form
    {
        public Label label;
        public ProgressBar progressBar;

        public ProgressDialog(string message)
        {
            label = new Label
            {
                Text = message,
                TextAlign = ContentAlignment.MiddleCenter,
                Bounds = new Rectangle(12, 12, 376, 24)
            };
            // Maximum is left at the ProgressBar default of 100, so the caller either reports
            // 0–100 or sets Maximum first.
            progressBar = new ProgressBar
            {
                Minimum = 0,
                Bounds = new Rectangle(12, 44, 376, 22)
            };
            Controls.Add(label);
            Controls.Add(progressBar);

            Text = "Please wait";
            ClientSize = new Size(400, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // No close box, so the window stays open until the caller closes it.
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
