/*
 * A control that shows a string value. It uses the same structure as the integer display but has
 * no formatting object. CreateObjects creates and registers the value and layout sub-objects and
 * relays the value's Changing and Changed events as ValueBeforeChange and ValueChanged.
 * SetDefaults sets aqua-on-black colors, a double border with desired thickness 2, centered layout
 * and the initial text "Text". Painting draws the string as stored, and the auto size follows the
 * font's line height.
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
	#region DisplayString
	[
	DesignerAttribute(typeof(Solvonex.Design.DisplayStringDesigner)),
	LicenseProvider(typeof(SolvonexLicenseProviderStd)),
	ToolboxBitmap(typeof(ToolboxBitmaps.Access), "DisplayString.bmp"),
	Description("Display String"),
	Editor(typeof(Solvonex.Design.DisplayStringUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
	DesignerCategory("code"),
	DefaultProperty("Name"),
	DefaultEvent("ValueChanged")
	]

	public class DisplayString : ControlBase
	{
		/// <summary>
		/// The license is obtained in the constructor and released once in Dispose.
		/// </summary>
		System.ComponentModel.License m_License;

		private ValueString m_Value;

		private TextLayoutFull m_TextLayout;

		/// <summary>
		/// Validate throws when no license is granted, which stops construction before DoCreate.
		/// </summary>
		public DisplayString()
		{
			m_License = System.ComponentModel.LicenseManager.Validate(typeof(Solvonex.Instrumentation.Standard.DisplayString), this);
			DoCreate();
		}

		/// <summary>
		/// The finalizer runs the unmanaged-path cleanup by passing false.
		/// </summary>
		~DisplayString()
		{
			Dispose(false);
		}

		/// <summary>
		/// The license is nulled after disposal, so repeated calls skip it.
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
		/// Subscribing here means every change to m_Value is relayed through the control's own
		/// events.
		/// </summary>
		protected override void CreateObjects()
		{
			m_Value = new ValueString();
			AddSubClass(Value);

			m_TextLayout = new TextLayoutFull();
			AddSubClass(TextLayout);

			Value.Changing += OnValueBeforeChange;
			Value.Changed += OnValueChanged;
		}

		/// <summary>
		/// Base defaults come first and are then overridden. The default text is set last, after
		/// the layout settings.
		/// </summary>
		protected override void SetDefaults()
		{
			base.SetDefaults();
			BackColor = Color.Black;
			ForeColor = Color.Aqua;
			Border.Style = BorderStyleControl.Double;
			Border.ThicknessDesired = 2;

			TextLayout.Trimming = StringTrimming.None;
			TextLayout.LineLimit = false;
			TextLayout.MeasureTrailingSpaces = false;
			TextLayout.NoWrap = false;
			TextLayout.NoClip = false;
			TextLayout.AlignmentHorizontal.Style = StringAlignment.Center;
			TextLayout.AlignmentHorizontal.Margin = 0.5;
			TextLayout.AlignmentVertical.Style = StringAlignment.Center;
			TextLayout.AlignmentVertical.Margin = 0.5;
			Value.AsString = "Text";
		}

		protected override Size DefaultSize
		{
			get
			{
				return new Size( 100, 20 );
			}
		}

		/// <summary>
		/// Only the height is derived: the line height of one "A" plus 4, truncated, so a height of
		/// 15.2 gives Size(0, 19). Width is returned as 0.
		/// </summary>
		protected override Size CalculateAutoSize( int innerWidth, int innerHeight )
		{
			Graphics g = CreateGraphics();

			SizeF size = g.MeasureString("A", Font, 0, System.Drawing.StringFormat.GenericTypographic);

			g.Dispose();
			return new Size(0, (int)size.Height + 4);
		}

		/// <summary>
		/// A Font change on the control itself triggers auto size before the base hook runs.
		/// </summary>
		protected override void PropertyChangedHook(object sender, string propertyName)
		{
			if ((sender == this) && (propertyName == "Font"))
			{
				DoAutoSize();
			}
			base.PropertyChangedHook (sender, propertyName);
		}

		#region Events
		[Category("Solvonex")]
		public event ValueStringEventHandler ValueChanged;
		[Category("Solvonex")]
		public event ValueStringEventHandler ValueBeforeChange;
		#endregion

		#region Items
		/// <summary>
		/// ShouldSerializeValue and ResetValue are matched to the Value property by name through
		/// the designer's naming convention.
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
		/// Independent Value Property
		/// </summary>
		[
		Category("Solvonex"),
		Description("The value contained in the control."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public ValueString Value
		{
			get
			{
				return m_Value;
			}

			// Only the text is copied into the existing object, so the subscriptions made in
			// CreateObjects are kept.
			set
			{
				m_Value.AsString = value.AsString;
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
		Description("Contains the Text Alignment properties"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public TextLayoutFull TextLayout
		{
			get { return m_TextLayout; }
		}

		#endregion

		#region Event Tie-ins
		/// <summary>
		/// The event is relayed with the control as sender instead of the ValueString.
		/// </summary>
		private void OnValueChanged(object sender, Solvonex.Classes.ValueStringEventArgs e)
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}

		private void OnValueBeforeChange(object sender, Solvonex.Classes.ValueStringEventArgs e)
		{
			if (ValueBeforeChange != null)
			{
				ValueBeforeChange(this, e);
			}
		}
		#endregion

		#region Painting
		/// <summary>
		/// No formatting step is applied; the stored string is drawn as is through TextLayout.
		/// </summary>
		protected override void DoPaint(PaintArgs p)
		{
			// String to draw
			string s = Value.AsString;

			TextLayout.Draw(p.Graphics, Font, p.Brush(ForeColor), s, p.DrawRectangle);
		}
		#endregion
	}
	#endregion
}
