/*
 * Provides the LED switch's design-time editor form, which holds three checkboxes for keyboard,
 * mouse wheel and focus rectangle settings. Upload copies those flags from the UIControlSwitchLed
 * in Value into the checkboxes, and Download writes them back. There is no style drop-down, so
 * construction needs only the designer layout.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Types;
using Solvonex.Classes;
#endregion

namespace Solvonex.Design
{
   /// <summary>
   /// This is the control we host inside the editor dialog.
   /// </summary>
	[ToolboxItem(false), DesignerCategory("Form")]
   public class UIControlSwitchLedEditorPlugIn : PlugInStandard
   {
      private CheckBox KeyboardEnabledCheckBox;
	  private System.Windows.Forms.CheckBox MouseWheelEnabledCheckBox;
	  private System.Windows.Forms.CheckBox FocusRectangleShowCheckBox;
	  /// <summary>
	  /// Required designer variable.
	  /// </summary>
	  private System.ComponentModel.Container components = null;

      public UIControlSwitchLedEditorPlugIn()
      {
			// This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }

      #region Common overrides & plugin code

      protected override void Dispose( bool disposing )
      {
		
		// Releases the designer container only on an explicit Dispose, then always passes the call
		// to the base class.
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
	      
         base.Dispose( disposing );
      }	
        /// <summary>
        /// Called when the instrument is loaded.
        /// </summary>
      public override void Upload()
      {
		  // A null result here, from Value holding another type, makes the following property
		  // reads throw.
		  UIControlSwitchLed instrument = Value as UIControlSwitchLed;
         KeyboardEnabledCheckBox.Checked = instrument.KeyboardEnabled;
         FocusRectangleShowCheckBox.Checked = instrument.FocusRectangleShow;
         MouseWheelEnabledCheckBox.Checked = instrument.MouseWheelEnabled;
    }
        /// <summary>
        /// Called when the instrument is saved.
        /// </summary>
      public override void Download()
      {
		  // Download mirrors Upload property by property, so a checkbox added to one method needs
		  // the matching line in the other.
		  UIControlSwitchLed instrument = Value as UIControlSwitchLed;
         instrument.KeyboardEnabled = KeyboardEnabledCheckBox.Checked;
         instrument.FocusRectangleShow = FocusRectangleShowCheckBox.Checked;
         instrument.MouseWheelEnabled = MouseWheelEnabledCheckBox.Checked;
      }
      #endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.KeyboardEnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.MouseWheelEnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.FocusRectangleShowCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// KeyboardEnabledCheckBox
			// 
			this.KeyboardEnabledCheckBox.Location = new System.Drawing.Point(24, 0);
			this.KeyboardEnabledCheckBox.Name = "KeyboardEnabledCheckBox";
			this.KeyboardEnabledCheckBox.Size = new System.Drawing.Size(120, 24);
			this.KeyboardEnabledCheckBox.TabIndex = 0;
			this.KeyboardEnabledCheckBox.Text = "Keyboard Enabled";
			// 
			// MouseWheelEnabledCheckBox
			// 
			this.MouseWheelEnabledCheckBox.Location = new System.Drawing.Point(24, 24);
			this.MouseWheelEnabledCheckBox.Name = "MouseWheelEnabledCheckBox";
			this.MouseWheelEnabledCheckBox.Size = new System.Drawing.Size(144, 24);
			this.MouseWheelEnabledCheckBox.TabIndex = 1;
			this.MouseWheelEnabledCheckBox.Text = "Mouse Wheel Enabled";
			// 
			// FocusRectangleShowCheckBox
			// 
			this.FocusRectangleShowCheckBox.Location = new System.Drawing.Point(24, 48);
			this.FocusRectangleShowCheckBox.Name = "FocusRectangleShowCheckBox";
			this.FocusRectangleShowCheckBox.Size = new System.Drawing.Size(144, 24);
			this.FocusRectangleShowCheckBox.TabIndex = 2;
			this.FocusRectangleShowCheckBox.Text = "Focus Rectangle Show";
			// 
			// UIControlSwitchLedEditorPlugIn
			// 
			this.Controls.Add(this.FocusRectangleShowCheckBox);
			this.Controls.Add(this.MouseWheelEnabledCheckBox);
			this.Controls.Add(this.KeyboardEnabledCheckBox);
			this.Name = "UIControlSwitchLedEditorPlugIn";
			this.Size = new System.Drawing.Size(344, 144);
			this.ResumeLayout(false);

		}
		#endregion
   }
}
