using System.ComponentModel;

namespace Solvonex.Classes
{
	/// <summary>
	/// The arc over which the positions of a discreet angular scale stand: clockwise from AngleMin over AngleSpan degrees
	/// </summary>
	[Description("The arc over which the positions stand.")]
	public sealed class ScaleRangeDiscreetAngular : SubClassBase
	{
		private double m_AngleMin;
		private double m_AngleSpan;
		private bool m_Reverse;

		public ScaleRangeDiscreetAngular()
		{
			DoCreate();
		}

		#region Properties
		/// <summary>
		/// The designer finds ShouldSerialize and Reset methods by the property's name, so they
		/// must be renamed with it.
		/// </summary>
		private bool ShouldSerializeAngleMin() { return PropertyShouldSerialize("AngleMin"); }
		private void ResetAngleMin() { PropertyReset("AngleMin"); }
		/// <summary>
		/// The angle of the first position, in degrees counter-clockwise from 3 o'clock
		/// </summary>
		[Description("The angle of the first position, in degrees counter-clockwise from 3 o'clock."), RefreshProperties(RefreshProperties.All)]
		public double AngleMin
		{
			get { return m_AngleMin; }
			set { PropertyUpdateDefault("AngleMin", value); if (m_AngleMin != value) { m_AngleMin = value; DoPropertyChange(this, "AngleMin"); } }
		}

		private bool ShouldSerializeAngleSpan() { return PropertyShouldSerialize("AngleSpan"); }
		private void ResetAngleSpan() { PropertyReset("AngleSpan"); }
		/// <summary>
		/// The degrees, clockwise, from the first position to the last
		/// </summary>
		[Description("The degrees, clockwise, from the first position to the last."), RefreshProperties(RefreshProperties.All)]
		public double AngleSpan
		{
			get { return m_AngleSpan; }
			set { PropertyUpdateDefault("AngleSpan", value); if (m_AngleSpan != value) { m_AngleSpan = value; DoPropertyChange(this, "AngleSpan"); } }
		}

		private bool ShouldSerializeReverse() { return PropertyShouldSerialize("Reverse"); }
		private void ResetReverse() { PropertyReset("Reverse"); }
		/// <summary>
		/// Puts the first position at the other end of the arc
		/// </summary>
		[Description("Puts the first position at the other end of the arc."), RefreshProperties(RefreshProperties.All)]
		public bool Reverse
		{
			get { return m_Reverse; }
			set { PropertyUpdateDefault("Reverse", value); if (m_Reverse != value) { m_Reverse = value; DoPropertyChange(this, "Reverse"); } }
		}
		#endregion

		/// <summary>
		/// The angle of the position of that index among count positions spread evenly over the arc, 0 to 360
		/// </summary>
		public double ValueToAngle(int index, int count)
		{
			// With fewer than two positions there is no count - 1 to divide by, so the single
			// position takes the start of the arc, or its end when reversed. Example: count 5,
			// index 2 gives 0.5.
			double fraction = count < 2 ? 0 : (double)index / (count - 1);
			if (m_Reverse)
			{
				fraction = 1 - fraction;
			}
			// Clockwise subtracts, since angles run counter-clockwise; normalising keeps the
			// result within one turn.
			return Math2.AngleNormalized(m_AngleMin - fraction * m_AngleSpan);
		}
	}
}
