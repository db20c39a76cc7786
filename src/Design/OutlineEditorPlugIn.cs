/*
 * Editor page for an Outline's color and thickness: Upload copies both from Value into a color
 * picker and a spinner, and Download writes them back into the same Outline.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;

namespace Solvonex.Design
{
    #region OutlineEditorPlugIn

    /// <summary>
    /// The page of an Outline
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class OutlineEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private Solvonex.Design.Components.ColorPicker ColorPicker;
        private Solvonex.Special.FocusLabel label2;
        private NumericUpDown ThicknessNumericUpDown;

        public OutlineEditorPlugIn()
        {
            InitializeComponent();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label1 = new Solvonex.Special.FocusLabel();
            this.ColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label2 = new Solvonex.Special.FocusLabel();
            this.ThicknessNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.ThicknessNumericUpDown)).BeginInit();
            this.SuspendLayout();
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.ColorPicker;
            this.label1.Location = new System.Drawing.Point(68, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 18);
            this.label1.Text = "Color";
            this.label1.LoadingEnd();
            this.ColorPicker.Color = System.Drawing.Color.Empty;
            this.ColorPicker.Location = new System.Drawing.Point(104, 8);
            this.ColorPicker.Name = "ColorPicker";
            this.ColorPicker.TabIndex = 0;
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.ThicknessNumericUpDown;
            this.label2.Location = new System.Drawing.Point(46, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 18);
            this.label2.Text = "Thickness";
            this.label2.LoadingEnd();
            this.ThicknessNumericUpDown.Location = new System.Drawing.Point(104, 40);
            this.ThicknessNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.ThicknessNumericUpDown.Name = "ThicknessNumericUpDown";
            this.ThicknessNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.ThicknessNumericUpDown.TabIndex = 1;
            this.ThicknessNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ColorPicker);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ThicknessNumericUpDown);
            this.Name = "OutlineEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 80);
            ((System.ComponentModel.ISupportInitialize)(this.ThicknessNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            // Value must be an Outline; any other object leaves outline null.
            Outline outline = Value as Outline;

            ColorPicker.Color = outline.Color;
            // The spinner limits thickness to 0 through 100, so a stored value outside that range
            // throws when it is loaded.
            ThicknessNumericUpDown.Value = outline.Thickness;
        }

        public override void Download()
        {
            Outline outline = Value as Outline;

            outline.Color = ColorPicker.Color;
            outline.Thickness = (int)ThicknessNumericUpDown.Value;
        }
    }

    #endregion OutlineEditorPlugIn
}
