// Stand-in for the Bunifu UI controls: BunifuTextBox, a bordered box hosting an editable TextBox.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.UI.WinForms;

/// <summary>
/// BorderRadius, BorderColorHover, IconLeft, AnimationSpeed and the On...State styles are only
/// stored: the border is square and takes just the disabled, active or idle colour, where Bunifu
/// rounds it and applies the state styles.
/// </summary>
public class BunifuTextBox : UserControl
{
    public enum _Style { Bunifu, Material }

    public class StateProperties
    {
        public Color BorderColor { get; set; }
        public Color FillColor { get; set; }
        public Color ForeColor { get; set; }
        public Color PlaceholderForeColor { get; set; }
    }

    private readonly TextBox box = new TextBox { BorderStyle = BorderStyle.None };
    private readonly Label hint = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
    private readonly Control icon = new Control { BackgroundImageLayout = ImageLayout.Zoom, Visible = false };
    private Color fillColor;

    public event EventHandler TextChange;
    public event EventHandler OnIconRightClick;

    public BunifuTextBox()
    {
        SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        FillColor = Color.White;
        PlaceholderForeColor = Color.Silver;
        hint.MouseDown += (s, e) => box.Focus();
        icon.Click += (s, e) => OnIconRightClick?.Invoke(this, e);
        box.TextChanged += (s, e) => OnTextChanged(e);
        box.KeyDown += (s, e) => OnKeyDown(e);
        box.KeyPress += (s, e) => OnKeyPress(e);
        box.GotFocus += (s, e) => UpdateHint();
        box.LostFocus += (s, e) => UpdateHint();
        Controls.AddRange(new Control[] { hint, icon, box });
    }

    public int AnimationSpeed { get; set; }
    public bool AutoSizeHeight { get; set; } = true;
    public Color BorderColorActive { get; set; } = Color.DodgerBlue;
    public Color BorderColorDisabled { get; set; } = Color.FromArgb(204, 204, 204);
    public Color BorderColorHover { get; set; }
    public Color BorderColorIdle { get; set; } = Color.Silver;
    public int BorderRadius { get; set; }
    public int BorderThickness { get; set; } = 1;
    public Image IconLeft { get; set; }
    public Cursor IconLeftCursor { get; set; }
    public int IconPadding { get; set; }
    public StateProperties OnActiveState { get; set; }
    public StateProperties OnDisabledState { get; set; }
    public StateProperties OnHoverState { get; set; }
    public StateProperties OnIdleState { get; set; }
    public _Style Style { get; set; }
    public int TextMarginBottom { get; set; }
    public int TextMarginLeft { get; set; }
    public int TextMarginTop { get; set; }

    public new Font DefaultFont { get => Font; set => Font = value; }
    public string DefaultText { get => Text; set => Text = value; }
    public string PlaceholderText { get => hint.Text; set => hint.Text = value; }
    public string TextPlaceholder { get => hint.Text; set => hint.Text = value; }
    public Color PlaceholderForeColor { get => hint.ForeColor; set => hint.ForeColor = value; }
    public Cursor IconRightCursor { get => icon.Cursor; set => icon.Cursor = value; }

    public Image IconRight
    {
        get => icon.BackgroundImage;
        set { icon.BackgroundImage = value; icon.Visible = value != null; PerformLayout(); }
    }

    public Color FillColor
    {
        get => fillColor;
        set
        {
            fillColor = value;
            if (value.A == 255)
            {
                box.BackColor = hint.BackColor = icon.BackColor = value;
            }
            Invalidate();
        }
    }

    public override string Text { get => box.Text; set => box.Text = value; }
    public override Color ForeColor { get => base.ForeColor; set => base.ForeColor = box.ForeColor = value; }
    public bool AcceptsReturn { get => box.AcceptsReturn; set => box.AcceptsReturn = value; }
    public bool AcceptsTab { get => box.AcceptsTab; set => box.AcceptsTab = value; }
    public AutoCompleteMode AutoCompleteMode { get => box.AutoCompleteMode; set => box.AutoCompleteMode = value; }
    public AutoCompleteSource AutoCompleteSource { get => box.AutoCompleteSource; set => box.AutoCompleteSource = value; }
    public CharacterCasing CharacterCasing { get => box.CharacterCasing; set => box.CharacterCasing = value; }
    public bool HideSelection { get => box.HideSelection; set => box.HideSelection = value; }
    public string[] Lines { get => box.Lines; set => box.Lines = value; }
    public int MaxLength { get => box.MaxLength; set => box.MaxLength = value; }
    public bool Modified { get => box.Modified; set => box.Modified = value; }
    public bool Multiline { get => box.Multiline; set { box.Multiline = value; PerformLayout(); } }
    public char PasswordChar { get => box.PasswordChar; set => box.PasswordChar = value; }
    public bool ReadOnly { get => box.ReadOnly; set => box.ReadOnly = value; }
    public ScrollBars ScrollBars { get => box.ScrollBars; set => box.ScrollBars = value; }
    public string SelectedText { get => box.SelectedText; set => box.SelectedText = value; }
    public int SelectionLength { get => box.SelectionLength; set => box.SelectionLength = value; }
    public int SelectionStart { get => box.SelectionStart; set => box.SelectionStart = value; }
    public bool ShortcutsEnabled { get => box.ShortcutsEnabled; set => box.ShortcutsEnabled = value; }
    public HorizontalAlignment TextAlign { get => box.TextAlign; set => box.TextAlign = value; }
    public bool UseSystemPasswordChar { get => box.UseSystemPasswordChar; set => box.UseSystemPasswordChar = value; }
    public bool WordWrap { get => box.WordWrap; set => box.WordWrap = value; }

    public void Clear() => box.Clear();

    public new bool Focus() => box.Focus();

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        UpdateHint();
        // Handlers read the text through the inner TextBox they get as sender.
        TextChange?.Invoke(box, e);
    }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        PerformLayout();
    }

    // Read once per font: Mono may lay a form out again from the finalizer, when its fonts are gone.
    private int textHeight;
    private int TextHeight => textHeight > 0 ? textHeight : (textHeight = box.PreferredHeight);

    protected override void OnFontChanged(EventArgs e)
    {
        base.OnFontChanged(e);
        textHeight = box.PreferredHeight;
    }

    protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
    {
        if (AutoSizeHeight && !box.Multiline)
        {
            height = Math.Max(height, TextHeight + Padding.Vertical + 2 * BorderThickness + 2);
        }
        base.SetBoundsCore(x, y, width, height, specified);
    }

    protected override void OnLayout(LayoutEventArgs e)
    {
        base.OnLayout(e);
        var r = DisplayRectangle;
        r.Inflate(-BorderThickness, -BorderThickness);
        int iconSize = icon.BackgroundImage != null ? r.Height : 0;
        icon.SetBounds(r.Right - iconSize, r.Top, iconSize, r.Height);
        int width = Math.Max(1, r.Width - TextMarginLeft - iconSize);
        if (box.Multiline)
        {
            box.SetBounds(r.Left + TextMarginLeft, r.Top + TextMarginTop, width, Math.Max(1, r.Height - TextMarginTop - TextMarginBottom));
        }
        else
        {
            box.SetBounds(r.Left + TextMarginLeft, r.Top + (r.Height - TextHeight) / 2, width, TextHeight);
        }
        hint.Bounds = box.Multiline ? box.Bounds : new Rectangle(box.Left, r.Top, width, r.Height);
        hint.TextAlign = box.Multiline ? ContentAlignment.TopLeft : ContentAlignment.MiddleLeft;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        var r = new Rectangle(0, 0, Width - 1, Height - 1);
        if (fillColor.A > 0)
        {
            using var fill = new SolidBrush(fillColor);
            e.Graphics.FillRectangle(fill, r);
        }
        var border = !Enabled ? BorderColorDisabled : ContainsFocus ? BorderColorActive : BorderColorIdle;
        if (BorderThickness <= 0 || border.A == 0)
        {
            return;
        }
        using var pen = new Pen(border, BorderThickness);
        if (Style == _Style.Material)
        {
            e.Graphics.DrawLine(pen, 0, r.Bottom, r.Right, r.Bottom);
        }
        else
        {
            e.Graphics.DrawRectangle(pen, r);
        }
    }

    private void UpdateHint()
    {
        hint.Visible = box.TextLength == 0 && !box.Focused;
        Invalidate();
    }
}
