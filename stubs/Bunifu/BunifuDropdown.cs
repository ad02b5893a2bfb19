// Stand-in for the Bunifu UI controls: BunifuDropdown, a ComboBox that draws its own items.
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.UI.WinForms;

/// <summary>
/// Draws only the item back, fore and highlight colours and TextLeftMargin, and only when DrawMode
/// is set to an owner-draw mode; border, indicator and icon are stored but never drawn, unlike
/// Bunifu.
/// </summary>
public class BunifuDropdown : ComboBox
{
    public enum BorderThickness { Thin }
    public enum Directions { Down }
    public enum Indicator { Right }
    public enum TextAlign { Left }

    public Color BorderColor { get; set; }
    public int BorderRadius { get; set; }
    public Color Color { get; set; }
    public Directions Direction { get; set; }
    public Color DisabledBackColor { get; set; }
    public Color DisabledBorderColor { get; set; }
    public Color DisabledColor { get; set; }
    public Color DisabledForeColor { get; set; } = Color.FromArgb(109, 109, 109);
    public Color DisabledIndicatorColor { get; set; }
    public BorderThickness DropdownBorderThickness { get; set; }
    public TextAlign DropDownTextAlign { get; set; }
    public bool FillDropDown { get; set; }
    public bool FillIndicator { get; set; }
    public Image Icon { get; set; }
    public Indicator IndicatorAlignment { get; set; }
    public Color IndicatorColor { get; set; }
    public Indicator IndicatorLocation { get; set; }
    public int IndicatorThickness { get; set; }
    public bool IsDropdownOpened { get; set; }
    public Color ItemBackColor { get; set; } = Color.White;
    public Color ItemBorderColor { get; set; }
    public Color ItemForeColor { get; set; } = Color.Black;
    public Color ItemHighLightColor { get; set; } = Color.DodgerBlue;
    public Color ItemHighLightForeColor { get; set; } = Color.White;
    public int ItemTopMargin { get; set; }
    public TextAlign TextAlignment { get; set; }
    public int TextLeftMargin { get; set; } = 5;

    public Color BackgroundColor { get => BackColor; set => BackColor = value; }

    // A ComboBox cannot be see-through: transparent colours are ignored.
    public override Color BackColor
    {
        get => base.BackColor;
        set
        {
            if (value.A == 255)
            {
                base.BackColor = value;
            }
        }
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        bool hot = (e.State & DrawItemState.Selected) != 0 && (e.State & DrawItemState.ComboBoxEdit) == 0;
        using (var back = new SolidBrush(hot ? ItemHighLightColor : (e.State & DrawItemState.ComboBoxEdit) != 0 ? BackColor : ItemBackColor))
        {
            e.Graphics.FillRectangle(back, e.Bounds);
        }
        if (e.Index >= 0 && e.Index < Items.Count)
        {
            var fore = !Enabled ? DisabledForeColor : hot ? ItemHighLightForeColor : ItemForeColor;
            var bounds = new Rectangle(e.Bounds.X + TextLeftMargin, e.Bounds.Y, e.Bounds.Width - TextLeftMargin, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, bounds, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
        base.OnDrawItem(e);
    }
}
