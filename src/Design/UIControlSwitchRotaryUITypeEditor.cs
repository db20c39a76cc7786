/*
 * Opens the rotary switch's control-settings panel inside the shared base editor, under a fixed
 * dialog title.
 */
#region Using

using System;

#endregion Using

namespace Solvonex.Design
{
    #region UIControlSwitchRotaryUITypeEditor
    
    public class UIControlSwitchRotaryUITypeEditor : UITypeEditorBase
    {
        #region CreatePlugIn()

        protected override PlugInStandard CreatePlugIn()
        {
            // A new panel is created on each call.
            return new UIControlSwitchRotaryEditorPlugIn();
        }

        #endregion CreatePlugIn()

        #region Title

        protected override String Title
        {
            get
            {
                // The same generic title as the toggle editor.
                return "UI Control Editor";
            }
        }

        #endregion Title
    }

    #endregion UIControlSwitchRotaryUITypeEditor
}
