// Stand-in for the Bunifu UI controls: BunifuDatePicker, a DateTimePicker with Bunifu styling properties.
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.UI.WinForms;

/// <summary>
/// Only stores the styling values: it looks like a plain DateTimePicker, without Bunifu's border.
/// </summary>
public class BunifuDatePicker : DateTimePicker
{
    public enum BorderThickness { Thin }
    public enum Indicator { Right }
    public enum TextAlign { Left }

    public Color BorderColor { get; set; }
    public int BorderRadius { get; set; }
    public Color Color { get; set; }
    public BorderThickness DateBorderThickness { get; set; }
    public TextAlign DateTextAlign { get; set; }
    public Color DisabledColor { get; set; }
    public bool DisplayWeekNumbers { get; set; }
    public int DPHeight { get; set; }
    public bool FillDatePicker { get; set; }
    public Image Icon { get; set; }
    public Color IconColor { get; set; }
    public Indicator IconLocation { get; set; }
    public int LeftTextMargin { get; set; }
}
