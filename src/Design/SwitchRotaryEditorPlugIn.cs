/*
 * Provides the editor page for a rotary switch control, with general appearance fields on this
 * page and seven child pages for the control's sub-objects. Upload copies font, rotation, colors
 * and auto-size from the edited control into the page's inputs, and Download writes them back.
 * CreatePlugIns builds the child pages in a fixed order, and SetSubPlugInsValue hands each page
 * its matching sub-object by position, so the two lists must stay aligned. The constructor fills
 * the rotation list before any upload can select an index in it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Special;
using Solvonex.Types;
using Solvonex.Classes;
using Solvonex.Instrumentation.Standard;
using Solvonex.Design;
using Solvonex.Design.Components;



namespace Solvonex.Design
{
	/// <summary>
	/// Summary description for SwitchRotaryEditorPlugIn
	/// </summary>
	[System.ComponentModel.DesignerCategory("Form")]
    [System.ComponentModel.ToolboxItem(false)]
    public class SwitchRotaryEditorPlugIn : PlugInStandard
    {
		/// <summary>
		/// Each FocusLabel is tied to one input through FocusControl in InitializeComponent.
		/// </summary>
		private Solvonex.Special.FocusLabel label6;
		private Solvonex.Design.Components.ColorPicker ForeColorPicker;
        private System.Windows.Forms.ComboBox RotationComboBox;
		private System.Windows.Forms.CheckBox AutoSizeCheckBox;
		private Solvonex.Design.Components.ColorPicker BackColorPicker;
		private Solvonex.Special.FocusLabel label1;
		private Solvonex.Special.FocusLabel label4;
        private Solvonex.Special.FontButton FontButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Setup has to follow InitializeComponent, because it fills RotationComboBox, which only
		/// exists once that method has created it.
		/// </summary>
		public SwitchRotaryEditorPlugIn() : base()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			Setup();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.label6 = new Solvonex.Special.FocusLabel();
            this.RotationComboBox = new System.Windows.Forms.ComboBox();
            this.FontButton = new Solvonex.Special.FontButton();
            this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label1 = new Solvonex.Special.FocusLabel();
            this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label4 = new Solvonex.Special.FocusLabel();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.LoadingBegin();
            this.label6.FocusControl = this.RotationComboBox;
            this.label6.Location = new System.Drawing.Point(259, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 18);
            this.label6.Text = "Rotation";
            this.label6.LoadingEnd();
            // 
            // RotationComboBox
            // 
            this.RotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RotationComboBox.ItemHeight = 13;
            this.RotationComboBox.Location = new System.Drawing.Point(304, 88);
            this.RotationComboBox.Name = "RotationComboBox";
            this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
            this.RotationComboBox.TabIndex = 4;
            // 
            // FontButton
            // 
            this.FontButton.Location = new System.Drawing.Point(304, 56);
            this.FontButton.Name = "FontButton";
            this.FontButton.TabIndex = 3;
            this.FontButton.Text = "Font";
            // 
            // AutoSizeCheckBox
            // 
            this.AutoSizeCheckBox.Location = new System.Drawing.Point(64, 0);
            this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
            this.AutoSizeCheckBox.TabIndex = 0;
            this.AutoSizeCheckBox.Text = "Auto Size";
            // 
            // ForeColorPicker
            // 
            this.ForeColorPicker.Color = System.Drawing.Color.Empty;
            this.ForeColorPicker.Location = new System.Drawing.Point(64, 64);
            this.ForeColorPicker.Name = "ForeColorPicker";
            this.ForeColorPicker.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.BackColorPicker;
            this.label1.Location = new System.Drawing.Point(7, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 18);
            this.label1.Text = "Back Color";
            this.label1.LoadingEnd();
            // 
            // BackColorPicker
            // 
            this.BackColorPicker.Color = System.Drawing.Color.Empty;
            this.BackColorPicker.Location = new System.Drawing.Point(64, 88);
            this.BackColorPicker.Name = "BackColorPicker";
            this.BackColorPicker.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.LoadingBegin();
            this.label4.FocusControl = this.ForeColorPicker;
            this.label4.Location = new System.Drawing.Point(9, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 18);
            this.label4.Text = "Fore Color";
            this.label4.LoadingEnd();
            // 
            // SwitchRotaryEditorPlugIn
            // 
            this.Controls.Add(this.ForeColorPicker);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BackColorPicker);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.AutoSizeCheckBox);
            this.Controls.Add(this.FontButton);
            this.Controls.Add(this.RotationComboBox);
            this.Controls.Add(this.label6);
            this.Name = "SwitchRotaryEditorPlugIn";
            this.Size = new System.Drawing.Size(432, 120);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Expects Value to hold a SwitchRotary and copies its settings into the page's inputs.
        /// </summary>
        public override void Upload()
		{
			Solvonex.Instrumentation.Standard.SwitchRotary localControl = Value as Solvonex.Instrumentation.Standard.SwitchRotary;

			FontButton.Font = localControl.Font;
            // The rotation enum's integer value is used directly as the list index, so the entries
            // loaded by Setup have to sit in enum value order.
            RotationComboBox.SelectedIndex = (int)localControl.Rotation;
			BackColorPicker.Color = localControl.BackColor;
			ForeColorPicker.Color = localControl.ForeColor;
			AutoSizeCheckBox.Checked = localControl.AutoSize;

		}

		/// <summary>
		/// Writes the inputs back to the same control in the opposite direction from Upload.
		/// </summary>
		public override void Download()
		{
			Solvonex.Instrumentation.Standard.SwitchRotary localControl = Value as Solvonex.Instrumentation.Standard.SwitchRotary;

			localControl.Font = FontButton.Font;
			localControl.BackColor = BackColorPicker.Color;
			localControl.ForeColor = ForeColorPicker.Color;
            // The same index-to-enum correspondence as in Upload applies here in reverse.
            localControl.Rotation = (RotationQuad)RotationComboBox.SelectedIndex;
			localControl.AutoSize = AutoSizeCheckBox.Checked;

		}

		/// <summary>
		/// LoadEnums fills the combo box from the RotationQuad type; Upload selects by index, so it
		/// depends on this having run.
		/// </summary>
		public void Setup()
		{
			LoadEnums(typeof(RotationQuad), RotationComboBox);
		}

        /// <summary>
        /// Each page is added and then named through the last index, so the tab name lands on the
        /// page just added.
        /// </summary>
        public override void CreatePlugIns()
        {
            base.CreatePlugIns();

            //ValueInteger
            PlugIns.Add(new ValueIntegerEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Value";

            //Pointer
            PlugIns.Add(new PointerSwitchRotaryEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Pointer";

            //Items
            PlugIns.Add(new ScaleDiscreetItemCollectionEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Items";

            //Scale Display
            PlugIns.Add(new ScaleDisplayDiscreetAngularEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Scale Display";

            //Scale Range
            PlugIns.Add(new ScaleRangeDiscreetAngularEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Scale Range";

            //UIControl
            PlugIns.Add(new UIControlSwitchRotaryEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "UI Control";
            
            //Border
            PlugIns.Add(new BorderControlEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Border";

        }

        /// <summary>
        /// Positions 0 to 6 must match the add order in CreatePlugIns: Value, Pointer, Items,
        /// ScaleDisplay, ScaleRange, UIControl, Border.
        /// </summary>
        public override void SetSubPlugInsValue()
        {
            PlugIns[0].Value = (Value as Solvonex.Instrumentation.Standard.SwitchRotary).Value;
            PlugIns[1].Value = (Value as Solvonex.Instrumentation.Standard.SwitchRotary).Pointer;
            PlugIns[2].Value = (Value as Solvonex.Instrumentation.Standard.SwitchRotary).Items;
            PlugIns[3].Value = (Value as Solvonex.Instrumentation.Standard.SwitchRotary).ScaleDisplay;
            PlugIns[4].Value = (Value as Solvonex.Instrumentation.Standard.SwitchRotary).ScaleRange;
            PlugIns[5].Value = (Value as Solvonex.Instrumentation.Standard.SwitchRotary).UIControl;
            PlugIns[6].Value = (Value as Solvonex.Instrumentation.Standard.SwitchRotary).Border;
        }
    }
}
