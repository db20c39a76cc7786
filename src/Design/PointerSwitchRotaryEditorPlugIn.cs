/*
 * Edits a PointerSwitchRotary through labelled style, colour, length and width inputs. Upload
 * copies the pointer in Value into them and Download copies them back in the same order;
 * PointerSwitchRotaryUITypeEditor hands out a new page from CreatePlugIn titled "Pointer Editor".
 */
using Solvonex.Classes;
using Solvonex.Types;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solvonex.Design
{
	[DesignerCategory("Form")]
	[ToolboxItem(false)]
	public class PointerSwitchRotaryEditorPlugIn : PlugInStandard
	{
		private Solvonex.Special.FocusLabel label1;
		private Solvonex.Special.FocusLabel label2;
		private Solvonex.Special.FocusLabel label3;
		private Solvonex.Special.FocusLabel label4;
		private System.Windows.Forms.ComboBox StyleComboBox;
		private Solvonex.Design.Components.ColorPicker ColorPicker;
		private System.Windows.Forms.NumericUpDown LengthNumericUpDown;
		private System.Windows.Forms.NumericUpDown WidthNumericUpDown;

		public PointerSwitchRotaryEditorPlugIn()
			: base()
		{
			InitializeComponent();
			// This has to follow InitializeComponent, which creates the combo. LoadEnums makes
			// each item's index equal its PointerStyleSwitchRotary value, so Upload and Download
			// cast SelectedIndex directly.
			LoadEnums(typeof(PointerStyleSwitchRotary), StyleComboBox);
		}

		private void InitializeComponent()
		{
			this.label1 = new Solvonex.Special.FocusLabel();
			this.label2 = new Solvonex.Special.FocusLabel();
			this.label3 = new Solvonex.Special.FocusLabel();
			this.label4 = new Solvonex.Special.FocusLabel();
			this.StyleComboBox = new System.Windows.Forms.ComboBox();
			this.ColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.LengthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.WidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.FocusControl = this.StyleComboBox;
			this.label1.Location = new System.Drawing.Point(30, 17);
			this.label1.Size = new System.Drawing.Size(34, 18);
			this.label1.Text = "Style";
			// 
			// StyleComboBox
			// 
			this.StyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StyleComboBox.Location = new System.Drawing.Point(64, 16);
			this.StyleComboBox.Name = "StyleComboBox";
			this.StyleComboBox.Size = new System.Drawing.Size(104, 21);
			this.StyleComboBox.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.FocusControl = this.ColorPicker;
			this.label2.Location = new System.Drawing.Point(30, 45);
			this.label2.Size = new System.Drawing.Size(34, 18);
			this.label2.Text = "Color";
			// 
			// ColorPicker
			// 
			this.ColorPicker.Location = new System.Drawing.Point(64, 44);
			this.ColorPicker.Name = "ColorPicker";
			this.ColorPicker.Size = new System.Drawing.Size(144, 21);
			this.ColorPicker.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.FocusControl = this.LengthNumericUpDown;
			this.label3.Location = new System.Drawing.Point(256, 17);
			this.label3.Size = new System.Drawing.Size(40, 18);
			this.label3.Text = "Length";
			// 
			// LengthNumericUpDown
			// 
			this.LengthNumericUpDown.Location = new System.Drawing.Point(296, 16);
			this.LengthNumericUpDown.Maximum = 1000;
			this.LengthNumericUpDown.Name = "LengthNumericUpDown";
			this.LengthNumericUpDown.Size = new System.Drawing.Size(48, 20);
			this.LengthNumericUpDown.TabIndex = 2;
			this.LengthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.FocusControl = this.WidthNumericUpDown;
			this.label4.Location = new System.Drawing.Point(256, 45);
			this.label4.Size = new System.Drawing.Size(40, 18);
			this.label4.Text = "Width";
			// 
			// WidthNumericUpDown
			// 
			this.WidthNumericUpDown.Location = new System.Drawing.Point(296, 44);
			this.WidthNumericUpDown.Maximum = 1000;
			this.WidthNumericUpDown.Name = "WidthNumericUpDown";
			this.WidthNumericUpDown.Size = new System.Drawing.Size(48, 20);
			this.WidthNumericUpDown.TabIndex = 3;
			this.WidthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// PointerSwitchRotaryEditorPlugIn
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.StyleComboBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ColorPicker);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.LengthNumericUpDown);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.WidthNumericUpDown);
			this.Name = "PointerSwitchRotaryEditorPlugIn";
			this.Size = new System.Drawing.Size(432, 96);
			this.ResumeLayout(false);
		}

		public override void Upload()
		{
			PointerSwitchRotary pointer = Value as PointerSwitchRotary;

			StyleComboBox.SelectedIndex = (int)pointer.Style;
			ColorPicker.Color = pointer.Color;
			// Both spinners run from 0 to 1000, so a length or width outside that range throws on
			// assignment.
			LengthNumericUpDown.Value = pointer.Length;
			WidthNumericUpDown.Value = pointer.Width;
		}

		public override void Download()
		{
			PointerSwitchRotary pointer = Value as PointerSwitchRotary;

			pointer.Style = (PointerStyleSwitchRotary)StyleComboBox.SelectedIndex;
			pointer.Color = ColorPicker.Color;
			pointer.Length = (int)LengthNumericUpDown.Value;
			pointer.Width = (int)WidthNumericUpDown.Value;
		}
	}

	public class PointerSwitchRotaryUITypeEditor : UITypeEditorBase
	{
		protected override PlugInStandard CreatePlugIn()
		{
			return new PointerSwitchRotaryEditorPlugIn();
		}

		protected override string Title
		{
			get
			{
				return "Pointer Editor";
			}
		}
	}
}
