/*
 * A thermometer control built from four parts created in CreateObjects: a ValueDouble, a linear
 * scale range, a linear scale display tied to that range, and a thermometer pointer. SetDefaults
 * gives them their starting look, a 0-based scale with Span 100 and a red tube. DoPaint places the
 * scale beside the tube, maps the current value to a pixel level and draws the pointer up to it.
 * CalculateAutoSize derives the width from the pointer and the widest scale label, and
 * PropertyChangedHook reruns it when any of these change. The value's Changing and Changed events
 * are re-raised with the control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Instrumentation.Standard
{
	[DefaultProperty("Name")]
	[DefaultEvent("ValueChanged")]
	[LicenseProvider(typeof(SolvonexLicenseProviderStd))]
	[DesignerCategory("code")]
	[Description("Thermometer")]
	public class Thermometer : ControlBase
	{
		#region Private Variables

		private System.ComponentModel.License m_License = null;

		private ValueDouble m_Value;
		private ScaleRangeLinear m_ScaleRange;
		private ScaleDisplayLinear m_ScaleDisplay;
		/// <summary>
		/// The same objects as m_ScaleDisplay and m_Pointer, held through their interfaces for
		/// Generate, Draw, EdgeRef, TubeRight and the other layout members.
		/// </summary>
		private IScaleDisplayLinear I_Display;
		private PointerThermometer m_Pointer;
		private IPointerThermometer I_Pointer;

		#endregion

		#region Constructors / Destructor

		public Thermometer()
		{
			// LicenseManager.Validate throws LicenseException when no valid license is found, so
			// construction fails before DoCreate.
			m_License = LicenseManager.Validate(typeof(Thermometer), this);
			DoCreate();
		}

		~Thermometer()
		{
			Dispose(false);
		}

		protected override void Dispose(bool disposing)
		{
			// The null check and the reset to null let Dispose run more than once, from the
			// finalizer or from user code, while releasing the license only once.
			if (m_License != null)
			{
				m_License.Dispose();
				m_License = null;
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Create / SetDefault / Size

		protected override void CreateObjects()
		{
			m_Value = new ValueDouble();
			AddSubClass(Value);

			m_ScaleRange = new ScaleRangeLinear();
			AddSubClass(ScaleRange);

			m_ScaleDisplay = new ScaleDisplayLinear();
			AddSubClass(ScaleDisplay);
			I_Display = ScaleDisplay;
			// The display is handed the range object itself, so later changes to ScaleRange reach
			// the scale without copying.
			I_Display.Range = m_ScaleRange;

			m_Pointer = new PointerThermometer();
			AddSubClass(Pointer);
			I_Pointer = Pointer;

			// Both handlers forward to this control's own ValueBeforeChange and ValueChanged
			// events.
			Value.Changing += new Solvonex.Delegates.ValueDoubleEventHandler(OnValueBeforeChange);
			Value.Changed += new Solvonex.Delegates.ValueDoubleEventHandler(OnValueChanged);
		}

		protected override void SetDefaults()
		{
			base.SetDefaults();

			Pointer.Color = Color.Red;
			Pointer.TubeWidth = 8;
			Pointer.BulbSize = 18;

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
			ScaleDisplay.AntiAliasEnabled = false;
			ScaleDisplay.GeneratorStyle = ScaleGeneratorStyle.Auto;
			ScaleDisplay.Direction = SideDirection.Left;
			ScaleDisplay.Margin = 3;
			ScaleDisplay.StartRefValue = 0;
			ScaleDisplay.StartRefEnabled = false;
			ScaleDisplay.TextRotation = TextRotation.Horizontal;
			ScaleDisplay.TextAlignment = StringAlignment.Near;
			ScaleDisplay.TextWidthMinValue = 0;
			ScaleDisplay.TextWidthMinAuto = false;
			ScaleDisplay.LineInnerVisible = false;
			ScaleDisplay.LineOuterVisible = false;
			ScaleDisplay.Visible = true;

			ScaleDisplay.TextFormatting.Precision = 1;
			ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.Default;
			ScaleDisplay.TextFormatting.UnitsText = "";
			ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.Double;
			ScaleDisplay.TextFormatting.DateTimeFormat = "hh:mm:ss";

			ScaleDisplay.TickMinor.Alignment = AlignmentStyle.Inside;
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

			ScaleDisplay.TickMajor.Length = 7;
			ScaleDisplay.TickMajor.Font = null;
			ScaleDisplay.TickMajor.ForeColor = Color.Empty;
			ScaleDisplay.TickMajor.TextVisible = true;
			ScaleDisplay.TickMajor.TextMargin = 2;
			ScaleDisplay.TickMajor.Color = Color.Black;
			ScaleDisplay.TickMajor.Thickness = 1;
		}

		protected override Size DefaultSize
		{
			get
			{
				return new Size(60, 200);
			}
		}

		protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
		{
			if (Loading)
			{
				// While loading, no size is computed.
				return Size.Empty;
			}

			// The scale is generated on a temporary Graphics over InnerRectangle so MaxWidth
			// reflects the current labels. Example: TotalWidth 18, TubeRight 22, MaxWidth 25.3
			// gives max(18, 47.3) = 47.3, rounded up to a width of 48; the height returned is 0.
			Graphics g = CreateGraphics();
			PaintArgs p = new PaintArgs(g, InnerRectangle, Color.Empty);
			I_Display.Generate(p);
			g.Dispose();

			float w = Math.Max(I_Pointer.TotalWidth, I_Pointer.TubeRight + I_Display.MaxWidth);
			return new Size((int)Math.Ceiling(w), 0);
		}

		protected override void PropertyChangedHook(object sender, string propertyName)
		{
			// Senders are compared by reference with each scale part, so any property change on
			// them triggers a resize, since tick lengths, text and range can all alter label
			// width.
			if (sender == ScaleDisplay || sender == ScaleDisplay.GeneratorAuto || sender == ScaleDisplay.GeneratorFixed
				|| sender == ScaleDisplay.TickMid || sender == ScaleDisplay.TickMajor || sender == ScaleDisplay.TickMinor
				|| sender == ScaleDisplay.TextFormatting || sender == ScaleRange)
			{
				DoAutoSize();
			}

			// Only TubeWidth and BulbSize affect the pointer's width; other pointer changes such
			// as Color skip the resize.
			if (sender == Pointer && (propertyName == "TubeWidth" || propertyName == "BulbSize"))
			{
				DoAutoSize();
			}

			if (sender == this && propertyName == "Font")
			{
				DoAutoSize();
			}

			// The base hook runs for every change, whether or not a resize was done.
			base.PropertyChangedHook(sender, propertyName);
		}

		#endregion

		#region Public Events

		[Category("Solvonex")]
		public event Solvonex.Delegates.ValueDoubleEventHandler ValueChanged;

		[Category("Solvonex")]
		public event Solvonex.Delegates.ValueDoubleEventHandler ValueBeforeChange;

		#endregion

		#region Public Properties

		/// <summary>
		/// The designer finds ShouldSerializeX and ResetX by name; both defer to the sub-object,
		/// which keeps the property's content serialization in step with its defaults.
		/// </summary>
		private bool ShouldSerializeValue() { return ((ISubClassBase)Value).ShouldSerialize(); }
		private void ResetValue() { ((ISubClassBase)Value).ResetToDefault(); }

		[Category("Solvonex")]
		[Description("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ValueDouble Value
		{
			get { return m_Value; }
			// Only the number is copied: m_Value is never replaced, so the handlers attached in
			// CreateObjects stay connected. A null value throws here.
			set { m_Value.AsDouble = value.AsDouble; }
		}

		private bool ShouldSerializePointer() { return ((ISubClassBase)Pointer).ShouldSerialize(); }
		private void ResetPointer() { ((ISubClassBase)Pointer).ResetToDefault(); }

		[Category("Solvonex")]
		[Description("Pointer Properties.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PointerThermometer Pointer
		{
			get { return m_Pointer; }
		}

		private bool ShouldSerializeScaleRange() { return ((ISubClassBase)ScaleRange).ShouldSerialize(); }
		private void ResetScaleRange() { ((ISubClassBase)ScaleRange).ResetToDefault(); }

		[Category("Solvonex")]
		[Description("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ScaleRangeLinear ScaleRange
		{
			get { return m_ScaleRange; }
		}

		private bool ShouldSerializeScaleDisplay() { return ((ISubClassBase)ScaleDisplay).ShouldSerialize(); }
		private void ResetScaleDisplay() { ((ISubClassBase)ScaleDisplay).ResetToDefault(); }

		[Category("Solvonex")]
		[Description("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ScaleDisplayLinear ScaleDisplay
		{
			get { return m_ScaleDisplay; }
		}

		#endregion

		#region Private Methods

		private void OnValueChanged(object sender, ValueDoubleEventArgs e)
		{
			// Re-raised with the control as sender; with no subscribers nothing happens.
			if (ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}

		private void OnValueBeforeChange(object sender, ValueDoubleEventArgs e)
		{
			if (ValueBeforeChange != null)
			{
				ValueBeforeChange(this, e);
			}
		}

		#endregion

		protected override void DoPaint(PaintArgs p)
		{
			p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			// The scale's labels start at the tube's right edge, and its pixel span runs from one
			// tube width below the top to one bulb size above the bottom. Example: Top 0, Bottom
			// 200, TubeWidth 8, BulbSize 18 gives PixelsTop 8 and PixelsBottom 181.
			float bottom = p.Bottom - 1;
			I_Display.EdgeRef = p.Left + I_Pointer.TubeRight;
			I_Display.ClipTop = p.Top;
			I_Display.ClipBottom = p.Bottom;
			I_Display.PixelsTop = p.Top + Pointer.TubeWidth;
			I_Display.PixelsBottom = bottom - Pointer.BulbSize;

			// Generate must run before Draw and ValueToPixels, since both use the ticks and pixel
			// span it sets up from the fields above.
			I_Display.Generate(p);
			I_Display.Draw(p);

			// The value goes through ValueClamped before becoming a pixel level, and the pointer
			// is drawn from the top and bottom edges up to that level.
			float level = I_Display.ValueToPixels(I_Display.ValueClamped(Value.AsDouble));
			Pointer.Draw(p, p.Left, p.Top, bottom, level);
		}
	}
}
