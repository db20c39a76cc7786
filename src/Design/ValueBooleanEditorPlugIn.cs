/*
 * Editor page for a ValueBoolean: a labelled check box. The editor dialog calls Upload on each
 * page before it opens and Download only after OK, so the check box holds the pending state until
 * then.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;

namespace Solvonex.Design
{
    #region ValueBooleanEditorPlugIn

    /// <summary>
    /// The page of a ValueBoolean
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class ValueBooleanEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private System.Windows.Forms.CheckBox AsBooleanCheckBox;

        public ValueBooleanEditorPlugIn()
        {
            InitializeComponent();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label1 = new Solvonex.Special.FocusLabel();
            this.AsBooleanCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.AsBooleanCheckBox;
            this.label1.Location = new System.Drawing.Point(56, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 18);
            this.label1.Text = "Value";
            this.label1.LoadingEnd();
            // 
            // AsBooleanCheckBox
            // 
            this.AsBooleanCheckBox.Location = new System.Drawing.Point(96, 24);
            this.AsBooleanCheckBox.Name = "AsBooleanCheckBox";
            this.AsBooleanCheckBox.Size = new System.Drawing.Size(24, 24);
            this.AsBooleanCheckBox.TabIndex = 0;
            // 
            // ValueBooleanEditorPlugIn
            // 
            this.Controls.Add(this.AsBooleanCheckBox);
            this.Controls.Add(this.label1);
            this.Name = "ValueBooleanEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 120);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            // Value must be a ValueBoolean; for anything else the as-cast gives null and reading
            // AsBoolean throws.
            ValueBoolean value = Value as ValueBoolean;

            AsBooleanCheckBox.Checked = value.AsBoolean;
        }

        public override void Download()
        {
            ValueBoolean value = Value as ValueBoolean;

            value.AsBoolean = AsBooleanCheckBox.Checked;
        }
    }

    #endregion ValueBooleanEditorPlugIn
}
