/*
 * Opens the toggle switch's control-settings panel inside the shared base editor, under a fixed
 * dialog title.
 */
#region Using

using System;

#endregion Using

namespace Solvonex.Design
{
    #region UIControlSwitchToggleUITypeEditor

    public class UIControlSwitchToggleUITypeEditor : UITypeEditorBase
    {
        #region CreatePlugIn()

        protected override PlugInStandard CreatePlugIn()
        {
            // A new panel is created on each call.
            return new UIControlSwitchToggleEditorPlugIn();
        }

        #endregion CreatePlugIn()

        #region Title

        protected override String Title
        {
            get
            {
                // The same generic title as the rotary editor.
                return "UI Control Editor";
            }
        }

        #endregion Title
    }

    #endregion UIControlSwitchToggleUITypeEditor
}
