/*
 * Designer for the knob control that, after the base filtering, removes BackgroundImage, ImeMode,
 * RightToLeft and Text, along with their change events, from the design surface's lists.
 */
using System.ComponentModel.Design;
using System.Collections;

using Solvonex.Classes;

namespace Solvonex.Design
{
	public class KnobDesigner : ControlDesigner
	{
		#region Overrides

		/**
		* <summary>PostFilterProperties.</summary>
		* */
		protected override void PostFilterProperties(IDictionary properties)
		{
			// The base runs first so these removals act on its finished list, and removing an
			// absent key leaves the dictionary unchanged.
			base.PostFilterProperties(properties);

			properties.Remove("BackgroundImage");
			properties.Remove("ImeMode");
			properties.Remove("RightToLeft");
            properties.Remove("Text");
		}

		/**
		* <summary>PostFilterEvents.</summary>
		* */
		protected override void PostFilterEvents(IDictionary events)
		{
			base.PostFilterEvents(events);

            events.Remove("BackgroundImageChanged");
            events.Remove("ImeModeChanged");
            events.Remove("RightToLeftChanged");
            events.Remove("TextChanged");
		}

		#endregion
	}
}
