using System.Collections;
using System.Windows.Forms.Design;

namespace Solvonex.Design {
	public class DisplayDoubleDesigner:ControlDesigner {


		/// <summary>
		/// Hides properties that do not apply to this display. This runs after the base filter, so
		/// the removals are final.
		/// </summary>
		protected override void PostFilterProperties(System.Collections.IDictionary properties) {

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
		/// Removes text, keyboard, focus and validation events from the designer's event list.
		/// </summary>
		protected override void PostFilterEvents(System.Collections.IDictionary events) {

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



		#region SelectionRules Property
		/// <summary>
		/// Modifies the SelectionRules property to check for autoSize
		/// </summary>
		public override SelectionRules SelectionRules {

			get {

				// Component must be a ControlBase; otherwise ctrl is null and reading AutoSize
				// throws.
				Solvonex.Classes.ControlBase ctrl=base.Component as Solvonex.Classes.ControlBase;

				// With AutoSize on, the side sized from the text font cannot be dragged. That is
				// the height when unrotated or at 180, and the width for the other rotations.
				if(!ctrl.AutoSize){
					return base.SelectionRules;
				}else{
					if(ctrl.Rotation==Types.RotationQuad.None){
						//we only auto size the height based upon the text font
						return base.SelectionRules & ~SelectionRules.TopSizeable & ~SelectionRules.BottomSizeable;
					}else if(ctrl.Rotation==Types.RotationQuad.Rotate90){
						// we auto size the width, only allow it to be changed for height
						return base.SelectionRules & ~SelectionRules.LeftSizeable & ~SelectionRules.RightSizeable;
					}else if(ctrl.Rotation==Types.RotationQuad.Rotate180){
						//we only auto size the height based upon the text font
						return base.SelectionRules & ~SelectionRules.TopSizeable & ~SelectionRules.BottomSizeable;
					}else{
						// we auto size the width, only allow it to be changed for height
						return base.SelectionRules & ~SelectionRules.LeftSizeable & ~SelectionRules.RightSizeable;
					}
				}
			}
		}
		#endregion




		#region Constructor
		public DisplayDoubleDesigner(){
		}
		#endregion


	}
}
