/*
 * Provides the tabbed property editor for a LedSpiral control. Widgets for auto-size, back color,
 * rotation and inner radius are filled from the edited LedSpiral in Upload and written back to it
 * in Download. CreatePlugIns adds five sub-plug-in tabs for value, segments, color sections, scale
 * range and border, and SetSubPlugInsValue hands each tab its matching sub-object by position.
 * LedSpiralUITypeEditor supplies a new plug-in and its caption.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Solvonex.Classes;
using Solvonex.Types;
using Solvonex.Instrumentation.Standard;
using Solvonex.Special;

namespace Solvonex.Design
{
	/// <summary>
	/// Summary description for LedSpiralEditorPlugIn.
	/// </summary>
	[ToolboxItem(false)]
	[DesignerCategory("Form")]
	public class LedSpiralEditorPlugIn : PlugInStandard
	{
        private System.Windows.Forms.CheckBox AutoSizeCheckBox;
        private Solvonex.Special.FocusLabel label6;
        private System.Windows.Forms.ComboBox RotationComboBox;
        private Solvonex.Special.FocusLabel label7;
        private System.Windows.Forms.NumericUpDown InnerRadiusNumericUpDown;
        private Solvonex.Special.FocusLabel label1;
        private Solvonex.Design.Components.ColorPicker BackColorPicker;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Constructor
		/// </summary>
		public LedSpiralEditorPlugIn()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			// Must follow InitializeComponent, because it fills RotationComboBox, which Upload
			// indexes by the RotationQuad value.
			Setup();
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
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
            this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.label6 = new Solvonex.Special.FocusLabel();
            this.RotationComboBox = new System.Windows.Forms.ComboBox();
            this.InnerRadiusNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new Solvonex.Special.FocusLabel();
            this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label1 = new Solvonex.Special.FocusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.InnerRadiusNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // AutoSizeCheckBox
            // 
            this.AutoSizeCheckBox.Location = new System.Drawing.Point(80, 0);
            this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
            this.AutoSizeCheckBox.TabIndex = 0;
            this.AutoSizeCheckBox.Text = "Auto Size";
            // 
            // label6
            // 
            this.label6.LoadingBegin();
            this.label6.FocusControl = this.RotationComboBox;
            this.label6.Location = new System.Drawing.Point(259, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 18);
            this.label6.Text = "Rotation";
            this.label6.LoadingEnd();
            // 
            // RotationComboBox
            // 
            this.RotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RotationComboBox.ItemHeight = 13;
            this.RotationComboBox.Location = new System.Drawing.Point(304, 64);
            this.RotationComboBox.Name = "RotationComboBox";
            this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
            this.RotationComboBox.TabIndex = 3;
            // 
            // InnerRadiusNumericUpDown
            // 
            this.InnerRadiusNumericUpDown.Location = new System.Drawing.Point(304, 24);
            this.InnerRadiusNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
            this.InnerRadiusNumericUpDown.Name = "InnerRadiusNumericUpDown";
            this.InnerRadiusNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.InnerRadiusNumericUpDown.TabIndex = 2;
            this.InnerRadiusNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.InnerRadiusNumericUpDown.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.LoadingBegin();
            this.label7.FocusControl = this.InnerRadiusNumericUpDown;
            this.label7.Location = new System.Drawing.Point(238, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 18);
            this.label7.Text = "Inner Radius";
            this.label7.LoadingEnd();
            // 
            // BackColorPicker
            // 
            this.BackColorPicker.Color = System.Drawing.Color.Empty;
            this.BackColorPicker.Location = new System.Drawing.Point(80, 64);
            this.BackColorPicker.Name = "BackColorPicker";
            this.BackColorPicker.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.BackColorPicker;
            this.label1.Location = new System.Drawing.Point(23, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 18);
            this.label1.Text = "Back Color";
            this.label1.LoadingEnd();
            // 
            // LedSpiralEditorPlugIn
            // 
            this.Controls.Add(this.BackColorPicker);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.InnerRadiusNumericUpDown);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.RotationComboBox);
            this.Controls.Add(this.AutoSizeCheckBox);
            this.Name = "LedSpiralEditorPlugIn";
            this.Size = new System.Drawing.Size(440, 104);
            ((System.ComponentModel.ISupportInitialize)(this.InnerRadiusNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Update Edtor Controls from Control
		/// </summary>
		public override void Upload()
		{
			LedSpiral spiral;
			spiral = Value as LedSpiral;

			AutoSizeCheckBox.Checked = spiral.AutoSize;
			BackColorPicker.Color = spiral.BackColor;
			RotationComboBox.SelectedIndex = (Int32) spiral.Rotation;
			// The radius must lie within the spinner's Minimum and Maximum, and Minimum is left at
			// its default of zero; NumericUpDown throws ArgumentOutOfRangeException for a value
			// outside that range.
			InnerRadiusNumericUpDown.Value = spiral.InnerRadius;
		}
		
		/// <summary>
		/// Update Control from Edtor Controls
		/// </summary>
		public override void Download()
		{
			LedSpiral spiral;
			spiral = Value as LedSpiral;

			spiral.AutoSize = AutoSizeCheckBox.Checked;
			spiral.BackColor = BackColorPicker.Color;
			// The selected index is taken as the RotationQuad value, matching the cast in Upload
			// and the value order in which Setup loads the items.
			spiral.Rotation = (RotationQuad) RotationComboBox.SelectedIndex;
			// The decimal is cast to Int32, which drops any fraction (30.9 becomes 30); with the
			// spinner's default of no decimal places the value is normally already whole.
			spiral.InnerRadius = (Int32) InnerRadiusNumericUpDown.Value;
		}

		/// <summary>
		/// Setup Edtor Controls
		/// </summary>
		public void Setup()
		{
			LoadEnums(typeof(RotationQuad), RotationComboBox);
		}

		/// <summary>
		/// Create and Store PlugIn Panels (one per tab/one tab per sub-property)
		/// </summary>
		public override void CreatePlugIns()
		{
			// Add Base Property Plugins
			base.CreatePlugIns();

			// SetSubPlugInsValue fills these five tabs by position, so any change to the order of
			// the Add calls here must be mirrored there.
			PlugIns.Add(new ValueDoubleSimpleEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Value";

			PlugIns.Add(new SegmentsLedSpiralEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Segments";

			PlugIns.Add(new ColorSectionCollectionEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Color Sections";

			PlugIns.Add(new ScaleRangeAngularEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Scale Range";

			PlugIns.Add(new BorderControlEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Border";
		}

		/// <summary>
		/// Set Sub-Plugin Page Values
		/// </summary>
		public override void SetSubPlugInsValue()
		{
			// Positions follow the Add order in CreatePlugIns: 0 Value, 1 Segments, 2
			// ColorSections, 3 ScaleRange, 4 Border.
			PlugIns[0].Value = (Value as LedSpiral).Value;
			PlugIns[1].Value = (Value as LedSpiral).Segments;
			PlugIns[2].Value = (Value as LedSpiral).ColorSections;
			PlugIns[3].Value = (Value as LedSpiral).ScaleRange;
			PlugIns[4].Value = (Value as LedSpiral).Border;
		}
	}

	/// <summary>
	/// Summary description for LedSpiralUITypeEditor.
	/// </summary>
	public class LedSpiralUITypeEditor : UITypeEditorBase
	{
		/// <summary>
		/// Create Editor PlugIn
		/// </summary>
		/// <returns></returns>
		protected override PlugInStandard CreatePlugIn()
		{
			// Each call returns a new plug-in with freshly built widgets and rotation choices.
			return new LedSpiralEditorPlugIn();
		}
		protected override string Title
		{
			get
			{
				return "Led Spiral Editor";
			}
		}
	}
}
