using System.Windows.Forms;


using Solvonex;
using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
	[System.ComponentModel.DesignerCategoryAttribute("Form")]
	[System.ComponentModel.ToolboxItem(false)]
	public partial class PointerGaugeLinearEditorPlugIn : Solvonex.Design.PlugInStandard
	{
		public PointerGaugeLinearEditorPlugIn()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates StyleComboBox, and come before Upload
			// selects an entry by index.
			Setup();
		}

		public override void Upload()
		{
			Solvonex.Classes.PointerGaugeLinear pointer;
			pointer = Value as Solvonex.Classes.PointerGaugeLinear;
			VisibleCheckBox.Checked = pointer.Visible;
			// Margin and Size must lie within the ranges of their controls, or setting Value
			// throws.
			MarginNumericUpDown.Value = pointer.Margin;
			SizeNumericUpDown.Value = pointer.Size;
			// The index equals Style because LoadEnums lists the names by value from 0.
			StyleComboBox.SelectedIndex = (int)pointer.Style;
			ColorPicker.Color = pointer.Color;
		}

		public override void Download()
		{
			Solvonex.Classes.PointerGaugeLinear pointer;
			pointer = Value as Solvonex.Classes.PointerGaugeLinear;
			pointer.Visible = VisibleCheckBox.Checked;
			pointer.Margin = (int)MarginNumericUpDown.Value;
			pointer.Size = (int)SizeNumericUpDown.Value;			
			pointer.Style = (PointerStyleGauge)StyleComboBox.SelectedIndex;	
			pointer.Color = ColorPicker.Color;
		}

        private void Setup()
        {
            LoadEnums(typeof(Solvonex.Types.PointerStyleGauge), StyleComboBox);
        }

		/// <summary>
		/// Override this method to create any Plug Ins variables.
		/// NOTE: DO NOT create any controls here, they will not Get
		/// referenced on the Designer file.
		/// Any controls must be created in Visual Studio   
		/// </summary>
		public override void CreatePlugIns()
		{
			base.CreatePlugIns();

			PlugIns.Add (new ValueDoubleSimpleEditorPlugIn ());
			// The caption is set on the page just added, so pages added by the base keep theirs.
			this.PlugIns[PlugIns.Count-1].TabName = "Value";
		}

		public override void SetSubPlugInsValue()
		{
			// Index 0 is the ValueDoubleSimpleEditorPlugIn because the base adds no sub-pages; a
			// base that did would shift it.
			this.PlugIns[0].Value = (Value as Solvonex.Classes.PointerGaugeLinear).Value;
		}
	}
}
