/*
 * Edits a SegmentsLedSpiral through a panel of controls. Upload copies the object's color, style,
 * off-segment flag, separation, thickness and width into the controls, and Download writes the
 * controls back to the same object. The constructor builds the controls and then fills the style
 * list from the SegmentsLedStyle enum. Upload and Download both depend on that list, because they
 * treat the list position as the enum's integer value.
 */
using System.Windows.Forms;

namespace Solvonex.Design
{
	[System.ComponentModel.DesignerCategory( "Form" )]
	[System.ComponentModel.ToolboxItem( false ) ]
	public class SegmentsLedSpiralEditorPlugIn : PlugInStandard
	{
		#region Private Data

		private System.Windows.Forms.ComboBox IndicatorLedBezelStyleComboBox;
		private Solvonex.Special.FocusLabel label2;
		private ComboBox StyleComboBox;
		private NumericUpDown WidthNumericUpDown;
		private Solvonex.Special.FocusLabel label9;
		private NumericUpDown ThicknessNumericUpDown;
		private Solvonex.Special.FocusLabel label8;
		private NumericUpDown SeperationNumericUpDown;
		private Solvonex.Special.FocusLabel label6;
		private Solvonex.Special.FocusLabel label7;
		private CheckBox ShowOffSegmentsCheckBox;
		private Solvonex.Design.Components.ColorPicker ColorPicker;
		// Required designer variable.
		private System.ComponentModel.Container components = null;

		#endregion

		#region Construction and Disposition

		public SegmentsLedSpiralEditorPlugIn()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent because it fills StyleComboBox, which must already
			// exist.
			Setup();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.IndicatorLedBezelStyleComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new Solvonex.Special.FocusLabel();
            this.StyleComboBox = new System.Windows.Forms.ComboBox();
            this.WidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label9 = new Solvonex.Special.FocusLabel();
            this.ThicknessNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label8 = new Solvonex.Special.FocusLabel();
            this.SeperationNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new Solvonex.Special.FocusLabel();
            this.ShowOffSegmentsCheckBox = new System.Windows.Forms.CheckBox();
            this.ColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label7 = new Solvonex.Special.FocusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.WidthNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThicknessNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeperationNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // IndicatorLedBezelStyleComboBox
            // 
            this.IndicatorLedBezelStyleComboBox.Location = new System.Drawing.Point(20, 30);
            this.IndicatorLedBezelStyleComboBox.Name = "IndicatorLedBezelStyleComboBox";
            this.IndicatorLedBezelStyleComboBox.Size = new System.Drawing.Size(121, 21);
            this.IndicatorLedBezelStyleComboBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.StyleComboBox;
            this.label2.Location = new System.Drawing.Point(220, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 18);
            this.label2.Text = "Style";
            this.label2.LoadingEnd();
            // 
            // StyleComboBox
            // 
            this.StyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StyleComboBox.ItemHeight = 13;
            this.StyleComboBox.Location = new System.Drawing.Point(248, 32);
            this.StyleComboBox.MaxDropDownItems = 20;
            this.StyleComboBox.Name = "StyleComboBox";
            this.StyleComboBox.Size = new System.Drawing.Size(144, 21);
            this.StyleComboBox.TabIndex = 5;
            // 
            // WidthNumericUpDown
            // 
            this.WidthNumericUpDown.Location = new System.Drawing.Point(72, 80);
            this.WidthNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
            this.WidthNumericUpDown.Name = "WidthNumericUpDown";
            this.WidthNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.WidthNumericUpDown.TabIndex = 3;
            this.WidthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.LoadingBegin();
            this.label9.FocusControl = this.WidthNumericUpDown;
            this.label9.Location = new System.Drawing.Point(40, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 18);
            this.label9.Text = "Width";
            this.label9.LoadingEnd();
            // 
            // ThicknessNumericUpDown
            // 
            this.ThicknessNumericUpDown.Location = new System.Drawing.Point(72, 56);
            this.ThicknessNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
            this.ThicknessNumericUpDown.Name = "ThicknessNumericUpDown";
            this.ThicknessNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.ThicknessNumericUpDown.TabIndex = 2;
            this.ThicknessNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.LoadingBegin();
            this.label8.FocusControl = this.ThicknessNumericUpDown;
            this.label8.Location = new System.Drawing.Point(19, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 18);
            this.label8.Text = "Thickness";
            this.label8.LoadingEnd();
            // 
            // SeperationNumericUpDown
            // 
            this.SeperationNumericUpDown.Location = new System.Drawing.Point(72, 32);
            this.SeperationNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
            this.SeperationNumericUpDown.Name = "SeperationNumericUpDown";
            this.SeperationNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.SeperationNumericUpDown.TabIndex = 1;
            this.SeperationNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.LoadingBegin();
            this.label6.FocusControl = this.SeperationNumericUpDown;
            this.label6.Location = new System.Drawing.Point(15, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 18);
            this.label6.Text = "Separation";
            this.label6.LoadingEnd();
            // 
            // ShowOffSegmentsCheckBox
            // 
            this.ShowOffSegmentsCheckBox.Location = new System.Drawing.Point(72, 0);
            this.ShowOffSegmentsCheckBox.Name = "ShowOffSegmentsCheckBox";
            this.ShowOffSegmentsCheckBox.Size = new System.Drawing.Size(128, 24);
            this.ShowOffSegmentsCheckBox.TabIndex = 0;
            this.ShowOffSegmentsCheckBox.Text = "Show Off Segments";
            // 
            // ColorPicker
            // 
            this.ColorPicker.Color = System.Drawing.Color.Empty;
            this.ColorPicker.Location = new System.Drawing.Point(72, 112);
            this.ColorPicker.Name = "ColorPicker";
            this.ColorPicker.Size = new System.Drawing.Size(144, 21);
            this.ColorPicker.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.LoadingBegin();
            this.label7.FocusControl = this.ColorPicker;
            this.label7.Location = new System.Drawing.Point(42, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 18);
            this.label7.Text = "Color";
            this.label7.LoadingEnd();
            // 
            // SegmentsLedSpiralEditorPlugIn
            // 
            this.Controls.Add(this.label2);
            this.Controls.Add(this.StyleComboBox);
            this.Controls.Add(this.WidthNumericUpDown);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ThicknessNumericUpDown);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.SeperationNumericUpDown);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ShowOffSegmentsCheckBox);
            this.Controls.Add(this.ColorPicker);
            this.Controls.Add(this.label7);
            this.Location = new System.Drawing.Point(10, 20);
            this.Name = "SegmentsLedSpiralEditorPlugIn";
            this.Size = new System.Drawing.Size(440, 144);
            ((System.ComponentModel.ISupportInitialize)(this.WidthNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThicknessNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeperationNumericUpDown)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		#region Public Interface

		/// <summary>
		/// Expects Value to hold a SegmentsLedSpiral; with any other type the as-cast yields null
		/// and the first property read throws. A NumericUpDown throws if given a number outside its
		/// Minimum to Maximum range, and Minimum is left at its default of 0 here.
		/// </summary>
		public override void Upload()
		{
			Solvonex.Classes.SegmentsLedSpiral segments = Value as Solvonex.Classes.SegmentsLedSpiral;

            ColorPicker.Color = segments.Color;
			// Selects by position, so a style whose integer value is 2 selects the third list
			// entry.
			StyleComboBox.SelectedIndex = ( int )segments.Style;
            ShowOffSegmentsCheckBox.Checked = segments.ShowOffSegments;
            SeperationNumericUpDown.Value = segments.Separation;
            ThicknessNumericUpDown.Value = segments.Thickness;
            WidthNumericUpDown.Value = segments.Width;
		}

		public override void Download()
		{
			Solvonex.Classes.SegmentsLedSpiral segments = Value as Solvonex.Classes.SegmentsLedSpiral;

            segments.Color = ColorPicker.Color;
            // Converts the selected position back to the enum; with nothing selected SelectedIndex
            // is -1 and that number is cast as it is.
            segments.Style = ( Solvonex.Types.SegmentsLedStyle )StyleComboBox.SelectedIndex;
            segments.ShowOffSegments = ShowOffSegmentsCheckBox.Checked;
            // The int casts drop any fractional part of the decimal values.
            segments.Separation = ( int )SeperationNumericUpDown.Value;
            segments.Thickness = ( int )ThicknessNumericUpDown.Value;
            segments.Width = ( int )WidthNumericUpDown.Value;
		}

		#endregion

		#region Private Functions

		private void Setup()
		{
			LoadEnums( typeof( Solvonex.Types.SegmentsLedStyle ), StyleComboBox );
		}

		#endregion
	}
}
