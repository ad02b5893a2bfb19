/*
 * A fixed 220 x 70 window with a bold caption and an endless marquee bar, centred on screen and
 * kept above other windows. It reports no real progress, so callers only show and close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenriTia
{
    /// <summary>
    /// A small borderless "Loading..." window shown over the screen while a list loads.
    /// </summary>
    public class LoaderForm : Form
    {
        public LoaderForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;
            ClientSize = new Size(220, 70);

            Controls.Add(new Label
            {
                Text = "Loading...",
                Font = new Font("Segoe UI", 10F, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleCenter,
                Bounds = new Rectangle(10, 8, 200, 24)
            });
            // Marquee style animates on its own, so nothing has to update the bar.
            Controls.Add(new ProgressBar
            {
                Style = ProgressBarStyle.Marquee,
                MarqueeAnimationSpeed = 30,
                Bounds = new Rectangle(10, 38, 200, 18)
            });
        }
    }
}
