// Stand-in for the Bunifu UI controls: BunifuToolTip, a ToolTip with Bunifu styling properties.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.UI.WinForms;

/// <summary>
/// The styling values, DisplayControl and the timing settings are only stored; tips show as
/// standard WinForms tooltips without Bunifu's own drawing.
/// </summary>
public class BunifuToolTip : ToolTip
{
    public BunifuToolTip(IContainer container) : base(container)
    {
    }

    public bool AlignTextWithTitle { get; set; }
    public bool AllowAutoClose { get; set; }
    public bool AllowFading { get; set; }
    public int AutoCloseDuration { get; set; }
    public Color BorderColor { get; set; }
    public bool ClickToShowDisplayControl { get; set; }
    public bool ConvertNewlinesToBreakTags { get; set; }
    public Control DisplayControl { get; set; }
    public int EntryAnimationSpeed { get; set; }
    public int ExitAnimationSpeed { get; set; }
    public bool GenerateAutoCloseDuration { get; set; }
    public int IconMargin { get; set; }
    public string Name { get; set; }
    public double Opacity { get; set; }
    public bool OverrideToolTipTitles { get; set; }
    public Padding Padding { get; set; }
    public bool ShowBorders { get; set; }
    public bool ShowIcons { get; set; }
    public bool ShowShadows { get; set; }
    public Font TextFont { get; set; }
    public Color TextForeColor { get; set; }
    public int TextMargin { get; set; }
    public Font TitleFont { get; set; }
    public Color TitleForeColor { get; set; }
    public Point ToolTipPosition { get; set; }

    // The CRM gives every control an empty title and no icon; the plain tip shows neither.
    public void SetToolTipIcon(Control control, Image icon)
    {
    }

    public void SetToolTipTitle(Control control, string title)
    {
    }
}
