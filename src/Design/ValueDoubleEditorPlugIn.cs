/*
 * Editor page for a ValueDouble: a labelled PlugInTextBox whose AsDouble carries the number.
 * Upload fills it before the dialog opens, Download writes it back only after OK.
 * ValueDoubleSimpleEditorPlugIn reuses this page unchanged.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;

namespace Solvonex.Design
{
    #region ValueDoubleEditorPlugIn

    /// <summary>
    /// The page of a ValueDouble
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class ValueDoubleEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private Solvonex.Special.PlugInTextBox AsDoubleTextBox;

        public ValueDoubleEditorPlugIn()
        {
            InitializeComponent();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label1 = new Solvonex.Special.FocusLabel();
            this.AsDoubleTextBox = new Solvonex.Special.PlugInTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.AsDoubleTextBox;
            this.label1.Location = new System.Drawing.Point(56, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 18);
            this.label1.Text = "Value";
            this.label1.LoadingEnd();
            // 
            // AsDoubleTextBox
            // 
            this.AsDoubleTextBox.Location = new System.Drawing.Point(96, 24);
            this.AsDoubleTextBox.Name = "AsDoubleTextBox";
            this.AsDoubleTextBox.Size = new System.Drawing.Size(160, 20);
            this.AsDoubleTextBox.TabIndex = 0;
            // 
            // ValueDoubleEditorPlugIn
            // 
            this.Controls.Add(this.AsDoubleTextBox);
            this.Controls.Add(this.label1);
            this.Name = "ValueDoubleEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 120);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            // Value must be a ValueDouble, or the as-cast yields null and the AsDouble access
            // throws.
            ValueDouble value = Value as ValueDouble;

            AsDoubleTextBox.AsDouble = value.AsDouble;
        }

        public override void Download()
        {
            ValueDouble value = Value as ValueDouble;

            value.AsDouble = AsDoubleTextBox.AsDouble;
        }
    }

    #endregion ValueDoubleEditorPlugIn
}
