/*
 * The discreet-scale page for the linear kind. It appends a direction combo under the shared
 * inputs and extends Upload and Download, after the base versions, to move the
 * ScaleDisplayDiscreetLinear's Direction.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
	/// <summary>
	/// The page of a ScaleDisplayDiscreetLinear
	/// </summary>
	[ToolboxItem(false), DesignerCategory("Form")]
	public class ScaleDisplayDiscreetLinearEditorPlugIn : ScaleDisplayDiscreetEditorPlugIn
	{
		private ComboBox DirectionComboBox;

		public ScaleDisplayDiscreetLinearEditorPlugIn()
		{
			this.DirectionComboBox = new ComboBox();
			this.DirectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// Placed at y 80, the first free row below Text Margin in the base's left column.
			// LoadEnums then makes each index equal its SideDirection value.
			AddInput(this, this.DirectionComboBox, "DirectionComboBox", "Direction", 96, 80, 80);
			this.Name = "ScaleDisplayDiscreetLinearEditorPlugIn";
			LoadEnums(typeof(SideDirection), DirectionComboBox);
		}

		public override void Upload()
		{
			base.Upload();
			DirectionComboBox.SelectedIndex = (int)(Value as ScaleDisplayDiscreetLinear).Direction;
		}

		public override void Download()
		{
			base.Download();
			(Value as ScaleDisplayDiscreetLinear).Direction = (SideDirection)DirectionComboBox.SelectedIndex;
		}
	}
}
