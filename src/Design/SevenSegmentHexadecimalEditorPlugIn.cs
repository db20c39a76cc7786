/*
 * Editor page that copies a SevenSegmentHexadecimal's own settings into its controls and writes
 * them back. Upload fills the controls from Value, and Download copies the edited values onto it.
 * CreatePlugIns adds four child pages for the nested Value, Segment, Outline and Border objects.
 * SetSubPlugInsValue hands each of those pages its object by position. The constructor builds the
 * controls and then fills both combo boxes from their enums.
 */
using System;
using System.Drawing;
using System.Collections;              // ArrayList
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Types;
using Solvonex.Instrumentation.Standard;
using Solvonex.Design.Components;


namespace Solvonex.Design
{
    [ToolboxItem(false)]
    [DesignerCategory("Form")]
    public class SevenSegmentHexadecimalEditorPlugIn : PlugInStandard
    {
        /// <summary>
        /// With no access modifier this field is private, the same as the fields below it.
        /// </summary>
        CheckBox AutoSizeCheckBox;
        private GroupBox groupBox2;
        private ComboBox DigitLeadingStyleComboBox;
        private NumericUpDown DigitSpacingNumericUpDown;
        private NumericUpDown DigitCountNumericUpDown;
        private Solvonex.Special.FocusLabel label5;
        private Solvonex.Special.FocusLabel label7;
        private Solvonex.Special.FocusLabel label8;
        private ComboBox RotationComboBox;
        private Solvonex.Special.FocusLabel label3;
        private Solvonex.Special.FocusLabel label1;
        private Solvonex.Design.Components.ColorPicker BackColorPicker;

        // Required designer variable.
        private System.ComponentModel.Container components = null;

        // Constructor.
        public SevenSegmentHexadecimalEditorPlugIn() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // The combo boxes must exist before LoadEnums fills them, so this runs after
            // InitializeComponent.
            Setup();
        }//SevenSegmentHexadecimalEditorPlugIn

        // Dispose.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }//Dispose

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DigitLeadingStyleComboBox = new System.Windows.Forms.ComboBox();
            this.DigitSpacingNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DigitCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new Solvonex.Special.FocusLabel();
            this.label7 = new Solvonex.Special.FocusLabel();
            this.label8 = new Solvonex.Special.FocusLabel();
            this.RotationComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new Solvonex.Special.FocusLabel();
            this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label1 = new Solvonex.Special.FocusLabel();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DigitSpacingNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DigitCountNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // AutoSizeCheckBox
            // 
            this.AutoSizeCheckBox.Location = new System.Drawing.Point(64, 8);
            this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
            this.AutoSizeCheckBox.TabIndex = 0;
            this.AutoSizeCheckBox.Text = "Auto Size";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.DigitLeadingStyleComboBox);
            this.groupBox2.Controls.Add(this.DigitSpacingNumericUpDown);
            this.groupBox2.Controls.Add(this.DigitCountNumericUpDown);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(64, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(216, 104);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Digit";
            // 
            // DigitLeadingStyleComboBox
            // 
            this.DigitLeadingStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitLeadingStyleComboBox.ItemHeight = 13;
            this.DigitLeadingStyleComboBox.Location = new System.Drawing.Point(88, 72);
            this.DigitLeadingStyleComboBox.Name = "DigitLeadingStyleComboBox";
            this.DigitLeadingStyleComboBox.Size = new System.Drawing.Size(121, 21);
            this.DigitLeadingStyleComboBox.TabIndex = 2;
            // 
            // DigitSpacingNumericUpDown
            // 
            this.DigitSpacingNumericUpDown.Location = new System.Drawing.Point(88, 48);
            this.DigitSpacingNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
            this.DigitSpacingNumericUpDown.Name = "DigitSpacingNumericUpDown";
            this.DigitSpacingNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.DigitSpacingNumericUpDown.TabIndex = 1;
            this.DigitSpacingNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DigitCountNumericUpDown
            // 
            this.DigitCountNumericUpDown.Location = new System.Drawing.Point(88, 24);
            this.DigitCountNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
            this.DigitCountNumericUpDown.Name = "DigitCountNumericUpDown";
            this.DigitCountNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.DigitCountNumericUpDown.TabIndex = 0;
            this.DigitCountNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.LoadingBegin();
            this.label5.FocusControl = this.DigitLeadingStyleComboBox;
            this.label5.Location = new System.Drawing.Point(18, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 18);
            this.label5.Text = "Leading Style";
            this.label5.LoadingEnd();
            // 
            // label7
            // 
            this.label7.LoadingBegin();
            this.label7.FocusControl = this.DigitSpacingNumericUpDown;
            this.label7.Location = new System.Drawing.Point(45, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 18);
            this.label7.Text = "Spacing";
            this.label7.LoadingEnd();
            // 
            // label8
            // 
            this.label8.LoadingBegin();
            this.label8.FocusControl = this.DigitCountNumericUpDown;
            this.label8.Location = new System.Drawing.Point(55, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 18);
            this.label8.Text = "Count";
            this.label8.LoadingEnd();
            // 
            // RotationComboBox
            // 
            this.RotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RotationComboBox.ItemHeight = 13;
            this.RotationComboBox.Location = new System.Drawing.Point(336, 160);
            this.RotationComboBox.Name = "RotationComboBox";
            this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
            this.RotationComboBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.LoadingBegin();
            this.label3.FocusControl = this.RotationComboBox;
            this.label3.Location = new System.Drawing.Point(291, 160);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 18);
            this.label3.Text = "Rotation";
            this.label3.LoadingEnd();
            // 
            // BackColorPicker
            // 
            this.BackColorPicker.Color = System.Drawing.Color.Empty;
            this.BackColorPicker.Location = new System.Drawing.Point(64, 160);
            this.BackColorPicker.Name = "BackColorPicker";
            this.BackColorPicker.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.BackColorPicker;
            this.label1.Location = new System.Drawing.Point(7, 161);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 18);
            this.label1.Text = "Back Color";
            this.label1.LoadingEnd();
            // 
            // SevenSegmentHexadecimalEditorPlugIn
            // 
            this.Controls.Add(this.BackColorPicker);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RotationComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.AutoSizeCheckBox);
            this.Name = "SevenSegmentHexadecimalEditorPlugIn";
            this.Size = new System.Drawing.Size(472, 200);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DigitSpacingNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DigitCountNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }//InitializeComponent
        #endregion





        // - - Upload
        public override void Upload()
        {
            // Value must be a SevenSegmentHexadecimal. Otherwise the as-cast yields null and the
            // first property access throws.
            SevenSegmentHexadecimal ctrl = Value as SevenSegmentHexadecimal;

            // Setting a NumericUpDown value outside its Minimum–Maximum range throws
            // ArgumentOutOfRangeException.
            DigitSpacingNumericUpDown.Value = ctrl.DigitSpacing;
            DigitCountNumericUpDown.Value = ctrl.DigitCount;
            AutoSizeCheckBox.Checked = ctrl.AutoSize;
            BackColorPicker.Color = ctrl.BackColor;
            // The combo index is set from the enum's numeric value, so the items must be listed in
            // enum-value order.
            DigitLeadingStyleComboBox.SelectedIndex = (Int32)ctrl.DigitLeadingStyle;
            RotationComboBox.SelectedIndex = (Int32)ctrl.Rotation;
        }//Upload

        // - - Download
        public override void Download()
        {
            SevenSegmentHexadecimal ctrl = Value as SevenSegmentHexadecimal;

            // The decimal values are cast back to Int32. Setting DigitCount below 1 here goes
            // through the control's own range check.
            ctrl.DigitSpacing = (Int32)DigitSpacingNumericUpDown.Value;
            ctrl.DigitCount = (Int32)DigitCountNumericUpDown.Value;
            ctrl.AutoSize = AutoSizeCheckBox.Checked;
            ctrl.BackColor = BackColorPicker.Color;
            // This is the reverse of the index mapping in Upload, so it relies on the same item
            // order.
            ctrl.DigitLeadingStyle = (LeadingStyle)DigitLeadingStyleComboBox.SelectedIndex;
            ctrl.Rotation = (RotationQuad)RotationComboBox.SelectedIndex;

        }//Download

        // - - Setup
        public void Setup()
        {
            LoadEnums(typeof(LeadingStyle), DigitLeadingStyleComboBox);
            LoadEnums(typeof(RotationQuad), RotationComboBox);
        }//Setup

        // - - CreatePlugIns
        public override void CreatePlugIns()
        {
            // The base pages come first and these four are appended. SetSubPlugInsValue addresses
            // them as indexes 0–3, in this Add order.
            base.CreatePlugIns();

            // Add the extra PlugIns for the nested values.
            this.PlugIns.Add(new ValueLongEditorPlugIn());
            // Count - 1 refers to the page just added, which receives its tab caption here.
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Value";
            this.PlugIns.Add(new Segment7EditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Segment";
            this.PlugIns.Add(new OutlineEditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Outline";
            this.PlugIns.Add(new BorderControlEditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Border";
        }//CreatePlugIns

        // - - SetSubPlugInsValue
        public override void SetSubPlugInsValue()
        {
            // Each nested object is assigned in the same order the pages were added in
            // CreatePlugIns.
            PlugIns[0].Value = (Value as SevenSegmentHexadecimal).Value;
            PlugIns[1].Value = (Value as SevenSegmentHexadecimal).Segment;
            PlugIns[2].Value = (Value as SevenSegmentHexadecimal).Outline;
            PlugIns[3].Value = (Value as SevenSegmentHexadecimal).Border;
        }//SetSubPlugInsValue
    }//class
}//namespace
