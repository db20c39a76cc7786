using System;
using System.ComponentModel;

namespace Solvonex.Classes
{
	/// <summary>
	/// What an angular scale asks of its range
	/// </summary>
	public interface IScaleRangeAngular
	{
		double Min { get; }
		double Span { get; }
		double Max { get; }
		bool Reverse { get; }
		double AngleMin { get; }
		double AngleSpan { get; }
		double ValueToAngle(double value);
		double AngleToValue(double angle);
	}

	/// <summary>
	/// The values an angular scale runs over (Min over Span to Max) and the arc it is drawn on: clockwise from
	/// AngleMin over AngleSpan degrees (angles counter-clockwise from 3 o'clock); Reverse puts Max at AngleMin.
	/// </summary>
	[Description("The values the scale runs over and the arc it is drawn on")]
	public sealed class ScaleRangeAngular : SubClassBase, IScaleRangeAngular
	{
		#region Variables
		private double m_Min;
		private double m_Span;
		private bool m_Reverse;
		private double m_AngleMin;
		private double m_AngleSpan;
		#endregion

		#region Constructors
		public ScaleRangeAngular()
		{
			DoCreate();
		}
		#endregion

		#region Properties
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

		private bool ShouldSerializeAngleMin() { return PropertyShouldSerialize("AngleMin"); }
		private void ResetAngleMin() { PropertyReset("AngleMin"); }
		[Description("The angle the scale starts at, in degrees counter-clockwise from 3 o'clock"), RefreshProperties(RefreshProperties.All)]
		public double AngleMin
		{
			get { return m_AngleMin; }
			set { PropertyUpdateDefault("AngleMin", value); if (m_AngleMin != value) { m_AngleMin = value; DoPropertyChange(this, "AngleMin"); } }
		}

		private bool ShouldSerializeAngleSpan() { return PropertyShouldSerialize("AngleSpan"); }
		private void ResetAngleSpan() { PropertyReset("AngleSpan"); }
		[Description("The degrees the scale runs over, clockwise from AngleMin"), RefreshProperties(RefreshProperties.All)]
		public double AngleSpan
		{
			get { return m_AngleSpan; }
			set { PropertyUpdateDefault("AngleSpan", value); if (m_AngleSpan != value) { m_AngleSpan = value; DoPropertyChange(this, "AngleSpan"); } }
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
		/// The angle a value is drawn at: AngleMin for Min (for Max with Reverse), turning clockwise with the value
		/// </summary>
		public double ValueToAngle(double value)
		{
			// Span must not be zero, or the fraction is infinite or NaN.
			double fraction = (value - m_Min) / m_Span;
			if (m_Reverse)
			{
				fraction = 1 - fraction;
			}
			// Angles run counter-clockwise, so turning clockwise subtracts. Example: AngleMin 225,
			// AngleSpan 270, Min 0, Span 100: value 50 gives 90, value 100 gives -45. The result
			// is not normalised, and values outside the range land off the arc.
			return m_AngleMin - fraction * m_AngleSpan;
		}

		/// <summary>
		/// The value at an angle, the inverse of ValueToAngle. Any angle is first brought within one turn clockwise
		/// of AngleMin; an angle in the gap beyond the arc goes to the nearer end, just past it (clamp it if needed).
		/// </summary>
		public double AngleToValue(double angle)
		{
			// C#'s % keeps the sign of the dividend, so a negative remainder is lifted into 0 to
			// 360.
			double offset = (m_AngleMin - angle) % 360;
			if (offset < 0)
			{
				offset += 360;
			}
			// An angle in the gap counts as before the start when it lies nearer AngleMin than the
			// arc's end. Example: AngleMin 225, AngleSpan 270, angle 260 gives offset 325, 55 past
			// the end but 35 short of AngleMin, so -35 and a fraction of about -0.13. A tie stays
			// past the end.
			if (offset > m_AngleSpan && offset - m_AngleSpan > 360 - offset)
			{
				offset -= 360;
			}
			// AngleSpan must not be zero, or the fraction is infinite or NaN.
			double fraction = offset / m_AngleSpan;
			if (m_Reverse)
			{
				fraction = 1 - fraction;
			}
			return m_Min + fraction * m_Span;
		}
		#endregion
	}
}
