using System;
using System.ComponentModel;
using System.Drawing;

namespace Solvonex.Classes
{
	/// <summary>
	/// The colours of a lamp that is on (active) or off (inactive); with ColorInactiveAuto the off colour follows
	/// the on colour. The base of the LED indicators.
	/// </summary>
	[Description("The colours of an indicator when on and off")]
	public class Indicator : SubClassBase
	{
		#region Variables
		private Color m_ColorActive;
		private Color m_ColorInactive;
		private bool m_ColorInactiveAuto;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates the indicator (DoCreate is called here: a derived class overrides CreateObjects and SetDefaults)
		/// </summary>
		public Indicator()
		{
			// Virtual calls made here reach the derived overrides before the derived constructor
			// body runs. Derived fields those overrides need must be made in CreateObjects, not in
			// a constructor.
			DoCreate();
		}
		#endregion

		#region Properties
		private bool ShouldSerializeColorActive() { return PropertyShouldSerialize("ColorActive"); }
		private void ResetColorActive() { PropertyReset("ColorActive"); }
		[Description("The colour when on"), RefreshProperties(RefreshProperties.All)]
		public Color ColorActive
		{
			get { return m_ColorActive; }
			set { PropertyUpdateDefault("ColorActive", value); if (m_ColorActive != value) { m_ColorActive = value; DoPropertyChange(this, "ColorActive"); } }
		}

		private bool ShouldSerializeColorInactive() { return PropertyShouldSerialize("ColorInactive"); }
		private void ResetColorInactive() { PropertyReset("ColorInactive"); }
		[Description("The colour when off, unless ColorInactiveAuto makes it a dark shade of ColorActive"), RefreshProperties(RefreshProperties.All)]
		public Color ColorInactive
		{
			get
			{
				// While the default is being read, the stored field is returned instead of the
				// colour worked out from ColorActive.
				if (!GettingDefault && m_ColorInactiveAuto)
				{
					// This is worked out on every read, so it follows later changes of
					// ColorActive. m_ColorInactive is kept and returns when auto is turned off.
					return PaintArgs.ToOffColor(m_ColorActive);
				}
				return m_ColorInactive;
			}
			// The value is stored even while auto is on, but it only shows once ColorInactiveAuto
			// is false.
			set { PropertyUpdateDefault("ColorInactive", value); if (m_ColorInactive != value) { m_ColorInactive = value; DoPropertyChange(this, "ColorInactive"); } }
		}

		private bool ShouldSerializeColorInactiveAuto() { return PropertyShouldSerialize("ColorInactiveAuto"); }
		private void ResetColorInactiveAuto() { PropertyReset("ColorInactiveAuto"); }
		[Description("Whether the off colour is worked out from ColorActive"), RefreshProperties(RefreshProperties.All)]
		public bool ColorInactiveAuto
		{
			get { return m_ColorInactiveAuto; }
			set { PropertyUpdateDefault("ColorInactiveAuto", value); if (m_ColorInactiveAuto != value) { m_ColorInactiveAuto = value; DoPropertyChange(this, "ColorInactiveAuto"); } }
		}
		#endregion

		#region Methods
		/// <summary>
		/// The colour for a state: ColorActive when on, ColorInactive when off
		/// </summary>
		public Color GetStateColor(bool active)
		{
			// Reads the properties, not the fields, so ColorInactiveAuto applies.
			return active ? ColorActive : ColorInactive;
		}
		#endregion
	}
}
