/*
 * Lays a borderless, 95%-opaque gray window over a given control, with a loading image and a
 * "please wait" label centered inside it. The constructor reads the control's position and size
 * once. If the control later moves or resizes, the overlay stays where it was placed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class OverlayForm : Form
    {
        public OverlayForm(Control targetControl)
        {
            // InitializeComponent runs first because it sets an 800×450 client size, which the
            // lines below replace.
            this.InitializeComponent();
            FormBorderStyle = FormBorderStyle.None;
            // Manual start position is required, or Windows ignores the Location assigned below
            // and places the form itself.
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;

            BackColor = Color.Gray;
            Opacity = 0.95;

            // Setup Size and Location to cover targetControl
            Point targetScreenPoint = targetControl.PointToScreen(Point.Empty);
            // With the border removed above, Size and ClientSize are equal, so the client area
            // matches the control exactly.
            Size = targetControl.Size;
            // The control's client origin converted to screen coordinates.
            Location = targetScreenPoint;

            // Loading image
            PictureBox loader = new PictureBox
            {
                Size = new Size(32, 32),
                SizeMode = PictureBoxSizeMode.Zoom,
                BackColor = Color.Transparent,
                Image = Properties.Resources.update,
            };

            // Loading text
            Label loadingLabel = new Label
            {
                Text = "Please wait while loading...",
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 12, FontStyle.Bold),
                AutoSize = true,
                BackColor = Color.Transparent,
                TextAlign = ContentAlignment.MiddleCenter,
                Padding = new Padding(5)
            };

            // FlowLayoutPanel to center them
            FlowLayoutPanel flow = new FlowLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = FlowDirection.LeftToRight,
                BackColor = Color.Transparent,
                WrapContents = false,
                Anchor = AnchorStyles.None,
                Padding = new Padding(0),
                Margin = new Padding(0)
            };

            // The image is added first, so with LeftToRight flow it sits to the left of the text.
            flow.Controls.Add(loader);
            flow.Controls.Add(loadingLabel);

            // Position flow panel in the center of the overlay form
            flow.Location = new Point(
                (ClientSize.Width - flow.PreferredSize.Width) / 2,
                (ClientSize.Height - flow.PreferredSize.Height) / 2
            );

            // Anchor None keeps the panel floating in the middle if the form is resized.
            Controls.Add(flow);
        }
    }
}
