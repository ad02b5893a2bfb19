// Stand-in for the Bunifu UI controls: BunifuDataGridView, a DataGridView with Bunifu theme properties.
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.UI.WinForms;

/// <summary>
/// Theme, CurrentTheme and the header colours are only stored and leave the grid's standard look;
/// in Bunifu they restyle it.
/// </summary>
public class BunifuDataGridView : DataGridView
{
    public enum PresetThemes { Light, Aqua, DodgerBlue, White }

    public class ThemeCellStyle
    {
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color SelectionBackColor { get; set; }
        public Color SelectionForeColor { get; set; }
    }

    public class GridTheme
    {
        public ThemeCellStyle AlternatingRowsStyle { get; } = new ThemeCellStyle();
        public Color BackColor { get; set; }
        public Color GridColor { get; set; }
        public ThemeCellStyle HeaderStyle { get; } = new ThemeCellStyle();
        public string Name { get; set; }
        public ThemeCellStyle RowsStyle { get; } = new ThemeCellStyle();
    }

    public bool AllowCustomTheming { get; set; }
    public GridTheme CurrentTheme { get; } = new GridTheme();
    public Color HeaderBackColor { get; set; }
    public Color HeaderBgColor { get; set; }
    public Color HeaderForeColor { get; set; }
    public PresetThemes Theme { get; set; }
}
