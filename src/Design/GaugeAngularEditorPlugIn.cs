/*
 * Edits the properties of a GaugeAngular through a WinForms panel and sub-editor tabs. Upload
 * copies the gauge's auto-size, font, colors, inner radius and rotation into the controls, and
 * Download writes them back. CreatePlugIns adds six sub-editors, each with a tab name.
 * SetSubPlugInsValue gives each of them the matching gauge sub-object by position, so the two
 * methods must list the sub-editors in the same order. GaugeAngularUITypeEditor supplies a new
 * panel of this type and the window title.
 */
using System;
using Solvonex.Classes;
using System.ComponentModel;

namespace Solvonex.Design
{
	//*****************************************

	[System.ComponentModel.DesignerCategory("Form")]
	[System.ComponentModel.ToolboxItem(false)]
	
	public class GaugeAngularEditorPlugIn : PlugInStandard
	{
		private System.Windows.Forms.CheckBox AutoSizeCheckBox;
		private System.Windows.Forms.NumericUpDown InnerRadiusNumericUpDown;
		private Solvonex.Special.FocusLabel label3;
		private Solvonex.Special.FocusLabel label6;
		private System.Windows.Forms.ComboBox RotationComboBox;
		private Solvonex.Special.FocusLabel label2;
		private Solvonex.Special.FocusLabel label1;
		private Solvonex.Special.FontButton FontButton;
		private Solvonex.Design.Components.ColorPicker ForeColorPicker;
		private Solvonex.Design.Components.ColorPicker BackColorPicker;
		private System.ComponentModel.Container components = null;

		public GaugeAngularEditorPlugIn()
		{
			// InitializeComponent must run before Setup, because Setup fills RotationComboBox,
			// which InitializeComponent creates.
			InitializeComponent();
			Setup();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FontButton = new Solvonex.Special.FontButton();
			this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
			this.InnerRadiusNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label3 = new Solvonex.Special.FocusLabel();
			this.label6 = new Solvonex.Special.FocusLabel();
			this.RotationComboBox = new System.Windows.Forms.ComboBox();
			this.ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.label2 = new Solvonex.Special.FocusLabel();
			this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.label1 = new Solvonex.Special.FocusLabel();
			((System.ComponentModel.ISupportInitialize)(this.InnerRadiusNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// FontButton
			// 
			this.FontButton.Location = new System.Drawing.Point(304, 56);
			this.FontButton.Name = "FontButton";
			this.FontButton.TabIndex = 4;
			this.FontButton.Text = "Font";
			// 
			// AutoSizeCheckBox
			// 
			this.AutoSizeCheckBox.Location = new System.Drawing.Point(72, 0);
			this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
			this.AutoSizeCheckBox.TabIndex = 0;
			this.AutoSizeCheckBox.Text = "Auto Size";
			// 
			// InnerRadiusNumericUpDown
			// 
			this.InnerRadiusNumericUpDown.Location = new System.Drawing.Point(304, 4);
			this.InnerRadiusNumericUpDown.Maximum = new decimal(new int[] {
																			  0,
																			  0,
																			  -2147483648,
																			  0});
			this.InnerRadiusNumericUpDown.Name = "InnerRadiusNumericUpDown";
			this.InnerRadiusNumericUpDown.Size = new System.Drawing.Size(48, 20);
			this.InnerRadiusNumericUpDown.TabIndex = 3;
			this.InnerRadiusNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.LoadingBegin();
			this.label3.FocusControl = this.InnerRadiusNumericUpDown;
			this.label3.Location = new System.Drawing.Point(238, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 18);
			this.label3.Text = "Inner Radius";
			this.label3.LoadingEnd();
			// 
			// label6
			// 
			this.label6.LoadingBegin();
			this.label6.FocusControl = this.RotationComboBox;
			this.label6.Location = new System.Drawing.Point(259, 88);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(45, 18);
			this.label6.Text = "Rotation";
			this.label6.LoadingEnd();
			// 
			// RotationComboBox
			// 
			this.RotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RotationComboBox.Location = new System.Drawing.Point(304, 88);
			this.RotationComboBox.Name = "RotationComboBox";
			this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
			this.RotationComboBox.TabIndex = 5;
			// 
			// ForeColorPicker
			// 
			this.ForeColorPicker.Color = System.Drawing.Color.Empty;
			this.ForeColorPicker.Location = new System.Drawing.Point(72, 64);
			this.ForeColorPicker.Name = "ForeColorPicker";
			this.ForeColorPicker.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.LoadingBegin();
			this.label2.FocusControl = this.ForeColorPicker;
			this.label2.Location = new System.Drawing.Point(17, 65);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 18);
			this.label2.Text = "Fore Color";
			this.label2.LoadingEnd();
			// 
			// BackColorPicker
			// 
			this.BackColorPicker.Color = System.Drawing.Color.Empty;
			this.BackColorPicker.Location = new System.Drawing.Point(72, 88);
			this.BackColorPicker.Name = "BackColorPicker";
			this.BackColorPicker.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.LoadingBegin();
			this.label1.FocusControl = this.BackColorPicker;
			this.label1.Location = new System.Drawing.Point(15, 89);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 18);
			this.label1.Text = "Back Color";
			this.label1.LoadingEnd();
			// 
			// GaugeAngularEditorPlugIn
			// 
			this.Controls.Add(this.ForeColorPicker);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.BackColorPicker);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.RotationComboBox);
			this.Controls.Add(this.InnerRadiusNumericUpDown);
			this.Controls.Add(this.AutoSizeCheckBox);
			this.Controls.Add(this.FontButton);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label6);
			this.Name = "GaugeAngularEditorPlugIn";
			this.Size = new System.Drawing.Size(432, 120);
			((System.ComponentModel.ISupportInitialize)(this.InnerRadiusNumericUpDown)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public override void Upload()
		{
			// Value must hold a GaugeAngular; otherwise gauge is null and the first property
			// access below throws.
			Solvonex.Instrumentation.Standard.GaugeAngular gauge = Value as Solvonex.Instrumentation.Standard.GaugeAngular;

			AutoSizeCheckBox.Checked = gauge.AutoSize;
			FontButton.Font = gauge.Font;
			BackColorPicker.Color = gauge.BackColor;
			ForeColorPicker.Color = gauge.ForeColor;
			InnerRadiusNumericUpDown.Value = gauge.InnerRadius;
			// The enum's integer value is used directly as the combo index. The combo items must
			// therefore follow the RotationQuad numeric order, so a rotation with value 2 selects
			// the third item.
			RotationComboBox.SelectedIndex = (int)gauge.Rotation;
		}

		public override void Download()
		{
			Solvonex.Instrumentation.Standard.GaugeAngular gauge = Value as Solvonex.Instrumentation.Standard.GaugeAngular;

			gauge.AutoSize = AutoSizeCheckBox.Checked;
			gauge.Font = FontButton.Font;
			gauge.BackColor = BackColorPicker.Color;
			gauge.ForeColor = ForeColorPicker.Color;
			gauge.InnerRadius = (int)InnerRadiusNumericUpDown.Value;
			// This is the reverse of the mapping in Upload. With no item selected, SelectedIndex
			// is -1, which casts to a RotationQuad value with no name.
			gauge.Rotation = (Solvonex.Types.RotationQuad)RotationComboBox.SelectedIndex;
		}

		public void Setup()
		{
			this.LoadEnums(typeof (Solvonex.Types.RotationQuad), RotationComboBox);
		}

		//***************************************************************************

		public override void CreatePlugIns()
		{
			// The base plug-ins are created first, and the six sub-editors are then appended after
			// them.
			base.CreatePlugIns();

			//create all the sub plugins

			PlugIns.Add(new PointerGaugeAngularCollectionEditorPlugIn());
			// Count - 1 addresses the sub-editor just added, so each TabName line must follow its
			// Add.
			PlugIns[PlugIns.Count - 1].TabName = "Pointers";

			PlugIns.Add(new ColorSectionCollectionEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Color Sections";

			PlugIns.Add(new ScaleDisplayAngularEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Scale Display";

			PlugIns.Add(new ScaleRangeAngularEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Scale Range";

			PlugIns.Add(new HubEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Hub";

			PlugIns.Add(new BorderControlEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Border";
		}

		/// <summary>
		/// Indices 0 to 5 follow the Add order in CreatePlugIns: Pointers, ColorSections,
		/// ScaleDisplay, ScaleRange, Hub, Border. Reordering either method without the other hands
		/// a sub-editor the wrong object.
		/// </summary>
		public override void SetSubPlugInsValue()
		{
			//assign the sub plugins values

			PlugIns[0].Value = (Value as Solvonex.Instrumentation.Standard.GaugeAngular).Pointers;
			PlugIns[1].Value = (Value as Solvonex.Instrumentation.Standard.GaugeAngular).ColorSections;
			PlugIns[2].Value = (Value as Solvonex.Instrumentation.Standard.GaugeAngular).ScaleDisplay;
			PlugIns[3].Value = (Value as Solvonex.Instrumentation.Standard.GaugeAngular).ScaleRange;
			PlugIns[4].Value = (Value as Solvonex.Instrumentation.Standard.GaugeAngular).Hub;
			PlugIns[5].Value = (Value as Solvonex.Instrumentation.Standard.GaugeAngular).Border;
		}
	}

	//***************************************************************************

	public class GaugeAngularUITypeEditor : UITypeEditorBase
	{
		protected override PlugInStandard CreatePlugIn()
		{
			// Each call returns a new panel, so no editor state is carried between editing
			// sessions.
			return new GaugeAngularEditorPlugIn();
		}

		protected override string Title
		{
			get
			{
				return "Gauge Angular Editor";
			}
		}
	}
}
