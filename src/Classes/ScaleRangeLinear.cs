using System;
using System.ComponentModel;

namespace Solvonex.Classes
{
	/// <summary>
	/// What a linear scale asks of its range
	/// </summary>
	public interface IScaleRangeLinear
	{
		double Min { get; }
		double Span { get; }
		double Max { get; }
		bool Reverse { get; }
		double PercentToValue(double percent);
		double ValueToPercent(double value);
	}

	/// <summary>
	/// The values a linear scale runs over: from Min over Span to Max; Reverse runs it the other way on the screen.
	/// </summary>
	[Description("The values the scale runs over")]
	public sealed class ScaleRangeLinear : SubClassBase, IScaleRangeLinear
	{
		#region Variables
		private double m_Min;
		private double m_Span;
		private bool m_Reverse;
		#endregion

		#region Constructors
		public ScaleRangeLinear()
		{
			DoCreate();
		}
		#endregion

		#region Properties
		/// <summary>
		/// ShouldSerialize and Reset methods are found by the property's name, so they must be
		/// renamed with it.
		/// </summary>
		private bool ShouldSerializeMin() { return PropertyShouldSerialize("Min"); }
		private void ResetMin() { PropertyReset("Min"); }
		[Description("The lowest value of the scale"), RefreshProperties(RefreshProperties.All)]
		public double Min
		{
			get { return m_Min; }
			set { PropertyUpdateDefault("Min", value); if (m_Min != value) { m_Min = value; DoPropertyChange(this, "Min"); } }
		}

		private bool ShouldSerializeSpan() { return PropertyShouldSerialize("Span"); }
		private void ResetSpan() { PropertyReset("Span"); }
		[Description("The width of the scale in values: Max is Min + Span"), RefreshProperties(RefreshProperties.All)]
		public double Span
		{
			get { return m_Span; }
			set { PropertyUpdateDefault("Span", value); if (m_Span != value) { m_Span = value; DoPropertyChange(this, "Span"); } }
		}

		private bool ShouldSerializeReverse() { return PropertyShouldSerialize("Reverse"); }
		private void ResetReverse() { PropertyReset("Reverse"); }
		[Description("Runs the scale from Max to Min"), RefreshProperties(RefreshProperties.All)]
		public bool Reverse
		{
			get { return m_Reverse; }
			set { PropertyUpdateDefault("Reverse", value); if (m_Reverse != value) { m_Reverse = value; DoPropertyChange(this, "Reverse"); } }
		}

		/// <summary>
		/// The highest value of the scale, Min + Span
		/// </summary>
		[Description("The highest value of the scale, Min + Span"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double Max
		{
			// Derived and hidden from designer serialization; change Min or Span instead.
			get { return m_Min + m_Span; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// The value a fraction (0 to 1) of the way from Min to Max
		/// </summary>
		public double PercentToValue(double percent)
		{
			// Reverse is not applied here or in ValueToPercent, so the fraction always runs from
			// Min to Max. Example: Min 10, Span 40, percent 0.25 gives 20.
			return m_Min + percent * m_Span;
		}

		/// <summary>
		/// How far a value lies from Min to Max, as a fraction (0 to 1)
		/// </summary>
		public double ValueToPercent(double value)
		{
			// The result is not clamped: Min 10, Span 40 and value 60 give 1.25. A Span of zero
			// gives an infinite or NaN result.
			return (value - m_Min) / m_Span;
		}
		#endregion
	}
}
