// Stand-in for the Bunifu UI controls: BunifuLabel, an auto-sized Label.
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.UI.WinForms;

public class BunifuLabel : Label
{
    public enum TextFormattingOptions { Default }

    public BunifuLabel()
    {
        AutoSize = true;
    }

    public bool AllowParentOverrides { get; set; }
    public Cursor CursorType { get; set; }
    public TextFormattingOptions TextFormat { get; set; }
    public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
}
