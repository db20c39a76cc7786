/*
 * Edits a KnobBody. Upload copies the object's Color, Radius, EdgeWidth and Style into the color
 * picker, the two spinners and the combo box, and Download writes the control values back through
 * the KnobBody setters. The constructor builds the controls before Setup fills the style list,
 * because Setup needs StyleComboBox to exist.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Solvonex.Design
{
    [ToolboxItem(false)]
    [DesignerCategory("Form")]
    public sealed class KnobBodyEditorPlugIn : PlugInStandard
    {
        #region Components

        private System.ComponentModel.IContainer components = null;
        private Solvonex.Special.FocusLabel label2;
        private ComboBox IndicatorLedBezelStyleComboBox;
        private ComboBox StyleComboBox;
        private Solvonex.Special.FocusLabel label3;
        private Solvonex.Special.FocusLabel label4;
        private NumericUpDown RadiusNumericUpDown;
        private NumericUpDown EdgeWidthNumericUpDown;
        private Solvonex.Special.FocusLabel label9;
        private Solvonex.Design.Components.ColorPicker ColorPicker;

        #endregion

        #region Constructors

        public KnobBodyEditorPlugIn()
        {
            this.InitializeComponent();

            this.Setup();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label2 = new Solvonex.Special.FocusLabel();
            this.StyleComboBox = new System.Windows.Forms.ComboBox();
            this.IndicatorLedBezelStyleComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new Solvonex.Special.FocusLabel();
            this.RadiusNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new Solvonex.Special.FocusLabel();
            this.EdgeWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label9 = new Solvonex.Special.FocusLabel();
            this.ColorPicker = new Solvonex.Design.Components.ColorPicker();
            ((System.ComponentModel.ISupportInitialize)(this.RadiusNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdgeWidthNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.StyleComboBox;
            this.label2.Location = new System.Drawing.Point(28, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 18);
            this.label2.Text = "Style";
            this.label2.LoadingEnd();
            // 
            // StyleComboBox
            // 
            this.StyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StyleComboBox.Location = new System.Drawing.Point(56, 8);
            this.StyleComboBox.Name = "StyleComboBox";
            this.StyleComboBox.Size = new System.Drawing.Size(144, 21);
            this.StyleComboBox.TabIndex = 0;
            // 
            // IndicatorLedBezelStyleComboBox
            // 
            this.IndicatorLedBezelStyleComboBox.Location = new System.Drawing.Point(20, 30);
            this.IndicatorLedBezelStyleComboBox.Name = "IndicatorLedBezelStyleComboBox";
            this.IndicatorLedBezelStyleComboBox.Size = new System.Drawing.Size(121, 21);
            this.IndicatorLedBezelStyleComboBox.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.LoadingBegin();
            this.label3.FocusControl = this.RadiusNumericUpDown;
            this.label3.Location = new System.Drawing.Point(82, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 18);
            this.label3.Text = "Radius";
            this.label3.LoadingEnd();
            // 
            // RadiusNumericUpDown
            // 
            this.RadiusNumericUpDown.Location = new System.Drawing.Point(120, 72);
            this.RadiusNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            Int32.MinValue,
            0});
            this.RadiusNumericUpDown.Name = "RadiusNumericUpDown";
            this.RadiusNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.RadiusNumericUpDown.TabIndex = 2;
            this.RadiusNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.LoadingBegin();
            this.label4.FocusControl = this.EdgeWidthNumericUpDown;
            this.label4.Location = new System.Drawing.Point(60, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 18);
            this.label4.Text = "Edge Width";
            this.label4.LoadingEnd();
            // 
            // EdgeWidthNumericUpDown
            // 
            this.EdgeWidthNumericUpDown.Location = new System.Drawing.Point(120, 48);
            this.EdgeWidthNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            Int32.MinValue,
            0});
            this.EdgeWidthNumericUpDown.Name = "EdgeWidthNumericUpDown";
            this.EdgeWidthNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.EdgeWidthNumericUpDown.TabIndex = 1;
            this.EdgeWidthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.LoadingBegin();
            this.label9.FocusControl = this.ColorPicker;
            this.label9.Location = new System.Drawing.Point(26, 113);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 18);
            this.label9.Text = "Color";
            this.label9.LoadingEnd();
            // 
            // ColorPicker
            // 
            this.ColorPicker.Color = System.Drawing.Color.Empty;
            this.ColorPicker.Location = new System.Drawing.Point(56, 112);
            this.ColorPicker.Name = "ColorPicker";
            this.ColorPicker.Size = new System.Drawing.Size(144, 21);
            this.ColorPicker.TabIndex = 3;
            // 
            // KnobBodyEditorPlugIn
            // 
            this.Controls.Add(this.ColorPicker);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.RadiusNumericUpDown);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.EdgeWidthNumericUpDown);
            this.Controls.Add(this.StyleComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label9);
            this.Location = new System.Drawing.Point(10, 20);
            this.Name = "KnobBodyEditorPlugIn";
            this.Size = new System.Drawing.Size(576, 216);
            ((System.ComponentModel.ISupportInitialize)(this.RadiusNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdgeWidthNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Methods

        #region Upload

        public override void Upload()
        {
            Solvonex.Classes.KnobBody value = this.Value as Solvonex.Classes.KnobBody;

            this.ColorPicker.Color = value.Color;
            this.RadiusNumericUpDown.Value = value.Radius;
            this.EdgeWidthNumericUpDown.Value = value.EdgeWidth;
            // The selected index is taken as the enum's integer value, so the list that LoadEnums
            // fills must follow the enum's numeric order; Download casts the index back the same
            // way.
            this.StyleComboBox.SelectedIndex = (Int32)value.Style;
        }

        #endregion
        #region Download

        public override void Download()
        {
            Solvonex.Classes.KnobBody value = this.Value as Solvonex.Classes.KnobBody;

            value.Color = this.ColorPicker.Color;
            // Casting the decimal spinner value to Int32 drops any fraction, and each setter
            // raises its change only when the value differs.
            value.Radius = (Int32)this.RadiusNumericUpDown.Value;
            value.EdgeWidth = (Int32)this.EdgeWidthNumericUpDown.Value;
            value.Style = (Solvonex.Types.KnobBodyStyle)this.StyleComboBox.SelectedIndex;
        }


        #endregion

        #region Setup

        public void Setup()
        {
            this.LoadEnums(typeof(Solvonex.Types.KnobBodyStyle), this.StyleComboBox);
        }

        #endregion

        #endregion
    }
}
