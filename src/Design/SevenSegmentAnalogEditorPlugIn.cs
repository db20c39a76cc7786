/*
 * Editor page for viewing and changing the main settings of a SevenSegmentAnalog instrument: sign,
 * precision, auto size, back color, digit count, spacing, leading style and rotation. The
 * constructor builds the controls and then fills the two combo boxes from their enums. Upload
 * copies the instrument held in Value into the controls, and Download writes the controls back
 * onto it. CreatePlugIns adds four child pages, and SetSubPlugInsValue hands each of them the
 * matching sub-object of the instrument by position. SevenSegmentAnalogUITypeEditor exposes this
 * page under its own title.
 */
using Solvonex.Instrumentation.Standard;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solvonex.Design
{
/// <summary>
/// ToolboxItem(false) keeps this page out of the toolbox.
/// </summary>
[global::System.ComponentModel.DesignerCategoryAttribute("Form"), global::System.ComponentModel.ToolboxItem(false)]
public class SevenSegmentAnalogEditorPlugIn : PlugInStandard
{

    /// <summary>
    /// Setup must run after InitializeComponent, because it fills combo boxes that
    /// InitializeComponent creates.
    /// </summary>
    public SevenSegmentAnalogEditorPlugIn() : base()
    {

        //This call is required by the Windows Form Designer.
        this.InitializeComponent();
        //Add any initialization after the InitializeComponent() call


        //Tidy up all the combo boxes... ect
        this.Setup();
        //End Sub
    }
    //SevenSegmentAnalogEditorPlugIn

    //Overrides dispose so it can be used to clean up the component list.
    protected override void Dispose(bool disposing)
    {

        // The component container is released only on an explicit dispose. The base call runs in
        // both cases.
        if (disposing)
        {

            if (object.ReferenceEquals(components, null) == false)
            {

                components.Dispose();
            }
            //End If
        }
        //End If
        base.Dispose(disposing);
        //End Sub
    }
    //Dispose

    private System.Windows.Forms.CheckBox AutoSizeCheckBox;
    private System.Windows.Forms.NumericUpDown PrecisionNumericUpDown;
    private Special.FocusLabel label3;
    private System.Windows.Forms.CheckBox ShowSignCheckBox;
    private System.Windows.Forms.GroupBox groupBox2;
    private Special.FocusLabel label5;
    private Special.FocusLabel label7;
    private Special.FocusLabel label8;
    private System.Windows.Forms.ComboBox DigitLeadingStyleComboBox;
    private System.Windows.Forms.NumericUpDown DigitSpacingNumericUpDown;
    private System.Windows.Forms.NumericUpDown DigitCountNumericUpDown;
    private System.Windows.Forms.ComboBox RotationComboBox;
    private Special.FocusLabel label6;
    private Special.FocusLabel label1;
    private Solvonex.Design.Components.ColorPicker BackColorPicker;
    private global::System.ComponentModel.Container components = null;



    private void InitializeComponent()
    {

        this.AutoSizeCheckBox = new CheckBox();
        this.PrecisionNumericUpDown = new NumericUpDown();
        this.label3 = new Solvonex.Special.FocusLabel();
        this.ShowSignCheckBox = new CheckBox();
        this.groupBox2 = new GroupBox();
        this.DigitLeadingStyleComboBox = new ComboBox();
        this.DigitSpacingNumericUpDown = new NumericUpDown();
        this.DigitCountNumericUpDown = new NumericUpDown();
        this.label5 = new Solvonex.Special.FocusLabel();
        this.label7 = new Solvonex.Special.FocusLabel();
        this.label8 = new Solvonex.Special.FocusLabel();
        this.RotationComboBox = new ComboBox();
        this.label6 = new Solvonex.Special.FocusLabel();
        this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
        this.label1 = new Solvonex.Special.FocusLabel();
        ((ISupportInitialize)this.PrecisionNumericUpDown).BeginInit();
        this.groupBox2.SuspendLayout();
        ((ISupportInitialize)this.DigitSpacingNumericUpDown).BeginInit();
        ((ISupportInitialize)this.DigitCountNumericUpDown).BeginInit();
        this.SuspendLayout();
        //AutoSizeCheckBox
        this.AutoSizeCheckBox.Location = new global::System.Drawing.Point(64, 0);
        this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
        this.AutoSizeCheckBox.TabIndex = 0;
        this.AutoSizeCheckBox.Text = "Auto Size";
        //PrecisionNumericUpDown
        this.PrecisionNumericUpDown.Location = new global::System.Drawing.Point(64, 72);
        this.PrecisionNumericUpDown.Maximum = new decimal(new int[] {
        0,
        0,
        -2147483648,
        0});
        this.PrecisionNumericUpDown.Name = "PrecisionNumericUpDown";
        this.PrecisionNumericUpDown.Size = new System.Drawing.Size(48, 20);
        this.PrecisionNumericUpDown.TabIndex = 2;
        this.PrecisionNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //label3
        this.label3.LoadingBegin();
        this.label3.FocusControl = this.PrecisionNumericUpDown;
        this.label3.Location = new global::System.Drawing.Point(15, 71);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(49, 18);
        this.label3.Text = "Precision";
        this.label3.LoadingEnd();
        //ShowSignCheckBox
        this.ShowSignCheckBox.Location = new global::System.Drawing.Point(64, 32);
        this.ShowSignCheckBox.Name = "ShowSignCheckBox";
        this.ShowSignCheckBox.TabIndex = 1;
        this.ShowSignCheckBox.Text = "Show Sign";
        //groupBox2
        this.groupBox2.Controls.Add(this.DigitLeadingStyleComboBox);
        this.groupBox2.Controls.Add(this.DigitSpacingNumericUpDown);
        this.groupBox2.Controls.Add(this.DigitCountNumericUpDown);
        this.groupBox2.Controls.Add(this.label5);
        this.groupBox2.Controls.Add(this.label7);
        this.groupBox2.Controls.Add(this.label8);
        this.groupBox2.Location = new global::System.Drawing.Point(216, 0);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new global::System.Drawing.Size(216, 104);
        this.groupBox2.TabIndex = 4;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Digit";
        //DigitLeadingStyleComboBox
        this.DigitLeadingStyleComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.DigitLeadingStyleComboBox.ItemHeight = 13;
        this.DigitLeadingStyleComboBox.Location = new System.Drawing.Point(88, 72);
        this.DigitLeadingStyleComboBox.Name = "DigitLeadingStyleComboBox";
        this.DigitLeadingStyleComboBox.Size = new System.Drawing.Size(121, 21);
        this.DigitLeadingStyleComboBox.TabIndex = 2;
        //DigitSpacingNumericUpDown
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
        //DigitCountNumericUpDown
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
        //label5
        this.label5.LoadingBegin();
        this.label5.FocusControl = this.DigitLeadingStyleComboBox;
        this.label5.Location = new global::System.Drawing.Point(18, 72);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(70, 18);
        this.label5.Text = "Leading Style";
        this.label5.LoadingEnd();
        //label7
        this.label7.LoadingBegin();
        this.label7.FocusControl = this.DigitSpacingNumericUpDown;
        this.label7.Location = new global::System.Drawing.Point(45, 47);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(43, 18);
        this.label7.Text = "Spacing";
        this.label7.LoadingEnd();
        //label8
        this.label8.LoadingBegin();
        this.label8.FocusControl = this.DigitCountNumericUpDown;
        this.label8.Location = new global::System.Drawing.Point(55, 23);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(33, 18);
        this.label8.Text = "Count";
        this.label8.LoadingEnd();
        //RotationComboBox
        this.RotationComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.RotationComboBox.ItemHeight = 13;
        this.RotationComboBox.Location = new System.Drawing.Point(272, 144);
        this.RotationComboBox.Name = "RotationComboBox";
        this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
        this.RotationComboBox.TabIndex = 5;
        //label6
        this.label6.LoadingBegin();
        this.label6.FocusControl = this.RotationComboBox;
        this.label6.Location = new global::System.Drawing.Point(227, 144);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(45, 18);
        this.label6.Text = "Rotation";
        this.label6.LoadingEnd();
        //BackColorPicker
        this.BackColorPicker.Color = global::System.Drawing.Color.Empty;
        this.BackColorPicker.Location = new global::System.Drawing.Point(64, 144);
        this.BackColorPicker.Name = "BackColorPicker";
        this.BackColorPicker.TabIndex = 3;
        //label1
        this.label1.LoadingBegin();
        this.label1.FocusControl = this.BackColorPicker;
        this.label1.Location = new global::System.Drawing.Point(7, 145);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(57, 18);
        this.label1.Text = "Back Color";
        this.label1.LoadingEnd();
        //SevenSegmentAnalogEditorPlugIn
        this.Controls.Add(this.BackColorPicker);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.RotationComboBox);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.ShowSignCheckBox);
        this.Controls.Add(this.PrecisionNumericUpDown);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.AutoSizeCheckBox);
        this.Name = "SevenSegmentAnalogEditorPlugIn";
        this.Size = new global::System.Drawing.Size(488, 208);
        ((ISupportInitialize)this.PrecisionNumericUpDown).EndInit();
        this.groupBox2.ResumeLayout(false);
        ((ISupportInitialize)this.DigitSpacingNumericUpDown).EndInit();
        ((ISupportInitialize)this.DigitCountNumericUpDown).EndInit();
        this.ResumeLayout(false);

    }

    /// <summary>
    /// The enum values are written straight into SelectedIndex, and Download casts the index back
    /// the same way, so the items Setup loads must line up with each enum's integer values.
    /// NumericUpDown rejects a Value outside its Minimum and Maximum. Minimum keeps its default of
    /// zero here, so spacing, count and precision must not be negative when they are loaded.
    /// </summary>
    public override void Upload()
    {

        global::Solvonex.Instrumentation.Standard.SevenSegmentAnalog control;

        control = Value as Solvonex.Instrumentation.Standard.SevenSegmentAnalog;
        ShowSignCheckBox.Checked = control.ShowSign;
        DigitSpacingNumericUpDown.Value = control.DigitSpacing;
        DigitCountNumericUpDown.Value = control.DigitCount;
        PrecisionNumericUpDown.Value = control.Precision;
        AutoSizeCheckBox.Checked = control.AutoSize;
        BackColorPicker.Color = control.BackColor;
        DigitLeadingStyleComboBox.SelectedIndex = (int)control.DigitLeadingStyle;
        RotationComboBox.SelectedIndex = (int)control.Rotation;
        //End Sub
    }
    //Upload

    public override void Download()
    {

        global::Solvonex.Instrumentation.Standard.SevenSegmentAnalog control;

        // The decimal values of the up-down controls are cast to int as they are written back onto
        // the instrument.
        control = Value as Solvonex.Instrumentation.Standard.SevenSegmentAnalog;
        control.ShowSign = ShowSignCheckBox.Checked;
        control.DigitSpacing = (int)DigitSpacingNumericUpDown.Value;
        control.DigitCount = (int)DigitCountNumericUpDown.Value;
        control.Precision = (int)PrecisionNumericUpDown.Value;
        control.AutoSize = AutoSizeCheckBox.Checked;
        control.BackColor = BackColorPicker.Color;
        control.DigitLeadingStyle = (Types.LeadingStyle)DigitLeadingStyleComboBox.SelectedIndex;
        control.Rotation = (Types.RotationQuad)RotationComboBox.SelectedIndex;
        //End Sub
    }
    //Download

    public void Setup()
    {

        // Upload and Download treat each item index in these lists as the enum's integer value.
        base.LoadEnums(typeof(Types.LeadingStyle), DigitLeadingStyleComboBox);
        base.LoadEnums(typeof(Types.RotationQuad), RotationComboBox);
        //End Sub
    }
    //Setup

    public override void CreatePlugIns()
    {

        // Each Add is followed by naming the last item in the list, which is the page just added.
        // SetSubPlugInsValue reads the pages at indexes 0 to 3, so this order of Value, Segment,
        // Outline and Border must stay in step with it.
        base.CreatePlugIns();
        base.PlugIns.Add(new ValueDoubleSimpleEditorPlugIn());
        base.PlugIns[(base.PlugIns.Count - 1)].TabName = "Value";
        base.PlugIns.Add(new Segment7EditorPlugIn());
        base.PlugIns[(base.PlugIns.Count - 1)].TabName = "Segment";
        base.PlugIns.Add(new OutlineEditorPlugIn());
        base.PlugIns[(base.PlugIns.Count - 1)].TabName = "Outline";
        base.PlugIns.Add(new BorderControlEditorPlugIn());
        base.PlugIns[(base.PlugIns.Count - 1)].TabName = "Border";
        //End Sub
    }
    //CreatePlugIns

    public override void SetSubPlugInsValue()
    {

        // Each page gets the sub-object of the instrument that matches its position in
        // CreatePlugIns.
        base.PlugIns[0].Value = (Value as Solvonex.Instrumentation.Standard.SevenSegmentAnalog).Value;
        base.PlugIns[1].Value = (Value as Solvonex.Instrumentation.Standard.SevenSegmentAnalog).Segment;
        base.PlugIns[2].Value = (Value as Solvonex.Instrumentation.Standard.SevenSegmentAnalog).Outline;
        base.PlugIns[3].Value = (Value as Solvonex.Instrumentation.Standard.SevenSegmentAnalog).Border;
        //End Sub
    }
    //SetSubPlugInsValue
}
//SevenSegmentAnalogEditorPlugIn

public class SevenSegmentAnalogUITypeEditor : UITypeEditorBase
{


    protected override PlugInStandard CreatePlugIn()
    {

        // A new editor page is returned on each call.
        return new global::Solvonex.Design.SevenSegmentAnalogEditorPlugIn();
        //End Function
    }
    //CreatePlugIn

    protected override String Title
    {
        get
        {

            return "Seven-Segment Analog Editor";
            //End Get
        }
    }
    //Title
}
//SevenSegmentAnalogUITypeEditor

}
