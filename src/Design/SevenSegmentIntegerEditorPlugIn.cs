/*
 * Provides the designer panel that edits a seven-segment integer control. Upload copies the
 * control's settings into the check boxes, spinners, combo boxes and color picker, and Download
 * writes them back. Setup fills the two combo boxes from enums, so each enum value and its list
 * position must agree. CreatePlugIns adds sub-editors for the value, segment, outline and border
 * on their own tabs, and SetSubPlugInsValue hands each one the matching sub-object by list
 * position.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Instrumentation.Standard;
using Solvonex.Special;
using Solvonex.Design.Components;
using Solvonex.Types;
using Solvonex.Delegates;

namespace Solvonex.Design
{
    /// <summary>
    /// ToolboxItem(false) keeps this panel out of the toolbox.
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]

    public class SevenSegmentIntegerEditorPlugIn : Solvonex.Design.PlugInStandard
    {
        private System.ComponentModel.Container components = null;
        private CheckBox AutoSizeCheckBox;
        private CheckBox ShowSignCheckBox;
        private GroupBox groupBox2;
        private ComboBox DigitLeadingStyleComboBox;
        private NumericUpDown DigitSpacingNumericUpDown;
        private NumericUpDown DigitCountNumericUpDown;
        private FocusLabel label5;
        private FocusLabel label7;
        private FocusLabel label8;
        private ComboBox RotationComboBox;
        private FocusLabel label3;
        private FocusLabel label1;
        private ColorPicker BackColorPicker;

        #region Constructor/Destructor
        public SevenSegmentIntegerEditorPlugIn()
        {
            InitializeComponent();

            // Runs after InitializeComponent because LoadEnums fills combo boxes that
            // InitializeComponent creates.
            Setup();			// Initialize other parts
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion Constructor/Destructor

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowSignCheckBox = new System.Windows.Forms.CheckBox();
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
            // ShowSignCheckBox
            // 
            this.ShowSignCheckBox.Location = new System.Drawing.Point(336, 8);
            this.ShowSignCheckBox.Name = "ShowSignCheckBox";
            this.ShowSignCheckBox.TabIndex = 3;
            this.ShowSignCheckBox.Text = "Show Sign";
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
            int.MinValue,
            0});
            this.DigitSpacingNumericUpDown.Name = "DigitSpacingNumericUpDown";
            this.DigitSpacingNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.DigitSpacingNumericUpDown.TabIndex = 1;
            this.DigitSpacingNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DigitCountNumericUpDown
            // 
            this.DigitCountNumericUpDown.Location = new System.Drawing.Point(88, 24);
            this.DigitCountNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            int.MinValue,
            0});
            this.DigitCountNumericUpDown.Name = "DigitCountNumericUpDown";
            this.DigitCountNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.DigitCountNumericUpDown.TabIndex = 0;
            this.DigitCountNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.RotationComboBox.TabIndex = 4;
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
            // SevenSegmentIntegerEditorPlugIn
            // 
            this.Controls.Add(this.BackColorPicker);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RotationComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ShowSignCheckBox);
            this.Controls.Add(this.AutoSizeCheckBox);
            this.Name = "SevenSegmentIntegerEditorPlugIn";
            this.Size = new System.Drawing.Size(472, 192);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DigitSpacingNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DigitCountNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        #region Upload/Download

        public override void Upload()
        {
            // Value must hold a SevenSegmentInteger; otherwise the as cast gives null and the next
            // line throws.
            SevenSegmentInteger v = Value as SevenSegmentInteger;
            ShowSignCheckBox.Checked = v.ShowSign;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a number outside the
            // spinner's Minimum and Maximum.
            DigitSpacingNumericUpDown.Value = v.DigitSpacing;
            DigitCountNumericUpDown.Value = v.DigitCount;

            AutoSizeCheckBox.Checked = v.AutoSize;
            BackColorPicker.Color = v.BackColor;
            // The enum value is used directly as the list index, which matches only if the items
            // LoadEnums added line up with the enum's numbers from zero.
            DigitLeadingStyleComboBox.SelectedIndex = (int)(v.DigitLeadingStyle);
            RotationComboBox.SelectedIndex = (int)(v.Rotation);
        }

        public override void Download()
        {
            SevenSegmentInteger v = Value as SevenSegmentInteger;
            v.ShowSign = ShowSignCheckBox.Checked;
            // The int cast truncates the decimal; a count below 1 is rejected by the control's
            // DigitCount setter unless the control is loading.
            v.DigitSpacing = (int)DigitSpacingNumericUpDown.Value;
            v.DigitCount = (int)DigitCountNumericUpDown.Value;

            v.AutoSize = AutoSizeCheckBox.Checked;
            v.BackColor = BackColorPicker.Color;
            v.DigitLeadingStyle = (LeadingStyle)(DigitLeadingStyleComboBox.SelectedIndex);
            v.Rotation = (RotationQuad)(RotationComboBox.SelectedIndex);
        }
        #endregion Upload/Download

        #region Enums

        public void Setup()
        {
            LoadEnums(typeof(LeadingStyle), DigitLeadingStyleComboBox);
            LoadEnums(typeof(RotationQuad), RotationComboBox);
        }
        #endregion Enums

        #region CreatePlugIns

        public override void CreatePlugIns()
        {
            // SetSubPlugInsValue reaches the four editors added here by positions 0 to 3, so their
            // order must match that method.
            base.CreatePlugIns();

            PlugIns.Add(new ValueLongEditorPlugIn());					// Value
            // Count - 1 is the editor just added, so the tab name goes to the right one.
            PlugIns[PlugIns.Count - 1].TabName = "Value";

            PlugIns.Add(new Segment7EditorPlugIn());					// Segment7
            PlugIns[PlugIns.Count - 1].TabName = "Segment";

            PlugIns.Add(new OutlineEditorPlugIn());						// Outline
            PlugIns[PlugIns.Count - 1].TabName = "Outline";

            PlugIns.Add(new BorderControlEditorPlugIn());                      // Border
            PlugIns[PlugIns.Count - 1].TabName = "Border";
        }
        #endregion CreatePlugIns

        #region Sub PlugIns

        public override void SetSubPlugInsValue()
        {
            PlugIns[0].Value = (Value as SevenSegmentInteger).Value;
            PlugIns[1].Value = (Value as SevenSegmentInteger).Segment;
            PlugIns[2].Value = (Value as SevenSegmentInteger).Outline;
            PlugIns[3].Value = (Value as SevenSegmentInteger).Border;
        }
        #endregion Sub PlugIns
    }
}
