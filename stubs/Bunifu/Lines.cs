// Stand-in for the Bunifu UI controls: BunifuSeparator and BunifuGroupBox, which draw a line and a frame.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Bunifu.UI.WinForms.Utils;

namespace Bunifu.UI.WinForms.Utils
{
    internal static class Lines
    {
        public static Pen RoundPen(Color color, int thickness) =>
            new Pen(color, Math.Max(thickness, 1)) { StartCap = LineCap.Round, EndCap = LineCap.Round };
    }
}

namespace Bunifu.UI.WinForms
{
    /// <summary>
    /// Orientation, LineStyle and DashCap are ignored: the direction comes from the control's shape
    /// alone, whereas Bunifu sets it by Orientation.
    /// </summary>
    public class BunifuSeparator : Control
    {
        public enum CapStyles { Round }
        public enum LineOrientation { Vertical }
        public enum LineStyles { Solid }

        public BunifuSeparator()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public CapStyles DashCap { get; set; }
        public Color LineColor { get; set; } = Color.Silver;
        public LineStyles LineStyle { get; set; }
        public int LineThickness { get; set; } = 1;
        public LineOrientation Orientation { get; set; }

        // The line runs along the control's longer side, through its middle.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using var pen = Lines.RoundPen(LineColor, LineThickness);
            if (Width >= Height)
            {
                e.Graphics.DrawLine(pen, 1, Height / 2, Width - 2, Height / 2);
            }
            else
            {
                e.Graphics.DrawLine(pen, Width / 2, 1, Width / 2, Height - 2);
            }
        }
    }

    /// <summary>
    /// BorderRadius and LineStyle are ignored, so the frame always has square corners and a solid
    /// line.
    /// </summary>
    public class BunifuGroupBox : GroupBox
    {
        public enum LineStyles { Solid }

        public Color BorderColor { get; set; } = Color.LightGray;
        public int BorderRadius { get; set; }
        public int BorderThickness { get; set; } = 1;
        public HorizontalAlignment LabelAlign { get; set; }
        public int LabelIndent { get; set; } = 10;
        public LineStyles LineStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            var caption = TextRenderer.MeasureText(e.Graphics, Text, Font);
            int x = LabelAlign == HorizontalAlignment.Left ? LabelIndent
                : LabelAlign == HorizontalAlignment.Right ? Width - LabelIndent - caption.Width
                : (Width - caption.Width) / 2;
            var captionBounds = new Rectangle(x, 0, caption.Width, caption.Height);
            if (Text.Length > 0)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, captionBounds, Enabled ? ForeColor : SystemColors.GrayText);
                e.Graphics.ExcludeClip(captionBounds);
            }
            int t = Math.Max(BorderThickness, 1);
            using var pen = new Pen(BorderColor, t);
            e.Graphics.DrawRectangle(pen, t / 2, caption.Height / 2, Width - t, Height - caption.Height / 2 - t);
        }
    }
}
