/*
 * Editor page for a ValueDateTime: a labelled picker showing date and time to the second in
 * 24-hour form. Upload fills the picker before the dialog opens, and Download writes it back only
 * after OK.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;

namespace Solvonex.Design
{
    #region ValueDateTimeEditorPlugIn

    /// <summary>
    /// The page of a ValueDateTime
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class ValueDateTimeEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private System.Windows.Forms.DateTimePicker AsDateTimePicker;

        public ValueDateTimeEditorPlugIn()
        {
            InitializeComponent();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label1 = new Solvonex.Special.FocusLabel();
            this.AsDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.AsDateTimePicker;
            this.label1.Location = new System.Drawing.Point(56, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 18);
            this.label1.Text = "Value";
            this.label1.LoadingEnd();
            // 
            // AsDateTimePicker
            // 
            this.AsDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.AsDateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.AsDateTimePicker.Location = new System.Drawing.Point(96, 24);
            this.AsDateTimePicker.Name = "AsDateTimePicker";
            this.AsDateTimePicker.Size = new System.Drawing.Size(160, 20);
            this.AsDateTimePicker.TabIndex = 0;
            // 
            // ValueDateTimeEditorPlugIn
            // 
            this.Controls.Add(this.AsDateTimePicker);
            this.Controls.Add(this.label1);
            this.Name = "ValueDateTimeEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 120);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            ValueDateTime value = Value as ValueDateTime;

            // DateTimePicker throws ArgumentOutOfRangeException for a Value outside
            // MinDate..MaxDate, so the value is clamped first; DateTime.MinValue, for example, is
            // shown as MinDate and stored as MinDate if OK is pressed.
            AsDateTimePicker.Value = value.AsDateTime < AsDateTimePicker.MinDate ? AsDateTimePicker.MinDate : value.AsDateTime > AsDateTimePicker.MaxDate ? AsDateTimePicker.MaxDate : value.AsDateTime;
        }

        public override void Download()
        {
            ValueDateTime value = Value as ValueDateTime;

            value.AsDateTime = AsDateTimePicker.Value;
        }
    }

    #endregion ValueDateTimeEditorPlugIn
}
