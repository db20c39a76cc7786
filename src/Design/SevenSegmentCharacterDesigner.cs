using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Collections;

namespace Solvonex.Design
    {
    /// <summary>
    /// This class provides a designer for the Solvonex controls.  Its main purpose
    /// is to configure the property browser.
    /// </summary>  
    public class SevenSegmentCharacterDesigner : 
            ControlDesigner
        {
        /// <summary>
        /// PostFilterProperties is what We are using to filter out unneeded properties
        /// </summary>
        protected override void PostFilterProperties(System.Collections.IDictionary properties)
            {
            // The base filtering runs first, so these removals act on the full set it produces.
            // Removing a name that is not present does nothing.
            base.PostFilterProperties(properties);

            // Get ride of unwanted properties for this control type
            
            properties.Remove("BackgroundImage");
            // These properties are hidden only from the designer's property grid and still exist
            // on the control at run time.
            properties.Remove("ImeMode");
            properties.Remove("RightToLeft");
            properties.Remove("Text");
            properties.Remove("Font");
            properties.Remove("ForeColor");            
            properties.Remove("TabStop");
            properties.Remove("TabIndex");
            properties.Remove("CausesValidation");            
            }//PostFilterProperties

        /// <summary>
        /// PostFilterEvents is what We are using to filter out unnneeded events
        /// </summary>
        /// <param name="events"></param>
        protected override void PostFilterEvents(System.Collections.IDictionary events)
            {
            // As with properties, the base builds the set first. Then the change events of the
            // hidden properties are dropped, along with keyboard, focus and validation events.
            base.PostFilterEvents (events);

            // Get ride of unwanted events for this control type
            events.Remove("BackgroundImageChanged");
            events.Remove("ImeModeChanged");
            events.Remove("RightToLeftChanged");
            events.Remove("TextChanged");
            events.Remove("FontChanged");
            events.Remove("ForeColorChanged");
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
            }//PostFilterEvents
        }
    } //End
