// Stand-in for the Bunifu UI controls: BunifuLoader, a spinning ring shown while work goes on.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Bunifu.UI.WinForms.Utils;

namespace Bunifu.UI.WinForms;

public class Bloom
{
}

/// <summary>
/// Draws one 270-degree arc in Color, turned 2×Speed degrees (Speed at least 1) each 30 ms tick;
/// ShowText, Image, Colors, RingStyle and Preset are only stored, unlike in Bunifu's loader.
/// </summary>
public class BunifuLoader : Control
{
    public enum CapStyles { Round }
    public enum RingStyles { Static }
    public enum StylePresets { CircularWhiteLoader }

    private readonly Timer timer = new Timer { Interval = 30 };
    private int angle;

    public BunifuLoader()
    {
        SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
            | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        timer.Tick += (s, e) =>
        {
            angle = (angle + 2 * Math.Max(Speed, 1)) % 360;
            Invalidate();
        };
    }

    public bool AllowStylePresets { get; set; }
    public CapStyles CapStyle { get; set; }
    public Color Color { get; set; } = Color.DodgerBlue;
    public Bloom[] Colors { get; set; }
    public string Customization { get; set; }
    public float DashWidth { get; set; }
    public Image Image { get; set; }
    public bool NoRounding { get; set; }
    public StylePresets Preset { get; set; }
    public RingStyles RingStyle { get; set; }
    public bool ShowText { get; set; }
    public int Speed { get; set; } = 5;
    public Padding TextPadding { get; set; }
    public int Thickness { get; set; } = 5;
    public bool Transparent { get; set; }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        timer.Enabled = Visible;
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
        base.OnVisibleChanged(e);
        timer.Enabled = Visible;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        int side = Math.Min(Width, Height) - Thickness - 2;
        if (side <= 0)
        {
            return;
        }
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        using var pen = Lines.RoundPen(Color, Thickness);
        e.Graphics.DrawArc(pen, (Width - side) / 2, (Height - side) / 2, side, side, angle, 270);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            timer.Dispose();
        }
        base.Dispose(disposing);
    }
}
