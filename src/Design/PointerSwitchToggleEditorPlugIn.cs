/*
 * Edits a PointerSwitchToggle: the height spinner sits on the page and the five bevel inputs sit
 * inside a group box at x 144. Upload reads the toggle in Value and its Bevel into the inputs, and
 * Download writes them back field for field.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Special;
using Solvonex.Types;

namespace Solvonex.Design
{
	/// <summary>
	/// The page of a PointerSwitchToggle: the lever's height and its bevel
	/// </summary>
	[DesignerCategory("Form")]
	[ToolboxItem(false)]
	public class PointerSwitchToggleEditorPlugIn : PlugInStandard
	{
		private FocusLabel label1;
		private FocusLabel label2;
		private FocusLabel label3;
		private FocusLabel label4;
		private NumericUpDown HeightNumericUpDown;
		private GroupBox groupBox1;
		private CheckBox BevelVisibleCheckBox;
		private ComboBox BevelStyleComboBox;
		private NumericUpDown BevelThicknessNumericUpDown;
		private FocusLabel label5;
		private Solvonex.Design.Components.ColorPicker BevelColorPicker;
		private NumericUpDown BevelMarginEdgeNumericUpDown;

		public PointerSwitchToggleEditorPlugIn()
		{
			InitializeComponent();
			// This runs after InitializeComponent so the combo exists; each item's index then
			// equals its BevelStyle value.
			LoadEnums(typeof(BevelStyle), BevelStyleComboBox);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			label1 = new FocusLabel();
			label2 = new FocusLabel();
			label3 = new FocusLabel();
			label4 = new FocusLabel();
			HeightNumericUpDown = new NumericUpDown();
			groupBox1 = new GroupBox();
			BevelVisibleCheckBox = new CheckBox();
			BevelStyleComboBox = new ComboBox();
			BevelThicknessNumericUpDown = new NumericUpDown();
			label5 = new FocusLabel();
			BevelColorPicker = new Solvonex.Design.Components.ColorPicker();
			BevelMarginEdgeNumericUpDown = new NumericUpDown();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// label1
			// 
			label1.FocusControl = HeightNumericUpDown;
			label1.Location = new System.Drawing.Point(8, 17);
			label1.Size = new System.Drawing.Size(56, 18);
			label1.Text = "Height %";
			// 
			// HeightNumericUpDown
			// 
			HeightNumericUpDown.Location = new System.Drawing.Point(64, 16);
			HeightNumericUpDown.Name = "HeightNumericUpDown";
			HeightNumericUpDown.Size = new System.Drawing.Size(48, 20);
			HeightNumericUpDown.TabIndex = 0;
			HeightNumericUpDown.TextAlign = HorizontalAlignment.Center;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(BevelVisibleCheckBox);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(BevelStyleComboBox);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(BevelThicknessNumericUpDown);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(BevelMarginEdgeNumericUpDown);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(BevelColorPicker);
			groupBox1.Location = new System.Drawing.Point(144, 0);
			groupBox1.Size = new System.Drawing.Size(200, 152);
			groupBox1.TabIndex = 1;
			groupBox1.Text = "Bevel";
			// 
			// BevelVisibleCheckBox
			// 
			BevelVisibleCheckBox.Location = new System.Drawing.Point(80, 16);
			BevelVisibleCheckBox.Name = "BevelVisibleCheckBox";
			BevelVisibleCheckBox.TabIndex = 0;
			BevelVisibleCheckBox.Text = "Visible";
			// 
			// label2, BevelStyleComboBox
			// 
			label2.FocusControl = BevelStyleComboBox;
			label2.Location = new System.Drawing.Point(8, 45);
			label2.Size = new System.Drawing.Size(72, 18);
			label2.Text = "Style";
			BevelStyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			BevelStyleComboBox.Location = new System.Drawing.Point(80, 44);
			BevelStyleComboBox.Name = "BevelStyleComboBox";
			BevelStyleComboBox.Size = new System.Drawing.Size(104, 21);
			BevelStyleComboBox.TabIndex = 1;
			// 
			// label3, BevelThicknessNumericUpDown
			// 
			label3.FocusControl = BevelThicknessNumericUpDown;
			label3.Location = new System.Drawing.Point(8, 71);
			label3.Size = new System.Drawing.Size(72, 18);
			label3.Text = "Thickness";
			BevelThicknessNumericUpDown.Location = new System.Drawing.Point(80, 70);
			BevelThicknessNumericUpDown.Maximum = int.MaxValue;
			BevelThicknessNumericUpDown.Name = "BevelThicknessNumericUpDown";
			BevelThicknessNumericUpDown.Size = new System.Drawing.Size(104, 20);
			BevelThicknessNumericUpDown.TabIndex = 2;
			// 
			// label4, BevelMarginEdgeNumericUpDown
			// 
			label4.FocusControl = BevelMarginEdgeNumericUpDown;
			label4.Location = new System.Drawing.Point(8, 97);
			label4.Size = new System.Drawing.Size(72, 18);
			label4.Text = "Margin Edge";
			BevelMarginEdgeNumericUpDown.Location = new System.Drawing.Point(80, 96);
			BevelMarginEdgeNumericUpDown.Name = "BevelMarginEdgeNumericUpDown";
			BevelMarginEdgeNumericUpDown.Size = new System.Drawing.Size(48, 20);
			BevelMarginEdgeNumericUpDown.TabIndex = 3;
			BevelMarginEdgeNumericUpDown.TextAlign = HorizontalAlignment.Center;
			// 
			// label5, BevelColorPicker
			// 
			label5.FocusControl = BevelColorPicker;
			label5.Location = new System.Drawing.Point(8, 123);
			label5.Size = new System.Drawing.Size(72, 18);
			label5.Text = "Color";
			BevelColorPicker.Location = new System.Drawing.Point(80, 122);
			BevelColorPicker.Name = "BevelColorPicker";
			BevelColorPicker.Size = new System.Drawing.Size(104, 21);
			BevelColorPicker.TabIndex = 4;
			// 
			// PointerSwitchToggleEditorPlugIn
			// 
			Controls.Add(label1);
			Controls.Add(HeightNumericUpDown);
			Controls.Add(groupBox1);
			Name = "PointerSwitchToggleEditorPlugIn";
			Size = new System.Drawing.Size(432, 160);
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion

		public override void Upload()
		{
			PointerSwitchToggle val = Value as PointerSwitchToggle;

			// Height and Margin Edge keep the spinner default of 0 to 100, which matches the
			// "Height %" caption, while Thickness goes up to int.MaxValue; a value outside its
			// range throws here.
			HeightNumericUpDown.Value = val.Height;
			BevelVisibleCheckBox.Checked = val.Bevel.Visible;
			BevelStyleComboBox.SelectedIndex = (int)val.Bevel.Style;
			BevelThicknessNumericUpDown.Value = val.Bevel.Thickness;
			BevelColorPicker.Color = val.Bevel.Color;
			BevelMarginEdgeNumericUpDown.Value = val.Bevel.MarginEdge;
		}

		public override void Download()
		{
			PointerSwitchToggle val = Value as PointerSwitchToggle;

			val.Height = (int)HeightNumericUpDown.Value;
			val.Bevel.Visible = BevelVisibleCheckBox.Checked;
			val.Bevel.Style = (BevelStyle)BevelStyleComboBox.SelectedIndex;
			val.Bevel.Thickness = (int)BevelThicknessNumericUpDown.Value;
			val.Bevel.Color = BevelColorPicker.Color;
			val.Bevel.MarginEdge = (int)BevelMarginEdgeNumericUpDown.Value;
		}
	}
}
