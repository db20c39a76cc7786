/*
 * Editor page for a ValueString: a labelled PlugInTextBox whose AsString carries the text. Upload
 * fills it before the dialog opens; Download writes it back only after OK, so Cancel leaves the
 * string untouched.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;

namespace Solvonex.Design
{
    #region ValueStringEditorPlugIn

    /// <summary>
    /// The page of a ValueString
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class ValueStringEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private Solvonex.Special.PlugInTextBox AsStringTextBox;

        public ValueStringEditorPlugIn()
        {
            InitializeComponent();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label1 = new Solvonex.Special.FocusLabel();
            this.AsStringTextBox = new Solvonex.Special.PlugInTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.AsStringTextBox;
            this.label1.Location = new System.Drawing.Point(56, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 18);
            this.label1.Text = "Value";
            this.label1.LoadingEnd();
            // 
            // AsStringTextBox
            // 
            this.AsStringTextBox.Location = new System.Drawing.Point(96, 24);
            this.AsStringTextBox.Name = "AsStringTextBox";
            this.AsStringTextBox.Size = new System.Drawing.Size(160, 20);
            this.AsStringTextBox.TabIndex = 0;
            // 
            // ValueStringEditorPlugIn
            // 
            this.Controls.Add(this.AsStringTextBox);
            this.Controls.Add(this.label1);
            this.Name = "ValueStringEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 120);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            // Value must be a ValueString, or the as-cast yields null and reading AsString throws.
            ValueString value = Value as ValueString;

            AsStringTextBox.AsString = value.AsString;
        }

        public override void Download()
        {
            ValueString value = Value as ValueString;

            value.AsString = AsStringTextBox.AsString;
        }
    }

    #endregion ValueStringEditorPlugIn
}
