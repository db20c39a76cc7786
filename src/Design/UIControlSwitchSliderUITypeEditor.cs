/*
 * Opens the slider switch's control-settings panel inside the shared base editor, under a dialog
 * title that names the slider switch.
 */
#region Using

using System;

#endregion Using

namespace Solvonex.Design
{
    #region UIControlSwitchSliderUITypeEditor

    public class UIControlSwitchSliderUITypeEditor : UITypeEditorBase
    {
        #region CreatePlugIn()

        protected override PlugInStandard CreatePlugIn()
        {
            // A new panel is created on each call.
            return new UIControlSwitchSliderEditorPlugIn();
        }

        #endregion CreatePlugIn()

        #region Title

        protected override String Title
        {
            get
            {
                // Unlike the rotary and toggle editors, this title names the control.
                return "UI Control Switch Slider Editor";
            }
        }

        #endregion Title
    }

    #endregion UIControlSwitchSliderUITypeEditor
}
