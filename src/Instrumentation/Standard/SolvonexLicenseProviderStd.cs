/*
 * Grants licenses for the standard instrumentation controls by matching the requested control type
 * against one fixed key string per type. Only listed types with their exact key are accepted.
 */
using System;
using System.Security;
using System.Windows.Forms;
using Solvonex.Licensing;
using Standard=Solvonex.Instrumentation.Standard;

namespace Solvonex.Instrumentation.Standard
{
	public class SolvonexLicenseProviderStd : SolvonexLicenseProvider
	{
		/// <summary>
		/// Type and key are checked together, so a key accepted for one control type is rejected
		/// for any other. The string == comparison is ordinal and case-sensitive, and a null key
		/// never matches.
		/// </summary>
		protected override bool LicenseKeyValid(Type type, string licensekey)
		{
			if(type == typeof(Standard.DisplayDouble) && licensekey == "<license-key-displaydouble>") return true;
			if(type == typeof(Standard.DisplayInteger) && licensekey == "<license-key-displayinteger>") return true;
			if(type == typeof(Standard.DisplayString) && licensekey == "<license-key-displaystring>") return true;
			if(type == typeof(Standard.EditDouble) && licensekey == "<license-key-editdouble>") return true;
			if(type == typeof(Standard.EditInteger) && licensekey == "<license-key-editinteger>") return true;
			if(type == typeof(Standard.EditString) && licensekey == "<license-key-editstring>") return true;
			if(type == typeof(Standard.GaugeAngular) && licensekey == "<license-key-gaugeangular>") return true;
			if(type == typeof(Standard.GaugeLinear) && licensekey == "<license-key-gaugelinear>") return true;
			// Knob names this class in its LicenseProvider attribute; this is the entry that
			// accepts its key.
			if(type == typeof(Standard.Knob) && licensekey == "<license-key-knob>") return true;
			if(type == typeof(Standard.Label) && licensekey == "<license-key-label>") return true;
			if(type == typeof(Standard.Led) && licensekey == "<license-key-led>") return true;
			if(type == typeof(Standard.LedBar) && licensekey == "<license-key-ledbar>") return true;
			if(type == typeof(Standard.LedSpiral) && licensekey == "<license-key-ledspiral>") return true;
			if(type == typeof(Standard.ModeComboBox) && licensekey == "<license-key-modecombobox>") return true;
			if(type == typeof(Standard.Odometer) && licensekey == "<license-key-odometer>") return true;
			if(type == typeof(Standard.SevenSegmentAnalog) && licensekey == "<license-key-sevensegmentanalog>") return true;
			if(type == typeof(Standard.SevenSegmentBinary) && licensekey == "<license-key-sevensegmentbinary>") return true;
			if(type == typeof(Standard.SevenSegmentCharacter) && licensekey == "<license-key-sevensegmentcharacter>") return true;
			if(type == typeof(Standard.SevenSegmentClock) && licensekey == "<license-key-sevensegmentclock>") return true;
			if(type == typeof(Standard.SevenSegmentHexadecimal) && licensekey == "<license-key-sevensegmenthexadecimal>") return true;
			if(type == typeof(Standard.SevenSegmentInteger) && licensekey == "<license-key-sevensegmentinteger>") return true;
			if(type == typeof(Standard.Slider) && licensekey == "<license-key-slider>") return true;
			if(type == typeof(Standard.SwitchLed) && licensekey == "<license-key-switchled>") return true;
			if(type == typeof(Standard.SwitchPanel) && licensekey == "<license-key-switchpanel>") return true;
			if(type == typeof(Standard.SwitchRotary) && licensekey == "<license-key-switchrotary>") return true;
			if(type == typeof(Standard.SwitchSlider) && licensekey == "<license-key-switchslider>") return true;
			if(type == typeof(Standard.SwitchToggle) && licensekey == "<license-key-switchtoggle>") return true;
			if(type == typeof(Standard.Thermometer) && licensekey == "<license-key-thermometer>") return true;

			// Any type not listed, or a listed type with any other key, is refused.
			return false;
		}
	}
}
