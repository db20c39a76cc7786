/*
 * A control that shows a long integer as text. CreateObjects builds the value, formatting and
 * layout sub-objects, registers each with AddSubClass, and relays the value's Changing and Changed
 * events as the control's own ValueBeforeChange and ValueChanged. SetDefaults sets aqua-on-black
 * colors, a double border and centered layout with decimal formatting. On paint, the current value
 * is formatted by TextFormatting and drawn by TextLayout inside the paint rectangle. The auto size
 * depends only on the font's line height and is recomputed when the control's font changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Solvonex.Delegates;
using Solvonex.Classes;
using Solvonex.Design;
using Solvonex.Types;

namespace Solvonex.Instrumentation.Standard
{
	#region DisplayInteger
	/// <summary>
	/// These attributes bind the control to its designer, its editor dialog and its license
	/// provider, and make ValueChanged the default event.
	/// </summary>
	[
	DesignerCategory("code"),
	DefaultProperty("Name"),
	Editor(typeof(Solvonex.Design.DisplayIntegerUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
	LicenseProvider(typeof(SolvonexLicenseProviderStd)),
	DefaultEvent("ValueChanged"),
	DesignerAttribute(typeof(Solvonex.Design.DisplayIntegerDesigner)),
	ToolboxBitmap(typeof(ToolboxBitmaps.Access), "DisplayInteger.bmp"),
	Description("Display Integer")
	]
	public class DisplayInteger : ControlBase
	{
		#region Init
		/// <summary>
		/// This holds the license granted in the constructor; Dispose releases it.
		/// </summary>
		System.ComponentModel.License m_License;

		private ValueLong m_Value;
		private TextFormatInteger m_TextFormatting;

		private TextLayoutFull m_TextLayout;

		/// <summary>
		/// LicenseManager.Validate throws a LicenseException when no valid license can be granted,
		/// so DoCreate never runs for an unlicensed instance.
		/// </summary>
		public DisplayInteger()
		{
			m_License = System.ComponentModel.LicenseManager.Validate(typeof(Solvonex.Instrumentation.Standard.DisplayInteger), this);
			DoCreate();
		}

		/// <summary>
		/// The finalizer passes false so only the license and base cleanup run, not the disposal of
		/// other managed objects.
		/// </summary>
		~DisplayInteger()
		{
			Dispose(false);
		}

		/// <summary>
		/// The field is nulled after release, so a second Dispose call, for example from the
		/// finalizer, skips it.
		/// </summary>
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
		/// The value events are subscribed here, so relaying works for the lifetime of m_Value.
		/// </summary>
		protected override void CreateObjects()
		{
			m_Value = new ValueLong();
			AddSubClass(Value);

			m_TextFormatting = new TextFormatInteger();
			AddSubClass(TextFormatting);

			m_TextLayout = new TextLayoutFull();
			AddSubClass(TextLayout);

			Value.Changing += OnValueBeforeChange;
			Value.Changed += OnValueChanged;
		}

		/// <summary>
		/// The base defaults are applied first, so the assignments below override them.
		/// </summary>
		protected override void SetDefaults()
		{
			base.SetDefaults();
			BackColor = Color.Black;
			ForeColor = Color.Aqua;
			Border.Style = BorderStyleControl.Double;

			TextLayout.Trimming = StringTrimming.None;
			TextLayout.LineLimit = false;
			TextLayout.MeasureTrailingSpaces = false;
			TextLayout.NoWrap = false;
			TextLayout.NoClip = false;
			TextLayout.AlignmentHorizontal.Style = StringAlignment.Center;
			TextLayout.AlignmentHorizontal.Margin = 0.5;
			TextLayout.AlignmentVertical.Style = StringAlignment.Center;
			TextLayout.AlignmentVertical.Margin = 0.5;
			TextFormatting.Style = TextFormatIntegerStyle.Decimal;
			TextFormatting.FixedLength = 0;
		}
		#endregion

		#region Overrides
		protected override Size DefaultSize
		{
			get
			{
				return new Size( 100, 20 );
			}
		}

		/// <summary>
		/// The inner sizes are ignored. One "A" is measured with the typographic format, then 4 is
		/// added. For example, a measured height of 13.8 truncates to 13 and gives Size(0, 17). The
		/// width is 0 here. The Graphics object is disposed before returning.
		/// </summary>
		protected override Size CalculateAutoSize( int innerWidth, int innerHeight )
		{
			Graphics g = CreateGraphics();

			SizeF size = g.MeasureString("A", Font, 0, System.Drawing.StringFormat.GenericTypographic);

			g.Dispose();
			return new Size(0, (int)size.Height + 4);
		}

		/// <summary>
		/// The auto size is recomputed only when the control's own Font changes, not for changes
		/// raised by sub-objects, and the base hook still runs afterward.
		/// </summary>
		protected override void PropertyChangedHook(object sender, string propertyName)
		{
			if ((sender == this) && (propertyName == "Font"))
			{
				DoAutoSize();
			}
			base.PropertyChangedHook (sender, propertyName);
		}
		#endregion

		#region Events
		[Category("Solvonex")]
		public event ValueLongEventHandler ValueChanged;
		[Category("Solvonex")]
		public event ValueLongEventHandler ValueBeforeChange;
		#endregion

		#region Items
		/// <summary>
		/// The designer finds ShouldSerializeValue and ResetValue by name for the Value property,
		/// so these names must match the property.
		/// </summary>
		private bool ShouldSerializeValue()
		{
			return Value.ShouldSerialize();
		}

		private void ResetValue()
		{
			Value.ResetToDefault();
		}

		/// <summary>
		/// Indepenent Value Property
		/// </summary>
		[
		Category("Solvonex"),
		Description(""),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public ValueLong Value
		{
			get
			{
				return m_Value;
			}

			// Only the number is copied into the existing m_Value, so the event handlers attached
			// in CreateObjects stay attached.
			set
			{
				m_Value.AsLong = value.AsLong;
			}
		}

		private bool ShouldSerializeTextFormatting()
		{
			return TextFormatting.ShouldSerialize();
		}

		private void ResetTextFormatting()
		{
			TextFormatting.ResetToDefault();
		}

		/// <summary>
		/// Contains Text Formatting Items
		/// </summary>
		[
		Category("Solvonex"),
		Description("Text Format properties"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public TextFormatInteger TextFormatting
		{
			get
			{
				return m_TextFormatting;
			}
		}

		private bool ShouldSerializeTextLayout()
		{
			return TextLayout.ShouldSerialize();
		}

		private void ResetTextLayout()
		{
			TextLayout.ResetToDefault();
		}

		/// <summary>
		/// Contains TextLayout items for alignment
		/// </summary>
		[
		Category("Solvonex"),
		Description("Text Alignment properties"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public TextLayoutFull TextLayout
		{
			get { return m_TextLayout; }
		}
		#endregion

		#region Event Tie-ins
		/// <summary>
		/// The event is re-raised with the control, not the ValueLong, as sender.
		/// </summary>
		private void OnValueChanged(object sender, Solvonex.Classes.ValueLongEventArgs e)
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}

		private void OnValueBeforeChange(object sender, Solvonex.Classes.ValueLongEventArgs e)
		{
			if (ValueBeforeChange != null)
			{
				ValueBeforeChange(this, e);
			}
		}
		#endregion

		#region Painting
		/// <summary>
		/// The text comes from TextFormatting applied to the raw long, so a formatting change
		/// alters what is shown without changing Value.
		/// </summary>
		protected override void DoPaint(PaintArgs p)
		{
			// String to draw
			string s = TextFormatting.GetText(m_Value.AsLong);

			TextLayout.Draw(p.Graphics, Font, p.Brush(ForeColor), s, p.DrawRectangle);
		}
		#endregion
	}
	#endregion
}
