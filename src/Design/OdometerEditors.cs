/*
 * Builds the designer page for an odometer: auto-size, fore and back color, font and rotation
 * controls, plus four child pages for value, digits, tenths and border. Upload copies the
 * odometer's settings into the controls and Download writes them back; both expect Value to be an
 * Odometer, since the as cast yields null otherwise and the first member access throws.
 * OdometerUITypeEditor creates this page and supplies its title.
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
  #region OdometerEditorPlugIn
  #region OdometerEditorPlugIn
  [DesignerCategory("Form"), ToolboxItem(false)]
  public class OdometerEditorPlugIn : PlugInStandard
  {
    private FocusLabel label1;
    private FocusLabel label4;
    private FocusLabel label6;
    private ComboBox RotationComboBox;
    private CheckBox AutoSizeCheckBox;
    private ColorPicker ForeColorPicker;
    private ColorPicker BackColorPicker;
    private FontButton FontButton;
    private System.ComponentModel.Container components = null;
    #endregion

    #region Constructor
    public OdometerEditorPlugIn()
    {
      InitializeComponent();
      
      // Setup fills the rotation list after the controls exist; it has to run before Upload so
      // SelectedIndex has items to point at.
      Setup();
    }
    #endregion
    #region Dispose
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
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
      this.ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
      this.label1 = new Solvonex.Special.FocusLabel();
      this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
      this.FontButton = new Solvonex.Special.FontButton();
      this.label4 = new Solvonex.Special.FocusLabel();
      this.label6 = new Solvonex.Special.FocusLabel();
      this.RotationComboBox = new System.Windows.Forms.ComboBox();
      this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // ForeColorPicker
      // 
      this.ForeColorPicker.Color = System.Drawing.Color.Empty;
      this.ForeColorPicker.Location = new System.Drawing.Point(64, 40);
      this.ForeColorPicker.Name = "ForeColorPicker";
      this.ForeColorPicker.TabIndex = 1;
      // 
      // label1
      // 
      this.label1.LoadingBegin();
      this.label1.FocusControl = BackColorPicker;
      this.label1.Location = new System.Drawing.Point(5, 64);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(59, 21);
      this.label1.Text = "Back Color";
      this.label1.LoadingEnd();
      // 
      // BackColorPicker
      // 
      this.BackColorPicker.Color = System.Drawing.Color.Empty;
      this.BackColorPicker.Location = new System.Drawing.Point(64, 64);
      this.BackColorPicker.Name = "BackColorPicker";
      this.BackColorPicker.TabIndex = 2;
      // 
      // FontButton
      // 
      this.FontButton.Location = new System.Drawing.Point(312, 32);
      this.FontButton.Name = "FontButton";
      this.FontButton.TabIndex = 3;
      this.FontButton.Text = "Font";
      // 
      // label4
      // 
      this.label4.LoadingBegin();
      this.label4.FocusControl = ForeColorPicker;
      this.label4.Location = new System.Drawing.Point(7, 40);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(57, 21);
      this.label4.Text = "Fore Color";
      this.label4.LoadingEnd();
      // 
      // label6
      // 
      this.label6.LoadingBegin();
      this.label6.FocusControl = RotationComboBox;
      this.label6.Location = new System.Drawing.Point(267, 64);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(45, 18);
      this.label6.Text = "Rotation";
      this.label6.LoadingEnd();
      // 
      // RotationComboBox
      // 
      this.RotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.RotationComboBox.Location = new System.Drawing.Point(312, 64);
      this.RotationComboBox.Name = "RotationComboBox";
      this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
      this.RotationComboBox.TabIndex = 4;
      // 
      // AutoSizeCheckBox
      // 
      this.AutoSizeCheckBox.Location = new System.Drawing.Point(64, 0);
      this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
      this.AutoSizeCheckBox.TabIndex = 0;
      this.AutoSizeCheckBox.Text = "Auto Size";
      // 
      // OdometerEditorPlugIn
      // 
      this.Controls.Add(this.label6);
      this.Controls.Add(this.RotationComboBox);
      this.Controls.Add(this.AutoSizeCheckBox);
      this.Controls.Add(this.ForeColorPicker);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.BackColorPicker);
      this.Controls.Add(this.FontButton);
      this.Controls.Add(this.label4);
      this.Name = "OdometerEditorPlugIn";
      this.Size = new System.Drawing.Size(456, 112);
      this.ResumeLayout(false);

    }
    #endregion

    #region Upload
    public override void Upload()
    {
      Odometer odometer = Value as Odometer;

      AutoSizeCheckBox.Checked  = odometer.AutoSize;
      BackColorPicker.Color     = odometer.BackColor;
      ForeColorPicker.Color     = odometer.ForeColor;
      FontButton.Font           = odometer.Font;
      
      // The enum value is used as a list index, so the combo items must stay in RotationQuad's
      // value order starting at zero; an index past the list throws.
      RotationComboBox.SelectedIndex = (int)odometer.Rotation;
    }
    #endregion
    #region Download
    public override void Download()
    {
      Odometer odometer = Value as Odometer;

      odometer.AutoSize  = AutoSizeCheckBox.Checked;
      odometer.BackColor = BackColorPicker.Color;
      odometer.ForeColor = ForeColorPicker.Color;
      odometer.Font      = FontButton.Font;

      // With nothing selected the index is -1, and that cast still produces a RotationQuad value.
      odometer.Rotation = (RotationQuad)RotationComboBox.SelectedIndex;
    }
    #endregion
 
    #region Setup
    public void Setup()
    {
      LoadEnums(typeof(RotationQuad), RotationComboBox);
    }
    #endregion

    #region CreatePlugIns
    public override void CreatePlugIns()
    {
      base.CreatePlugIns();

      PlugIns.Add(new ValueDoubleEditorPlugIn());
      // Each page is tagged right after it is added, so Count - 1 indexes the page just added.
      PlugIns[PlugIns.Count - 1].TabName = "Value";

      PlugIns.Add(new OdometerDigitsEditorPlugIn());
      PlugIns[PlugIns.Count - 1].TabName = "Digits";

      PlugIns.Add(new OdometerTenthsEditorPlugIn());
      PlugIns[PlugIns.Count - 1].TabName = "Tenths";

      PlugIns.Add(new BorderControlEditorPlugIn());
      PlugIns[PlugIns.Count - 1].TabName = "Border";
    }
    #endregion
    #region SetSubPlugInsValue
    public override void SetSubPlugInsValue()
    {
      // Indexes 0 to 3 depend on the Add order in CreatePlugIns; reordering one list without the
      // other hands a page the wrong object.
      PlugIns[0].Value = (Value as Odometer).Value;
      PlugIns[1].Value = (Value as Odometer).Digits;
      PlugIns[2].Value = (Value as Odometer).Tenths;
      PlugIns[3].Value = (Value as Odometer).Border;
    }
    #endregion
  }
  #endregion

  #region OdometerUITypeEditor
  #region OdometerUITypeEditor
  public class OdometerUITypeEditor : UITypeEditorBase
  {
    #region CreatePlugIn
    protected override PlugInStandard CreatePlugIn()
    {
      return new OdometerEditorPlugIn();
    }
    #endregion

    #region Title
    protected override string Title
    {
      get
      {
        return "Odometer Editor";
      }
    }
    #endregion
  }
  #endregion
  #endregion
}
