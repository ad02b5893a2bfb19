// Stand-in for the Bunifu UI controls: the button types (BunifuButton, BunifuFlatButton, BunifuImageButton).
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.UI.WinForms.BunifuButton
{
    /// <summary>
    /// BunifuButton and BunifuFlatButton add nothing to Button, so both look like standard WinForms
    /// buttons, not Bunifu's styled ones.
    /// </summary>
    public class BunifuButton : Button
    {
    }
}

namespace Bunifu.Framework.UI
{
    public class BunifuFlatButton : Button
    {
    }
}

namespace Bunifu.UI.WinForms
{
    /// <summary>
    /// Hover image swaps and zooming are not done.
    /// </summary>
    public class BunifuImageButton : PictureBox
    {
        public enum FlipOrientation { Normal }

        private readonly ToolTip tip = new ToolTip();

        public BunifuImageButton()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        public Image ActiveImage { get; set; }
        public bool AllowAnimations { get; set; }
        public bool AllowBuffering { get; set; }
        public bool AllowToggling { get; set; }
        public bool AllowZooming { get; set; }
        public bool AllowZoomingOnFocus { get; set; }
        public DialogResult DialogResult { get; set; }
        public bool FadeWhenInactive { get; set; }
        public FlipOrientation Flip { get; set; }
        public Image ImageActive { get; set; }
        public int ImageMargin { get; set; }
        public Size ImageSize { get; set; }
        public Size ImageZoomSize { get; set; }
        public int Rotation { get; set; }
        public bool ShowActiveImage { get; set; }
        public bool ShowCursorChanges { get; set; }
        public bool ShowImageBorders { get; set; }
        public bool ShowSizeMarkers { get; set; }
        public int Zoom { get; set; }
        public int ZoomSpeed { get; set; }
        public string ToolTipText { get => tip.GetToolTip(this); set => tip.SetToolTip(this, value); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
