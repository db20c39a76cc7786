/*
 * Implements a rotary knob control that holds a double value, maps it onto an arc of angles and
 * lets the user change it by mouse press and drag, mouse wheel or keyboard. CreateObjects builds
 * the value, body, pointer, scale range, scale display and UI-control sub-objects and routes the
 * value's Changing and Changed events to the knob's own events; SetDefaults then fills in their
 * properties. Painting generates the scale around the body radius, draws scale, body and pointer,
 * and records the center that later mouse handlers measure cursor angles from. Sizing either asks
 * the scale display how much room it needs or searches for the largest body radius that fits the
 * inner area.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Security;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Solvonex;
using Solvonex.Classes;
using Solvonex.Types;
using Solvonex.Delegates;
using Solvonex.Design;

namespace Solvonex.Instrumentation.Standard
{
	[DesignerCategory("code")]
	[DefaultProperty("Name")]
	[DefaultEvent("ValueChanged")]
	[Description("Knob")]
	[LicenseProvider(typeof(SolvonexLicenseProviderStd))]
	[Editor(typeof(KnobUITypeEditor), typeof(UITypeEditor))]
	[Designer(typeof(Solvonex.Design.KnobDesigner))]
	[ToolboxBitmapAttribute(typeof(ToolboxBitmaps.Access), "Knob.bmp")]
	public class Knob: ControlBase
	{
		/// <summary>
		/// License granted by LicenseManager.Validate in the constructor; released and set to null
		/// in Dispose.
		/// </summary>
		private License m_License;
		#region Members
		//
		// Private storage variables
		//
		private ValueDouble m_Value;
		private KnobBody m_Body;
		private PointerKnob m_Pointer;
		private ScaleRangeAngular m_ScaleRange;
		/// <summary>
		/// The same object as m_ScaleRange, seen through its interface; DoPaint uses it to turn the
		/// value into a pointer angle.
		/// </summary>
		IScaleRangeAngular I_Range;
		private ScaleDisplayAngular m_ScaleDisplay;
		/// <summary>
		/// Interface view of m_ScaleDisplay, used for generating, drawing and clamping values.
		/// </summary>
		IScaleDisplayAngular I_Display;
		private UIControlKnob m_UIControl;
		/// <summary>
		/// Knob center in client coordinates as last set by DoPaint; it is Point(0,0) until the
		/// first paint, so cursor angles taken before then are measured from the top-left corner.
		/// </summary>
		Point m_CenterPoint;
		/// <summary>
		/// Cursor angle at the press, then overwritten after every drag step so each move applies
		/// only the turn since the previous move.
		/// </summary>
		double m_MouseDownAngle;
		#endregion
		#region Constructor / Destructor
		public Knob() : base()
		{
			// Validate throws when no license can be granted, so construction stops before any
			// sub-object is created.
			m_License = LicenseManager.Validate(typeof(Knob), this);
			DoCreate();
		}

		~Knob()
		{
			// Because Dispose sets m_License to null after releasing it, a finalizer run after an
			// explicit Dispose does not release it twice.
			Dispose(false);
		}

		protected override void Dispose(bool disposing)
		{
			if(this.m_License != null)
			{
				this.m_License.Dispose();
				this.m_License = null;
			}

			base.Dispose(disposing);
		}
		#endregion
		#region Events
		#endregion
		#region Objects Initialize
		/// <summary>
		/// Each field is assigned before its AddSubClass call because the property getters passed
		/// there just read the field.
		/// </summary>
		protected override void CreateObjects()
		{
			//
			// This should instantiate all our objects ( class based )
			// and add them to the sub class object list
			// AddSubClass(...)
			//
			m_Value = new ValueDouble();
			AddSubClass(Value);

			m_Body = new KnobBody();
			AddSubClass(Body);

			m_Pointer = new PointerKnob();
			AddSubClass(Pointer);

			m_ScaleRange = new ScaleRangeAngular();
			AddSubClass(ScaleRange);
			I_Range = ScaleRange;

			m_ScaleDisplay = new ScaleDisplayAngular();
			AddSubClass(ScaleDisplay);
			I_Display = ScaleDisplay;

			m_UIControl = new UIControlKnob();
			AddSubClass(UIControl);

			// Must follow creation of both objects; the display takes its value range from this
			// range object.
			I_Display.Range = m_ScaleRange;

			// Subscribers to ValueChanged and ValueBeforeChange receive the knob, not the
			// ValueDouble, as sender.
			Value.Changing += OnValueBeforeChange;
			Value.Changed += OnValueChanged;
		}
		#endregion
		#region Defaults
		protected override void SetDefaults()
		{
			base.SetDefaults();
			//
			// The defaults set here will be actual object defaults as in what the objects will look like
			// when placed on the page, the properties for all sub objects should be set
			//
			Body.Radius = 33;
			Body.EdgeWidth = 3;
			Body.Style = KnobBodyStyle.Raised;
			Body.Color = Color.Empty;
			Pointer.Color = System.Drawing.Color.Red;
			Pointer.Margin = 5;
			Pointer.Size = 5;
			Pointer.Style = PointerStyleKnob.DotSunken;
			// Together these give a 270-degree sweep (leaving 90 degrees of the circle unused) for
			// values 0 to 100.
			ScaleRange.AngleMin = 225;
			ScaleRange.AngleSpan = 270;
			ScaleRange.Span = 100;
			ScaleRange.Min = 0;
			ScaleRange.Reverse = false;
			ScaleDisplay.GeneratorAuto.DesiredIncrement = 0;
			ScaleDisplay.GeneratorAuto.MinTextSpacing = 1;
			ScaleDisplay.GeneratorAuto.MinorCount = 4;
			ScaleDisplay.GeneratorAuto.MidIncluded = false;
			ScaleDisplay.GeneratorFixed.MinorCount = 4;
			ScaleDisplay.GeneratorFixed.MidIncluded = false;
			ScaleDisplay.GeneratorFixed.MajorCount = 6;
			ScaleDisplay.GeneratorStyle = ScaleGeneratorStyle.Automatic;
			ScaleDisplay.StartRefValue = 0;
			ScaleDisplay.StartRefEnabled = false;
			ScaleDisplay.TextAlignment = StringAlignmentAngular.Parallel;
			ScaleDisplay.Margin = 2;
			ScaleDisplay.TextWidthMinValue = 0;
			ScaleDisplay.TextWidthMinAuto = false;
			ScaleDisplay.LineInnerVisible = false;
			ScaleDisplay.LineOuterVisible = false;
			ScaleDisplay.Visible = true;
			ScaleDisplay.TextFormatting.Precision = 1;
			ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.Precision;
			ScaleDisplay.TextFormatting.UnitsText = "";
			ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.NumberOnly;
			ScaleDisplay.TextFormatting.DateTimeFormat = "hh:mm:ss";
			ScaleDisplay.TickMinor.Alignment = AlignmentStyle.Outside;
			ScaleDisplay.TickMinor.Length = 3;
			ScaleDisplay.TickMinor.Color = Color.Black;
			ScaleDisplay.TickMinor.Thickness = 1;
			ScaleDisplay.TickMid.Length = 5;
			ScaleDisplay.TickMid.Font = null;
			ScaleDisplay.TickMid.ForeColor = Color.Empty;
			ScaleDisplay.TickMid.TextVisible = true;
			ScaleDisplay.TickMid.TextMargin = 2;
			ScaleDisplay.TickMid.Alignment = AlignmentStyle.Inside;
			ScaleDisplay.TickMid.Color = Color.Black;
			ScaleDisplay.TickMid.Thickness = 1;
			ScaleDisplay.TickMajor.Length = 12;
			ScaleDisplay.TickMajor.Font = null;
			ScaleDisplay.TickMajor.ForeColor = Color.Empty;
			ScaleDisplay.TickMajor.TextVisible = true;
			ScaleDisplay.TickMajor.TextMargin = 0;
			ScaleDisplay.TickMajor.Color = Color.Black;
			ScaleDisplay.TickMajor.Thickness = 1;
			UIControl.MouseControlStyle = MouseControlStyleKnob.DragToDestination;
			UIControl.KeyboardEnabled = true;
			UIControl.FocusRectangleShow = true;
			UIControl.MouseWheelEnabled = true;
		}

		protected override Size DefaultSize
		{
			get { return new Size(153,117); }
		}
		#endregion
		#region Sizing
		protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
		{
			// While Loading is set no measurement is made and an empty size is returned.
			if(Loading) return Size.Empty;

			PaintArgs e;
			// The Graphics is needed only so Generate can measure text, and is disposed before
			// returning.
			Graphics g = CreateGraphics();

			e= new PaintArgs(g, InnerRectangle, Color.Empty);

			// Centering the scale in the inner area at the current body radius makes RequiredSize
			// cover the ticks and labels drawn around the body.
			I_Display.CenterPoint = new Point(innerWidth / 2, innerHeight / 2);
			I_Display.Radius = Body.Radius;
			I_Display.Generate(e);

			g.Dispose();
			return I_Display.RequiredSize;
		}

		/// <summary>
		/// Finds the largest body radius whose scale still fits: radii 0 up to innerWidth minus one
		/// are tried in turn, and the last one whose required size is strictly smaller than the
		/// inner area in both dimensions is kept. Example: inner area 100x80, radius 31 needs 99x79
		/// and radius 32 needs 101x81, so Body.Radius becomes 31. If even radius 0 does not fit,
		/// the radius becomes 0.
		/// </summary>
		protected override void ManualSizeFixup(int innerWidth, int innerHeight)
		{
			PaintArgs e;
			Graphics g = CreateGraphics();

			e= new PaintArgs(g, InnerRectangle, Color.Empty);


			I_Display.CenterPoint = new Point(innerWidth / 2, innerHeight / 2);
			I_Display.Radius = Body.Radius;
			I_Display.Generate(e);
			Size s = I_Display.RequiredSize;
			int LastOK = 0;

			for(int x=0; x < innerWidth; x++)
			{
				I_Display.CenterPoint = new Point(innerWidth / 2, innerHeight / 2);
				I_Display.Radius = x;
				I_Display.Generate(e);
				s = I_Display.RequiredSize;
				if(s.Width >= innerWidth  ||  s.Height >= innerHeight) break;
				else
				{
					LastOK = x;
				}
			}
			Body.Radius = LastOK;

			g.Dispose();

			base.ManualSizeFixup(innerWidth, innerHeight);

		}

		/// <summary>
		/// Changes to the scale display, its generators, tick sets or text formatting, to the
		/// range, the body, or the knob's Font can all change the room the scale needs, so each
		/// triggers DoAutoSize; every change is then also passed to the base hook.
		/// </summary>
		protected override void PropertyChangedHook(object sender, string propertyName)
		{
			if(sender == ScaleDisplay)
			{
				DoAutoSize();
			}
			if(sender == ScaleDisplay.GeneratorAuto)
			{
				DoAutoSize();
			}
			if(sender == ScaleDisplay.GeneratorFixed)
			{
				DoAutoSize();
			}
			if(sender == ScaleDisplay.TickMid)
			{
				DoAutoSize();
			}
			if(sender == ScaleDisplay.TickMajor)
			{
				DoAutoSize();
			}
			if(sender == ScaleDisplay.TickMinor)
			{
				DoAutoSize();
			}
			if(sender == ScaleDisplay.TextFormatting)
			{
				DoAutoSize();
			}
			if(sender == ScaleRange)
			{
				DoAutoSize();
			}
			if(sender == Body)
			{
				DoAutoSize();
			}
			if(sender == this &&  propertyName == "Font")
			{
				DoAutoSize();
			}

			base.PropertyChangedHook(sender, propertyName);
		}
		#endregion
		#region Properties
		/// <summary>
		/// ShouldSerializeX and ResetX pairs are found by name by the WinForms designer to decide
		/// what is written to code and to back the Reset command.
		/// </summary>
		private bool ShouldSerializeValue()
		{
			return Value.ShouldSerialize();
		}

		private void ResetValue()
		{
			Value.ResetToDefault();
		}

		[Category("Solvonex")]
		[Description("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ValueDouble Value
		{
			get {return m_Value; }
			// Copies only the number into the existing ValueDouble, so the instance and its event
			// subscriptions are kept; a null argument throws.
			set {m_Value.AsDouble = value.AsDouble;}
		}

		private bool ShouldSerializeBody()
		{
			return Body.ShouldSerialize();
		}

		private void ResetBody()
		{
			Body.ResetToDefault();
		}

		[Category("Solvonex")]
		[Description("Body properties")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public KnobBody Body {get {return m_Body;}}

		private bool ShouldSerializePointer()
		{
			return Pointer.ShouldSerialize();
		}

		private void ResetPointer()
		{
			Pointer.ResetToDefault();
		}

		[Category("Solvonex")]
		[Description("Pointer properties")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PointerKnob Pointer {get {return m_Pointer;}}

		private bool ShouldSerializeUIControl()
		{
			return UIControl.ShouldSerialize();
		}

		private void ResetUIControl()
		{
			UIControl.ResetToDefault();
		}

		[Category("Solvonex")]
		[Description("UIControl properties")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIControlKnob UIControl {get {return m_UIControl;}}
		#endregion
		#region Event Properties
		//
		// Custom Event Properties
		// for this Control
		//
		[Category("Solvonex")]
		public event ValueDoubleEventHandler ValueChanged;
		[Category("Solvonex")]
		public event Solvonex.Delegates.ValueDoubleEventHandler ValueBeforeChange;
		#endregion
		#region Range/Display Properties
		private bool ShouldSerializeScaleRange()
		{
			return ScaleRange.ShouldSerialize();
		}

		private void ResetScaleRange()
		{
			ScaleRange.ResetToDefault();
		}

		[Category("Solvonex")]
		[Description("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ScaleRangeAngular ScaleRange {get {return m_ScaleRange;}}

		private bool ShouldSerializeScaleDisplay()
		{
			return ScaleDisplay.ShouldSerialize();
		}

		private void ResetScaleDisplay()
		{
			ScaleDisplay.ResetToDefault();
		}

		[Category("Solvonex")]
		[Description("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ScaleDisplayAngular ScaleDisplay {get {return m_ScaleDisplay;}}
		#endregion
		#region Mouse Control
		private double MouseToValue(MouseEventArgs e)
		{
			// Used by ClickToGoto: cursor angle around the last painted center, converted to a
			// scale value, then clamped by the display.
			double a = Math2.PointToAngle(m_CenterPoint, e.X, e.Y);
			double d = ScaleRange.AngleToValue((float)a);
			d = I_Display.ValueClamped(d);
			return d;
		}

		protected override void InternalOnMouseLeft(MouseEventArgs e)
		{
			// Focus is taken so keyboard control follows a click. Handling the press as a move
			// makes ClickToGoto jump at once, while for DragToDestination the angle just recorded
			// equals the cursor's, so that first step has a zero turn.
			IsMouseDown = true;
			Focus();
			m_MouseDownAngle = Math2.PointToAngle(m_CenterPoint, e.X, e.Y);
			InternalOnMouseMove(e);
		}

		protected override void InternalOnMouseMove(MouseEventArgs e)
		{
			if(!IsMouseDown) return;

			if(UIControl.MouseControlStyle == MouseControlStyleKnob.ClickToGoto)
			{
				Value.AsDouble = MouseToValue(e);
			}
			else if(UIControl.MouseControlStyle == MouseControlStyleKnob.DragToDestination)
			{
				double mouseAngle = Math2.PointToAngle(m_CenterPoint, e.X, e.Y);
				// Turn since the previous move, corrected for crossing the 0/360 boundary.
				// Example: previous 350, current 10 gives 340, which is over 200, so it becomes
				// -20.
				double angle = m_MouseDownAngle - mouseAngle;
				if(angle > 200) angle = angle - 360;
				if(angle < -200) angle = angle + 360;
				// Subtracting the previous-minus-current difference moves the value's angle by the
				// same amount the cursor turned; the result is converted back to a value and
				// clamped.
				double AngleVal = ScaleRange.ValueToAngle(Value.AsDouble) - angle;
				double val;
				val = ScaleRange.AngleToValue(AngleVal);
				Value.AsDouble = I_Display.ValueClamped(val);
				m_MouseDownAngle = mouseAngle;
			}
		}

		protected override void InternalOnMouseUp(MouseEventArgs e)
		{
			IsMouseDown = false;
		}

		/// <summary>
		/// Returning true makes arrow, page, Home and End keys reach the key handlers instead of
		/// being used for focus navigation.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch(keyData)
			{
			case Keys.Left:
				return true;

			case Keys.Right:
				return true;

			case Keys.Down:
				return true;

			case Keys.Up:
				return true;

			case Keys.PageUp:
				return true;

			case Keys.PageDown:
				return true;

			case Keys.Home:
				return true;

			case Keys.End:
				return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// PageUp and PageDown step by a tenth of Span, arrows by a hundredth; with Span 100 that
		/// is 10 and 1. Stepped results are clamped, while Home and End assign Min and Max
		/// directly.
		/// </summary>
		protected override void InternalOnKeyDown(KeyEventArgs e)
		{
			if(!UIControl.KeyboardEnabled) return;

			if(e.KeyCode == Keys.PageUp)
			{
				IsKeyDown = true;
				Value.AsDouble = I_Display.ValueClamped(Value.AsDouble + ScaleRange.Span / 10);
			}
			if(e.KeyCode == Keys.Up)
			{
				IsKeyDown = true;
				Value.AsDouble = I_Display.ValueClamped(Value.AsDouble + ScaleRange.Span / 100);
			}
			if(e.KeyCode == Keys.Right)
			{
				IsKeyDown = true;
				Value.AsDouble = I_Display.ValueClamped(Value.AsDouble + ScaleRange.Span / 100);
			}
			if(e.KeyCode == Keys.PageDown)
			{
				IsKeyDown = true;
				Value.AsDouble = I_Display.ValueClamped(Value.AsDouble - ScaleRange.Span / 10);
			}
			if(e.KeyCode == Keys.Down)
			{
				IsKeyDown = true;
				Value.AsDouble = I_Display.ValueClamped(Value.AsDouble - ScaleRange.Span / 100);
			}
			if(e.KeyCode == Keys.Left)
			{
				IsKeyDown = true;
				Value.AsDouble = I_Display.ValueClamped(Value.AsDouble - ScaleRange.Span / 100);
			}
			if(e.KeyCode == Keys.Home)
			{
				IsKeyDown = true;
				Value.AsDouble = ScaleRange.Min;
			}
			if(e.KeyCode == Keys.End)
			{
				IsKeyDown = true;
				Value.AsDouble = ScaleRange.Max;
			}
		}

		/// <summary>
		/// Only the sign of Delta counts: any positive delta steps up by a hundredth of Span, and
		/// zero or negative steps down by the same amount.
		/// </summary>
		protected override void InternalOnMouseWheel(MouseEventArgs e)
		{
			if(!UIControl.MouseWheelEnabled) return;
			if(e.Delta > 0)
			{
				Value.AsDouble = I_Display.ValueClamped(Value.AsDouble + ScaleRange.Span / 100);
			}
			else
			{
				Value.AsDouble = I_Display.ValueClamped(Value.AsDouble - ScaleRange.Span / 100);
			}
		}

		/// <summary>
		/// Releasing any key also clears the mouse flag, so later mouse moves are ignored until the
		/// next press.
		/// </summary>
		protected override void InternalOnKeyUp(KeyEventArgs e)
		{
			IsKeyDown = false;
			IsMouseDown = false;
		}
		#endregion
		#region OnEvents
		//
		// Event Firers
		//
		private void OnValueChanged(object sender, ValueDoubleEventArgs e)
		{
			// With no subscribers nothing is raised.
			if(ValueChanged != null) ValueChanged(this, e);
		}

		private void OnValueBeforeChange(object sender, ValueDoubleEventArgs e)
		{
			if(ValueBeforeChange != null) ValueBeforeChange(this, e);
		}
		#endregion
		#region Paint
		/// <summary>
		/// The pointer angle comes from the clamped value, not the raw one. The scale is generated
		/// and drawn first, then the body over it and the pointer on top, with the pointer placed
		/// using the body's edge radius.
		/// </summary>
		protected override void DoPaint(PaintArgs p)
		{
			p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			Point c = p.CenterPoint;
			double angle = I_Range.ValueToAngle(I_Display.ValueClamped(Value.AsDouble));

			if(ScaleDisplay.TextAlignment == StringAlignmentAngular.VerticalRead || 
				ScaleDisplay.TextAlignment == StringAlignmentAngular.HorizontalRead)
			{
				p.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
			}
			I_Display.CenterPoint = c;
			I_Display.Radius = Body.Radius;
			I_Display.HubRadius = 0;
			I_Display.Generate(p);
			I_Display.Draw(p);
			((IKnobBody)Body).Draw(p, I_Display.CenterPoint, IsDown);
			((IPointerKnob)Pointer).Draw(p, I_Display.CenterPoint, angle, ((IKnobBody)Body).RadiusEdge);
			p.Reset();
			// Saved after drawing so the mouse handlers measure angles from the center just
			// painted.
			m_CenterPoint = I_Display.CenterPoint;
			// Drawn only when the option is on and the knob has focus.
			if (UIControl.FocusRectangleShow && Focused)
			{
				p.Reset();
				p.DrawFocusRectangle(BackColor);
			}
		}
		#endregion
	}
}
