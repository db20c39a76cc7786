using System;
using System.ComponentModel;
using System.Globalization;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// How an integer is written and read back: in decimal, hexadecimal (upper case), binary or octal, with a fixed
	/// length filled with leading zeros.
	/// </summary>
	[Description("How an integer is shown as text")]
	public sealed class TextFormatInteger : SubClassBase
	{
		#region Variables
		private TextFormatIntegerStyle m_Style;
		private int m_FixedLength;
		#endregion

		#region Constructors
		public TextFormatInteger()
		{
			DoCreate();
		}
		#endregion

		#region Properties
		private bool ShouldSerializeStyle() { return PropertyShouldSerialize("Style"); }
		private void ResetStyle() { PropertyReset("Style"); }
		[Description("The base the value is written in"), RefreshProperties(RefreshProperties.All)]
		public TextFormatIntegerStyle Style
		{
			get { return m_Style; }
			set { PropertyUpdateDefault("Style", value); if (m_Style != value) { m_Style = value; DoPropertyChange(this, "Style"); } }
		}

		private bool ShouldSerializeFixedLength() { return PropertyShouldSerialize("FixedLength"); }
		private void ResetFixedLength() { PropertyReset("FixedLength"); }
		[Description("The least number of characters written, filled with leading zeros; 0 for no fixed length"), RefreshProperties(RefreshProperties.All)]
		public int FixedLength
		{
			get { return m_FixedLength; }
			set { PropertyUpdateDefault("FixedLength", value); if (m_FixedLength != value) { m_FixedLength = value; DoPropertyChange(this, "FixedLength"); } }
		}
		#endregion

		#region Methods
		/// <summary>
		/// The text shown for a value
		/// </summary>
		public string GetText(long value)
		{
			return ToString(value, m_Style, m_FixedLength, LeadingStyle.Zeros);
		}

		/// <summary>
		/// The value a text written in the current style stands for
		/// </summary>
		public long GetValue(string text)
		{
			// Surrounding spaces go first because the decimal parse below allows nothing but a
			// leading sign. A null text throws.
			text = text.Trim();
			if (m_Style == TextFormatIntegerStyle.Decimal)
			{
				// Group separators and a decimal point are rejected.
				return long.Parse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
			}
			// Convert.ToInt64 in base 2, 8 or 16 takes no minus sign, so it is stripped here and
			// applied after. An unsigned full-width pattern with its top bit set reads as
			// negative: FFFFFFFFFFFFFFFF is -1.
			bool negative = text.StartsWith("-");
			long value = Convert.ToInt64(negative ? text.Substring(1) : text, ToBase(m_Style));
			return negative ? -value : value;
		}

		/// <summary>
		/// A value written in a style, filled to the digit count with leading spaces or zeros (a minus sign goes
		/// before the zeros); a value too long for the count is written whole
		/// </summary>
		public static string ToString(long value, TextFormatIntegerStyle style, int digitCount, LeadingStyle leadingStyle)
		{
			bool negative = value < 0;
			string digits;
			if (style == TextFormatIntegerStyle.Decimal)
			{
				digits = value.ToString(CultureInfo.InvariantCulture).TrimStart('-');
			}
			else
			{
				// Convert.ToString writes a negative value in these bases as its two's-complement
				// bits, so the magnitude is written and the sign is added separately. Hexadecimal
				// comes back lower case.
				digits = Convert.ToString(negative ? -value : value, ToBase(style)).ToUpperInvariant();
			}
			string sign = negative ? "-" : "";
			// The sign counts toward digitCount. -5 in hex with 4 gives "-005" with zeros or "
			// -5" with spaces; a count of 0 or less never pads.
			int fill = digitCount - digits.Length - sign.Length;
			if (fill <= 0)
			{
				return sign + digits;
			}
			if (leadingStyle == LeadingStyle.Zeros)
			{
				return sign + new string('0', fill) + digits;
			}
			return new string(' ', fill) + sign + digits;
		}

		private static int ToBase(TextFormatIntegerStyle style)
		{
			switch (style)
			{
				case TextFormatIntegerStyle.Hexidecimal: return 16;
				case TextFormatIntegerStyle.Binary: return 2;
				case TextFormatIntegerStyle.Octal: return 8;
				// Covers Decimal and any unlisted style.
				default: return 10;
			}
		}
		#endregion
	}
}
