/*
 * Holds the mouse-control setting for a slider switch and reports changes to it through the base
 * UIControl. The property grid edits this class through UIControlSwitchSliderUITypeEditor. The
 * ShouldSerialize and Reset methods follow the .NET designer naming pattern and forward to base
 * helpers keyed by the property's name string.
 */
#region Using
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

using Solvonex.Types;

#endregion Using

namespace Solvonex.Classes
{
    #region UIControlSwitchSlider

    [DefaultProperty("MouseControlStyle"), Editor(typeof(Solvonex.Design.UIControlSwitchSliderUITypeEditor), typeof(UITypeEditor))]
    public sealed class UIControlSwitchSlider : UIControl
    {
        /// <summary>
        /// Backing store for MouseControlStyle; it starts at 0, which is ClickToGoto.
        /// </summary>
        private MouseControlStyleSwitchSlider m_MouseControlStyle;

        #region Construction / Destruction

        public UIControlSwitchSlider()
            : base()
        {
            DoCreate();
        }

        #endregion Construction / Destruction

        #region Property Storage

        #region MouseControlStyle

        /// <summary>
        /// The designer finds this method by name, so the string passed here must stay identical to
        /// the property name.
        /// </summary>
        private bool ShouldSerializeMouseControlStyle() 
        {
            return PropertyShouldSerialize("MouseControlStyle");
        }

        private void ResetMouseControlStyle() 
        {
            PropertyReset("MouseControlStyle");
        }

        /// <summary>
        /// RefreshProperties.All makes the property grid re-read every property after this one
        /// changes.
        /// </summary>
        [Description("Specifies how the user can use the mouse to move the pointer."), RefreshProperties(RefreshProperties.All)]
        public MouseControlStyleSwitchSlider MouseControlStyle
        {
            get 
            { 
                return m_MouseControlStyle; 
            }
            set 
            {
                // Runs on every assignment, before the equality check, so it sees the value even
                // when nothing changes.
                PropertyUpdateDefault("MouseControlStyle", value);

                // DoPropertyChange fires only when the stored value actually differs, so assigning
                // the same style twice raises no change.
                if (MouseControlStyle != value)
                {
                    m_MouseControlStyle = value;
                    DoPropertyChange(this, "MouseControlStyle");
                }
            }
        }

        #endregion MouseControlStyle

        #endregion Property Storage
    }

    #endregion UIControlSwitchSlider
}
