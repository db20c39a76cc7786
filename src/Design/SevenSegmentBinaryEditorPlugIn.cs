/*
 * Provides the editor panel that shows and changes a SevenSegmentBinary's own settings, and hosts
 * child editors for its value, segment, outline and border. The constructor builds the controls
 * and then fills the two enum combo boxes, so their items exist before Upload selects any index.
 * Upload copies the edited object's properties into the controls, and Download writes the control
 * values back onto the same object. CreatePlugIns adds the child editors in a fixed order, and
 * SetSubPlugInsValue hands each one its sub-object by that same position.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solvonex.Design
    {
    /// <summary>
    /// This class provides a plugin to edit the SevenSegmentBinary using a dialog
    /// </summary>  
    [DesignerCategory("Form")]
    [ToolboxItem(false)]    
    public class SevenSegmentBinaryEditorPlugIn : PlugInStandard
        {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Starts as Color.Empty in InitializeComponent until Upload gives it the edited object's
        /// BackColor.
        /// </summary>
        private Solvonex.Design.Components.ColorPicker BackColorPicker;
        private System.Windows.Forms.CheckBox AutoSizeCheckBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox DigitLeadingStyleComboBox;
        private System.Windows.Forms.NumericUpDown DigitSpacingNumericUpDown;
        private System.Windows.Forms.NumericUpDown DigitCountNumericUpDown;
        /// <summary>
        /// Each FocusLabel is tied through FocusControl to the input it captions in
        /// InitializeComponent.
        /// </summary>
        private Solvonex.Special.FocusLabel label5;
        private Solvonex.Special.FocusLabel label7;
        private Solvonex.Special.FocusLabel label8;
        private System.Windows.Forms.ComboBox RotationComboBox;
        private Solvonex.Special.FocusLabel label6;
        private Solvonex.Special.FocusLabel label1;

        /// <summary>
        /// Default constructor
        /// </summary>
        public SevenSegmentBinaryEditorPlugIn()
            {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Do custom setup here
            Setup();
            }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
            {
            // InitializeComponent never assigns components, so this guard skips it while the field
            // stays null.
            if( disposing && ( components != null ) )
                components.Dispose();
            base.Dispose( disposing );
            }

        #region Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DigitLeadingStyleComboBox = new System.Windows.Forms.ComboBox();
            this.DigitSpacingNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DigitCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new Solvonex.Special.FocusLabel();
            this.label7 = new Solvonex.Special.FocusLabel();
            this.label8 = new Solvonex.Special.FocusLabel();
            this.RotationComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new Solvonex.Special.FocusLabel();
            this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label1 = new Solvonex.Special.FocusLabel();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DigitSpacingNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DigitCountNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // AutoSizeCheckBox
            // 
            this.AutoSizeCheckBox.Location = new System.Drawing.Point(72, 0);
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
            this.groupBox2.Location = new System.Drawing.Point(224, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(216, 104);
            this.groupBox2.TabIndex = 2;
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
            this.DigitSpacingNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.RotationComboBox.Location = new System.Drawing.Point(312, 136);
            this.RotationComboBox.Name = "RotationComboBox";
            this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
            this.RotationComboBox.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.LoadingBegin();
            this.label6.FocusControl = this.RotationComboBox;
            this.label6.Location = new System.Drawing.Point(267, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 18);
            this.label6.Text = "Rotation";
            this.label6.LoadingEnd();
            // 
            // BackColorPicker
            // 
            this.BackColorPicker.Color = System.Drawing.Color.Empty;
            this.BackColorPicker.Location = new System.Drawing.Point(72, 136);
            this.BackColorPicker.Name = "BackColorPicker";
            this.BackColorPicker.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.BackColorPicker;
            this.label1.Location = new System.Drawing.Point(15, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 18);
            this.label1.Text = "Back Color";
            this.label1.LoadingEnd();
            // 
            // SevenSegmentBinaryEditorPlugIn
            // 
            this.Controls.Add(this.BackColorPicker);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RotationComboBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.AutoSizeCheckBox);
            this.Name = "SevenSegmentBinaryEditorPlugIn";
            this.Size = new System.Drawing.Size(456, 176);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DigitSpacingNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DigitCountNumericUpDown)).EndInit();
            this.ResumeLayout(false);

            }
        #endregion

        /// <summary>
        /// PlugIn version of upload.  This is called to upload control values to the UI
        /// </summary>
        public override void Upload()
            {
            // Cast the value object to its respective type
            Solvonex.Instrumentation.Standard.SevenSegmentBinary edit = Value as Solvonex.Instrumentation.Standard.SevenSegmentBinary;
            // NumericUpDown throws ArgumentOutOfRangeException if the assigned value is outside
            // its Minimum to Maximum range.
            DigitSpacingNumericUpDown.Value = edit.DigitSpacing;
            DigitCountNumericUpDown.Value = edit.DigitCount;
            AutoSizeCheckBox.Checked = edit.AutoSize;
            BackColorPicker.Color = edit.BackColor;
            // The enum's integer value is used as a list position, so LeadingStyle value 2 selects
            // the third item; this holds only if Setup loaded the items in that order.
            DigitLeadingStyleComboBox.SelectedIndex = (int) edit.DigitLeadingStyle;
            RotationComboBox.SelectedIndex = (int) edit.Rotation;
            }//Upload

        /// <summary>
        /// PlugIn version of download.  This is called to download UI values to the control
        /// </summary>
        public override void Download()
            {
            // Cast the value object to its respective type
            Solvonex.Instrumentation.Standard.SevenSegmentBinary edit = Value as Solvonex.Instrumentation.Standard.SevenSegmentBinary;
            // The explicit decimal-to-int cast drops any fractional part, so 3.7 is stored as 3.
            edit.DigitSpacing = (int) DigitSpacingNumericUpDown.Value;
            edit.DigitCount = (int) DigitCountNumericUpDown.Value;
            edit.AutoSize = AutoSizeCheckBox.Checked;
            edit.BackColor = BackColorPicker.Color;
            // This reverses Upload: the selected position is cast back to the enum, so it depends
            // on the same item order.
            edit.DigitLeadingStyle = (Solvonex.Types.LeadingStyle) DigitLeadingStyleComboBox.SelectedIndex;
            edit.Rotation = (Solvonex.Types.RotationQuad) RotationComboBox.SelectedIndex;
            }

        /// <summary>
        /// Setup any custom object that may be used
        /// </summary>
        public void Setup()
            {
            // Setup runs in the constructor after InitializeComponent, so both combo boxes already
            // exist when they are filled.
            LoadEnums(typeof(Solvonex.Types.LeadingStyle), this.DigitLeadingStyleComboBox);
            LoadEnums(typeof(Solvonex.Types.RotationQuad), this.RotationComboBox);
            }//Setup
        
        /// <summary>
        /// Overridden method that is called to create the Child PlugIns for this PlugIn.
        /// </summary>
        /// <remarks>
        /// This method MUST call base.CreatePlugIns first.
        /// </remarks>
        public override void CreatePlugIns()
            {
            // Must call the base member first!!
            base.CreatePlugIns();

            
            // The order of these four Add calls fixes the indices 0 to 3 that SetSubPlugInsValue
            // uses. Adding, removing or reordering a tab here means changing those indices too.
            this.PlugIns.Add(new ValueLongEditorPlugIn());
            // Count - 1 is the plug-in added on the line above, so the tab name goes to the right
            // editor.
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Value";
            
            
            this.PlugIns.Add(new Segment7EditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Segment";
            
            this.PlugIns.Add(new OutlineEditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Outline";
            
            this.PlugIns.Add(new BorderControlEditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Border";
            
            }

        /// <summary>
        /// Overridden method that is called to Set the Child PlugIns Value for this PlugIn.
        /// </summary>
        /// <remarks>
        /// Values do not automatically get set so they can be accessed via the IsDirty method to
        /// determine if any values have been changed.
        /// </remarks>
        public override void SetSubPlugInsValue()
            {
            // Each index matches the creation order in CreatePlugIns: 0 Value, 1 Segment, 2
            // Outline, 3 Border.
            this.PlugIns[0].Value = (Value as Solvonex.Instrumentation.Standard.SevenSegmentBinary).Value;
            this.PlugIns[1].Value = (Value as Solvonex.Instrumentation.Standard.SevenSegmentBinary).Segment;
            this.PlugIns[2].Value = (Value as Solvonex.Instrumentation.Standard.SevenSegmentBinary).Outline;
            this.PlugIns[3].Value = (Value as Solvonex.Instrumentation.Standard.SevenSegmentBinary).Border;
            }
        }
    }
