/*
 * Provides the panel shown by the Digits editor: a count spinner, a back-style list and four color
 * pickers, all bound to an OdometerDigits object held in the base's Value. The constructor builds
 * the controls and then fills the style list. Upload copies the object's properties into the
 * controls, and Download writes them back, so the two must stay in step whenever a property is
 * added.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Solvonex.Special;
using Solvonex.Classes;
using Solvonex.Types;
using Solvonex.Design.Components;

namespace Solvonex.Design
{
    [ToolboxItem(false)]
	[DesignerCategory("Form")]
    public class OdometerDigitsEditorPlugIn : PlugInStandard
	{
		private NumericUpDown CountNumericUpDown;
		private FocusLabel label1;
		private GroupBox groupBox1;
		private FocusLabel label6;
		private FocusLabel label3;
		private FocusLabel label2;
		private ComboBox BackStyleComboBox;
		private FocusLabel label4;
		private FocusLabel label5;
		private ColorPicker BackColor2Picker;
		private ColorPicker BackColor1Picker;
		private ColorPicker ForeColorPicker;
		private ColorPicker BorderColorPicker;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public OdometerDigitsEditorPlugIn()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // This runs after InitializeComponent because it fills BackStyleComboBox, which must
            // exist by then.
            Setup();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.CountNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label1 = new Solvonex.Special.FocusLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.BackStyleComboBox = new System.Windows.Forms.ComboBox();
			this.label6 = new Solvonex.Special.FocusLabel();
			this.label3 = new Solvonex.Special.FocusLabel();
			this.BackColor2Picker = new Solvonex.Design.Components.ColorPicker();
			this.label2 = new Solvonex.Special.FocusLabel();
			this.BackColor1Picker = new Solvonex.Design.Components.ColorPicker();
			this.label4 = new Solvonex.Special.FocusLabel();
			this.ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.BorderColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.label5 = new Solvonex.Special.FocusLabel();
			((System.ComponentModel.ISupportInitialize)(this.CountNumericUpDown)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// CountNumericUpDown
			// 
			this.CountNumericUpDown.Location = new System.Drawing.Point(80, 0);
			this.CountNumericUpDown.Maximum = new Decimal(new int[] {
																		0,
																		0,
																		-2147483648,
																		0});
			this.CountNumericUpDown.Name = "CountNumericUpDown";
			this.CountNumericUpDown.Size = new System.Drawing.Size(48, 20);
			this.CountNumericUpDown.TabIndex = 0;
			this.CountNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.LoadingBegin();
            this.label1.FocusControl = this.CountNumericUpDown;
			this.label1.Location = new System.Drawing.Point(47, -1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 18);
			this.label1.Text = "Count";
			this.label1.LoadingEnd();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.BackStyleComboBox);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.BackColor2Picker);
			this.groupBox1.Controls.Add(this.BackColor1Picker);
			this.groupBox1.Location = new System.Drawing.Point(240, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(208, 104);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Back";
			// 
			// BackStyleComboBox
			// 
			this.BackStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BackStyleComboBox.Location = new System.Drawing.Point(56, 16);
			this.BackStyleComboBox.Name = "BackStyleComboBox";
			this.BackStyleComboBox.Size = new System.Drawing.Size(140, 21);
			this.BackStyleComboBox.TabIndex = 0;
			// 
			// label6
			// 
			this.label6.LoadingBegin();
			this.label6.FocusControl = this.BackStyleComboBox;
			this.label6.Location = new System.Drawing.Point(28, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(28, 18);
			this.label6.Text = "Style";
			this.label6.LoadingEnd();
			// 
			// label3
			// 
			this.label3.LoadingBegin();
			this.label3.FocusControl = this.BackColor2Picker;
			this.label3.Location = new System.Drawing.Point(17, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(39, 18);
			this.label3.Text = "Color 2";
			this.label3.LoadingEnd();
			// 
			// BackColor2Picker
			// 
			this.BackColor2Picker.Color = System.Drawing.Color.Empty;
			this.BackColor2Picker.Location = new System.Drawing.Point(56, 72);
			this.BackColor2Picker.Name = "BackColor2Picker";
			this.BackColor2Picker.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.LoadingBegin();
			this.label2.FocusControl = this.BackColor1Picker;
			this.label2.Location = new System.Drawing.Point(17, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 18);
			this.label2.Text = "Color 1";
			this.label2.LoadingEnd();
			// 
			// BackColor1Picker
			// 
			this.BackColor1Picker.Color = System.Drawing.Color.Empty;
			this.BackColor1Picker.Location = new System.Drawing.Point(56, 48);
			this.BackColor1Picker.Name = "BackColor1Picker";
			this.BackColor1Picker.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.LoadingBegin();
			this.label4.FocusControl = this.ForeColorPicker;
			this.label4.Location = new System.Drawing.Point(25, 49);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(55, 18);
			this.label4.Text = "Fore Color";
			this.label4.LoadingEnd();
			// 
			// ForeColorPicker
			// 
			this.ForeColorPicker.Color = System.Drawing.Color.Empty;
			this.ForeColorPicker.Location = new System.Drawing.Point(80, 48);
			this.ForeColorPicker.Name = "ForeColorPicker";
			this.ForeColorPicker.TabIndex = 1;
			// 
			// BorderColorPicker
			// 
			this.BorderColorPicker.Color = System.Drawing.Color.Empty;
			this.BorderColorPicker.Location = new System.Drawing.Point(80, 72);
			this.BorderColorPicker.Name = "BorderColorPicker";
			this.BorderColorPicker.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.LoadingBegin();
			this.label5.FocusControl = this.BorderColorPicker;
			this.label5.Location = new System.Drawing.Point(14, 73);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 18);
			this.label5.Text = "Border Color";
			this.label5.LoadingEnd();
			// 
			// OdometerDigitsEditorPlugIn
			// 
			this.Controls.Add(this.label4);
			this.Controls.Add(this.BorderColorPicker);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.ForeColorPicker);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CountNumericUpDown);
			this.Name = "OdometerDigitsEditorPlugIn";
			this.Size = new System.Drawing.Size(464, 112);
			((System.ComponentModel.ISupportInitialize)(this.CountNumericUpDown)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        public override void Upload()
        {
            // Value must hold an OdometerDigits. ForeColor and BackColor2 are read through their
            // getters, so an inherited color shows up here as the control's concrete color.
            OdometerDigits digits = Value as OdometerDigits;

            BackColor1Picker.Color = digits.BackColor1;
            BackColor2Picker.Color = digits.BackColor2;
            BorderColorPicker.Color = digits.BorderColor;
            ForeColorPicker.Color = digits.ForeColor;
            // NumericUpDown throws if Count lies outside its Minimum and Maximum.
            CountNumericUpDown.Value = digits.Count;

            // The enum's integer value is used as the list index, so LoadEnums has to add the
            // items in enum-value order.
            BackStyleComboBox.SelectedIndex = (int)digits.BackStyle;
        }

        public override void Download()
        {
            OdometerDigits digits = Value as OdometerDigits;

            digits.BackColor1 = BackColor1Picker.Color;
            digits.BackColor2 = BackColor2Picker.Color;
            digits.BorderColor = BorderColorPicker.Color;
            // Writing back an unchanged inherited ForeColor does nothing, because the setter
            // compares through the getter, so the color keeps following the control.
            digits.ForeColor = ForeColorPicker.Color;
            digits.Count = (int)CountNumericUpDown.Value;

            digits.BackStyle = (OdometerBackStyle)BackStyleComboBox.SelectedIndex;

        }

        private void Setup()
        {
            LoadEnums(typeof(OdometerBackStyle), BackStyleComboBox); 
        }
    }
}
