/*
 * The discreet-scale page for the angular kind. Its base builds the shared inputs, and this class
 * appends a call-out length spinner and a text alignment combo beneath them, then extends Upload
 * and Download to cover those two.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
	/// <summary>
	/// The page of a ScaleDisplayDiscreetAngular
	/// </summary>
	[ToolboxItem(false), DesignerCategory("Form")]
	public class ScaleDisplayDiscreetAngularEditorPlugIn : ScaleDisplayDiscreetEditorPlugIn
	{
		private NumericUpDown CallOutLengthNumericUpDown;
		private ComboBox TextAlignmentComboBox;

		public ScaleDisplayDiscreetAngularEditorPlugIn()
		{
			this.CallOutLengthNumericUpDown = new NumericUpDown();
			this.TextAlignmentComboBox = new ComboBox();
			this.TextAlignmentComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// The base constructor has already run, so these rows go at y 80 and 104, just below
			// Text Margin at 56, in the same column at x 96. The call-out spinner keeps the
			// default 0 to 100 range.
			AddInput(this, this.CallOutLengthNumericUpDown, "CallOutLengthNumericUpDown", "Call Out Length", 96, 80, 48);
			AddInput(this, this.TextAlignmentComboBox, "TextAlignmentComboBox", "Text Alignment", 96, 104, 80);
			this.Name = "ScaleDisplayDiscreetAngularEditorPlugIn";
			LoadEnums(typeof(StringAlignmentDiscreetAngular), TextAlignmentComboBox);
		}

		public override void Upload()
		{
			base.Upload();
			ScaleDisplayDiscreetAngular display = Value as ScaleDisplayDiscreetAngular;

			CallOutLengthNumericUpDown.Value = display.CallOutLength;
			TextAlignmentComboBox.SelectedIndex = (int)display.TextAlignment;
		}

		public override void Download()
		{
			base.Download();
			ScaleDisplayDiscreetAngular display = Value as ScaleDisplayDiscreetAngular;

			display.CallOutLength = (int)CallOutLengthNumericUpDown.Value;
			display.TextAlignment = (StringAlignmentDiscreetAngular)TextAlignmentComboBox.SelectedIndex;
		}
	}
}
