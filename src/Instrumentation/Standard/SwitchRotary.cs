/*
 * Implements a rotary selector control whose integer Value picks one entry from a discrete item
 * collection laid out around a center at angles given by the scale range. Sub-objects for value,
 * pointer, scale display, scale range and input behavior are created in CreateObjects and
 * registered with the base class, and their property changes trigger auto-sizing through
 * PropertyChangedHook. DoPaint lays out the item labels, recenters the drawing and stores that
 * center, which GetNewIndex later uses to map mouse positions to item indexes. Mouse, keyboard and
 * wheel handlers all write a clamped index into Value, whose events are re-raised with the control
 * as sender.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solvonex.Types;
using Solvonex.Classes;
using Solvonex.Design;
using Solvonex.Delegates;
using Solvonex.Licensing;

namespace Solvonex.Instrumentation.Standard
{
    [DesignerCategory("code")]
    [Description("SwitchRotary")]
    [DefaultProperty("Name")]
    [DefaultEvent("ValueChanged")]
    [ToolboxBitmap(typeof(ToolboxBitmaps.Access), "SwitchRotary.bmp")]
    [Designer(typeof(SwitchRotaryDesigner))]
    [LicenseProvider(typeof(SolvonexLicenseProviderStd))]
    [Editor(typeof(SwitchRotaryUITypeEditor), typeof(UITypeEditor))]
    public class SwitchRotary : ControlBase
    {
        /// <summary>
        /// Obtained in the constructor; Dispose releases it and sets it to null, so later Dispose
        /// calls skip it.
        /// </summary>
        private License m_License;

        private ValueInteger m_Value;

        private PointerSwitchRotary m_Pointer;
        private ScaleDisplayDiscreetAngular m_ScaleDisplay;
        private ScaleRangeDiscreetAngular m_ScaleRange;

        private UIControlSwitchRotary m_UIControl;

        private ScaleDiscreetItemCollection m_Items;

        /// <summary>
        /// Shared by CalculateAutoSize and DoPaint; each resets it before collecting the bounds of
        /// the pointer square and the item text rectangles.
        /// </summary>
        private DrawExtent m_DrawExtent;

        /// <summary>
        /// Center used by the last paint; GetNewIndex measures mouse angles from it, so before the
        /// first paint it holds the default point (0,0).
        /// </summary>
        private Point m_CenterPoint;

        public SwitchRotary()
        {
            // Validation comes before DoCreate, so the sub-objects are built only after the
            // license check returns.
            m_License = LicenseManager.Validate(typeof(SwitchRotary), this);

            DoCreate();
        }

        /// <summary>
        /// Runs the disposing-false path, which still releases the license, since Dispose does not
        /// test the flag before doing so.
        /// </summary>
        ~SwitchRotary()
        {
            Dispose(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (m_License != null)
            {
                m_License.Dispose();
                m_License = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Items is created first, with this control as owner. Each other sub-object is registered
        /// through AddSubClass, and ScaleDisplay is then linked to ScaleRange through its
        /// interface.
        /// </summary>
        protected override void CreateObjects()
        {
            m_Items = new ScaleDiscreetItemCollection(this);

            m_Value = new ValueInteger();
            AddSubClass(Value);

            m_Pointer = new PointerSwitchRotary();
            AddSubClass(Pointer);

            m_ScaleDisplay = new ScaleDisplayDiscreetAngular();
            AddSubClass(ScaleDisplay);

            m_ScaleRange = new ScaleRangeDiscreetAngular();
            AddSubClass(ScaleRange);

            m_UIControl = new UIControlSwitchRotary();
            AddSubClass(UIControl);

            m_DrawExtent = new DrawExtent();

            ((IScaleDisplayDiscreetAngular)ScaleDisplay).ScaleRange = ScaleRange;

            // The value's own Changing and Changed events are forwarded through
            // OnValueBeforeChange and OnValueChanged, which re-raise them with the control as
            // sender.
            Value.Changing += new ValueIntegerEventHandler(OnValueBeforeChange);
            Value.Changed += new ValueIntegerEventHandler(OnValueChanged);
        }

        protected override void SetComponentDefaults()
        {
            Items.Reset();
        }

        /// <summary>
        /// The scale starts at an angle of 180 and spans 90, and a mouse press jumps straight to
        /// the nearest item.
        /// </summary>
        protected override void SetDefaults()
        {
            base.SetDefaults();

            Pointer.Style = PointerStyleSwitchRotary.Bar;
            Pointer.Color = Color.Empty;
            Pointer.Width = 10;
            Pointer.Length = 50;

            ScaleDisplay.Visible = true;
            ScaleDisplay.Margin = 3;

            ScaleDisplay.TextAlignment = StringAlignmentDiscreetAngular.Center;
            ScaleDisplay.TextActiveFont = null;
            ScaleDisplay.TextInactiveFont = null;
            ScaleDisplay.TextActiveForeColor = Color.Empty;
            ScaleDisplay.TextInactiveForeColor = Color.Empty;
            ScaleDisplay.TextMargin = 3;

            ScaleDisplay.Markers.Style = MarkerStyleLabel.Rectangle;
            ScaleDisplay.Markers.BevelStyle = BevelStyle.Lowered;
            ScaleDisplay.Markers.Size = 4;
            ScaleDisplay.Markers.Color = Color.Aqua;

            ScaleDisplay.CallOutLength = 8;

            ScaleRange.Reverse = false;
            ScaleRange.AngleMin = 180.0;
            ScaleRange.AngleSpan = 90.0;

            UIControl.MouseControlStyle = MouseControlStyleSwitchRotary.ClickToGoto;
            UIControl.KeyboardEnabled = true;
            UIControl.FocusRectangleShow = true;
            UIControl.MouseWheelEnabled = true;
        }

        /// <summary>
        /// Clears the items at the start of loading, so items read afterward replace the ones
        /// already in the collection instead of joining them.
        /// </summary>
        public override void LoadingBegin()
        {
            base.LoadingBegin();
            Items.Clear();
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(112, 93);
            }
        }

        /// <summary>
        /// Lays out the labels on a temporary Graphics, which is disposed before returning, to
        /// measure the size the drawing needs.
        /// </summary>
        protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
        {
            Graphics localGraphics = CreateGraphics();
            PaintArgs calculateArgs = new PaintArgs(localGraphics, InnerRectangle, Color.Empty);

            // Value is clamped into the item range before layout: with 5 items, -3 becomes 0 and 9
            // becomes 4; with no items the second clamp wins and the result is -1.
            int localValue = Value.AsInteger;
            if (localValue < 0)
            {
                localValue = 0;
            }

            if (localValue >= Items.Count)
            {
                localValue = Items.Count - 1;
            }

            m_DrawExtent.Reset();

            // The pointer contributes a square of side Pointer.Length around the center; a length
            // of 50 spans CenterX-25 to CenterX+25, and the same on Y.
            m_DrawExtent.AddX(calculateArgs.CenterX - Pointer.Length / 2);
            m_DrawExtent.AddX(calculateArgs.CenterX + Pointer.Length / 2);

            m_DrawExtent.AddY(calculateArgs.CenterY - Pointer.Length / 2);
            m_DrawExtent.AddY(calculateArgs.CenterY + Pointer.Length / 2);

            if (ScaleDisplay.Visible)
            {
                ((IScaleDisplayDiscreet)ScaleDisplay).Calculate(calculateArgs, Items, calculateArgs.CenterPoint, localValue, Pointer.Length / 2);

                // Text rectangles count only when the scale is shown, since Calculate runs only on
                // that branch here.
                for (int x = 0; x < Items.Count; x++)
                {
                    m_DrawExtent.Add(Items[x].TextRectangle);
                }
            }

            localGraphics.Dispose();

            // Two pixels are added to each measured dimension of the extent.
            return new Size(m_DrawExtent.MaxWidth + 2, m_DrawExtent.MaxHeight + 2);
        }

        protected override void ManualSizeFixup(int innerWidth, int innerHeight)
        {
            base.ManualSizeFixup(innerWidth, innerHeight);
        }

        /// <summary>
        /// Font changes on the control itself, and any change raised by the items, pointer, scale
        /// display, its markers or the scale range, re-run auto-sizing; changes from Value and
        /// UIControl only go on to the base hook.
        /// </summary>
        protected override void PropertyChangedHook(Object sender, string propertyName)
        {
            //Perform syncronize auto sizes here.
            if (sender == this && propertyName == "Font")
            {
                DoAutoSize();
            }

            if (sender == Items)
            {
                DoAutoSize();
            }

            if (sender == Pointer)
            {
                DoAutoSize();
            }

            if (sender == ScaleDisplay)
            {
                DoAutoSize();
            }

            if (sender == ScaleDisplay.Markers)
            {
                DoAutoSize();
            }

            if (sender == ScaleRange)
            {
                DoAutoSize();
            }

            base.PropertyChangedHook(sender, propertyName);
        }

        //Serializers
        private bool ShouldSerializeItems()
        {
            // The designer finds this method by name and, because it always returns true, always
            // writes Items out whatever the collection holds.
            return true;
        }

        /// <summary>
        /// The designer finds this method by name as the reset action for Items, paired with
        /// ShouldSerializeItems.
        /// </summary>
        private void ResetItems()
        {
            Items.Reset();
        }

        //Properties and Events

        [Category("Solvonex")]
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ScaleDiscreetItemCollection Items
        {
            get
            {
                return m_Items;
            }
        }

        [Category("Solvonex")]
        public event ValueIntegerEventHandler ValueChanged;

        [Category("Solvonex")]
        public event ValueIntegerEventHandler ValueBeforeChange;

        //===========================

        private bool ShouldSerializeUIControl()
        {
            // Each ShouldSerialize and Reset pair for a sub-object defers to that sub-object's own
            // ISubClassBase implementation.
            return ((ISubClassBase)UIControl).ShouldSerialize();
        }

        private void ResetUIControl()
        {
            ((ISubClassBase)UIControl).ResetToDefault();
        }


        [Category("Solvonex")]
        [Description("UIControl properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UIControlSwitchRotary UIControl
        {
            get
            {
                return m_UIControl;
            }
        }

        //===========================

        private bool ShouldSerializeScaleDisplay()
        {
            return ((ISubClassBase)ScaleDisplay).ShouldSerialize();
        }

        private void ResetScaleDisplay()
        {
            ((ISubClassBase)ScaleDisplay).ResetToDefault();
        }

        [Category("Solvonex")]
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ScaleDisplayDiscreetAngular ScaleDisplay
        {
            get
            {
                return m_ScaleDisplay;
            }
        }

        //===========================

        private bool ShouldSerializeScaleRange()
        {
            return ((ISubClassBase)ScaleRange).ShouldSerialize();
        }

        private void ResetScaleRange()
        {
            ((ISubClassBase)ScaleRange).ResetToDefault();
        }

        [Category("Solvonex")]
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ScaleRangeDiscreetAngular ScaleRange
        {
            get
            {
                return m_ScaleRange;
            }
        }

        //===========================

        private bool ShouldSerializeValue()
        {
            return ((ISubClassBase)Value).ShouldSerialize();
        }

        private void ResetValue()
        {
            ((ISubClassBase)Value).ResetToDefault();
        }

        [Category("Solvonex")]
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ValueInteger Value
        {
            get
            {
                return m_Value;
            }

            // Copies only the integer from the assigned object into the existing one, so m_Value
            // and the handlers attached in CreateObjects stay in place.
            set
            {
                m_Value.AsInteger = value.AsInteger;
            }
        }

        //===========================

        private bool ShouldSerializePointer()
        {
            return ((ISubClassBase)Pointer).ShouldSerialize();
        }

        private void ResetPointer()
        {
            ((ISubClassBase)Pointer).ResetToDefault();
        }

        [Category("Solvonex")]
        [Description("Pointer Properties.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PointerSwitchRotary Pointer
        {
            get
            {
                return m_Pointer;
            }
        }

        /// <summary>
        /// When the scale is shown, a point inside an item's label selects that item at once.
        /// Otherwise the item whose angle is closest to the mouse angle wins, with the difference
        /// folded around the circle: an item at 350 and a mouse at 10 differ by 340, folded to 20.
        /// Ties keep the earlier index, and with no items the result is 0.
        /// </summary>
        private int GetNewIndex(MouseEventArgs e)
        {
            // Starting at 360 makes the first item always taken, since a folded distance never
            // exceeds 180.
            double minDistance = 360.0;
            int newIndex = 0;

            double distance;
            double angleDeg;
            double mouseAngle = Math2.PointToAngle(m_CenterPoint, e.X, e.Y);


            for (int x = 0; x < Items.Count; x++)
            {
                //Special check for text boxes.
                if (ScaleDisplay.Visible)
                {
                    if (Items[x].TextRectangle.Contains(e.X, e.Y))
                    {
                        return x;
                    }
                }

                //Remeber that we are checking deg.
                angleDeg = ScaleRange.ValueToAngle(x, Items.Count);

                distance = Math.Abs(angleDeg - mouseAngle);

                if (distance > 180.0)
                {
                    distance = 360.0 - distance;
                }

                if (distance < minDistance)
                {
                    minDistance = distance;
                    newIndex = x;
                }
            }

            return newIndex;
        }

        /// <summary>
        /// Focus moves here so that later key presses reach InternalOnKeyDown. The move handler is
        /// then called with the same point, so the drag style also acts on the first press.
        /// </summary>
        protected override void InternalOnMouseLeft(MouseEventArgs e)
        {
            IsMouseDown = true;
            Focus();

            if (UIControl.MouseControlStyle == MouseControlStyleSwitchRotary.ClickToGoto)
            {
                Value.AsInteger = GetNewIndex(e);
            }

            InternalOnMouseMove(e);
        }

        protected override void InternalOnMouseMove(MouseEventArgs e)
        {
            if (!IsMouseDown)
            {
                return;
            }

            // Only the drag style follows movement; ClickToGoto sets the value once, on press.
            if (UIControl.MouseControlStyle == MouseControlStyleSwitchRotary.DragToDestination)
            {
                Value.AsInteger = GetNewIndex(e);
            }
        }

        /// <summary>
        /// Clearing the flag stops drag tracking and changes the pressed state that DoPaint passes
        /// to the pointer's Draw.
        /// </summary>
        protected override void InternalOnMouseUp(MouseEventArgs e)
        {
            IsMouseDown = false;
        }

        /// <summary>
        /// These navigation keys are claimed as input keys so they reach the key handler instead of
        /// being used to move focus between controls.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Right:
                    return true;
                case Keys.Left:
                    return true;
                case Keys.Up:
                    return true;
                case Keys.Down:
                    return true;
                case Keys.PageUp:
                    return true;
                case Keys.PageDown:
                    return true;
                case Keys.Home:
                    return true;
                case Keys.End:
                    return true;
                default:
                    return base.IsInputKey(keyData);
            }
        }

        /// <summary>
        /// With no items, Value is set to -1 before any key is examined.
        /// </summary>
        protected override void InternalOnKeyDown(KeyEventArgs e)
        {
            if (!UIControl.KeyboardEnabled)
            {
                return;
            }

            if (Items.Count == 0)
            {
                Value.AsInteger = -1;
                return;
            }

            int keyValueInteger = Value.AsInteger;

            // Page keys step by two, Up and Right move one forward, Down and Left move one back,
            // and Home and End jump to the ends; any other key leaves Value unchanged.
            if (e.KeyCode == Keys.PageUp)
            {
                keyValueInteger += 2;
            }
            else if (e.KeyCode == Keys.Up)
            {
                keyValueInteger += 1;
            }
            else if (e.KeyCode == Keys.Right)
            {
                keyValueInteger += 1;
            }
            else if (e.KeyCode == Keys.PageDown)
            {
                keyValueInteger -= 2;
            }
            else if (e.KeyCode == Keys.Down)
            {
                keyValueInteger -= 1;
            }
            else if (e.KeyCode == Keys.Left)
            {
                keyValueInteger -= 1;
            }
            else if (e.KeyCode == Keys.Home)
            {
                keyValueInteger = 0;
            }
            else if (e.KeyCode == Keys.End)
            {
                keyValueInteger = Items.Count - 1;
            }
            else
            {
                return;
            }

            // Clamped into range: with 5 items at index 4, PageUp gives 6, which is clamped to 4.
            if (keyValueInteger < 0)
            {
                keyValueInteger = 0;
            }

            if (keyValueInteger >= Items.Count)
            {
                keyValueInteger = Items.Count - 1;
            }

            Value.AsInteger = keyValueInteger;
        }

        /// <summary>
        /// Each wheel event moves exactly one step whatever the size of Delta, and a zero Delta
        /// counts as a step back.
        /// </summary>
        protected override void InternalOnMouseWheel(MouseEventArgs e)
        {
            if (!UIControl.MouseWheelEnabled)
            {
                return;
            }

            int wheelValueInteger = Value.AsInteger;

            if (e.Delta > 0)
            {
                wheelValueInteger++;
            }
            else
            {
                wheelValueInteger--;
            }

            // There is no separate empty check here; with no items, both clamps still leave the
            // result at -1.
            if (wheelValueInteger < 0)
            {
                wheelValueInteger = 0;
            }

            if (wheelValueInteger >= Items.Count)
            {
                wheelValueInteger = Items.Count - 1;
            }

            Value.AsInteger = wheelValueInteger;
        }


        /// <summary>
        /// Re-raises the value's event with the control as sender; nothing happens when no handler
        /// is attached.
        /// </summary>
        private void OnValueChanged(Object sender, ValueIntegerEventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void OnValueBeforeChange(Object sender, ValueIntegerEventArgs e)
        {
            if (ValueBeforeChange != null)
            {
                ValueBeforeChange(this, e);
            }
        }

        #region Painting

        /// <summary>
        /// Layout runs twice. The first pass is around the paint center, to learn where the labels
        /// fall. The second is around the center GetNewCenterPoint derives from that extent and the
        /// draw rectangle, and the items and pointer are drawn there.
        /// </summary>
        protected override void DoPaint(PaintArgs p)
        {
            // Same clamp as in CalculateAutoSize.
            int localValue = Value.AsInteger;
            if (localValue < 0)
            {
                localValue = 0;
            }

            if (localValue >= Items.Count)
            {
                localValue = Items.Count - 1;
            }

            ((IScaleDisplayDiscreet)ScaleDisplay).Calculate(p, Items, p.CenterPoint, localValue, Pointer.Length / 2);

            m_DrawExtent.Reset();

            m_DrawExtent.AddX(p.CenterX - Pointer.Length / 2);
            m_DrawExtent.AddX(p.CenterX + Pointer.Length / 2);

            m_DrawExtent.AddY(p.CenterY - Pointer.Length / 2);
            m_DrawExtent.AddY(p.CenterY + Pointer.Length / 2);

            if (ScaleDisplay.Visible)
            {
                for (int x = 0; x < Items.Count; x++)
                {
                    m_DrawExtent.Add(Items[x].TextRectangle);
                }
            }

            // Stored for GetNewIndex, so mouse hits are measured from the same center the items
            // were drawn around.
            m_CenterPoint = m_DrawExtent.GetNewCenterPoint(p.CenterPoint, p.DrawRectangle);

            ((IScaleDisplayDiscreet)ScaleDisplay).Calculate(p, Items, m_CenterPoint, localValue, Pointer.Length / 2);
            ((IScaleDisplayDiscreet)ScaleDisplay).Draw(p, Items, m_CenterPoint, localValue, BackColor);

            p.Reset();

            ((IPointerSwitchRotary)Pointer).Draw(p, m_CenterPoint, (float)ScaleRange.ValueToAngle(localValue, Items.Count), IsMouseDown);

            // The focus rectangle needs both the UIControl option and actual keyboard focus.
            if (UIControl.FocusRectangleShow && Focused)
            {
                p.Reset();
                p.DrawFocusRectangle(BackColor);
            }
        }
        #endregion
    }
}
