/*
 * A rotary selector control with two or three labeled positions, whose current index is held in a
 * ValueInteger. Clicks on a position label, dragging around the pointer center, arrow and paging
 * keys, and the mouse wheel all go through ChangeIndex, which clamps the index before assigning
 * it. Each assignment raises the ValueInteger's Changing and Changed events, which the control
 * relays as ValueBeforeChange and ValueChanged with itself as sender. Changes to the panel, the
 * pointer or the font re-run auto sizing, which measures the panel and adds the panel's width to
 * its height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Types;

namespace Solvonex.Instrumentation.Standard
{
    //
    [ToolboxBitmap(typeof(ToolboxBitmaps.Access), "SwitchPanel.bmp")]
    [Designer(typeof(Solvonex.Design.SwitchPanelDesigner))]
    [DesignerCategory("code")]
    [DefaultEvent("ValueChanged")]
    [DefaultProperty("Name")]
    [Editor(typeof (Solvonex.Design.SwitchPanelUITypeEditor), typeof (UITypeEditor))]
    [Description("SwitchPanel")]
    [LicenseProvider(typeof(SolvonexLicenseProviderStd))]
    public partial class SwitchPanel : ControlBase
    {
        #region Member Variables

        /// <summary>
        /// Design-time license obtained from LicenseManager and released in Dispose.
        /// </summary>
        private License m_License;
        private SwitchPanelPanel m_Panel;
        private PointerSwitchPanel m_Pointer;
        private UIControlSwitchPanel m_UIControl;
        private ValueInteger m_Value;
        private float m_AAngleDelta;
        /// <summary>
        /// Origin that GetMouseAngle measures mouse angles from.
        /// </summary>
        private Point m_PointerCenterPoint;
        /// <summary>
        /// Reference angle for drags. It is reset each time a drag steps the index, so the next
        /// step needs another full threshold of movement.
        /// </summary>
        private float m_MouseDownAngle;

        #endregion
        #region Events

        [Category("Solvonex")]
        public event ValueIntegerEventHandler ValueChanged;

        [Category("Solvonex")]
        public event ValueIntegerEventHandler ValueBeforeChange;

        #endregion
        #region Life

        public SwitchPanel()
        {
            // Validate designtime license
            m_License = LicenseManager.Validate(typeof(SwitchPanel), this);
            // DoCreate runs only after validation succeeds; LicenseManager.Validate throws a
            // LicenseException when no valid license is granted.
            DoCreate();
        }

        ~SwitchPanel()
        {
            Dispose(false);
        }

        //--------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The null check and reset mean repeated Dispose calls, including the one from the
            // finalizer, release the license only once.
            if (m_License != null)
            {
                m_License.Dispose();
                m_License = null;
            }

            base.Dispose(disposing);
        }

        #endregion
        #region CreateObjects

        protected override void CreateObjects()
        {
            // Each field is assigned before AddSubClass because the Value, Panel, Pointer and
            // UIControl properties only read these fields.
            m_Value = new ValueInteger();
            AddSubClass(Value);

            m_Panel = new SwitchPanelPanel();
            AddSubClass(Panel);

            m_Pointer = new PointerSwitchPanel();
            AddSubClass(Pointer);

            m_UIControl = new UIControlSwitchPanel();
            AddSubClass(UIControl);

            // The handlers at the end of the class forward the ValueInteger's own events to the
            // control's public events.
            Value.Changing += OnValueBeforeChange;
            Value.Changed += OnValueChanged;
        }

        //--------------------------------------------------------------------
        protected override void SetDefaults()
        {
            base.SetDefaults();

            Panel.PositionText1 = "On";
            Panel.PositionText2 = "Off";
            Panel.PositionText3 = "Auto";
            // Three positions match the three default texts, and ChangeIndex then allows indices 0
            // to 2.
            Panel.PositionCount = 3;
            Panel.BackColor = Color.Black;            
            Panel.ForeColorActive = Color.Aqua;
            Panel.ForeColorInactive = Color.White;
            Panel.FontActive = null;
            Panel.FontInactive = null;
            Panel.MarginTop = 0.25;
            Panel.MarginRow = 0.25;
            Panel.MarginCol = 2;
            Panel.MarginBottom = 0.25;
            Panel.MarginSides = 2;
            Panel.DrawOutline = true;

            Pointer.EdgeWidth = 6;
            Pointer.HandleWidth = 8;
            Pointer.Margin = 8;
            Pointer.EdgeColor = Color.WhiteSmoke;
            Pointer.BackColor = Color.Gray;
            Pointer.HandleColor = Color.Yellow;

            // The All style enables both label clicks and dragging in the mouse handlers.
            UIControl.MouseControlStyle = MouseControlStyleSwitchPanel.All;
            UIControl.KeyboardEnabled = true;
            UIControl.FocusRectangleShow = true;
            UIControl.MouseWheelEnabled = true;
            
        }

        //
        protected override Size DefaultSize
        {
            get { return new Size(81, 116); }
        }

        #endregion
        #region Calculations        
        //
        protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
        {
            // While loading, Size.Empty is returned before any Graphics is created.
            if (Loading) return Size.Empty;
            Graphics graph = CreateGraphics();
            PaintArgs args = new PaintArgs(graph, InnerRectangle, Color.Empty);            
            SizeF  size = Panel.GetRequiredSize(args);
            graph.Dispose();
            // The required width is added to the required height, so a required 60 x 40 gives 60 x
            // 100; fractions are truncated by the int casts.
            return new Size((int)size.Width , (int)(size.Height + size.Width));
        }        
       
        #endregion
        #region Overriden

        /// <summary>
        /// A change to any property of Panel or Pointer, or to the control's own Font, re-runs auto
        /// sizing before the base hook runs.
        /// </summary>
        protected override void PropertyChangedHook(object sender, string propertyName)
        {
            //trigger a Recalculate layout
            if (sender == Panel)
            {
                DoAutoSize();
            }
            //trigger a Recalculate layout if pointer changes
            if (sender == Pointer)
            {
                DoAutoSize();
            }
            //trigger resize
            if (sender == this && propertyName == "Font")
            {
                DoAutoSize();
            }

            base.PropertyChangedHook(sender, propertyName);
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// The WinForms designer finds ShouldSerialize&lt;Name&gt; and Reset&lt;Name&gt; methods by
        /// name, even private ones, to decide what to write to code and to support Reset. Each pair
        /// below delegates to its sub-object.
        /// </summary>
        private bool ShouldSerializeValue()
        {
            return Value.ShouldSerialize();
        }

        //
        private void ResetValue()
        {
            Value.ResetToDefault();
        }
        //
        [Category("Solvonex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("")]
        public ValueInteger Value
        {
            get { return m_Value; }
            // The setter copies the integer into the existing ValueInteger instead of replacing
            // the object, so the event handlers hooked in CreateObjects stay attached.
            set { m_Value.AsInteger = value.AsInteger; }
        }

        //
        private bool ShouldSerializePanel()
        {
            return Panel.ShouldSerialize();
        }

        //
        private void ResetPanel()
        {
            Panel.ResetToDefault();
        }
        //
        [Category("Solvonex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("")]
        public SwitchPanelPanel Panel
        {
            get { return m_Panel; }
        }

        //
        private bool ShouldSerializePointer()
        {
            return Pointer.ShouldSerialize();
        }

        //
        private void ResetPointer()
        {
            Pointer.ResetToDefault();
        }
        //
        [Category("Solvonex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("")]
        public PointerSwitchPanel Pointer
        {
            get { return m_Pointer; }
        }

        //
        private bool ShouldSerializeUIControl()
        {
            return UIControl.ShouldSerialize();
        }

        //
        private void ResetUIControl()
        {
            UIControl.ResetToDefault();
        }
        //
        [Category("Solvonex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("UIControl properties")]
        public UIControlSwitchPanel UIControl
        {
            get { return m_UIControl; }
        }

        //---------------
       
        #endregion
        #region Calculation

        private float GetMouseAngle(MouseEventArgs e)
        {
            // Screen Y grows downward, so the Y difference is taken as center minus mouse, which
            // makes upward positive for Atan2. The value converted by Math2.ToAngle is then
            // subtracted from 90.
            return 90f - (float)Math2.ToAngle(Math.Atan2(m_PointerCenterPoint.Y - e.Y,
                        e.X -  m_PointerCenterPoint.X));
        }

        //
        protected override void InternalOnMouseLeft(MouseEventArgs e)
        {
            // Marks a drag as started so InternalOnMouseMove acts on later moves, and takes
            // keyboard focus for the key handlers.
            IsMouseDown = true;
            Focus();

            // Stores the press angle so that later moves measure rotation from the point where the
            // button went down.
            m_MouseDownAngle = GetMouseAngle(e);                       
            if(UIControl.MouseControlStyle == MouseControlStyleSwitchPanel.ClickLabel || 
                UIControl.MouseControlStyle == MouseControlStyleSwitchPanel.All )
            {
                // Labels are tested in order and only the first hit counts. The third label is
                // only tested when PositionCount is 3.
                if (Panel.PositionClickRect1.Contains(e.X, e.Y))
                {
                    ChangeIndex(0);
                }
                else
                    if (Panel.PositionClickRect2.Contains(e.X, e.Y))
                    {
                        ChangeIndex(1);
                    }
                   
                    else if (Panel.PositionCount == 3)                
                        if (Panel.PositionClickRect3.Contains(e.X, e.Y))
                        {
                            ChangeIndex(2);
                        }
        
            }
     
            InternalOnMouseMove(e);
        }

        //
        protected override void InternalOnMouseMove(MouseEventArgs e)
        {
            if (!IsMouseDown)
                return;

            // Dragging works in every mouse style except ClickLabel.
            if (UIControl.MouseControlStyle != MouseControlStyleSwitchPanel.ClickLabel)
            {
                float angle = GetMouseAngle(e);

                float delta = angle - this.m_MouseDownAngle;
    
                // Each turn of more than 30 past the reference steps one index. For example,
                // pressing at 10 and moving to 45 gives a delta of 35, so the index rises by one
                // and 45 becomes the new reference.
                if (delta > 30f)
                {
                    ChangeIndex(Value.AsInteger + 1);
                    this.m_MouseDownAngle = angle;
                    
                }
                else
                    if (delta < -30f)
                    {
                        ChangeIndex(Value.AsInteger - 1);
                        this.m_MouseDownAngle = angle;
                       
                    }
            }
        }

        //
        protected override void InternalOnMouseUp(MouseEventArgs e)
        {
            // Ends the drag, so moves are ignored until the next left press.
            IsMouseDown = false;

        }

        //
        protected override bool IsInputKey(Keys keyData)
        {
            // Returning true for these navigation keys makes them reach InternalOnKeyDown instead
            // of being used for focus movement.
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Down:
                case Keys.Up:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        //
        private void ChangeIndex(int value)
        {

            int max;

            
           // Two positions allow indices 0 and 1; any other count allows 0 to 2.
           if (Panel.PositionCount == 2)
              max = 1;
           else
              max = 2;
              
            
            // Clamping lets callers pass unchecked values. For example, End's 2 becomes 1 in
            // two-position mode, and Down at index 0 stays 0.
            if (value < 0) value = 0;
            if (value >= max) value = max;
                    Value.AsInteger = value;
                
        }

        //
        protected override void InternalOnKeyDown(KeyEventArgs e)
        {
             if (UIControl.KeyboardEnabled == false)
                return;
               
            // Home and PageDown jump to 0, End jumps to 2, PageUp adds 2, Up and Right add 1, and
            // Down and Left subtract 1; ChangeIndex clamps the result.
            int value = Value.AsInteger;

            if(e.KeyCode == Keys.PageUp)
            {
                value += 2;
            }
            else if(e.KeyCode == Keys.Up)
            {
                value += 1;
            }
             else if(e.KeyCode == Keys.Right)
            {
                value += 1;
            }
            else if(e.KeyCode == Keys.PageDown)
            {
                value = 0;
            }
            else if(e.KeyCode == Keys.Down)
            {
                value -= 1;
            } 
             else if(e.KeyCode == Keys.Left)
            {
                value -= 1;
            }  
            else if(e.KeyCode == Keys.Home)
            {
                value = 0;
            }
            else if(e.KeyCode == Keys.End)
            {
                value = 2;
            }
            else
            {
                // Any other key returns before ChangeIndex, so it never reassigns the value.
                return;
            }

          
            ChangeIndex(value);
        }

        //
        protected override void InternalOnMouseWheel(MouseEventArgs e)
        {
            if (UIControl.MouseWheelEnabled == false) return;

            int value = Value.AsInteger;
            // Only the sign of Delta matters, so each wheel event moves one position, and a zero
            // delta counts as downward.
            if (e.Delta > 0)
                value++;
            else
                value--;

            ChangeIndex(value);
        }
        #endregion
        #region Event Handlers        
        //
        void OnValueChanged(object sender, ValueIntegerEventArgs e)
        {
            // Re-raises the event with the control as sender, so subscribers see the SwitchPanel
            // rather than the ValueInteger.
            if (ValueChanged != null) ValueChanged(this, e);  
        }

        //
        void OnValueBeforeChange(object sender, ValueIntegerEventArgs e)
        {
            // Forwards the ValueInteger's Changing event in the same way, with the control as
            // sender.
            if (ValueBeforeChange != null) ValueBeforeChange(this, e);
        }
        #endregion
    };
}
