/*
 * Edits the look of a seven-segment display: segment size and separation in spin boxes, on and off
 * colors in pickers, and check boxes for the automatic off color and for showing unlit segments.
 * Upload copies all six settings from the Segment7 in Value into the controls, and Download copies
 * them back in the same order.
 */
#region Using

using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Special;
using Solvonex.Design.Components;

#endregion Using

namespace Solvonex.Design
{
    #region Segment7EditorPlugIn

    /// <summary>
    /// The page of a seven-segment control's segments
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class Segment7EditorPlugIn : PlugInStandard
    {
        private NumericUpDown SizeNumericUpDown;
        private NumericUpDown SeparationNumericUpDown;
        private ColorPicker ColorOnPicker;
        private ColorPicker ColorOffPicker;
        private CheckBox ColorOffAutoCheckBox;
        private CheckBox ShowOffSegmentsCheckBox;
        private FocusLabel label1;
        private FocusLabel label2;
        private FocusLabel label3;
        private FocusLabel label4;

        #region Segment7EditorPlugIn()

        public Segment7EditorPlugIn()
        {
            InitializeComponent();
        }

        #endregion Segment7EditorPlugIn()

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.SizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SeparationNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ColorOnPicker = new Solvonex.Design.Components.ColorPicker();
            this.ColorOffPicker = new Solvonex.Design.Components.ColorPicker();
            this.ColorOffAutoCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowOffSegmentsCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new Solvonex.Special.FocusLabel();
            this.label2 = new Solvonex.Special.FocusLabel();
            this.label3 = new Solvonex.Special.FocusLabel();
            this.label4 = new Solvonex.Special.FocusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.SizeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeparationNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SizeNumericUpDown
            // 
            this.SizeNumericUpDown.Location = new System.Drawing.Point(88, 16);
            this.SizeNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.SizeNumericUpDown.Name = "SizeNumericUpDown";
            this.SizeNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.SizeNumericUpDown.TabIndex = 0;
            this.SizeNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SeparationNumericUpDown
            // 
            this.SeparationNumericUpDown.Location = new System.Drawing.Point(88, 40);
            this.SeparationNumericUpDown.Name = "SeparationNumericUpDown";
            this.SeparationNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.SeparationNumericUpDown.TabIndex = 1;
            this.SeparationNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ColorOnPicker
            // 
            this.ColorOnPicker.Location = new System.Drawing.Point(264, 16);
            this.ColorOnPicker.Name = "ColorOnPicker";
            this.ColorOnPicker.TabIndex = 2;
            // 
            // ColorOffPicker
            // 
            this.ColorOffPicker.Location = new System.Drawing.Point(264, 40);
            this.ColorOffPicker.Name = "ColorOffPicker";
            this.ColorOffPicker.TabIndex = 3;
            // 
            // ColorOffAutoCheckBox
            // 
            this.ColorOffAutoCheckBox.Location = new System.Drawing.Point(264, 72);
            this.ColorOffAutoCheckBox.Name = "ColorOffAutoCheckBox";
            this.ColorOffAutoCheckBox.Size = new System.Drawing.Size(120, 24);
            this.ColorOffAutoCheckBox.TabIndex = 4;
            this.ColorOffAutoCheckBox.Text = "Color Off Auto";
            // 
            // ShowOffSegmentsCheckBox
            // 
            this.ShowOffSegmentsCheckBox.Location = new System.Drawing.Point(264, 96);
            this.ShowOffSegmentsCheckBox.Name = "ShowOffSegmentsCheckBox";
            this.ShowOffSegmentsCheckBox.Size = new System.Drawing.Size(136, 24);
            this.ShowOffSegmentsCheckBox.TabIndex = 5;
            this.ShowOffSegmentsCheckBox.Text = "Show Off Segments";
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.SizeNumericUpDown;
            this.label1.Location = new System.Drawing.Point(60, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 18);
            this.label1.Text = "Size";
            this.label1.LoadingEnd();
            // 
            // label2
            // 
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.SeparationNumericUpDown;
            this.label2.Location = new System.Drawing.Point(30, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 18);
            this.label2.Text = "Separation";
            this.label2.LoadingEnd();
            // 
            // label3
            // 
            this.label3.LoadingBegin();
            this.label3.FocusControl = this.ColorOnPicker;
            this.label3.Location = new System.Drawing.Point(212, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 18);
            this.label3.Text = "Color On";
            this.label3.LoadingEnd();
            // 
            // label4
            // 
            this.label4.LoadingBegin();
            this.label4.FocusControl = this.ColorOffPicker;
            this.label4.Location = new System.Drawing.Point(212, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 18);
            this.label4.Text = "Color Off";
            this.label4.LoadingEnd();
            // 
            // Segment7EditorPlugIn
            // 
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ShowOffSegmentsCheckBox);
            this.Controls.Add(this.ColorOffAutoCheckBox);
            this.Controls.Add(this.ColorOffPicker);
            this.Controls.Add(this.ColorOnPicker);
            this.Controls.Add(this.SeparationNumericUpDown);
            this.Controls.Add(this.SizeNumericUpDown);
            this.Name = "Segment7EditorPlugIn";
            this.Size = new System.Drawing.Size(440, 136);
            ((System.ComponentModel.ISupportInitialize)(this.SizeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeparationNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        #region Upload()

        public override void Upload()
        {
            Segment7 s = Value as Segment7;

            // NumericUpDown throws when given a value outside its range. Size must therefore lie
            // between the Minimum of 1 and the default Maximum of 100, and Separation between 0
            // and 100.
            SizeNumericUpDown.Value = s.Size;
            SeparationNumericUpDown.Value = s.Separation;
            ColorOnPicker.Color = s.ColorOn;
            ColorOffPicker.Color = s.ColorOff;
            ColorOffAutoCheckBox.Checked = s.ColorOffAuto;
            ShowOffSegmentsCheckBox.Checked = s.ShowOffSegments;
        }

        #endregion Upload()

        #region Download()

        public override void Download()
        {
            Segment7 s = Value as Segment7;

            // The spin boxes hold decimal values, so each is cast to int for the Segment7
            // properties.
            s.Size = (int)SizeNumericUpDown.Value;
            s.Separation = (int)SeparationNumericUpDown.Value;
            s.ColorOn = ColorOnPicker.Color;
            s.ColorOff = ColorOffPicker.Color;
            s.ColorOffAuto = ColorOffAutoCheckBox.Checked;
            s.ShowOffSegments = ShowOffSegmentsCheckBox.Checked;
        }

        #endregion Download()
    }

    #endregion Segment7EditorPlugIn
}
