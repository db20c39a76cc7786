/*
 * Stores the settings of two tick generators for a scale, each built on SubClassBase.
 * ScaleGeneratorAuto keeps an increment, a least label spacing, a minor count and a mid-tick flag,
 * and adds RoundStep, which raises a least step to the next 1, 2 or 5 times a power of ten.
 * ScaleGeneratorFixed keeps a major count in place of the increment and spacing. In both classes
 * every setter hands the value to PropertyUpdateDefault and raises DoPropertyChange only when the
 * stored value actually changes.
 */
using System;
using System.ComponentModel;

namespace Solvonex.Classes
{
	/// <summary>
	/// The automatic tick generator: the major step is DesiredIncrement when above zero, else the smallest round
	/// step (1, 2 or 5 times a power of ten) that keeps the labels MinTextSpacing pixels apart
	/// </summary>
	[Description("")]
	public sealed class ScaleGeneratorAuto : SubClassBase
	{
		#region Variables
		/// <summary>
		/// Backing fields, read and written only through the properties below.
		/// </summary>
		private double m_DesiredIncrement;
		private double m_MinTextSpacing;
		private int m_MinorCount;
		private bool m_MidIncluded;
		#endregion

		public ScaleGeneratorAuto()
		{
			DoCreate();
		}

		#region Properties
		/// <summary>
		/// The designer finds ShouldSerializeX and ResetX by name through reflection, to decide
		/// whether to write X and how to reset it. Both defer to SubClassBase by the property's
		/// name, so each string must match its property exactly.
		/// </summary>
		private bool ShouldSerializeDesiredIncrement() { return PropertyShouldSerialize("DesiredIncrement"); }
		private void ResetDesiredIncrement() { PropertyReset("DesiredIncrement"); }
		/// <summary>
		/// PropertyUpdateDefault is called on every set, even an unchanged one, and only a real
		/// change stores the value and raises DoPropertyChange.
		/// </summary>
		[Description("Step between major ticks; zero chooses it from the space the labels need."), RefreshProperties(RefreshProperties.All)]
		public double DesiredIncrement { get { return m_DesiredIncrement; } set { PropertyUpdateDefault("DesiredIncrement", value); if (m_DesiredIncrement != value) { m_DesiredIncrement = value; DoPropertyChange(this, "DesiredIncrement"); } } }

		private bool ShouldSerializeMinTextSpacing() { return PropertyShouldSerialize("MinTextSpacing"); }
		private void ResetMinTextSpacing() { PropertyReset("MinTextSpacing"); }
		[Description("Least space between neighbouring labels in pixels."), RefreshProperties(RefreshProperties.All)]
		public double MinTextSpacing { get { return m_MinTextSpacing; } set { PropertyUpdateDefault("MinTextSpacing", value); if (m_MinTextSpacing != value) { m_MinTextSpacing = value; DoPropertyChange(this, "MinTextSpacing"); } } }

		private bool ShouldSerializeMinorCount() { return PropertyShouldSerialize("MinorCount"); }
		private void ResetMinorCount() { PropertyReset("MinorCount"); }
		[Description("Minor ticks between two major ticks."), RefreshProperties(RefreshProperties.All)]
		public int MinorCount { get { return m_MinorCount; } set { PropertyUpdateDefault("MinorCount", value); if (m_MinorCount != value) { m_MinorCount = value; DoPropertyChange(this, "MinorCount"); } } }

		private bool ShouldSerializeMidIncluded() { return PropertyShouldSerialize("MidIncluded"); }
		private void ResetMidIncluded() { PropertyReset("MidIncluded"); }
		[Description("Whether a mid tick stands halfway between two major ticks."), RefreshProperties(RefreshProperties.All)]
		public bool MidIncluded { get { return m_MidIncluded; } set { PropertyUpdateDefault("MidIncluded", value); if (m_MidIncluded != value) { m_MidIncluded = value; DoPropertyChange(this, "MidIncluded"); } } }
		#endregion

		/// <summary>
		/// The smallest of 1, 2 and 5 times a power of ten that is at least the given step
		/// </summary>
		internal static double RoundStep(double least)
		{
			// This is the power of ten at or below least: for 37, Log10 is about 1.57, which
			// floors to 1, giving 10. For a least of zero it gives 0, which makes the method
			// return 0; a negative least gives NaN.
			double power = Math.Pow(10, Math.Floor(Math.Log10(least)));
			// The multipliers are tried in rising order and the first that reaches least wins. For
			// 37 with power 10, the steps 10 and 20 fall short and 50 is returned. The 10 covers a
			// least just under the next power.
			foreach (double m in new double[] { 1, 2, 5, 10 })
			{
				// The tolerance lets a least that is already round, such as 20, return itself
				// instead of being pushed on to 50 by rounding error.
				if (m * power >= least * (1 - 1e-9))
				{
					return m * power;
				}
			}
			return 10 * power;
		}
	}

	/// <summary>
	/// The fixed tick generator: MajorCount major ticks spread evenly from the scale's minimum to its maximum
	/// </summary>
	[Description("")]
	public sealed class ScaleGeneratorFixed : SubClassBase
	{
		#region Variables
		private int m_MajorCount;
		private int m_MinorCount;
		private bool m_MidIncluded;
		#endregion

		public ScaleGeneratorFixed()
		{
			DoCreate();
		}

		#region Properties
		/// <summary>
		/// Same serialize and reset pattern as in ScaleGeneratorAuto.
		/// </summary>
		private bool ShouldSerializeMajorCount() { return PropertyShouldSerialize("MajorCount"); }
		private void ResetMajorCount() { PropertyReset("MajorCount"); }
		[Description("Number of major ticks, the ends included."), RefreshProperties(RefreshProperties.All)]
		public int MajorCount { get { return m_MajorCount; } set { PropertyUpdateDefault("MajorCount", value); if (m_MajorCount != value) { m_MajorCount = value; DoPropertyChange(this, "MajorCount"); } } }

		private bool ShouldSerializeMinorCount() { return PropertyShouldSerialize("MinorCount"); }
		private void ResetMinorCount() { PropertyReset("MinorCount"); }
		[Description("Minor ticks between two major ticks."), RefreshProperties(RefreshProperties.All)]
		public int MinorCount { get { return m_MinorCount; } set { PropertyUpdateDefault("MinorCount", value); if (m_MinorCount != value) { m_MinorCount = value; DoPropertyChange(this, "MinorCount"); } } }

		private bool ShouldSerializeMidIncluded() { return PropertyShouldSerialize("MidIncluded"); }
		private void ResetMidIncluded() { PropertyReset("MidIncluded"); }
		[Description("Whether a mid tick stands halfway between two major ticks."), RefreshProperties(RefreshProperties.All)]
		public bool MidIncluded { get { return m_MidIncluded; } set { PropertyUpdateDefault("MidIncluded", value); if (m_MidIncluded != value) { m_MidIncluded = value; DoPropertyChange(this, "MidIncluded"); } } }
		#endregion
	}
}
