/*
 * Editor page for a ValueInteger: a labelled NumericUpDown. Upload copies the integer into it
 * before the dialog opens; Download copies it back, cast from decimal to int, only after OK.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;

namespace Solvonex.Design
{
    #region ValueIntegerEditorPlugIn

    /// <summary>
    /// The page of a ValueInteger
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class ValueIntegerEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private System.Windows.Forms.NumericUpDown AsIntegerNumericUpDown;

        public ValueIntegerEditorPlugIn()
        {
            InitializeComponent();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label1 = new Solvonex.Special.FocusLabel();
            this.AsIntegerNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.AsIntegerNumericUpDown;
            this.label1.Location = new System.Drawing.Point(56, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 18);
            this.label1.Text = "Value";
            this.label1.LoadingEnd();
            // 
            // AsIntegerNumericUpDown
            // 
            this.AsIntegerNumericUpDown.Minimum = int.MinValue;
            this.AsIntegerNumericUpDown.Maximum = int.MaxValue;
            this.AsIntegerNumericUpDown.Location = new System.Drawing.Point(96, 24);
            this.AsIntegerNumericUpDown.Name = "AsIntegerNumericUpDown";
            this.AsIntegerNumericUpDown.Size = new System.Drawing.Size(160, 20);
            this.AsIntegerNumericUpDown.TabIndex = 0;
            // 
            // ValueIntegerEditorPlugIn
            // 
            this.Controls.Add(this.AsIntegerNumericUpDown);
            this.Controls.Add(this.label1);
            this.Name = "ValueIntegerEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 120);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            ValueInteger value = Value as ValueInteger;

            AsIntegerNumericUpDown.Value = value.AsInteger;
        }

        public override void Download()
        {
            ValueInteger value = Value as ValueInteger;

            value.AsInteger = (int)AsIntegerNumericUpDown.Value;
        }
    }

    #endregion ValueIntegerEditorPlugIn
}
