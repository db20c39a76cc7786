/*
 * Property-page editor for a SevenSegmentClock. InitializeComponent lays out the controls, and
 * then Setup fills the two combo boxes from enums. Upload copies the clock's settings from Value
 * into the controls, and Download writes them back, so both expect Value to be a
 * SevenSegmentClock. CreatePlugIns adds four sub-pages for the clock's value, segment, outline and
 * border, and SetSubPlugInsValue hands each page its sub-object by position.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Design.Components;
using Solvonex.Instrumentation.Standard;
using Solvonex.Special;
using Solvonex.Types;

namespace Solvonex.Design {
    /// <summary>
    /// ToolboxItem(false) keeps this page from being listed in the toolbox.
    /// </summary>
    [ToolboxItem(false)]
    [DesignerCategory("Form")]
    public class SevenSegmentClockEditorPlugIn : PlugInStandard {
        private CheckBox AutoSizeCheckBox;
        private FocusLabel label6;
        private ComboBox HourStyleComboBox;
        private GroupBox groupBox3;
        private FocusLabel label2;
        private GroupBox groupBox4;
        private NumericUpDown DigitSpacingNumericUpDown;
        private System.Windows.Forms.CheckBox ShowMinutesCheckBox;
        private System.Windows.Forms.CheckBox ShowSecondsCheckBox;
        private System.Windows.Forms.CheckBox ShowMillisecondsCheckBox;
        private System.Windows.Forms.CheckBox ShowHoursCheckBox;
        private System.Windows.Forms.ComboBox RotationComboBox;
        private FocusLabel label3;
        private FocusLabel label1;
        private ColorPicker BackColorPicker;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public SevenSegmentClockEditorPlugIn() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Setup must come after InitializeComponent, because it fills combo boxes that
            // InitializeComponent creates.
            Setup();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.label6 = new Solvonex.Special.FocusLabel();
            this.HourStyleComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DigitSpacingNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new Solvonex.Special.FocusLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ShowMinutesCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowSecondsCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowMillisecondsCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowHoursCheckBox = new System.Windows.Forms.CheckBox();
            this.RotationComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new Solvonex.Special.FocusLabel();
            this.label1 = new Solvonex.Special.FocusLabel();
            this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DigitSpacingNumericUpDown)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // AutoSizeCheckBox
            // 
            this.AutoSizeCheckBox.Location = new System.Drawing.Point(80, 8);
            this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
            this.AutoSizeCheckBox.TabIndex = 0;
            this.AutoSizeCheckBox.Text = "Auto Size";
            // 
            // label6
            // 
            this.label6.LoadingBegin();
            this.label6.FocusControl = this.HourStyleComboBox;
            this.label6.Location = new System.Drawing.Point(25, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 18);
            this.label6.Text = "Hour Style";
            this.label6.LoadingEnd();
            // 
            // HourStyleComboBox
            // 
            this.HourStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HourStyleComboBox.ItemHeight = 13;
            this.HourStyleComboBox.Location = new System.Drawing.Point(80, 64);
            this.HourStyleComboBox.Name = "HourStyleComboBox";
            this.HourStyleComboBox.Size = new System.Drawing.Size(121, 21);
            this.HourStyleComboBox.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.DigitSpacingNumericUpDown);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(80, 112);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(120, 56);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Digit";
            // 
            // DigitSpacingNumericUpDown
            // 
            this.DigitSpacingNumericUpDown.Location = new System.Drawing.Point(64, 24);
            this.DigitSpacingNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
            this.DigitSpacingNumericUpDown.Name = "DigitSpacingNumericUpDown";
            this.DigitSpacingNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.DigitSpacingNumericUpDown.TabIndex = 0;
            this.DigitSpacingNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.DigitSpacingNumericUpDown;
            this.label2.Location = new System.Drawing.Point(21, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 18);
            this.label2.Text = "Spacing";
            this.label2.LoadingEnd();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ShowMinutesCheckBox);
            this.groupBox4.Controls.Add(this.ShowSecondsCheckBox);
            this.groupBox4.Controls.Add(this.ShowMillisecondsCheckBox);
            this.groupBox4.Controls.Add(this.ShowHoursCheckBox);
            this.groupBox4.Location = new System.Drawing.Point(304, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(112, 128);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Show";
            // 
            // ShowMinutesCheckBox
            // 
            this.ShowMinutesCheckBox.Location = new System.Drawing.Point(16, 48);
            this.ShowMinutesCheckBox.Name = "ShowMinutesCheckBox";
            this.ShowMinutesCheckBox.Size = new System.Drawing.Size(64, 24);
            this.ShowMinutesCheckBox.TabIndex = 1;
            this.ShowMinutesCheckBox.Text = "Minutes";
            // 
            // ShowSecondsCheckBox
            // 
            this.ShowSecondsCheckBox.Location = new System.Drawing.Point(16, 72);
            this.ShowSecondsCheckBox.Name = "ShowSecondsCheckBox";
            this.ShowSecondsCheckBox.Size = new System.Drawing.Size(72, 24);
            this.ShowSecondsCheckBox.TabIndex = 2;
            this.ShowSecondsCheckBox.Text = "Seconds";
            // 
            // ShowMillisecondsCheckBox
            // 
            this.ShowMillisecondsCheckBox.Location = new System.Drawing.Point(16, 96);
            this.ShowMillisecondsCheckBox.Name = "ShowMillisecondsCheckBox";
            this.ShowMillisecondsCheckBox.Size = new System.Drawing.Size(88, 24);
            this.ShowMillisecondsCheckBox.TabIndex = 3;
            this.ShowMillisecondsCheckBox.Text = "Milliseconds";
            // 
            // ShowHoursCheckBox
            // 
            this.ShowHoursCheckBox.Location = new System.Drawing.Point(16, 24);
            this.ShowHoursCheckBox.Name = "ShowHoursCheckBox";
            this.ShowHoursCheckBox.Size = new System.Drawing.Size(60, 24);
            this.ShowHoursCheckBox.TabIndex = 0;
            this.ShowHoursCheckBox.Text = "Hours";
            // 
            // RotationComboBox
            // 
            this.RotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RotationComboBox.ItemHeight = 13;
            this.RotationComboBox.Location = new System.Drawing.Point(304, 192);
            this.RotationComboBox.Name = "RotationComboBox";
            this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
            this.RotationComboBox.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.LoadingBegin();
            this.label3.FocusControl = this.RotationComboBox;
            this.label3.Location = new System.Drawing.Point(259, 192);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 18);
            this.label3.Text = "Rotation";
            this.label3.LoadingEnd();
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.BackColorPicker;
            this.label1.Location = new System.Drawing.Point(23, 193);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 18);
            this.label1.Text = "Back Color";
            this.label1.LoadingEnd();
            // 
            // BackColorPicker
            // 
            this.BackColorPicker.Color = System.Drawing.Color.Empty;
            this.BackColorPicker.Location = new System.Drawing.Point(80, 192);
            this.BackColorPicker.Name = "BackColorPicker";
            this.BackColorPicker.TabIndex = 3;
            // 
            // SevenSegmentClockEditorPlugIn
            // 
            this.Controls.Add(this.BackColorPicker);
            this.Controls.Add(this.RotationComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.HourStyleComboBox);
            this.Controls.Add(this.AutoSizeCheckBox);
            this.Controls.Add(this.label1);
            this.Name = "SevenSegmentClockEditorPlugIn";
            this.Size = new System.Drawing.Size(464, 240);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DigitSpacingNumericUpDown)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Callback method to transfer data to the active form 
        /// </summary>           
        public override void Upload() {
            // The 'as' cast gives null if Value is not a SevenSegmentClock, and the first property
            // read would then throw, so Value must already hold a clock when Upload runs.
            SevenSegmentClock sevensegmentclock = Value as SevenSegmentClock;

            ShowHoursCheckBox.Checked = sevensegmentclock.ShowHours;
            ShowMillisecondsCheckBox.Checked = sevensegmentclock.ShowMilliseconds;
            ShowSecondsCheckBox.Checked = sevensegmentclock.ShowSeconds;
            ShowMinutesCheckBox.Checked = sevensegmentclock.ShowMinutes;
            DigitSpacingNumericUpDown.Value = sevensegmentclock.DigitSpacing;
            AutoSizeCheckBox.Checked = sevensegmentclock.AutoSize;
            BackColorPicker.Color = sevensegmentclock.BackColor;
            // The enum's integer value is used directly as the list index, so the items Setup
            // loads must follow the enum's numeric order, starting at zero.
            HourStyleComboBox.SelectedIndex = (int)sevensegmentclock.HourStyle;
            RotationComboBox.SelectedIndex = (int)sevensegmentclock.Rotation;
        }

        /// <summary>
        /// Callback method to transfer data to the value
        /// </summary>      
        public override void Download() {
            SevenSegmentClock sevensegmentclock = Value as SevenSegmentClock;

            sevensegmentclock.ShowHours = ShowHoursCheckBox.Checked;
            sevensegmentclock.ShowMilliseconds = ShowMillisecondsCheckBox.Checked;
            sevensegmentclock.ShowSeconds = ShowSecondsCheckBox.Checked;
            sevensegmentclock.ShowMinutes = ShowMinutesCheckBox.Checked;
            // The decimal spinner value is cast to int, which drops any fractional part.
            sevensegmentclock.DigitSpacing = (int)DigitSpacingNumericUpDown.Value;
            sevensegmentclock.AutoSize = AutoSizeCheckBox.Checked;
            sevensegmentclock.BackColor = BackColorPicker.Color;
            // SelectedIndex is cast back to the enum, the reverse of the mapping in Upload; with
            // no item selected it is -1.
            sevensegmentclock.HourStyle = (ClockHourStyle)HourStyleComboBox.SelectedIndex;
            sevensegmentclock.Rotation = (RotationQuad)RotationComboBox.SelectedIndex;
        }

        /// <summary>
        /// LoadEnums fills each list from the given enum type, and Upload and Download rely on the
        /// resulting item order.
        /// </summary>
        public void Setup() {
            LoadEnums(typeof(ClockHourStyle), HourStyleComboBox);
            LoadEnums(typeof(RotationQuad), RotationComboBox);
        }

        /// <summary>
        /// The four pages are appended after whatever base.CreatePlugIns adds, and
        /// SetSubPlugInsValue reads them back by positions 0 to 3, so the order here and there must
        /// stay in step.
        /// </summary>
        public override void CreatePlugIns() {
            base.CreatePlugIns();
            PlugIns.Add(new ValueDateTimeEditorPlugIn());
            // PlugIns.Count - 1 addresses the page just added.
            PlugIns[PlugIns.Count - 1].TabName = "Value";
            PlugIns.Add(new Segment7EditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Segment";
            PlugIns.Add(new OutlineEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Outline";
            PlugIns.Add(new BorderControlEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Border";
        }

        /// <summary>
        /// Each page receives the clock sub-object it edits, and the list index is the only link
        /// between a page and its object.
        /// </summary>
        public override void SetSubPlugInsValue() {
            PlugIns[0].Value = (Value as SevenSegmentClock).Value;
            PlugIns[1].Value = (Value as SevenSegmentClock).Segment;
            PlugIns[2].Value = (Value as SevenSegmentClock).Outline;
            PlugIns[3].Value = (Value as SevenSegmentClock).Border;
        }
        #endregion
    }
}
