/*
 * A ColorSection is one coloured stretch of a scale between Start and Stop, kept in a
 * ColorSectionCollection, which returns the colour of the first visible section holding a value.
 * Each setter passes through PropertyUpdateDefault and reports a real change to the owning control
 * through DoPropertyChange. CollectionItemConverter lets the designer write a section as a new
 * instance followed by its properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Solvonex.Classes
{
	/// <summary>
	/// A stretch of a scale, from Start to Stop, shown in a colour.
	/// </summary>
	[Description("A stretch of the scale shown in a colour"), TypeConverter(typeof(CollectionItemConverter))]
	public sealed class ColorSection : SubClassBase
	{
		#region Variables
		private double m_Start;
		private double m_Stop;
		private Color m_Color;
		private bool m_Visible;
		#endregion

		#region Constructors
		public ColorSection()
		{
			DoCreate();
		}
		#endregion

		#region DoCreate
		protected override void SetDefaults()
		{
			base.SetDefaults();
			// Start, Stop and Color keep their field defaults, 0, 0 and empty, so a new section
			// holds only the value 0.
			Visible = true;
		}
		#endregion

		#region Properties
		private bool ShouldSerializeStart() { return PropertyShouldSerialize("Start"); }
		private void ResetStart() { PropertyReset("Start"); }
		[Description("The value the section starts at"), RefreshProperties(RefreshProperties.All)]
		public double Start
		{
			get { return m_Start; }
			set { PropertyUpdateDefault("Start", value); if (m_Start != value) { m_Start = value; DoPropertyChange(this, "Start"); } }
		}

		private bool ShouldSerializeStop() { return PropertyShouldSerialize("Stop"); }
		private void ResetStop() { PropertyReset("Stop"); }
		[Description("The value the section stops at"), RefreshProperties(RefreshProperties.All)]
		public double Stop
		{
			get { return m_Stop; }
			set { PropertyUpdateDefault("Stop", value); if (m_Stop != value) { m_Stop = value; DoPropertyChange(this, "Stop"); } }
		}

		private bool ShouldSerializeColor() { return PropertyShouldSerialize("Color"); }
		private void ResetColor() { PropertyReset("Color"); }
		[Description("The colour of the section"), RefreshProperties(RefreshProperties.All)]
		public Color Color
		{
			get { return m_Color; }
			set { PropertyUpdateDefault("Color", value); if (m_Color != value) { m_Color = value; DoPropertyChange(this, "Color"); } }
		}

		private bool ShouldSerializeVisible() { return PropertyShouldSerialize("Visible"); }
		private void ResetVisible() { PropertyReset("Visible"); }
		[Description("Whether the section is shown"), RefreshProperties(RefreshProperties.All)]
		public bool Visible
		{
			get { return m_Visible; }
			set { PropertyUpdateDefault("Visible", value); if (m_Visible != value) { m_Visible = value; DoPropertyChange(this, "Visible"); } }
		}
		#endregion

		#region Methods
		/// <summary>
		/// True when the value lies in the section, whichever way round Start and Stop are
		/// </summary>
		internal bool Contains(double value)
		{
			// Both ends are included: Start 80 and Stop 20 hold 20, 50 and 80 but not 81; a NaN
			// value compares false and is never held.
			return value >= Math.Min(m_Start, m_Stop) && value <= Math.Max(m_Start, m_Stop);
		}
		#endregion
	}
}
