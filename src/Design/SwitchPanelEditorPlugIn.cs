/*
 * Edits a SwitchPanel's auto-size flag, back color, font and rotation on its own page, and hands
 * its Panel, Pointer and UIControl to three child pages. CreatePlugIns adds those pages in a fixed
 * order. SetSubPlugInsValue later addresses them by position, so the two methods must keep the
 * same order.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Special;
using Solvonex.Types;
using Solvonex.Instrumentation.Standard;

namespace Solvonex.Design
{
	/// <summary>
	/// The page of a SwitchPanel, with its Panel, Pointer and UIControl on tabs
	/// </summary>
	[DesignerCategory("Form")]
	[ToolboxItem(false)]
	public class SwitchPanelEditorPlugIn : PlugInStandard
	{
		private FocusLabel label1;
		private FocusLabel label2;
		private ComboBox RotationComboBox;
		private CheckBox AutoSizeCheckBox;
		private Solvonex.Design.Components.ColorPicker BackColorPicker;
		private FontButton FontButton;

		public SwitchPanelEditorPlugIn()
		{
			InitializeComponent();
			// This fills the rotation list once the combo box exists. Upload and Download map
			// RotationQuad values straight to list indices, so the list must follow the enum's
			// value order from zero.
			LoadEnums(typeof(RotationQuad), RotationComboBox);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			label1 = new FocusLabel();
			label2 = new FocusLabel();
			RotationComboBox = new ComboBox();
			AutoSizeCheckBox = new CheckBox();
			BackColorPicker = new Solvonex.Design.Components.ColorPicker();
			FontButton = new FontButton();
			SuspendLayout();
			// 
			// AutoSizeCheckBox
			// 
			AutoSizeCheckBox.Location = new System.Drawing.Point(72, 0);
			AutoSizeCheckBox.Name = "AutoSizeCheckBox";
			AutoSizeCheckBox.TabIndex = 0;
			AutoSizeCheckBox.Text = "Auto Size";
			// 
			// label1
			// 
			label1.FocusControl = BackColorPicker;
			label1.Location = new System.Drawing.Point(15, 65);
			label1.Size = new System.Drawing.Size(57, 18);
			label1.Text = "Back Color";
			// 
			// BackColorPicker
			// 
			BackColorPicker.Location = new System.Drawing.Point(72, 64);
			BackColorPicker.Name = "BackColorPicker";
			BackColorPicker.TabIndex = 1;
			// 
			// FontButton
			// 
			FontButton.Location = new System.Drawing.Point(304, 32);
			FontButton.Name = "FontButton";
			FontButton.TabIndex = 2;
			FontButton.Text = "Font";
			// 
			// label2
			// 
			label2.FocusControl = RotationComboBox;
			label2.Location = new System.Drawing.Point(259, 64);
			label2.Size = new System.Drawing.Size(45, 18);
			label2.Text = "Rotation";
			// 
			// RotationComboBox
			// 
			RotationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			RotationComboBox.Location = new System.Drawing.Point(304, 64);
			RotationComboBox.Name = "RotationComboBox";
			RotationComboBox.Size = new System.Drawing.Size(121, 21);
			RotationComboBox.TabIndex = 3;
			// 
			// SwitchPanelEditorPlugIn
			// 
			Controls.Add(AutoSizeCheckBox);
			Controls.Add(label1);
			Controls.Add(BackColorPicker);
			Controls.Add(FontButton);
			Controls.Add(label2);
			Controls.Add(RotationComboBox);
			Name = "SwitchPanelEditorPlugIn";
			Size = new System.Drawing.Size(432, 96);
			ResumeLayout(false);
		}
		#endregion

		public override void Upload()
		{
			SwitchPanel val = Value as SwitchPanel;

			AutoSizeCheckBox.Checked = val.AutoSize;
			BackColorPicker.Color = val.BackColor;
			FontButton.Font = val.Font;
			RotationComboBox.SelectedIndex = (int)val.Rotation;
		}

		public override void Download()
		{
			SwitchPanel val = Value as SwitchPanel;

			val.AutoSize = AutoSizeCheckBox.Checked;
			val.BackColor = BackColorPicker.Color;
			val.Font = FontButton.Font;
			val.Rotation = (RotationQuad)RotationComboBox.SelectedIndex;
		}

		public override void CreatePlugIns()
		{
			base.CreatePlugIns();
			PlugIns.Add(new SwitchPanelPanelEditorPlugIn());
			// Count - 1 is the page just added, so each TabName goes to the page created on the
			// line before it.
			PlugIns[PlugIns.Count - 1].TabName = "Panel";
			PlugIns.Add(new PointerSwitchPanelEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Pointer";
			PlugIns.Add(new UIControlSwitchPanelEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "UI Control";
		}

		public override void SetSubPlugInsValue()
		{
			// Positions 0, 1 and 2 assume the Panel, Pointer and UI Control pages are the first
			// three entries. That holds only if base.CreatePlugIns adds no pages before them.
			// Value must be a SwitchPanel, or the cast yields null and the read throws.
			PlugIns[0].Value = (Value as SwitchPanel).Panel;
			PlugIns[1].Value = (Value as SwitchPanel).Pointer;
			PlugIns[2].Value = (Value as SwitchPanel).UIControl;
		}
	}
}
