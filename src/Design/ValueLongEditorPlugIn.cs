/*
 * Editor page for a ValueLong: a labelled NumericUpDown. Upload copies the long into it before the
 * dialog opens; Download casts the decimal back to long, only after OK.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;

namespace Solvonex.Design
{
    #region ValueLongEditorPlugIn

    /// <summary>
    /// The page of a ValueLong
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class ValueLongEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private System.Windows.Forms.NumericUpDown AsLongNumericUpDown;

        public ValueLongEditorPlugIn()
        {
            InitializeComponent();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label1 = new Solvonex.Special.FocusLabel();
            this.AsLongNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.AsLongNumericUpDown;
            this.label1.Location = new System.Drawing.Point(56, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 18);
            this.label1.Text = "Value";
            this.label1.LoadingEnd();
            // 
            // AsLongNumericUpDown
            // 
            this.AsLongNumericUpDown.Minimum = long.MinValue;
            this.AsLongNumericUpDown.Maximum = long.MaxValue;
            this.AsLongNumericUpDown.Location = new System.Drawing.Point(96, 24);
            this.AsLongNumericUpDown.Name = "AsLongNumericUpDown";
            this.AsLongNumericUpDown.Size = new System.Drawing.Size(160, 20);
            this.AsLongNumericUpDown.TabIndex = 0;
            // 
            // ValueLongEditorPlugIn
            // 
            this.Controls.Add(this.AsLongNumericUpDown);
            this.Controls.Add(this.label1);
            this.Name = "ValueLongEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 120);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            ValueLong value = Value as ValueLong;

            AsLongNumericUpDown.Value = value.AsLong;
        }

        public override void Download()
        {
            ValueLong value = Value as ValueLong;

            value.AsLong = (long)AsLongNumericUpDown.Value;
        }
    }

    #endregion ValueLongEditorPlugIn
}
