using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

using Solvonex.Design;
using Solvonex.Types;


namespace Solvonex.Classes
{
	/// <summary>
    /// Used to define user interface properties for the instrumentation slider control.
	/// <para>NOTE: Setting values at design time will change the default values at run time.</para>
    /// </summary>
    [ DefaultProperty("MouseControlStyle") ]
    [ Description("Contains properties to control the knob's user interface characteristics.") ]
    [Editor(typeof(UIControlSliderUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public sealed class UIControlSlider : UIControl
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public UIControlSlider() : base()
		{
			DoCreate();
		}
		#endregion Constructors
      
		#region Public Methods
		/// <summary>
		/// The designer looks up this method and ResetMouseControlStyle by name, so rename them,
		/// and the string they pass, with the property.
		/// </summary>
		private bool ShouldSerializeMouseControlStyle()
		{
			return PropertyShouldSerialize ( "MouseControlStyle" );
		}
		/// <summary>
		/// Reset design time changes for this property.
		/// </summary>
		private void ResetMouseControlStyle()
		{
			PropertyReset ( "MouseControlStyle" );
		}
      private MouseControlStyleSlider m_MouseControlStyle;
      [RefreshProperties(RefreshProperties.All), Description("Specifies how the user can use the mouse to move the pointer.")]
      public MouseControlStyleSlider MouseControlStyle
      {
         get { return m_MouseControlStyle; }
         // PropertyUpdateDefault runs ahead of the change check and so sees every assignment,
         // including one equal to the current value.
         set
         {
               // Do not allow inherited properties to be overwritten by design time defaults.
            PropertyUpdateDefault ( "MouseControlStyle", value );

            if (MouseControlStyle != value)
            {
               m_MouseControlStyle = value;
               // Fired only when the value differs, and after the field is set, so handlers see
               // the new style.
               DoPropertyChange ( this, "MouseControlStyle" );
            }
         }
      }
		#endregion Public Methods
	}
}
