/*
 * Adjusts how the integer display control appears at design time. After the base filtering it
 * removes background-image, IME, right-to-left, text, tab and validation entries from the property
 * list, and key, focus and validation entries from the event list. When auto-sizing is on, it also
 * hides the resize handles on the axis the control sizes itself, based on its rotation. The
 * selection rules cast the designed component to ControlBase and read its AutoSize and Rotation.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

using System.Collections;
using System.Windows.Forms.Design;

using Solvonex.Classes;
using Solvonex.Instrumentation.Standard;
using Solvonex.Types;

namespace Solvonex.Design
{
	#region DisplayIntegerDesigner
	public class DisplayIntegerDesigner : ControlDesigner
	{
		#region Filtering
		/// <summary>
		/// This runs after the base call, so the removals apply to the finished property list.
		/// IDictionary.Remove leaves the dictionary unchanged when a key is absent, so a name the
		/// control lacks does no harm.
		/// </summary>
		protected override void PostFilterProperties(System.Collections.IDictionary properties)
		{
			base.PostFilterProperties(properties);

			properties.Remove("BackgroundImage");
			properties.Remove("ImeMode");
			properties.Remove("RightToLeft");
			properties.Remove("Text");
			properties.Remove("TabStop");
			properties.Remove("TabIndex");
			properties.Remove("CausesValidation");
		}

		/// <summary>
		/// Keyboard, Enter/Leave and validation events are dropped along with the change events of
		/// the properties removed above.
		/// </summary>
		protected override void PostFilterEvents(System.Collections.IDictionary events)
		{
			base.PostFilterEvents(events);

			events.Remove("BackgroundImageChanged");
			events.Remove("ImeModeChanged");
			events.Remove("RightToLeftChanged");
			events.Remove("TextChanged");
			events.Remove("TabStopChanged");
			events.Remove("TabIndexChanged");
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

		/// <summary>
		/// The designer asks for this to decide which grab handles to show. With AutoSize off, the
		/// base rules pass through unchanged.
		/// </summary>
		public override SelectionRules SelectionRules
		{
			get
			{
				ControlBase ctrl = Component as ControlBase;
				if (ctrl.AutoSize == false)
				{
					return base.SelectionRules;
				}

				// Rotate0 and Rotate180 clear the top and bottom handles, so only width can be
				// dragged. Rotate90 and any other rotation value clear the left and right handles
				// instead.
				if (ctrl.Rotation == RotationQuad.Rotate0)
				{
					return base.SelectionRules & ~(SelectionRules.TopSizeable) & ~(SelectionRules.BottomSizeable);
				}
				else if (ctrl.Rotation == RotationQuad.Rotate90)
				{
					return base.SelectionRules & ~(SelectionRules.LeftSizeable) & ~(SelectionRules.RightSizeable);
				}
				else if (ctrl.Rotation == RotationQuad.Rotate180)
				{
					return base.SelectionRules & ~(SelectionRules.TopSizeable) & ~(SelectionRules.BottomSizeable);
				}
				else
				{
					return base.SelectionRules & ~(SelectionRules.LeftSizeable) & ~(SelectionRules.RightSizeable);
				}
			}
		}
	}
	#endregion
}
