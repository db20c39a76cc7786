using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

using Solvonex.Design;
using Solvonex.Types;


namespace Solvonex.Classes
{
	/// <summary>
    /// Used to define user interface properties for the instrumentation LED switch control.
	/// <para>NOTE: Setting values at design time will change the default values at run time.</para>
    /// </summary>
    [ DefaultProperty("MouseWheelEnabled") ]
    [ Description("Contains properties to control the knob's user interface characteristics.") ]
    [Editor(typeof(UIControlSwitchLedUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public sealed class UIControlSwitchLed : UIControl
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public UIControlSwitchLed() : base()
		{
			// Adds no properties of its own; MouseWheelEnabled, named as the default property
			// above, and the other settings come from the base class.
			DoCreate();
		}
		#endregion Constructors
      
	}
}
