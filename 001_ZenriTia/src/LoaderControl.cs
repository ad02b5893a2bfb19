using System.Drawing;
using System.Windows.Forms;

namespace ZenriTia
{
    /// <summary>
    /// A "Please wait..." indicator that takes the place of a form's submit button while it saves.
    /// </summary>
    public class LoaderControl : UserControl
    {
        public LoaderControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            Controls.Add(new Label
            {
                Text = "Please wait...",
                AutoSize = true,
                Font = new Font("Segoe UI", 9F),
                Location = new Point(3, 3)
            });
            Controls.Add(new ProgressBar
            {
                Style = ProgressBarStyle.Marquee,
                MarqueeAnimationSpeed = 30,
                Bounds = new Rectangle(3, 24, 140, 12)
            });
        }

        /// <summary>
        /// Fits the control to its contents, so callers can centre it by Width and Height.
        /// </summary>
        public void ResizeLoader()
        {
            Size = PreferredSize;
        }
    }
}
