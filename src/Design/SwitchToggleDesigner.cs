/*
 * A design-time designer that hides some inherited properties and events of the control from the
 * property grid, after the base designer has done its own filtering.
 */
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;

using Solvonex.Design;
using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
	public class SwitchToggleDesigner : ControlDesigner
	{
		/// <summary>
        /// System.Design.ControlDesigner method.
        /// </summary>
        /// <param name="properties">IDictionary.</param>
        protected override void PostFilterProperties(IDictionary properties) 
       {
            // The base method runs first so its entries exist before any are removed. Removing a
            // key that is not present leaves the dictionary unchanged.
            base.PostFilterProperties(properties);
            // remove unneeded properties
            properties.Remove("BackgroundImage");
            properties.Remove("ImeMode");
            properties.Remove("RightToLeft");
			// Text, Font and ForeColor are hidden because the toggle's painting uses only
			// BackColor.
			properties.Remove("Text");
			properties.Remove("Font");
			properties.Remove("ForeColor");
        }

        /// <summary>
        /// System.Design.ControlDesigner method
        /// </summary>
        /// <param name="events">IDictionary.</param>
        protected override void PostFilterEvents(IDictionary events) 
        {
            base.PostFilterEvents(events);
            // remove unneeded events
            events.Remove("BackgroundImageChanged");
            events.Remove("ImeModeChanged");
            events.Remove("RightToLeftChanged");
			// Each event removed here belongs to a hidden property, so the grid shows no change
			// events for properties it no longer lists.
			events.Remove("TextChanged");
			events.Remove("FontChanged");
			events.Remove("ForeColorChanged");
        }
	}
}
