/*
 * Draws and drives a push button that shows an on/off lamp strip beside a text caption and toggles
 * a boolean value. Construction validates the license, then builds the value, indicator, text
 * layout and UI-control sub-objects. The value's Changing and Changed events are relayed as
 * ValueBeforeChange and ValueChanged, with the control as sender. Mouse clicks, the Space key and
 * the mouse wheel all change Value; the wheel also sets m_ShowDown, so the button paints pressed
 * until the animation timer clears it. Painting splits the area into the indicator strip and the
 * text, then adds a focus rectangle and an outer border BorderThickness wide, which SpecialOffset
 * reports.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using Solvonex.Delegates;
using Solvonex.Classes;
using Solvonex.Types;
using Solvonex.Design;

namespace Solvonex.Instrumentation.Standard {
  [Description("Solvonex SwitchLed"), DefaultEvent("ValueChanged"), DefaultProperty("Name"), DesignerCategory("code"), Designer(typeof(SwitchLedDesigner)), Editor(typeof(SwitchLedUITypeEditor), typeof(UITypeEditor)), LicenseProvider(typeof(SolvonexLicenseProviderStd)), ToolboxBitmap(typeof(ToolboxBitmaps.Access), "SwitchLed.bmp")]
  public class SwitchLed : ControlBase {
    /// <summary>
    /// Held from the constructor until Dispose, which releases it and sets it to null so that a
    /// second call skips it.
    /// </summary>
    private System.ComponentModel.License m_License;

    private ValueBoolean m_Value;
    private string m_Text;

    private IndicatorSwitchLed m_Indicator;
    private Solvonex.Classes.UIControlSwitchLed m_UIControl;
    private TextLayoutFull m_TextLayout;
    private bool m_ShowDown;

    private int m_BorderThickness;

    public SwitchLed() {

      // LicenseManager.Validate throws when no valid license is granted, so validation comes
      // before DoCreate and nothing is built without a license.
      m_License = LicenseManager.Validate(typeof(SwitchLed), this);

      DoCreate();

    } // Constructor

    ~SwitchLed() {
      // Passes false, marking that the call comes from finalization rather than from Dispose().
      Dispose(false);

    } // Destructor

    protected override void Dispose(bool disposing) {

      // Runs for both disposing and finalizing calls. Setting the field to null keeps a repeated
      // Dispose from releasing the license twice.
      if (m_License != null) {
        m_License.Dispose();
        m_License = null;
      } // if

      base.Dispose(disposing);

    } // Dispose(disposing)

    #region Create/Destroy/Setup
    protected override void CreateObjects() {

      m_Value = new ValueBoolean();
      AddSubClass(Value);

      m_Indicator = new IndicatorSwitchLed();
      AddSubClass(Indicator);

      m_TextLayout = new TextLayoutFull();
      AddSubClass(TextLayout);

      m_UIControl = new Solvonex.Classes.UIControlSwitchLed();
      AddSubClass(UIControl);

      // Hooked once, on the single ValueBoolean instance. The Value setter copies into this
      // instance instead of replacing it, so these handlers stay attached.
      Value.Changing += OnValueBeforeChange;
      Value.Changed += OnValueChanged;

    } // CreateObjects()

    protected override void SetComponentDefaults() {

      Text = "ON";

    } // SetComponentDefaults()

    protected override void SetDefaults() {

      base.SetDefaults();

      Text = "ON";

      Indicator.Alignment = AlignmentQuadSide.Bottom;
      // Height is a percentage of the inner height, not pixels: GetIndicatorPixelHeight turns 20
      // into 8 px for an inner height of 40.
      Indicator.Height = 20;
      Indicator.MarginOffset = 3;
      Indicator.MarginSides = 3;

      Indicator.ColorInactiveAuto = true;
      Indicator.ColorActive = Color.Lime;
      // The inactive color is derived from the same Lime that ColorActive uses.
      Indicator.ColorInactive = Solvonex.Classes.PaintArgs.ToOffColor(Color.Lime);

      // Set through the property, so the change in thickness also reaches DoAutoSizeSpecialOffset.
      BorderThickness = 5;

      Border.Style = BorderStyleControl.Sunken;

      TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Center;
      TextLayout.AlignmentVertical.Margin = 0.25;

      TextLayout.AlignmentHorizontal.Style = System.Drawing.StringAlignment.Center;
      TextLayout.AlignmentHorizontal.Margin = 0.25;

      TextLayout.Trimming = System.Drawing.StringTrimming.None;
      TextLayout.LineLimit = false;
      TextLayout.MeasureTrailingSpaces = false;
      TextLayout.NoWrap = false;
      TextLayout.NoClip = false;

      UIControl.MouseWheelEnabled = true;
      UIControl.KeyboardEnabled = true;

      UIControl.FocusRectangleShow = true;

    } // SetDefaults()

    protected override System.Drawing.Size DefaultSize {
      get {
        return new System.Drawing.Size(48, 40);
      }
    } // DefaultSize()

    protected override int SpecialOffset {
      get {
        // The border that DoPaint draws lies BorderThickness wide outside the inner area, and this
        // offset reports that width.
        return BorderThickness;
      }
    } // SpecialOffset()
    #endregion Create/Destroy/Setup

    #region Designer Events
    [Category("Solvonex")]
    public event ValueBooleanEventHandler ValueChanged;
    [Category("Solvonex")]
    public event ValueBooleanEventHandler ValueBeforeChange;
    #endregion Designer Events

    #region Properties
    // Functions for Value
    private bool ShouldSerializeValue() {
      // The designer finds ShouldSerializeValue and ResetValue by name. It uses them to decide
      // whether Value is written to code and to reset it from the property grid; the same pattern
      // repeats for the other sub-objects.
      return Value.ShouldSerialize();
    } // ShouldSerializeValue()

    private void ResetValue() {
      Value.ResetToDefault();
    } // ResetValue()

    [Category("Solvonex")]
    [Description("Value Properties")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public ValueBoolean Value {
      get {
        return m_Value;
      } // get
      set {
        // Copies only the boolean into the existing instance, keeping the sub-object and its event
        // subscriptions; that instance raises its own Changing and Changed events.
        m_Value.AsBoolean = value.AsBoolean;
      } // set
    } // Value


    // Functions for UIControl
    private bool ShouldSerializeUIControl() {
      return UIControl.ShouldSerialize();
    } // ShouldSerializeUIControl()

    private void ResetUIControl() {
      UIControl.ResetToDefault();
    } // ResetUIControl()

    [Category("Solvonex")]
    [Description("UIControl")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public UIControlSwitchLed UIControl {
      get {
        return m_UIControl;
      } // get
    } // UIControl


    // Functions for Indicator
    private bool ShouldSerializeIndicator() {
      return Indicator.ShouldSerialize();
    } // ShouldSerializeIndicator()

    private void ResetIndicator() {
      Indicator.ResetToDefault();
    } // ResetIndicator()

    [Category("Solvonex")]
    [Description("Indicator")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public IndicatorSwitchLed Indicator {
      get {
        return m_Indicator;
      } // get
    } // /Indicator


    // Functions for TextLayout
    private bool ShouldSerializeTextLayout() {
      return TextLayout.ShouldSerialize();
    } // ShouldSerializeTextLayout()

    private void ResetTextLayout() {
      TextLayout.ResetToDefault();
    } // ResetTextLayout()

    [Category("Solvonex")]
    [Description("TextLayout")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public TextLayoutFull TextLayout {
      get {
        return m_TextLayout;
      } // get
    } // TextLayout
    #endregion Properties

    #region Text
    public new bool ShouldSerializeText() {
      return PropertyShouldSerialize("Text");
    } // ShouldSerializeText()

    public new void ResetText() {
      PropertyReset("Text");
    } // ResetText()

    [Category("Solvonex"), Description("Specifies the text for the label."), RefreshProperties(RefreshProperties.All)]
    public override string Text {
      get {
        return m_Text;
      }
      set {
        // Runs on every set, even when the value is unchanged. The change notifications below fire
        // only on a real difference.
        PropertyUpdateDefault("Text", value);

        if (Text != value) {
          m_Text = value;
          DoPropertyChange(this, "Text");
          // Raised after the property-change notice, once m_Text already holds the new text.
          OnTextChanged(EventArgs.Empty);
        } //
      } // set
    } // Text
    #endregion Text

    #region Border Width
    private bool ShouldSerializeBorderThickness() {
      return PropertyShouldSerialize("BorderThickness");
    } // ShouldSerializeBorderThickness()

    private void ResetBorderThickness() {
      PropertyReset("BorderThickness");
    } // ResetBorderThickness()

    [Category("Solvonex"), Description("Determines the border thickness amount."), RefreshProperties(RefreshProperties.All)]
    public int BorderThickness {
      get {
        return m_BorderThickness;
      }
      set {
        PropertyUpdateDefault("BorderThickness", value);

        if (BorderThickness != value) {
          int old = m_BorderThickness;
          m_BorderThickness = value;

          // Passes the difference, not the new width: going from 5 to 8 passes 3, and going back
          // from 8 to 5 passes -3.
          DoAutoSizeSpecialOffset(m_BorderThickness - old);
          DoPropertyChange(this, "BorderThickness");
        } // if
      } // set
    } // BorderThickness
    #endregion Border Width

    #region Protected Events
    // Function to handles ValueChanged events
    private void OnValueChanged(object sender, ValueBooleanEventArgs e) {

      // Re-raised with the SwitchLed as sender instead of the ValueBoolean, so handlers attached
      // to the control receive the control.
      if (ValueChanged != null) {
        ValueChanged(this, e);
      } // if

    } // OnValueChanged()

    // Function to handles ValueBeforeChange events
    private void OnValueBeforeChange(object sender, ValueBooleanEventArgs e) {

      if (ValueBeforeChange != null) {
        ValueBeforeChange(this, e);
      } // if

    } // OnValueBeforeChange()

    protected override void InternalOnMouseLeft(MouseEventArgs e) {

      System.Drawing.Rectangle buttonRect = InnerRectangle;
      // The hit area is the inner rectangle grown by BorderThickness on every side, so a press on
      // the border counts. A 40 by 30 inner area with a border of 5 gives a 50 by 40 test area.
      buttonRect.Inflate(BorderThickness, BorderThickness);

      if (buttonRect.Contains(e.X, e.Y)) {
        IsMouseDown = true;
      } // if

      // Focus is taken on every left press, even outside the hit area, so the focus rectangle and
      // Space handling follow a click.
      this.Focus();

    } // InternalOnMouseLeft()

    protected override void InternalOnMouseUp(MouseEventArgs e) {

      // Toggles only when both the press and the release land in the hit area. Dragging out before
      // releasing leaves Value unchanged.
      if (IsMouseDown) {

        IsMouseDown = false;

        System.Drawing.Rectangle buttonRect = InnerRectangle;
        buttonRect.Inflate(BorderThickness, BorderThickness);

        if (buttonRect.Contains(e.X, e.Y)) {
          Value.AsBoolean = !Value.AsBoolean;
        } // if

      } // if

    } // InternalOnMouseUp()

    protected override void InternalOnMouseWheel(MouseEventArgs e) {

      if (!UIControl.MouseWheelEnabled) {
        return;
      } // if

      // The wheel sets the value rather than toggling it. Scrolling up turns the switch on only if
      // it is off, scrolling down turns it off only if it is on, and further scrolling in the same
      // direction does nothing.
      if ((e.Delta > 0) && (Value.AsBoolean == false)) {

        // Gives a wheel change, which has no button press, the pressed look in DoPaint until
        // AnimationTimerHandler clears it when the timer fires.
        m_ShowDown = true;
        Value.AsBoolean = true;
        AnimationTimerCreate(100);

      } // if
      else if ((e.Delta < 0) && (Value.AsBoolean == true)) {

        m_ShowDown = true;
        Value.AsBoolean = false;
        AnimationTimerCreate(100);

      } // else if

    } // InternalOnMouseWheel()

    protected override void InternalOnKeyDown(KeyEventArgs e) {

      if (!UIControl.KeyboardEnabled) {
        return;
      } // if

      if (e.KeyCode == Keys.Space) {
        IsKeyDown = true;
        // Clears IsMouseDown so that a mouse release during the key press does not toggle as well.
        IsMouseDown = false;
      } // if

    } // InternalOnKeyDown()

    protected override void InternalOnKeyUp(KeyEventArgs e) {

      if (!UIControl.KeyboardEnabled) {
        return;
      } // if

      // Any key release clears the held state, but only Space toggles. If Space is pressed,
      // another key is released first, and then Space is released, Value stays unchanged.
      if (!IsKeyDown) {
        return;
      } // if

      IsKeyDown = false;
      IsMouseDown = false;

      if (e.KeyCode == Keys.Space) {

        Value.AsBoolean = !Value.AsBoolean;

      } // if

    } // InternalOnKeyUp()

    protected override void AnimationTimerHandler(object sender) {

      // Ends the pressed look begun by a wheel change before the base handler runs.
      m_ShowDown = false;

      base.AnimationTimerHandler(sender);
    } // AnimationTimerHandler()
    #endregion Protected Events

    #region Paint
    private int GetIndicatorPixelHeight() {
      // Converts Indicator.Height from a percentage of the InnerRectangle height to pixels,
      // rounded: a height of 30 at 20 percent gives 6.
      return (int)System.Math.Round((double)InnerRectangle.Height * this.Indicator.Height / 100);
    } // GetIndicatorPixelHeight()

    /// <summary>
    /// Places the strip against the side named by Indicator.Alignment, treating any other alignment
    /// as Right. MarginOffset is the gap from that side and MarginSides trims both ends. For
    /// Bottom, with a 40 by 30 area at 0,0, a 6 px strip and margins of 3, the result is x 3, y 21,
    /// 34 wide and 6 high.
    /// </summary>
    private RectangleF CalcIndicatorRect(bool switchActive, RectangleF innerRectangle) {

      RectangleF r;
      int indicatorHeight = GetIndicatorPixelHeight();

      if (Indicator.Alignment == AlignmentQuadSide.Left) {

        r = new RectangleF(innerRectangle.Left + Indicator.MarginOffset, innerRectangle.Top + Indicator.MarginSides, indicatorHeight, innerRectangle.Height - 2 * Indicator.MarginSides);

      } // if
      else if (Indicator.Alignment == AlignmentQuadSide.Top) {

        r = new RectangleF(innerRectangle.Left + Indicator.MarginSides, innerRectangle.Top + Indicator.MarginOffset, innerRectangle.Width - 2 * Indicator.MarginSides, indicatorHeight);

      } // if
      else if (Indicator.Alignment == AlignmentQuadSide.Bottom) {

        r = new RectangleF(innerRectangle.Left + Indicator.MarginSides, innerRectangle.Bottom - Indicator.MarginOffset - indicatorHeight, innerRectangle.Width - 2 * Indicator.MarginSides, indicatorHeight);

      } // if
      else {
        // For the Right side, as for Left, the pixel height becomes the strip's width.
        r = new RectangleF(innerRectangle.Right - Indicator.MarginOffset - indicatorHeight, innerRectangle.Top + Indicator.MarginSides, indicatorHeight, innerRectangle.Height - 2 * Indicator.MarginSides);

      } // else

      if (switchActive) {
        // Shifts the strip down and right by one pixel to go with the pressed border.
        r.Offset(1, 1);
      } // if

      return r;

    } // CalcIndicatorRect()

    /// <summary>
    /// Gives the text the space between the indicator's inner edge and the opposite side of p's
    /// area. In the Bottom example, the text spans from p.Top down to the strip's top at y 21.
    /// </summary>
    private RectangleF CalcTextRect(bool switchActive, RectangleF indicatorRectangle, Solvonex.Classes.PaintArgs p) {

      RectangleF r;

      if (Indicator.Alignment == AlignmentQuadSide.Left) {

        r = RectangleF.FromLTRB(indicatorRectangle.Right, indicatorRectangle.Top, p.Right, p.Bottom);

      } // if
      else if (Indicator.Alignment == AlignmentQuadSide.Top) {

        r = RectangleF.FromLTRB(p.Left, indicatorRectangle.Bottom, p.Right, p.Bottom);

      } // if
      else if (Indicator.Alignment == AlignmentQuadSide.Bottom) {

        r = RectangleF.FromLTRB(p.Left, p.Top, p.Right, indicatorRectangle.Top);

      } // if
      else {

        r = RectangleF.FromLTRB(p.Left, p.Top, indicatorRectangle.Left, p.Bottom);

      } // else

      if (switchActive) {
        r.Offset(1, 1);
      } // if

      return r;

    } // CalcTextRect()

    protected override void DoPaint(Solvonex.Classes.PaintArgs p) {

      RectangleF textRect;
      RectangleF indicatorRectangle;
      Color indicatorColor;

      bool switchActive;
      BorderStyleControl borderStyle;

      // Either a press reported by IsDown or a pending wheel change selects the pressed border and
      // the one-pixel shift.
      if (IsDown || m_ShowDown) {

        switchActive = true;
        borderStyle = BorderStyleControl.FlatDown;

      } // if
      else {

        switchActive = false;
        borderStyle = BorderStyleControl.Flat;

      } // else      

      // The text rectangle is derived from the indicator rectangle, so the indicator must be
      // computed first.
      indicatorRectangle = CalcIndicatorRect(switchActive, p.DrawRectangle);
      textRect = CalcTextRect(switchActive, indicatorRectangle, p);

      // Draw string
      TextLayout.Draw(p.Graphics, Font, p.Brush(ForeColor), Text, textRect);

      // Draw Indicator
      indicatorColor = Indicator.GetStateColor(this.Value.AsBoolean);

      // p.DrawRectangle now holds the indicator area, which DrawBorder then outlines. The Reset
      // calls that follow keep the focus rectangle and the outer border from using it.
      p.DrawRectangle = indicatorRectangle;
      p.FillRectangle(p.Brush(indicatorColor), p.DrawRectangle);
      p.DrawBorder(BorderStyleSimple.Down, BackColor);

      // Draw focus rectangle
      p.Reset();

      // Shrinks the area by one pixel on each side, so the focus rectangle is drawn just inside
      // it.
      p.Inflate(-1, -1);

      if (UIControl.FocusRectangleShow && this.Focused) {
        p.DrawFocusRectangle(BackColor);
      } // if

      p.Reset();

      // Draw border
      p.Inflate(BorderThickness, BorderThickness);
      // Inflating by BorderThickness first places this border outside the inner area, in the space
      // that SpecialOffset reports.
      Border.Draw(p, borderStyle, BorderThickness, this.BackColor);

    } // DoPaint()

    #endregion Paint

  } // SwitchLed

} // Solvonex.Instrumentation.Standard
