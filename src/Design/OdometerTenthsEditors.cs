/*
 * Builds the designer page for odometer tenths: a count spin box, a fore color picker, and a Back
 * group with style and two colors. Upload fills the controls from the OdometerTenths in Value and
 * Download writes them back, with the back style carried as a combo index; Value must be an
 * OdometerTenths or the as cast yields null and the first access throws.
 * OdometerTenthsUITypeEditor creates this page.
 */
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Solvonex;
using Solvonex.Classes;
using Solvonex.Types;
using Solvonex.Design;
using Solvonex.Design.Components;
using Solvonex.Instrumentation.Standard;
using Solvonex.Special;

namespace Solvonex.Design
{
  #region OdometerTenthsEditorPlugIn
  #region OdometerTenthsEditorPlugIn
  [DesignerCategory("Form"), ToolboxItem(false)]
  public sealed class OdometerTenthsEditorPlugIn : PlugInStandard
  {
    private GroupBox groupBox1;
    private ComboBox BackStyleComboBox;
    private FocusLabel label6;
    private FocusLabel label3;
    private FocusLabel label2;
    private FocusLabel label1;
    private NumericUpDown CountNumericUpDown;
    private FocusLabel label4;
    private FocusLabel Label5;
    private ColorPicker BackColor1Picker;
    private ColorPicker BackColor2Picker;
    private ColorPicker ForeColorPicker;
    private System.ComponentModel.Container components = null;
    #endregion

    #region Constructor
    public OdometerTenthsEditorPlugIn()
    {
      InitializeComponent();

      // Fills the back style list before any Upload can set SelectedIndex on it.
      Setup();
    }
    #endregion
    #region Dispose
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion
    #region InitializeComponent
    private void InitializeComponent()
    {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.Label5 = new Solvonex.Special.FocusLabel();
      this.BackColor1Picker = new Solvonex.Design.Components.ColorPicker();
      this.BackStyleComboBox = new System.Windows.Forms.ComboBox();
      this.label6 = new Solvonex.Special.FocusLabel();
      this.label3 = new Solvonex.Special.FocusLabel();
      this.BackColor2Picker = new Solvonex.Design.Components.ColorPicker();
      this.label2 = new Solvonex.Special.FocusLabel();
      this.label1 = new Solvonex.Special.FocusLabel();
      this.CountNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.label4 = new Solvonex.Special.FocusLabel();
      this.ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.CountNumericUpDown)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.Label5);
      this.groupBox1.Controls.Add(this.BackStyleComboBox);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.BackColor2Picker);
      this.groupBox1.Controls.Add(this.BackColor1Picker);
      this.groupBox1.Location = new System.Drawing.Point(240, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(208, 104);
      this.groupBox1.TabIndex = 2;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Back";
      // 
      // Label5
      // 
      this.Label5.LoadingBegin();
      this.Label5.FocusControl = BackColor1Picker;
      this.Label5.Location = new System.Drawing.Point(17, 49);
      this.Label5.Name = "Label5";
      this.Label5.Size = new System.Drawing.Size(39, 18);
      this.Label5.Text = "Color 1";
      this.Label5.LoadingEnd();
      // 
      // BackColor1Picker
      // 
      this.BackColor1Picker.Color = System.Drawing.Color.Empty;
      this.BackColor1Picker.Location = new System.Drawing.Point(56, 48);
      this.BackColor1Picker.Name = "BackColor1Picker";
      this.BackColor1Picker.TabIndex = 1;
      // 
      // BackStyleComboBox
      // 
      this.BackStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.BackStyleComboBox.Location = new System.Drawing.Point(56, 16);
      this.BackStyleComboBox.Name = "BackStyleComboBox";
      this.BackStyleComboBox.Size = new System.Drawing.Size(140, 21);
      this.BackStyleComboBox.TabIndex = 0;
      // 
      // label6
      // 
      this.label6.LoadingBegin();
      this.label6.FocusControl = BackStyleComboBox;
      this.label6.Location = new System.Drawing.Point(28, 16);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(28, 18);
      this.label6.Text = "Style";
      this.label6.LoadingEnd();
      // 
      // label3
      // 
      this.label3.LoadingBegin();
      this.label3.FocusControl = BackColor2Picker;
      this.label3.Location = new System.Drawing.Point(17, 73);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(39, 18);
      this.label3.Text = "Color 2";
      this.label3.LoadingEnd();
      // 
      // BackColor2Picker
      // 
      this.BackColor2Picker.Color = System.Drawing.Color.Empty;
      this.BackColor2Picker.Location = new System.Drawing.Point(56, 72);
      this.BackColor2Picker.Name = "BackColor2Picker";
      this.BackColor2Picker.TabIndex = 2;
      // 
      // label2
      // 
      this.label2.LoadingBegin();
      this.label2.Location = new System.Drawing.Point(17, 47);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(39, 18);
      this.label2.Text = "Color 1";
      this.label2.LoadingEnd();
      // 
      // label1
      // 
      this.label1.LoadingBegin();
      this.label1.FocusControl = CountNumericUpDown;
      this.label1.Location = new System.Drawing.Point(39, -1);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(33, 18);
      this.label1.Text = "Count";
      this.label1.LoadingEnd();
      // 
      // CountNumericUpDown
      // 
      this.CountNumericUpDown.Location = new System.Drawing.Point(72, 0);
      this.CountNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
      this.CountNumericUpDown.Name = "CountNumericUpDown";
      this.CountNumericUpDown.Size = new System.Drawing.Size(48, 20);
      this.CountNumericUpDown.TabIndex = 0;
      this.CountNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label4
      // 
      this.label4.LoadingBegin();
      this.label4.FocusControl = ForeColorPicker;
      this.label4.Location = new System.Drawing.Point(17, 33);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(55, 18);
      this.label4.Text = "Fore Color";
      this.label4.LoadingEnd();
      // 
      // ForeColorPicker
      // 
      this.ForeColorPicker.Color = System.Drawing.Color.Empty;
      this.ForeColorPicker.Location = new System.Drawing.Point(72, 32);
      this.ForeColorPicker.Name = "ForeColorPicker";
      this.ForeColorPicker.TabIndex = 1;
      // 
      // OdometerTenthsEditorPlugIn
      // 
      this.Controls.Add(this.label4);
      this.Controls.Add(this.ForeColorPicker);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.CountNumericUpDown);
      this.Controls.Add(this.groupBox1);
      this.Name = "OdometerTenthsEditorPlugIn";
      this.Size = new System.Drawing.Size(464, 136);
      this.groupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.CountNumericUpDown)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region Upload
    public override void Upload()
    {
      OdometerTenths ot = Value as OdometerTenths;

      BackColor1Picker.Color        = ot.BackColor1;
      BackColor2Picker.Color        = ot.BackColor2;
      ForeColorPicker.Color         = ot.ForeColor;
      // NumericUpDown throws when given a value outside its Minimum to Maximum range, so Count
      // must fit the range set in InitializeComponent.
      CountNumericUpDown.Value      = ot.Count;
      // Index and enum value are treated as interchangeable, so the list must keep
      // OdometerBackStyle's order starting at zero.
      BackStyleComboBox.SelectedIndex = (int)ot.BackStyle;
    }
    #endregion
    #region Download
    public override void Download()
    {
      OdometerTenths ot = Value as OdometerTenths;

      ot.BackColor1 = BackColor1Picker.Color; 
      ot.BackColor2 = BackColor2Picker.Color;
      ot.ForeColor  = ForeColorPicker.Color;
      // The spin box holds a decimal; the cast to int drops any fraction.
      ot.Count      = (int)CountNumericUpDown.Value;

      ot.BackStyle = (OdometerBackStyle)BackStyleComboBox.SelectedIndex;
    }
    #endregion
 
    #region Setup
    private void Setup()
    {
      LoadEnums(typeof(OdometerBackStyle), BackStyleComboBox);
    }
    #endregion
  }
  #endregion

  #region OdometerTenthsUITypeEditor
  #region OdometerTenthsUITypeEditor
  public class OdometerTenthsUITypeEditor : UITypeEditorBase
  {
    #region CreatePlugIn
    protected override PlugInStandard CreatePlugIn()
    {
      return new OdometerTenthsEditorPlugIn();
    }
    #endregion

    #region Title
    protected override string Title
    {
      get
      {
        return "Tenths Editor";
      }
    }
    #endregion
  }
  #endregion
  #endregion
}
