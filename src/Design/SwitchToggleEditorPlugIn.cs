/*
 * A property page for a SwitchToggle that edits auto size, back color and rotation. Upload fills
 * the controls from the toggle, and Download writes them back. CreatePlugIns adds four sub-pages:
 * Value, Switch, UI Control and Border. SetSubPlugInsValue gives each page its part of the toggle
 * by index, so both methods must keep the same order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Types;
using Solvonex.Special;
using Solvonex.Instrumentation.Standard;

namespace Solvonex.Design
{
	[DesignerCategory("Form")]
	[ToolboxItem(false)]
	public class SwitchToggleEditorPlugIn : PlugInStandard
	{
		private FocusLabel label6;
		private System.Windows.Forms.ComboBox RotationComboBox;
		private FocusLabel label1;
		private System.Windows.Forms.CheckBox AutoSizeCheckBox;
		private Solvonex.Design.Components.ColorPicker BackColorPicker;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public SwitchToggleEditorPlugIn()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must follow InitializeComponent, which creates the RotationComboBox that Setup
			// fills.
			Setup();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            label6 = new FocusLabel();
            RotationComboBox = new System.Windows.Forms.ComboBox();
            label1 = new FocusLabel();
            BackColorPicker = new Solvonex.Design.Components.ColorPicker();
            AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
            SuspendLayout();
            // 
            // label6
            // 
            label6.LoadingBegin();
            label6.FocusControl = RotationComboBox;
            label6.Location = new System.Drawing.Point(259, 64);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(45, 18);
            label6.Text = "Rotation";
            label6.LoadingEnd();
            // 
            // RotationComboBox
            // 
            RotationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            RotationComboBox.ItemHeight = 13;
            RotationComboBox.Location = new System.Drawing.Point(304, 64);
            RotationComboBox.Name = "RotationComboBox";
            RotationComboBox.Size = new System.Drawing.Size(121, 21);
            RotationComboBox.TabIndex = 2;
            // 
            // label1
            // 
            label1.LoadingBegin();
            label1.FocusControl = BackColorPicker;
            label1.Location = new System.Drawing.Point(15, 65);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(57, 18);
            label1.Text = "Back Color";
            label1.LoadingEnd();
            // 
            // BackColorPicker
            // 
            BackColorPicker.Color = System.Drawing.Color.Empty;
            BackColorPicker.Location = new System.Drawing.Point(72, 64);
            BackColorPicker.Name = "BackColorPicker";
            BackColorPicker.TabIndex = 1;
            // 
            // AutoSizeCheckBox
            // 
            AutoSizeCheckBox.Location = new System.Drawing.Point(72, 0);
            AutoSizeCheckBox.Name = "AutoSizeCheckBox";
            AutoSizeCheckBox.TabIndex = 0;
            AutoSizeCheckBox.Text = "Auto Size";
            // 
            // SwitchToggleEditorPlugIn
            // 
            Controls.Add(AutoSizeCheckBox);
            Controls.Add(label1);
            Controls.Add(BackColorPicker);
            Controls.Add(label6);
            Controls.Add(RotationComboBox);
            Name = "SwitchToggleEditorPlugIn";
            Size = new System.Drawing.Size(432, 96);
            ResumeLayout(false);
		}
        #endregion

		public override void Upload()
		{
			SwitchToggle val = (Value as SwitchToggle);

			AutoSizeCheckBox.Checked = val.AutoSize;
			// The enum's integer value is used as the list index, which relies on the items being
			// listed in RotationQuad value order.
			RotationComboBox.SelectedIndex = (Int32)val.Rotation;
			BackColorPicker.Color = val.BackColor;
		}

		public override void Download()
		{
            SwitchToggle val = (Value as SwitchToggle);

			val.AutoSize = AutoSizeCheckBox.Checked;
			val.BackColor = BackColorPicker.Color;
			// This undoes the cast in Upload by turning the selected position back into a
			// RotationQuad.
			val.Rotation = (RotationQuad)RotationComboBox.SelectedIndex;
		}

		public void Setup()
		{
			LoadEnums(typeof(RotationQuad), RotationComboBox);
		}

        public override void CreatePlugIns()
        {
            base.CreatePlugIns();
            // The order in which pages are added fixes their indices: 0 Value, 1 Switch, 2 UI
            // Control, 3 Border.
            PlugIns.Add(new ValueBooleanEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Value";
            PlugIns.Add(new PointerSwitchToggleEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Switch";
            PlugIns.Add(new UIControlSwitchToggleEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "UI Control";
            PlugIns.Add(new BorderControlEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Border";
        }

		public override void SetSubPlugInsValue()
		{
			// These indices match the add order in CreatePlugIns; changing that order means
			// changing these lines too.
			PlugIns[0].Value = (Value as SwitchToggle).Value;
			PlugIns[1].Value = (Value as SwitchToggle).Switch;
			PlugIns[2].Value = (Value as SwitchToggle).UIControl;
			PlugIns[3].Value = (Value as SwitchToggle).Border;
		}
	}
}
