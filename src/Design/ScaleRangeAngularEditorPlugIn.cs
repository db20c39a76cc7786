/*
 * Shows an angular scale range as a page of four number boxes and a Reverse check box. Upload
 * copies the range's Min, Span, AngleMin, AngleSpan and Reverse from Value into the controls.
 * Download writes the same five values back, so the two methods must stay in step when a field is
 * added.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Special;

namespace Solvonex.Design
{
    /// <summary>
    /// The page of an angular scale range: its values and the arc they run along
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class ScaleRangeAngularEditorPlugIn : PlugInStandard
    {
        private FocusLabel label1;
        private PlugInTextBox MinTextBox;
        private FocusLabel label2;
        private PlugInTextBox SpanTextBox;
        private FocusLabel label3;
        private PlugInTextBox AngleMinTextBox;
        private FocusLabel label4;
        private PlugInTextBox AngleSpanTextBox;
        private CheckBox ReverseCheckBox;

        public ScaleRangeAngularEditorPlugIn()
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
            this.label3 = new FocusLabel();
            this.AngleMinTextBox = new PlugInTextBox();
            this.label4 = new FocusLabel();
            this.AngleSpanTextBox = new PlugInTextBox();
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
            // AngleMinTextBox, AngleSpanTextBox
            // 
            this.label3.FocusControl = this.AngleMinTextBox;
            this.label3.Location = new System.Drawing.Point(200, 24);
            this.label3.Text = "Angle Min";
            this.AngleMinTextBox.Location = new System.Drawing.Point(264, 24);
            this.AngleMinTextBox.Name = "AngleMinTextBox";
            this.AngleMinTextBox.Size = new System.Drawing.Size(80, 20);
            this.AngleMinTextBox.TabIndex = 2;
            this.label4.FocusControl = this.AngleSpanTextBox;
            this.label4.Location = new System.Drawing.Point(196, 48);
            this.label4.Text = "Angle Span";
            this.AngleSpanTextBox.Location = new System.Drawing.Point(264, 48);
            this.AngleSpanTextBox.Name = "AngleSpanTextBox";
            this.AngleSpanTextBox.Size = new System.Drawing.Size(80, 20);
            this.AngleSpanTextBox.TabIndex = 3;
            // 
            // ReverseCheckBox
            // 
            this.ReverseCheckBox.Location = new System.Drawing.Point(80, 80);
            this.ReverseCheckBox.Name = "ReverseCheckBox";
            this.ReverseCheckBox.TabIndex = 4;
            this.ReverseCheckBox.Text = "Reverse";
            // 
            // ScaleRangeAngularEditorPlugIn
            // 
            this.Controls.AddRange(new Control[] { this.label1, this.MinTextBox, this.label2, this.SpanTextBox, this.label3, this.AngleMinTextBox, this.label4, this.AngleSpanTextBox, this.ReverseCheckBox });
            this.Name = "ScaleRangeAngularEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 120);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            // Value must hold a ScaleRangeAngular; with any other object the cast yields null and
            // the next line throws.
            ScaleRangeAngular range = Value as ScaleRangeAngular;

            MinTextBox.AsDouble = range.Min;
            SpanTextBox.AsDouble = range.Span;
            AngleMinTextBox.AsDouble = range.AngleMin;
            AngleSpanTextBox.AsDouble = range.AngleSpan;
            ReverseCheckBox.Checked = range.Reverse;
        }

        public override void Download()
        {
            ScaleRangeAngular range = Value as ScaleRangeAngular;

            // Fields are written in the same order Upload reads them, each taken from the control
            // that showed it.
            range.Min = MinTextBox.AsDouble;
            range.Span = SpanTextBox.AsDouble;
            range.AngleMin = AngleMinTextBox.AsDouble;
            range.AngleSpan = AngleSpanTextBox.AsDouble;
            range.Reverse = ReverseCheckBox.Checked;
        }
    }
}
