/*
 * Hosts the form shown in the knob's design-time editor dialog: three checkboxes and a
 * mouse-control-style drop-down for a UIControlKnob. The constructor builds the controls and then
 * fills the drop-down. Upload copies the instrument's settings into the controls, and Download
 * writes the edited values back. Both methods read the instrument from the inherited Value, which
 * must hold a UIControlKnob.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Special;
using Solvonex.Types;
using Solvonex.Classes;
#endregion

namespace Solvonex.Design
{
   /// <summary>
   /// This is the control we host inside the editor dialog.
   /// </summary>
	[ToolboxItem(false), DesignerCategory("Form")]
   public class UIControlKnobEditorPlugIn : PlugInStandard
   {
      private CheckBox KeyboardEnabledCheckBox;
      private FocusLabel label2;
      private ComboBox MouseControlStyleComboBox;
	  private System.Windows.Forms.CheckBox MouseWheelEnabledCheckBox;
	  private System.Windows.Forms.CheckBox FocusRectangleShowCheckBox;
	  /// <summary>
	  /// Required designer variable.
	  /// </summary>
	  private System.ComponentModel.Container components = null;

      public UIControlKnobEditorPlugIn()
      {
			// This call is required by the Windows.Forms Designer.
         InitializeComponent();

         // Must run after InitializeComponent, because the drop-down it fills is created there.
         Setup();
      }
      private void Setup()
      {
         LoadEnums ( typeof (MouseControlStyleKnob), MouseControlStyleComboBox );
      }

      #region Common overrides & plugin code

      protected override void Dispose( bool disposing )
      {
		
		// Owned components are released only on an explicit Dispose, not from a finalizer. The
		// base class is disposed in both cases.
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
		  // If Value is not a UIControlKnob, the cast yields null and the next line throws.
		  UIControlKnob instrument = Value as UIControlKnob;
         MouseWheelEnabledCheckBox.Checked = instrument.MouseWheelEnabled;
         KeyboardEnabledCheckBox.Checked = instrument.KeyboardEnabled;
         FocusRectangleShowCheckBox.Checked = instrument.FocusRectangleShow;
         // The enum's numeric value is used as the list index, so the list must hold the members
         // in numeric order starting at 0. For example, a style whose value is 2 selects the third
         // entry.
         MouseControlStyleComboBox.SelectedIndex = (int)instrument.MouseControlStyle;
    }
        /// <summary>
        /// Called when the instrument is saved.
        /// </summary>
      public override void Download()
      {
		  UIControlKnob instrument = Value as UIControlKnob;
         instrument.MouseWheelEnabled = MouseWheelEnabledCheckBox.Checked;
         instrument.KeyboardEnabled = KeyboardEnabledCheckBox.Checked;
         instrument.FocusRectangleShow = FocusRectangleShowCheckBox.Checked;
         // Assigning through the property runs its setter, which records the value as a default
         // and raises a change notification only when the style differs.
         instrument.MouseControlStyle = (MouseControlStyleKnob)MouseControlStyleComboBox.SelectedIndex;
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
			this.MouseControlStyleComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new Solvonex.Special.FocusLabel();
			this.MouseWheelEnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.FocusRectangleShowCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// KeyboardEnabledCheckBox
			// 
			this.KeyboardEnabledCheckBox.Location = new System.Drawing.Point(112, 40);
			this.KeyboardEnabledCheckBox.Name = "KeyboardEnabledCheckBox";
			this.KeyboardEnabledCheckBox.Size = new System.Drawing.Size(120, 24);
			this.KeyboardEnabledCheckBox.TabIndex = 1;
			this.KeyboardEnabledCheckBox.Text = "Keyboard Enabled";
			// 
			// MouseControlStyleComboBox
			// 
			this.MouseControlStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MouseControlStyleComboBox.Location = new System.Drawing.Point(112, 8);
			this.MouseControlStyleComboBox.MaxDropDownItems = 20;
			this.MouseControlStyleComboBox.Name = "MouseControlStyleComboBox";
			this.MouseControlStyleComboBox.Size = new System.Drawing.Size(144, 21);
			this.MouseControlStyleComboBox.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.LoadingBegin();
			this.label2.FocusControl = this.MouseControlStyleComboBox;
			this.label2.Location = new System.Drawing.Point(10, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(102, 18);
			this.label2.Text = "Mouse Control Style";
			this.label2.LoadingEnd();
			// 
			// MouseWheelEnabledCheckBox
			// 
			this.MouseWheelEnabledCheckBox.Location = new System.Drawing.Point(112, 64);
			this.MouseWheelEnabledCheckBox.Name = "MouseWheelEnabledCheckBox";
			this.MouseWheelEnabledCheckBox.Size = new System.Drawing.Size(152, 24);
			this.MouseWheelEnabledCheckBox.TabIndex = 2;
			this.MouseWheelEnabledCheckBox.Text = "Mouse Wheel Enabled";
			// 
			// FocusRectangleShowCheckBox
			// 
			this.FocusRectangleShowCheckBox.Location = new System.Drawing.Point(112, 88);
			this.FocusRectangleShowCheckBox.Name = "FocusRectangleShowCheckBox";
			this.FocusRectangleShowCheckBox.Size = new System.Drawing.Size(144, 24);
			this.FocusRectangleShowCheckBox.TabIndex = 3;
			this.FocusRectangleShowCheckBox.Text = "Focus Rectangle Show";
			// 
			// UIControlKnobEditorPlugIn
			// 
			this.Controls.Add(this.FocusRectangleShowCheckBox);
			this.Controls.Add(this.MouseWheelEnabledCheckBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.MouseControlStyleComboBox);
			this.Controls.Add(this.KeyboardEnabledCheckBox);
			this.Name = "UIControlKnobEditorPlugIn";
			this.Size = new System.Drawing.Size(368, 136);
			this.ResumeLayout(false);

		}
		#endregion
   }
}
