/*
 * Editor page that shows an Indicator's active color, inactive color and inactive-auto flag, and
 * writes them back. Upload copies the three values from Value into two color pickers and a check
 * box, and Download copies the controls back into the same object. Subclasses add their own
 * controls and call these two methods first.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;

namespace Solvonex.Design
{
    #region IndicatorEditorPlugIn

    /// <summary>
    /// The page of an Indicator
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class IndicatorEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private Solvonex.Design.Components.ColorPicker ColorActivePicker;
        private Solvonex.Special.FocusLabel label2;
        private Solvonex.Design.Components.ColorPicker ColorInactivePicker;
        private CheckBox ColorInactiveAutoCheckBox;

        public IndicatorEditorPlugIn()
        {
            InitializeComponent();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label1 = new Solvonex.Special.FocusLabel();
            this.ColorActivePicker = new Solvonex.Design.Components.ColorPicker();
            this.label2 = new Solvonex.Special.FocusLabel();
            this.ColorInactivePicker = new Solvonex.Design.Components.ColorPicker();
            this.ColorInactiveAutoCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.ColorActivePicker;
            this.label1.Location = new System.Drawing.Point(29, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 18);
            this.label1.Text = "Color Active";
            this.label1.LoadingEnd();
            this.ColorActivePicker.Color = System.Drawing.Color.Empty;
            this.ColorActivePicker.Location = new System.Drawing.Point(104, 8);
            this.ColorActivePicker.Name = "ColorActivePicker";
            this.ColorActivePicker.TabIndex = 0;
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.ColorInactivePicker;
            this.label2.Location = new System.Drawing.Point(18, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 18);
            this.label2.Text = "Color Inactive";
            this.label2.LoadingEnd();
            this.ColorInactivePicker.Color = System.Drawing.Color.Empty;
            this.ColorInactivePicker.Location = new System.Drawing.Point(104, 40);
            this.ColorInactivePicker.Name = "ColorInactivePicker";
            this.ColorInactivePicker.TabIndex = 1;
            this.ColorInactiveAutoCheckBox.Location = new System.Drawing.Point(104, 64);
            this.ColorInactiveAutoCheckBox.Name = "ColorInactiveAutoCheckBox";
            this.ColorInactiveAutoCheckBox.Size = new System.Drawing.Size(160, 24);
            this.ColorInactiveAutoCheckBox.TabIndex = 2;
            this.ColorInactiveAutoCheckBox.Text = "Color Inactive Auto";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ColorActivePicker);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ColorInactivePicker);
            this.Controls.Add(this.ColorInactiveAutoCheckBox);
            this.Name = "IndicatorEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 96);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            // Value must be an Indicator; for any other object the cast gives null and the next
            // line throws.
            Indicator indicator = Value as Indicator;

            ColorActivePicker.Color = indicator.ColorActive;
            ColorInactivePicker.Color = indicator.ColorInactive;
            ColorInactiveAutoCheckBox.Checked = indicator.ColorInactiveAuto;
        }

        public override void Download()
        {
            Indicator indicator = Value as Indicator;

            indicator.ColorActive = ColorActivePicker.Color;
            indicator.ColorInactive = ColorInactivePicker.Color;
            indicator.ColorInactiveAuto = ColorInactiveAutoCheckBox.Checked;
        }
    }

    #endregion IndicatorEditorPlugIn
}
