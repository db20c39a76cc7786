using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Types;
using Solvonex.Special;
using Solvonex.Design;

namespace Solvonex.Instrumentation.Standard
{
    [Designer(typeof(SwitchToggleDesigner))]
	[DefaultEvent("ValueChanged")]
    [ToolboxBitmap(typeof(ToolboxBitmaps.Access), "SwitchToggle.bmp")]
    [LicenseProvider(typeof(SolvonexLicenseProviderStd))]
	[Description("Solvonex Switch Toggle ")]
	[DefaultProperty("Name")]
	[DesignerCategory("code")]
    [Editor(typeof(Solvonex.Design.SwitchToggleUITypeEditor), typeof(UITypeEditor))]
	public partial class SwitchToggle: ControlBase
	{
		#region struct declarations

		#region Members
        private License m_License;
		
		/// <summary>
		/// Rectangle of switch position
		/// </summary>
		private RectangleF m_SwitchRect;
		
		/// <summary>
		/// Rectange of switch destination
		/// </summary>
		private RectangleF m_SwitchDestRect;

        /// <summary>
        /// Rectange of drag position to change the switch.
        /// </summary>
        private RectangleF m_DragDestRect;

		/// <summary>
		/// Switch public property
		/// </summary>
		private PointerSwitchToggle m_Switch;
		
		/// <summary>
		/// UI Inputs public property
		/// </summary>
		private UIControlSwitchToggle m_UIControl;
		
		/// <summary>
		/// Private Value variable used for storage
		/// </summary>
		private ValueBoolean m_Value;
		
		#endregion

		#region Constructors/Destructors
		/// <summary>
		/// Default Constructor
		/// </summary>
		public SwitchToggle()
		{
			// Validation happens before DoCreate, so if LicenseManager.Validate throws, no
			// sub-objects are created.
			m_License = LicenseManager.Validate(typeof(SwitchToggle), this);
			DoCreate();
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~SwitchToggle()
		{
			Dispose(false);
		}

		
		/// <summary>
		/// Dispose method
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Both the finalizer and an explicit Dispose reach here; nulling the field keeps the
			// license from being disposed twice.
			if (m_License != null)
			{
				m_License.Dispose();
				m_License = null;
			}
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Create subobjects of main component
		/// </summary>
		protected override void CreateObjects()
		{
			m_Value = new ValueBoolean();
			AddSubClass(Value);
			
			m_Switch = new PointerSwitchToggle();
			AddSubClass(Switch);
			
			m_UIControl = new UIControlSwitchToggle();
			AddSubClass(UIControl);

			// These handlers re-raise the Value events with this control as sender.
			Value.Changing += new ValueBooleanEventHandler(OnValueBeforeChange);
			Value.Changed += new ValueBooleanEventHandler(OnValueChanged);
		}

		/// <summary>
		/// Set the default properties 
		/// </summary>
		protected override void SetDefaults()
		{
			base.SetDefaults();
			
            Border.Style = BorderStyleControl.LineClient;
			
			// This is a percentage (see CalcRects), so by default the lever fills half the inner
			// height.
			Switch.Height = 50;
			Switch.Bevel.MarginEdge = 1;
			Switch.Bevel.Style = BevelStyle.Outer;
			Switch.Bevel.Thickness = BevelThickness.Thin;
			Switch.Bevel.Visible = true;
			
			UIControl.MouseWheelEnabled = true;
			UIControl.KeyboardEnabled = true;
			UIControl.FocusRectangleShow = true;
			UIControl.MouseControlStyle = MouseControlStyleSwitchToggle.ClickToToggle;
		}

        protected override Size DefaultSize
        {
            get { return new Size(28, 52); }
		}

		#endregion

		/// <summary>
		/// Event fired after value is changed.
		/// </summary>
		[Category("Solvonex")]
		public event ValueBooleanEventHandler ValueChanged;

		/// <summary>
		/// Event fired just before value is changed.
		/// </summary>
		[Category("Solvonex")]
		public event ValueBooleanEventHandler ValueBeforeChange;

        #region Designer Serialization Methods
        private bool ShouldSerializeValue()
        {
            return ((ISubClassBase)Value).ShouldSerialize();
        }

        private void ResetValue()
        {
            ((ISubClassBase)Value).ResetToDefault();
        }
        #endregion

		/// <summary>
		/// Internal value controlled and displayed by the component
		/// </summary>
		[Category("Solvonex")]
        [Description("Value Properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ValueBoolean Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				// Only the flag is copied, so the handlers attached in CreateObjects stay
				// connected to m_Value.
				m_Value.AsBoolean = value.AsBoolean;
			}
		}

        #region Designer Serialization Methods
        private bool ShouldSerializeSwitch()
        {
            return ((ISubClassBase)Switch).ShouldSerialize();
        }

        private void ResetSwitch()
        {
            ((ISubClassBase)Switch).ResetToDefault();
        }
        #endregion

		/// <summary>
		/// Properties of the switch
		/// </summary>
		[Category("Solvonex")]
        [Description("Switch properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PointerSwitchToggle Switch
		{
			get
			{
				return m_Switch;
			}
		}

        #region Designer Serialization Methods
        private bool ShouldSerializeUIControl()
        {
            return ((ISubClassBase)UIControl).ShouldSerialize();
        }

        private void ResetUIControl()
        {
            ((ISubClassBase)UIControl).ResetToDefault();
        }
        #endregion

		/// <summary>
		/// Properties of UI Inputs
		/// </summary>
		[Category("Solvonex")]
        [Description("UIControl properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIControlSwitchToggle UIControl
		{
			get
			{
				return m_UIControl;
			}
		}

		/// <summary>
		/// Event fired on change of Value
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnValueChanged(object sender, ValueBooleanEventArgs e)
		{
			if(ValueChanged!=null)
				ValueChanged(this,e);
		}

		/// <summary>
		/// Event fired before change of Value
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnValueBeforeChange(object sender, ValueBooleanEventArgs e)
		{
			if(ValueBeforeChange!=null)
				ValueBeforeChange(this,e);
		}

		/// <summary>
		/// Overrided mouse left events.  Controls different toggle switch types
		/// </summary>
		/// <param name="e"></param>
		protected override void InternalOnMouseLeft(MouseEventArgs e)
		{
			// IsMouseDown is set only when the press lands on the area the current style reacts
			// to. A press elsewhere clears it, so the following mouse up does not toggle. Focus is
			// taken either way.
			bool down = false;
			if (UIControl.MouseControlStyle == MouseControlStyleSwitchToggle.ClickDestination)
			{
				if (m_SwitchDestRect.Contains(e.X, e.Y))
					down = true;
			}
			else if (UIControl.MouseControlStyle == MouseControlStyleSwitchToggle.DragToDestination)
			{
				if (m_SwitchRect.Contains(e.X, e.Y))
					down = true;
			}
			else if (UIControl.MouseControlStyle == MouseControlStyleSwitchToggle.ClickToToggle)
			{
				if (m_SwitchRect.Contains(e.X, e.Y) || m_SwitchDestRect.Contains(e.X, e.Y))
					down = true;
			}
			
			IsMouseDown = down;
			
			Focus();
		}

		/// <summary>
		/// Event fired on update of Mouse location and down state
		/// </summary>
		/// <param name="e"></param>
		protected override void InternalOnMouseMove(MouseEventArgs e)
		{
			if (!IsMouseDown)
                return;

			if (UIControl.MouseControlStyle == MouseControlStyleSwitchToggle.DragToDestination)
            {
                // The hit rectangles come from the last paint. Clearing IsMouseDown before
                // toggling stops later moves from toggling again, and makes InternalOnMouseUp
                // return early.
                if (m_DragDestRect.Contains(e.X, e.Y))
                {
                    IsMouseDown = false;
    				Value.AsBoolean = !Value.AsBoolean;
                }
            }
		}

		/// <summary>
		/// React to a Mouse up event if down
		/// </summary>
		/// <param name="e"></param>
		protected override void InternalOnMouseUp(MouseEventArgs e)
		{
			// Click styles toggle on release, and only if the release is still over the same
			// target area.
			if (!IsMouseDown)
				return;
			
			IsMouseDown = false;

            if (UIControl.MouseControlStyle == MouseControlStyleSwitchToggle.ClickDestination)
			{
				if (m_SwitchDestRect.Contains(e.X, e.Y))
					Value.AsBoolean = !Value.AsBoolean;
			}
			else if (UIControl.MouseControlStyle == MouseControlStyleSwitchToggle.ClickToToggle)
			{
                if (m_SwitchRect.Contains(e.X, e.Y) || m_SwitchDestRect.Contains(e.X, e.Y))
					Value.AsBoolean = !Value.AsBoolean;
			}
		}

		/// <summary>
		/// Mouse wheel event switching the boolean
		/// </summary>
		/// <param name="e"></param>
		protected override void InternalOnMouseWheel(MouseEventArgs e)
		{
            if (!UIControl.MouseWheelEnabled)
                return;

            // The wheel sets the state directly instead of toggling: forward turns it on, backward
            // turns it off.
            Value.AsBoolean = (e.Delta > 0);
		}

		/// <summary>
		/// Key down event handler for keyboard controlled component
		/// </summary>
		/// <param name="e"></param>
		protected override void InternalOnKeyDown(KeyEventArgs e)
		{
			if (!UIControl.KeyboardEnabled)
				return;

            if ((e.KeyCode != Keys.Space))
				return;

			// Space only arms the toggle here; the change happens on key up. Clearing IsMouseDown
			// cancels any pending mouse toggle.
			IsKeyDown = true;
			IsMouseDown = false;
		}

		/// <summary>
		/// Key up handler
		/// </summary>
		/// <param name="e"></param>
		protected override void InternalOnKeyUp(KeyEventArgs e)
		{
			if (!UIControl.KeyboardEnabled)
				return;
			
			// Any key up clears the armed state. If another key is released while Space is held,
			// the later Space release does nothing.
			if (!IsKeyDown)
				return;

			IsKeyDown = false;
			IsMouseDown = false;
			
			if (e.KeyCode == Keys.Space)
				Value.AsBoolean = !Value.AsBoolean;
		}

		/// <summary>
		/// Paint function to draw the component
		/// </summary>
		/// <param name="p"></param>
		protected override void DoPaint(PaintArgs p)
		{
			// The rectangles are recomputed on every paint, and the mouse handlers hit-test
			// against them.
			CalcRects(p);

			p.DrawRectangle = m_SwitchRect;
			p.DrawBorder(BorderStyleSimple.Flat, BackColor);

			p.DrawRectangle = m_SwitchRect;
			// The pressed highlight is inset 2 px inside the lever border. The bevel below is
			// inset a further 1 px on each side, with its height trimmed by 2 px.
			p.Inflate(-2f, -2f);
			if (IsMouseDown)
				p.FillRectangle(p.Brush(PaintArgs.Lighten3(BackColor)), p.DrawRectangle);

			p.Inflate(-1f, -1f);
			p.Top += 1f;
			p.Height -= 2f;
			((IBevel)Switch.Bevel).DrawRange(p, BackColor, Orientation.Horizontal);

			p.Reset();

			if (UIControl.FocusRectangleShow && Focused)
				p.DrawFocusRectangle(BackColor);
		}
		#endregion
	}
}
