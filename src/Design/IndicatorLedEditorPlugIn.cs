/*
 * Editor page for an IndicatorLed that adds shape style, 3D style, text, text colors and bezel
 * settings to the Indicator page. The base constructor builds the three inherited controls first.
 * This InitializeComponent then adds its own controls, with tab indexes from 3 on, and widens the
 * page. Setup fills the three combo boxes from their enums. Upload and Download each run the base
 * version before moving the remaining fields, so one call covers every control on the page.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
    #region IndicatorLedEditorPlugIn

    /// <summary>
    /// The page of a Led's IndicatorLed, with its bezel
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class IndicatorLedEditorPlugIn : IndicatorEditorPlugIn
    {
        private Solvonex.Special.FocusLabel label3;
        private ComboBox StyleComboBox;
        private Solvonex.Special.FocusLabel label4;
        private ComboBox Style3DComboBox;
        private Solvonex.Special.FocusLabel label5;
        private Solvonex.Special.PlugInTextBox TextTextBox;
        private Solvonex.Special.FocusLabel label6;
        private Solvonex.Design.Components.ColorPicker TextColorActivePicker;
        private Solvonex.Special.FocusLabel label7;
        private Solvonex.Design.Components.ColorPicker TextColorInactivePicker;
        private Solvonex.Special.FocusLabel label8;
        private ComboBox BezelStyleComboBox;
        private Solvonex.Special.FocusLabel label9;
        private Solvonex.Design.Components.ColorPicker BezelColorPicker;
        private Solvonex.Special.FocusLabel label10;
        private NumericUpDown BezelThicknessNumericUpDown;

        public IndicatorLedEditorPlugIn()
        {
            InitializeComponent();

            // Setup must run before any Upload, because the selected indexes set there need the
            // combo items to exist.
            Setup();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label3 = new Solvonex.Special.FocusLabel();
            this.StyleComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new Solvonex.Special.FocusLabel();
            this.Style3DComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new Solvonex.Special.FocusLabel();
            this.TextTextBox = new Solvonex.Special.PlugInTextBox();
            this.label6 = new Solvonex.Special.FocusLabel();
            this.TextColorActivePicker = new Solvonex.Design.Components.ColorPicker();
            this.label7 = new Solvonex.Special.FocusLabel();
            this.TextColorInactivePicker = new Solvonex.Design.Components.ColorPicker();
            this.label8 = new Solvonex.Special.FocusLabel();
            this.BezelStyleComboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new Solvonex.Special.FocusLabel();
            this.BezelColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label10 = new Solvonex.Special.FocusLabel();
            this.BezelThicknessNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.BezelThicknessNumericUpDown)).BeginInit();
            this.SuspendLayout();
            this.label3.LoadingBegin();
            this.label3.FocusControl = this.StyleComboBox;
            this.label3.Location = new System.Drawing.Point(68, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 18);
            this.label3.Text = "Style";
            this.label3.LoadingEnd();
            this.StyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StyleComboBox.Location = new System.Drawing.Point(104, 96);
            this.StyleComboBox.Name = "StyleComboBox";
            this.StyleComboBox.Size = new System.Drawing.Size(144, 21);
            this.StyleComboBox.TabIndex = 3;
            this.label4.LoadingBegin();
            this.label4.FocusControl = this.Style3DComboBox;
            this.label4.Location = new System.Drawing.Point(52, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 18);
            this.label4.Text = "Style 3D";
            this.label4.LoadingEnd();
            this.Style3DComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Style3DComboBox.Location = new System.Drawing.Point(104, 128);
            this.Style3DComboBox.Name = "Style3DComboBox";
            this.Style3DComboBox.Size = new System.Drawing.Size(144, 21);
            this.Style3DComboBox.TabIndex = 4;
            this.label5.LoadingBegin();
            this.label5.FocusControl = this.TextTextBox;
            this.label5.Location = new System.Drawing.Point(314, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 18);
            this.label5.Text = "Text";
            this.label5.LoadingEnd();
            this.TextTextBox.LoadingBegin();
            this.TextTextBox.Location = new System.Drawing.Point(344, 8);
            this.TextTextBox.Name = "TextTextBox";
            this.TextTextBox.Size = new System.Drawing.Size(144, 20);
            this.TextTextBox.TabIndex = 5;
            this.TextTextBox.LoadingEnd();
            this.label6.LoadingBegin();
            this.label6.FocusControl = this.TextColorActivePicker;
            this.label6.Location = new System.Drawing.Point(241, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 18);
            this.label6.Text = "Text Color Active";
            this.label6.LoadingEnd();
            this.TextColorActivePicker.Color = System.Drawing.Color.Empty;
            this.TextColorActivePicker.Location = new System.Drawing.Point(344, 40);
            this.TextColorActivePicker.Name = "TextColorActivePicker";
            this.TextColorActivePicker.TabIndex = 6;
            this.label7.LoadingBegin();
            this.label7.FocusControl = this.TextColorInactivePicker;
            this.label7.Location = new System.Drawing.Point(230, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 18);
            this.label7.Text = "Text Color Inactive";
            this.label7.LoadingEnd();
            this.TextColorInactivePicker.Color = System.Drawing.Color.Empty;
            this.TextColorInactivePicker.Location = new System.Drawing.Point(344, 72);
            this.TextColorInactivePicker.Name = "TextColorInactivePicker";
            this.TextColorInactivePicker.TabIndex = 7;
            this.label8.LoadingBegin();
            this.label8.FocusControl = this.BezelStyleComboBox;
            this.label8.Location = new System.Drawing.Point(275, 106);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 18);
            this.label8.Text = "Bezel Style";
            this.label8.LoadingEnd();
            this.BezelStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BezelStyleComboBox.Location = new System.Drawing.Point(344, 104);
            this.BezelStyleComboBox.Name = "BezelStyleComboBox";
            this.BezelStyleComboBox.Size = new System.Drawing.Size(144, 21);
            this.BezelStyleComboBox.TabIndex = 8;
            this.label9.LoadingBegin();
            this.label9.FocusControl = this.BezelColorPicker;
            this.label9.Location = new System.Drawing.Point(275, 138);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 18);
            this.label9.Text = "Bezel Color";
            this.label9.LoadingEnd();
            this.BezelColorPicker.Color = System.Drawing.Color.Empty;
            this.BezelColorPicker.Location = new System.Drawing.Point(344, 136);
            this.BezelColorPicker.Name = "BezelColorPicker";
            this.BezelColorPicker.TabIndex = 9;
            this.label10.LoadingBegin();
            this.label10.FocusControl = this.BezelThicknessNumericUpDown;
            this.label10.Location = new System.Drawing.Point(252, 170);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 18);
            this.label10.Text = "Bezel Thickness";
            this.label10.LoadingEnd();
            this.BezelThicknessNumericUpDown.Location = new System.Drawing.Point(344, 168);
            this.BezelThicknessNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.BezelThicknessNumericUpDown.Name = "BezelThicknessNumericUpDown";
            this.BezelThicknessNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.BezelThicknessNumericUpDown.TabIndex = 10;
            this.BezelThicknessNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.StyleComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Style3DComboBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TextTextBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TextColorActivePicker);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TextColorInactivePicker);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.BezelStyleComboBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.BezelColorPicker);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.BezelThicknessNumericUpDown);
            this.Name = "IndicatorLedEditorPlugIn";
            this.Size = new System.Drawing.Size(504, 200);
            ((System.ComponentModel.ISupportInitialize)(this.BezelThicknessNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            base.Upload();

            IndicatorLed indicator = Value as IndicatorLed;

            // Each enum maps to a combo position by its integer value, so position n must hold
            // enum value n. An index past the last item throws ArgumentOutOfRangeException.
            StyleComboBox.SelectedIndex = (int)indicator.Style;
            Style3DComboBox.SelectedIndex = (int)indicator.Style3D;
            TextTextBox.AsString = indicator.Text;
            TextColorActivePicker.Color = indicator.TextColorActive;
            TextColorInactivePicker.Color = indicator.TextColorInactive;
            BezelStyleComboBox.SelectedIndex = (int)indicator.Bezel.Style;
            BezelColorPicker.Color = indicator.Bezel.Color;
            // The spinner's range is 0 to 100, so a stored thickness outside it, such as 150,
            // throws here.
            BezelThicknessNumericUpDown.Value = indicator.Bezel.Thickness;
        }

        public override void Download()
        {
            base.Download();

            IndicatorLed indicator = Value as IndicatorLed;

            indicator.Style = (ShapeBasic)StyleComboBox.SelectedIndex;
            indicator.Style3D = (IndicatorStyleLED3D)Style3DComboBox.SelectedIndex;
            indicator.Text = TextTextBox.AsString;
            indicator.TextColorActive = TextColorActivePicker.Color;
            indicator.TextColorInactive = TextColorInactivePicker.Color;
            // The bezel settings are written through the Bezel property onto the object it
            // returns.
            indicator.Bezel.Style = (BevelStyle)BezelStyleComboBox.SelectedIndex;
            indicator.Bezel.Color = BezelColorPicker.Color;
            indicator.Bezel.Thickness = (int)BezelThicknessNumericUpDown.Value;
        }

        private void Setup()
        {
            LoadEnums(typeof(ShapeBasic), StyleComboBox);
            LoadEnums(typeof(IndicatorStyleLED3D), Style3DComboBox);
            LoadEnums(typeof(BevelStyle), BezelStyleComboBox);
        }
    }

    #endregion IndicatorLedEditorPlugIn
}
