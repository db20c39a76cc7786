using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Solvonex.Instrumentation.Standard;
using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Types;
using Solvonex.Instrumentation;

namespace Solvonex.Design
{
	/// <summary>
	/// Summary description for LedSpiralDesigner.
	/// </summary>
	public class LedSpiralDesigner : ControlDesigner
	{
		#region Designer Creation
		/// <summary>
		/// Remove Properties We Do Not Want To Display
		/// </summary>
		/// <param name="properties"></param>
		protected override void PostFilterProperties(System.Collections.IDictionary properties)
		{
			// Let the base class do what it needs to do
			base.PostFilterProperties(properties);
			// Text, ForeColor and Font are hidden here, unlike for Label. The spiral editor page
			// offers no text, font or fore color fields either.
			properties.Remove("BackgroundImage");
			properties.Remove("ImeMode");
			properties.Remove("RightToLeft");
			properties.Remove("Text");
			properties.Remove("ForeColor");
			properties.Remove("Font");
			properties.Remove("TabStop");
			properties.Remove("TabIndex");
		}
	
		/// <summary>
		/// Remove Events We Do Not Want To Display
		/// </summary>
		/// <param name="events"></param>
		protected override void PostFilterEvents(System.Collections.IDictionary events)
		{
			// Let the base class do what it needs to do
			base.PostFilterEvents(events);
			events.Remove("BackgroundImageChanged");
			events.Remove("ImeModeChanged");
			events.Remove("RightToLeftChanged");
			// The change events of the hidden properties are removed as well, so the Events window
			// matches the Properties window.
			events.Remove("TextChanged");
			events.Remove("ForeColorChanged");
			events.Remove("FontChanged");
			events.Remove("TabStopChanged");
			events.Remove("TabIndexChanged");
			// Keyboard, focus and validation events are hidden along with TabStop and TabIndex.
			events.Remove("KeyDown");
			events.Remove("KeyUp");
			events.Remove("KeyPress");
			events.Remove("Enter");
			events.Remove("Leave");
			events.Remove("CausesValidationChanged");
			events.Remove("Validating");
			events.Remove("Validated");
		}
		#endregion
	}
}
