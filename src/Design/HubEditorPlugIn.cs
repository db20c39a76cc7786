/*
 * Editor page for a gauge's Hub. Upload copies Visible, Size and Color from Value into the
 * checkbox, the numeric box and the colour picker, and Download writes them back.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Special;
using Solvonex.Design.Components;

namespace Solvonex.Design
{
    /// <summary>
    /// The page of a gauge's Hub
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class HubEditorPlugIn : PlugInStandard
    {
        private CheckBox VisibleCheckBox;
        private FocusLabel label1;
        private NumericUpDown SizeNumericUpDown;
        private FocusLabel label2;
        private ColorPicker ColorPicker;

        public HubEditorPlugIn()
        {
            InitializeComponent();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.VisibleCheckBox = new CheckBox();
            this.label1 = new FocusLabel();
            this.SizeNumericUpDown = new NumericUpDown();
            this.label2 = new FocusLabel();
            this.ColorPicker = new ColorPicker();
            ((System.ComponentModel.ISupportInitialize)(this.SizeNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // VisibleCheckBox
            // 
            this.VisibleCheckBox.Location = new System.Drawing.Point(72, 8);
            this.VisibleCheckBox.Name = "VisibleCheckBox";
            this.VisibleCheckBox.TabIndex = 0;
            this.VisibleCheckBox.Text = "Visible";
            // 
            // SizeNumericUpDown
            // 
            this.label1.FocusControl = this.SizeNumericUpDown;
            this.label1.Location = new System.Drawing.Point(42, 40);
            this.label1.Text = "Size";
            this.SizeNumericUpDown.Location = new System.Drawing.Point(72, 40);
            this.SizeNumericUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.SizeNumericUpDown.Name = "SizeNumericUpDown";
            this.SizeNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.SizeNumericUpDown.TabIndex = 1;
            this.SizeNumericUpDown.TextAlign = HorizontalAlignment.Center;
            // 
            // ColorPicker
            // 
            this.label2.FocusControl = this.ColorPicker;
            this.label2.Location = new System.Drawing.Point(38, 72);
            this.label2.Text = "Color";
            this.ColorPicker.Location = new System.Drawing.Point(72, 72);
            this.ColorPicker.Name = "ColorPicker";
            this.ColorPicker.TabIndex = 2;
            // 
            // HubEditorPlugIn
            // 
            this.Controls.AddRange(new Control[] { this.VisibleCheckBox, this.label1, this.SizeNumericUpDown, this.label2, this.ColorPicker });
            this.Name = "HubEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 120);
            ((System.ComponentModel.ISupportInitialize)(this.SizeNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            Hub hub = Value as Hub;

            VisibleCheckBox.Checked = hub.Visible;
            // Size must lie between 0 and the Maximum of 1000, or NumericUpDown throws
            // ArgumentOutOfRangeException.
            SizeNumericUpDown.Value = hub.Size;
            ColorPicker.Color = hub.Color;
        }

        public override void Download()
        {
            Hub hub = Value as Hub;

            hub.Visible = VisibleCheckBox.Checked;
            // Casting the decimal to int drops any fraction.
            hub.Size = (int)SizeNumericUpDown.Value;
            hub.Color = ColorPicker.Color;
        }
    }
}
