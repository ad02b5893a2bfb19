// Stand-in for the Bunifu UI controls: BunifuCheckBox, a CheckBox with Bunifu styling properties.
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.UI.WinForms;

/// <summary>
/// Draws as a standard WinForms CheckBox: the OnCheck, OnUncheck, hover and disabled styles,
/// BorderRadius and CustomCheckmarkImage are only stored, where Bunifu paints its own box with
/// them.
/// </summary>
public class BunifuCheckBox : CheckBox
{
    public enum BindingControlPositions { Right }
    public enum CheckBoxStyles { Bunifu }
    public enum CheckStates { Checked }

    public class CheckBoxStateStyle
    {
        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public int BorderThickness { get; set; }
        public Color CheckBoxColor { get; set; }
        public Color CheckmarkColor { get; set; }
        public int CheckmarkThickness { get; set; }
    }

    private readonly ToolTip tip = new ToolTip();
    private Control bindingControl;

    public bool AllowBindingControlAnimation { get; set; }
    public bool AllowBindingControlColorChanges { get; set; }
    public bool AllowBindingControlLocation { get; set; }
    public bool AllowCheckBoxAnimation { get; set; }
    public bool AllowCheckmarkAnimation { get; set; }
    public bool AllowOnHoverStates { get; set; }
    public BindingControlPositions BindingControlPosition { get; set; }
    public int BorderRadius { get; set; }
    public Image CustomCheckmarkImage { get; set; }
    public CheckBoxStateStyle OnCheck { get; } = new CheckBoxStateStyle();
    public CheckBoxStateStyle OnDisable { get; } = new CheckBoxStateStyle();
    public CheckBoxStateStyle OnHoverChecked { get; } = new CheckBoxStateStyle();
    public CheckBoxStateStyle OnHoverUnchecked { get; } = new CheckBoxStateStyle();
    public CheckBoxStateStyle OnUncheck { get; } = new CheckBoxStateStyle();
    public CheckBoxStyles Style { get; set; }

    public new CheckStates CheckState { set => Checked = value == CheckStates.Checked; }
    public string ToolTipText { get => tip.GetToolTip(this); set => tip.SetToolTip(this, value); }

    // Clicking the bound label toggles the box.
    public Control BindingControl
    {
        get => bindingControl;
        set
        {
            if (bindingControl != null)
            {
                bindingControl.Click -= BindingControlClick;
            }
            bindingControl = value;
            if (value != null)
            {
                value.Click += BindingControlClick;
            }
        }
    }

    private void BindingControlClick(object sender, System.EventArgs e)
    {
        if (Enabled && AutoCheck)
        {
            Checked = !Checked;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            tip.Dispose();
        }
        base.Dispose(disposing);
    }
}
