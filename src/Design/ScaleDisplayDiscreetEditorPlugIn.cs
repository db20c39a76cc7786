/*
 * The base page of the discreet scales, laid out in code. A left column holds the visible flag,
 * margin and text margin; a Text group holds the active and inactive fonts and colours; a Markers
 * group holds the marker style, bevel style, size and colour. AddInput places each input with a
 * right-aligned label to its left, and subclasses use it to append rows under the left column.
 * Upload and Download move these values between the inputs and the ScaleDisplayDiscreet in Value,
 * including its Markers.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Special;
using Solvonex.Types;
using Solvonex.Design.Components;

namespace Solvonex.Design
{
	/// <summary>
	/// What the pages of the discreet scales share: visibility, margins, the labels' fonts and colours, and the marks
	/// </summary>
	[ToolboxItem(false), DesignerCategory("Form")]
	public class ScaleDisplayDiscreetEditorPlugIn : PlugInStandard
	{
		private CheckBox VisibleCheckBox;
		private NumericUpDown MarginNumericUpDown;
		private NumericUpDown TextMarginNumericUpDown;
		private FontButton TextActiveFontButton;
		private FontButton TextInactiveFontButton;
		private ColorPicker TextActiveForeColorPicker;
		private ColorPicker TextInactiveForeColorPicker;
		private ComboBox MarkersStyleComboBox;
		private ComboBox MarkersBevelStyleComboBox;
		private NumericUpDown MarkersSizeNumericUpDown;
		private ColorPicker MarkersColorPicker;

		public ScaleDisplayDiscreetEditorPlugIn()
		{
			InitializeComponent();
			LoadEnums(typeof(MarkerStyleLabel), MarkersStyleComboBox);
			// Both combos are filled after InitializeComponent creates them, so their indices
			// equal the MarkerStyleLabel and BevelStyle values cast in Upload and Download.
			LoadEnums(typeof(BevelStyle), MarkersBevelStyleComboBox);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			GroupBox textGroupBox = new GroupBox();
			GroupBox markersGroupBox = new GroupBox();
			this.VisibleCheckBox = new CheckBox();
			this.MarginNumericUpDown = new NumericUpDown();
			this.TextMarginNumericUpDown = new NumericUpDown();
			this.TextActiveFontButton = new FontButton();
			this.TextInactiveFontButton = new FontButton();
			this.TextActiveForeColorPicker = new ColorPicker();
			this.TextInactiveForeColorPicker = new ColorPicker();
			this.MarkersStyleComboBox = new ComboBox();
			this.MarkersBevelStyleComboBox = new ComboBox();
			this.MarkersSizeNumericUpDown = new NumericUpDown();
			this.MarkersColorPicker = new ColorPicker();
			this.SuspendLayout();

			this.VisibleCheckBox.Location = new System.Drawing.Point(96, 8);
			this.VisibleCheckBox.Name = "VisibleCheckBox";
			this.VisibleCheckBox.Text = "Visible";
			AddInput(this, this.MarginNumericUpDown, "MarginNumericUpDown", "Margin", 96, 32, 48);
			AddInput(this, this.TextMarginNumericUpDown, "TextMarginNumericUpDown", "Text Margin", 96, 56, 48);

			textGroupBox.Text = "Text";
			textGroupBox.Location = new System.Drawing.Point(184, 0);
			textGroupBox.Size = new System.Drawing.Size(160, 128);
			AddInput(textGroupBox, this.TextActiveFontButton, "TextActiveFontButton", "Active Font", 72, 16, 75);
			AddInput(textGroupBox, this.TextInactiveFontButton, "TextInactiveFontButton", "Inactive Font", 72, 44, 75);
			AddInput(textGroupBox, this.TextActiveForeColorPicker, "TextActiveForeColorPicker", "Active Color", 72, 72, 80);
			AddInput(textGroupBox, this.TextInactiveForeColorPicker, "TextInactiveForeColorPicker", "Inactive Color", 72, 98, 80);
			this.TextActiveFontButton.Text = "Font";
			this.TextInactiveFontButton.Text = "Font";

			markersGroupBox.Text = "Markers";
			markersGroupBox.Location = new System.Drawing.Point(352, 0);
			markersGroupBox.Size = new System.Drawing.Size(184, 128);
			AddInput(markersGroupBox, this.MarkersStyleComboBox, "MarkersStyleComboBox", "Style", 72, 16, 104);
			AddInput(markersGroupBox, this.MarkersBevelStyleComboBox, "MarkersBevelStyleComboBox", "Bevel Style", 72, 44, 104);
			AddInput(markersGroupBox, this.MarkersSizeNumericUpDown, "MarkersSizeNumericUpDown", "Size", 72, 72, 48);
			AddInput(markersGroupBox, this.MarkersColorPicker, "MarkersColorPicker", "Color", 72, 98, 80);
			this.MarkersStyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.MarkersBevelStyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

			this.Controls.Add(this.VisibleCheckBox);
			this.Controls.Add(textGroupBox);
			this.Controls.Add(markersGroupBox);
			this.Name = "ScaleDisplayDiscreetEditorPlugIn";
			this.Size = new System.Drawing.Size(544, 136);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Puts the input at (x, y) in the parent, with a label naming it at its left
		/// </summary>
		protected static void AddInput(Control parent, Control input, string name, string text, int x, int y, int width)
		{
			FocusLabel label = new FocusLabel();
			label.FocusControl = input;
			label.Text = text;
			label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			label.Location = new System.Drawing.Point(0, y);
			// The label spans from 0 to 4 pixels short of the input: with x = 96 it is 92 wide and
			// ends at 92, and the input starts at 96.
			label.Size = new System.Drawing.Size(x - 4, 20);
			input.Name = name;
			input.Location = new System.Drawing.Point(x, y);
			input.Width = width;
			parent.Controls.Add(label);
			parent.Controls.Add(input);
		}

		public override void Upload()
		{
			ScaleDisplayDiscreet display = Value as ScaleDisplayDiscreet;

			VisibleCheckBox.Checked = display.Visible;
			// Margin, Text Margin and Size keep the default spinner range of 0 to 100; a value
			// outside it throws here.
			MarginNumericUpDown.Value = display.Margin;
			TextMarginNumericUpDown.Value = display.TextMargin;
			TextActiveFontButton.Font = display.TextActiveFont;
			TextInactiveFontButton.Font = display.TextInactiveFont;
			TextActiveForeColorPicker.Color = display.TextActiveForeColor;
			TextInactiveForeColorPicker.Color = display.TextInactiveForeColor;
			MarkersStyleComboBox.SelectedIndex = (int)display.Markers.Style;
			MarkersBevelStyleComboBox.SelectedIndex = (int)display.Markers.BevelStyle;
			MarkersSizeNumericUpDown.Value = display.Markers.Size;
			MarkersColorPicker.Color = display.Markers.Color;
		}

		public override void Download()
		{
			ScaleDisplayDiscreet display = Value as ScaleDisplayDiscreet;

			display.Visible = VisibleCheckBox.Checked;
			display.Margin = (int)MarginNumericUpDown.Value;
			display.TextMargin = (int)TextMarginNumericUpDown.Value;
			display.TextActiveFont = TextActiveFontButton.Font;
			display.TextInactiveFont = TextInactiveFontButton.Font;
			display.TextActiveForeColor = TextActiveForeColorPicker.Color;
			display.TextInactiveForeColor = TextInactiveForeColorPicker.Color;
			display.Markers.Style = (MarkerStyleLabel)MarkersStyleComboBox.SelectedIndex;
			display.Markers.BevelStyle = (BevelStyle)MarkersBevelStyleComboBox.SelectedIndex;
			display.Markers.Size = (int)MarkersSizeNumericUpDown.Value;
			display.Markers.Color = MarkersColorPicker.Color;
		}
	}
}
