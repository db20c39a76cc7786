/*
 * Edits a linear scale range through two number boxes for Min and Span and a Reverse check box.
 * Upload moves the three values from Value into the controls, and Download moves them back into
 * the same object. Edits therefore reach the range only once Download runs.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Special;

namespace Solvonex.Design
{
    /// <summary>
    /// The page of a linear scale range
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class ScaleRangeLinearEditorPlugIn : PlugInStandard
    {
        private FocusLabel label1;
        private PlugInTextBox MinTextBox;
        private FocusLabel label2;
        private PlugInTextBox SpanTextBox;
        private CheckBox ReverseCheckBox;

        public ScaleRangeLinearEditorPlugIn()
        {
            InitializeComponent();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label1 = new FocusLabel();
            this.MinTextBox = new PlugInTextBox();
            this.label2 = new FocusLabel();
            this.SpanTextBox = new PlugInTextBox();
            this.ReverseCheckBox = new CheckBox();
            this.SuspendLayout();
            // 
            // MinTextBox, SpanTextBox
            // 
            this.label1.FocusControl = this.MinTextBox;
            this.label1.Location = new System.Drawing.Point(46, 24);
            this.label1.Text = "Min";
            this.MinTextBox.Location = new System.Drawing.Point(80, 24);
            this.MinTextBox.Name = "MinTextBox";
            this.MinTextBox.Size = new System.Drawing.Size(80, 20);
            this.MinTextBox.TabIndex = 0;
            this.label2.FocusControl = this.SpanTextBox;
            this.label2.Location = new System.Drawing.Point(42, 48);
            this.label2.Text = "Span";
            this.SpanTextBox.Location = new System.Drawing.Point(80, 48);
            this.SpanTextBox.Name = "SpanTextBox";
            this.SpanTextBox.Size = new System.Drawing.Size(80, 20);
            this.SpanTextBox.TabIndex = 1;
            // 
            // ReverseCheckBox
            // 
            this.ReverseCheckBox.Location = new System.Drawing.Point(80, 80);
            this.ReverseCheckBox.Name = "ReverseCheckBox";
            this.ReverseCheckBox.TabIndex = 2;
            this.ReverseCheckBox.Text = "Reverse";
            // 
            // ScaleRangeLinearEditorPlugIn
            // 
            this.Controls.AddRange(new Control[] { this.label1, this.MinTextBox, this.label2, this.SpanTextBox, this.ReverseCheckBox });
            this.Name = "ScaleRangeLinearEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 120);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            ScaleRangeLinear range = Value as ScaleRangeLinear;

            MinTextBox.AsDouble = range.Min;
            SpanTextBox.AsDouble = range.Span;
            ReverseCheckBox.Checked = range.Reverse;
        }

        public override void Download()
        {
            // Value must be a ScaleRangeLinear; otherwise the cast gives null and the assignments
            // throw.
            ScaleRangeLinear range = Value as ScaleRangeLinear;

            range.Min = MinTextBox.AsDouble;
            range.Span = SpanTextBox.AsDouble;
            range.Reverse = ReverseCheckBox.Checked;
        }
    }
}
