/*
 * Turns a double into display text. GetText either writes the value as an OLE Automation date with
 * DateTimeFormat under the invariant culture, or passes it to FormatNumber, then appends
 * UnitsText. FormatNumber reads Precision and PrecisionStyle; the date style ignores both.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// How a double is turned into the text a control shows: a number with a precision, or an OLE date and time,
	/// followed by the units text.
	/// </summary>
	[Description("How a double is shown as text")]
	public sealed class TextFormatDoubleAll : SubClassBase
	{
		#region Variables
		private TextFormatDoubleStyle m_Style;
		private int m_Precision;
		private PrecisionStyle m_PrecisionStyle;
		private string m_UnitsText;
		private string m_DateTimeFormat;
		#endregion

		#region Constructors
		public TextFormatDoubleAll()
		{
			DoCreate();
		}
		#endregion

		#region Properties
		private bool ShouldSerializeStyle() { return PropertyShouldSerialize("Style"); }
		private void ResetStyle() { PropertyReset("Style"); }
		[Description("Shows the value as a number, or as an OLE date and time written with DateTimeFormat"), RefreshProperties(RefreshProperties.All)]
		public TextFormatDoubleStyle Style
		{
			get { return m_Style; }
			set { PropertyUpdateDefault("Style", value); if (m_Style != value) { m_Style = value; DoPropertyChange(this, "Style"); } }
		}

		private bool ShouldSerializePrecision() { return PropertyShouldSerialize("Precision"); }
		private void ResetPrecision() { PropertyReset("Precision"); }
		[Description("The number of decimal places, or of significant digits, as PrecisionStyle says"), RefreshProperties(RefreshProperties.All)]
		public int Precision
		{
			get { return m_Precision; }
			set { PropertyUpdateDefault("Precision", value); if (m_Precision != value) { m_Precision = value; DoPropertyChange(this, "Precision"); } }
		}

		private bool ShouldSerializePrecisionStyle() { return PropertyShouldSerialize("PrecisionStyle"); }
		private void ResetPrecisionStyle() { PropertyReset("PrecisionStyle"); }
		[Description("Whether Precision counts decimal places or significant digits"), RefreshProperties(RefreshProperties.All)]
		public PrecisionStyle PrecisionStyle
		{
			get { return m_PrecisionStyle; }
			set { PropertyUpdateDefault("PrecisionStyle", value); if (m_PrecisionStyle != value) { m_PrecisionStyle = value; DoPropertyChange(this, "PrecisionStyle"); } }
		}

		private bool ShouldSerializeUnitsText() { return PropertyShouldSerialize("UnitsText"); }
		private void ResetUnitsText() { PropertyReset("UnitsText"); }
		[Description("Text written after the value"), RefreshProperties(RefreshProperties.All)]
		public string UnitsText
		{
			get { return m_UnitsText; }
			set { PropertyUpdateDefault("UnitsText", value); if (m_UnitsText != value) { m_UnitsText = value; DoPropertyChange(this, "UnitsText"); } }
		}

		private bool ShouldSerializeDateTimeFormat() { return PropertyShouldSerialize("DateTimeFormat"); }
		private void ResetDateTimeFormat() { PropertyReset("DateTimeFormat"); }
		[Description("The date and time format used by the DateTime style"), RefreshProperties(RefreshProperties.All)]
		public string DateTimeFormat
		{
			get { return m_DateTimeFormat; }
			set { PropertyUpdateDefault("DateTimeFormat", value); if (m_DateTimeFormat != value) { m_DateTimeFormat = value; DoPropertyChange(this, "DateTimeFormat"); } }
		}
		#endregion

		#region Methods
		/// <summary>
		/// The text shown for a value, units included
		/// </summary>
		public string GetText(double value)
		{
			string text;
			if (m_Style == TextFormatDoubleStyle.DateTime)
			{
				// FromOADate throws ArgumentException for values outside the OLE Automation date
				// range, and that exception leaves GetText.
				text = DateTime.FromOADate(value).ToString(m_DateTimeFormat, CultureInfo.InvariantCulture);
			}
			else
			{
				text = FormatNumber(value);
			}
			// UnitsText is appended with no separator; a null UnitsText adds nothing, since string
			// concatenation treats null as empty.
			return text + m_UnitsText;
		}

		private string FormatNumber(double value)
		{
			// A negative Precision counts as 0.
			int precision = Math.Max(0, m_Precision);
			if (m_PrecisionStyle == PrecisionStyle.Precision)
			{
				// significant digits: round to them (which can add a digit, 9.99 to 10), then write as many decimals as they reach
				int digits = Math.Max(1, precision);
				// Zero is handled separately because Log10(0) is negative infinity. Example:
				// 1234.5 with 3 digits has magnitude 4, so decimals is -1.
				int decimals = value == 0 ? 0 : digits - Magnitude(value);
				// Negative decimals round to tens, hundreds and so on by scaling: 1234.5 / 10
				// rounds to 123, and times 10 gives 1230. Math.Round accepts at most 15 decimals,
				// hence the cap.
				value = decimals < 0 ? Math.Round(value / Math.Pow(10, -decimals)) * Math.Pow(10, -decimals) : Math.Round(value, Math.Min(decimals, 15));
				// A tiny value can round to zero under the cap: 1e-20 with 3 digits asks for 22
				// decimals, gets 15, and becomes 0.
				if (value == 0)
				{
					return "0";
				}
				// Recomputed after rounding: 9.99 with 2 digits rounds to 10.0, whose magnitude of
				// 2 leaves 0 decimals and gives "10". Likewise 1230 gives "1230".
				decimals = Math.Max(0, digits - Magnitude(value));
				precision = Math.Min(decimals, 15);
			}
			// "F" writes exactly that many decimals, padding with zeros. For example, 3.14159 with
			// 2 decimal places gives "3.14", and 0.1 with 3 significant digits gives "0.100".
			return value.ToString("F" + precision, CultureInfo.InvariantCulture);
		}

		private static int Magnitude(double value)
		{
			// Counts the digits before the point for values of 1 or more, so 1234.5 gives 4. Below
			// 1 it is zero or negative; 0.0123 gives -1.
			return (int)Math.Floor(Math.Log10(Math.Abs(value))) + 1;
		}
		#endregion
	}
}
