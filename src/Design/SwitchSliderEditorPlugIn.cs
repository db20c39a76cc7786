/*
 * A property page that edits the top-level settings of a SwitchSlider: font, rotation, back and
 * fore colors, and auto size. The constructor builds the controls and then fills the rotation list
 * from the RotationQuad enum. Upload copies the slider's settings into the controls, and Download
 * writes the control values back into the same object. CreatePlugIns adds six sub-pages in a fixed
 * order. SetSubPlugInsValue hands each sub-page its part of the slider by position, so the two
 * methods must list the pages in the same order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Reflection;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Types;
using Solvonex.Special;
using Solvonex.Instrumentation.Standard;

namespace Solvonex.Design
{
	[DesignerCategory("Form")]
	[ToolboxItem(false)]
	public class SwitchSliderEditorPlugIn : PlugInStandard
	{	
		private FocusLabel label6;
		private ComboBox RotationComboBox;
		private CheckBox AutoSizeCheckBox;
		private FocusLabel label1;
		private FocusLabel label4;
		private FontButton FontButton;
		private Solvonex.Design.Components.ColorPicker ForeColorPicker;
		private Solvonex.Design.Components.ColorPicker BackColorPicker;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public SwitchSliderEditorPlugIn()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Setup must run after InitializeComponent, because it fills RotationComboBox, which
			// does not exist until then.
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
            RotationComboBox = new ComboBox();
            FontButton = new FontButton();
            AutoSizeCheckBox = new CheckBox();
            ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
            label1 = new FocusLabel();
            BackColorPicker = new Solvonex.Design.Components.ColorPicker();
            label4 = new FocusLabel();
            SuspendLayout();
            // 
            // label6
            // 
            label6.LoadingBegin();
            label6.FocusControl = RotationComboBox;
            label6.Location = new System.Drawing.Point(259, 88);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(45, 18);
            label6.Text = "Rotation";
            label6.LoadingEnd();
            // 
            // RotationComboBox
            // 
            RotationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            RotationComboBox.ItemHeight = 13;
            RotationComboBox.Location = new System.Drawing.Point(304, 88);
            RotationComboBox.Name = "RotationComboBox";
            RotationComboBox.Size = new System.Drawing.Size(121, 21);
            RotationComboBox.TabIndex = 4;
            // 
            // FontButton
            // 
            FontButton.Location = new System.Drawing.Point(304, 56);
            FontButton.Name = "FontButton";
            FontButton.Size = new System.Drawing.Size(72, 23);
            FontButton.TabIndex = 3;
            FontButton.Text = "Font";
            // 
            // AutoSizeCheckBox
            // 
            AutoSizeCheckBox.Location = new System.Drawing.Point(64, 0);
            AutoSizeCheckBox.Name = "AutoSizeCheckBox";
            AutoSizeCheckBox.TabIndex = 0;
            AutoSizeCheckBox.Text = "Auto Size";
            // 
            // ForeColorPicker
            // 
            ForeColorPicker.Color = System.Drawing.Color.Empty;
            ForeColorPicker.Location = new System.Drawing.Point(64, 64);
            ForeColorPicker.Name = "ForeColorPicker";
            ForeColorPicker.TabIndex = 1;
            // 
            // label1
            // 
            label1.LoadingBegin();
            label1.FocusControl = BackColorPicker;
            label1.Location = new System.Drawing.Point(7, 89);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(57, 18);
            label1.Text = "Back Color";
            label1.LoadingEnd();
            // 
            // BackColorPicker
            // 
            BackColorPicker.Color = System.Drawing.Color.Empty;
            BackColorPicker.Location = new System.Drawing.Point(64, 88);
            BackColorPicker.Name = "BackColorPicker";
            BackColorPicker.TabIndex = 2;
            // 
            // label4
            // 
            label4.LoadingBegin();
            label4.FocusControl = ForeColorPicker;
            label4.Location = new System.Drawing.Point(9, 65);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(55, 18);
            label4.Text = "Fore Color";
            label4.LoadingEnd();
            // 
            // SwitchSliderEditorPlugIn
            // 
            Controls.Add(ForeColorPicker);
            Controls.Add(label1);
            Controls.Add(BackColorPicker);
            Controls.Add(label4);
            Controls.Add(AutoSizeCheckBox);
            Controls.Add(FontButton);
            Controls.Add(RotationComboBox);
            Controls.Add(label6);
            Name = "SwitchSliderEditorPlugIn";
            Size = new System.Drawing.Size(432, 120);
            ResumeLayout(false);
		}
        #endregion

		public override void Upload()
		{
			SwitchSlider val = (Value as SwitchSlider);
			
			FontButton.Font = val.Font;
			// The rotation enum is cast to its integer and used as the list position, which
			// assumes each item's index equals its RotationQuad integer value.
			RotationComboBox.SelectedIndex = (Int32)val.Rotation;
			BackColorPicker.Color = val.BackColor;
			ForeColorPicker.Color = val.ForeColor;
			AutoSizeCheckBox.Checked = val.AutoSize;
		}

		public override void Download()
		{
            SwitchSlider val = (Value as SwitchSlider);

			val.Font = FontButton.Font;
			val.BackColor = BackColorPicker.Color;
			val.ForeColor = ForeColorPicker.Color;
			// This is the reverse of the cast in Upload: the selected position is turned back into
			// a RotationQuad, so both methods depend on the same item order.
			val.Rotation = (RotationQuad)RotationComboBox.SelectedIndex;
			val.AutoSize = AutoSizeCheckBox.Checked;
		}

		public void Setup()
		{
			LoadEnums(typeof(RotationQuad), RotationComboBox);
		}

        public override void CreatePlugIns()
        {
            base.CreatePlugIns();
            // Each sub-page is named right after it is added, by taking the last index of the
            // list.
            PlugIns.Add(new ValueIntegerEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Value";
            PlugIns.Add(new PointerSliderEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Pointer";
            PlugIns.Add(new ScaleDiscreetItemCollectionEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Items";
            PlugIns.Add(new ScaleDisplayDiscreetLinearEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Scale Display";
            PlugIns.Add(new UIControlSwitchSliderEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "UI Control";
            PlugIns.Add(new BorderControlEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Border";
        }

		public override void SetSubPlugInsValue()
		{
			// Indices 0 to 5 follow the order in which CreatePlugIns adds the pages (Value,
			// Pointer, Items, Scale Display, UI Control, Border). Inserting or reordering a page
			// there means updating these assignments too.
			PlugIns[0].Value = (Value as SwitchSlider).Value;
			PlugIns[1].Value = (Value as SwitchSlider).Pointer;
			PlugIns[2].Value = (Value as SwitchSlider).Items;
			PlugIns[3].Value = (Value as SwitchSlider).ScaleDisplay;
			PlugIns[4].Value = (Value as SwitchSlider).UIControl;
			PlugIns[5].Value = (Value as SwitchSlider).Border;
		}
	}
}
