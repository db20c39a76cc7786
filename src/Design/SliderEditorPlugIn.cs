/*
 * Builds the property page for a Slider. A fixed layout of two color pickers, a font button, an
 * auto-size check box and a rotation list edits the slider's own appearance. Six child plug-ins
 * cover its value, pointer, scale display, scale range, UI control and border. Upload copies the
 * slider's properties into the controls and Download writes them back; both read the object from
 * Value. SliderUITypeEditor supplies this page and its title to the editor base.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Special;
using Solvonex.Instrumentation.Standard;
using Solvonex.Types;
using Solvonex.Design.Components;

namespace Solvonex.Design {
  [ToolboxItem(false), DesignerCategory("Form")]
  public class SliderEditorPlugIn : PlugInStandard {

    private Solvonex.Special.FocusLabel label6;
    private System.Windows.Forms.ComboBox RotationComboBox;
    private System.Windows.Forms.CheckBox AutoSizeCheckBox;
    private Solvonex.Special.FocusLabel label1;
    private Solvonex.Special.FocusLabel label4;
    private Solvonex.Special.FontButton FontButton;
    private Solvonex.Design.Components.ColorPicker ForeColorPicker;
    private Solvonex.Design.Components.ColorPicker BackColorPicker;

    ///<summary>Required designer variable.</summary>
    private System.ComponentModel.Container components = null;

    #region Create/Destroy/Setup
    /// <summary>
    /// Setup must follow InitializeComponent, since Setup fills RotationComboBox, which
    /// InitializeComponent creates.
    /// </summary>
    public SliderEditorPlugIn() : base() {

      InitializeComponent();
      Setup();

    } // Constructor

    protected override void Dispose(bool disposing) {

      if (disposing && components != null) {
        components.Dispose();
      } // if

      base.Dispose(disposing);

    } // Dispose(disposing)
    #endregion Create/Destroy/Setup

    #region Windows Form Designer generated code
    ///<summary>Required method for Designer support - do not modify   the contents of this method with the code editor.</summary>
    private new void InitializeComponent() {

      label6 = new Solvonex.Special.FocusLabel();
      RotationComboBox = new System.Windows.Forms.ComboBox();
      FontButton = new Solvonex.Special.FontButton();
      AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
      ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
      label1 = new Solvonex.Special.FocusLabel();
      BackColorPicker = new Solvonex.Design.Components.ColorPicker();
      label4 = new Solvonex.Special.FocusLabel();

      SuspendLayout();

      label6.LoadingBegin();
      label6.FocusControl = RotationComboBox;
      label6.Location = new System.Drawing.Point(259, 88);
      label6.Name = "label6";
      label6.Size = new System.Drawing.Size(45, 18);
      label6.Text = "Rotation";
      label6.LoadingEnd();
      RotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      RotationComboBox.ItemHeight = 13;
      RotationComboBox.Location = new System.Drawing.Point(304, 88);
      RotationComboBox.Name = "RotationComboBox";
      RotationComboBox.Size = new System.Drawing.Size(121, 21);
      RotationComboBox.TabIndex = 4;
      FontButton.Location = new System.Drawing.Point(304, 56);
      FontButton.Name = "FontButton";
      FontButton.TabIndex = 3;
      FontButton.Text = "Font";
      AutoSizeCheckBox.Location = new System.Drawing.Point(72, 0);
      AutoSizeCheckBox.Name = "AutoSizeCheckBox";
      AutoSizeCheckBox.TabIndex = 0;
      AutoSizeCheckBox.Text = "Auto Size";
      ForeColorPicker.Color = System.Drawing.Color.Empty;
      ForeColorPicker.Location = new System.Drawing.Point(72, 64);
      ForeColorPicker.Name = "ForeColorPicker";
      ForeColorPicker.TabIndex = 1;
      label1.LoadingBegin();
      label1.FocusControl = BackColorPicker;
      label1.Location = new System.Drawing.Point(15, 89);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(57, 18);
      label1.Text = "Back Color";
      label1.LoadingEnd();
      BackColorPicker.Color = System.Drawing.Color.Empty;
      BackColorPicker.Location = new System.Drawing.Point(72, 88);
      BackColorPicker.Name = "BackColorPicker";
      BackColorPicker.TabIndex = 2;
      label4.LoadingBegin();
      label4.FocusControl = ForeColorPicker;
      label4.Location = new System.Drawing.Point(17, 65);
      label4.Name = "label4";
      label4.Size = new System.Drawing.Size(55, 18);
      label4.Text = "Fore Color";
      label4.LoadingEnd();
      Controls.Add(ForeColorPicker);
      Controls.Add(label1);
      Controls.Add(BackColorPicker);
      Controls.Add(label4);
      Controls.Add(AutoSizeCheckBox);
      Controls.Add(FontButton);
      Controls.Add(label6);
      Controls.Add(RotationComboBox);

      Name = "SliderEditorPlugIn";
      Size = new System.Drawing.Size(432, 120);

      ResumeLayout(false);

    } // InitializeComponent()
        #endregion Windows Form Designer generated code

    #region Upload/Download/Setup
    public override void Upload() {

      Slider slider = Value as Slider;

      // Sets the selection by the enum's numeric value, so the list items must sit in RotationQuad
      // order starting at index 0. Download casts the index back the same way.
      RotationComboBox.SelectedIndex = (int)slider.Rotation;

      BackColorPicker.Color = slider.BackColor;
      ForeColorPicker.Color = slider.ForeColor;

      FontButton.Font = slider.Font;
      AutoSizeCheckBox.Checked = slider.AutoSize;

    } // Upload()

    public override void Download() {

      Slider slider = Value as Slider;

      slider.BackColor = BackColorPicker.Color;
      slider.ForeColor = ForeColorPicker.Color;

      // Reverses the mapping used in Upload: list index i becomes RotationQuad value i.
      slider.Rotation = (RotationQuad)RotationComboBox.SelectedIndex;

      slider.Font = FontButton.Font;
      slider.AutoSize = AutoSizeCheckBox.Checked;

    } // Download()

    public void Setup() {

      // Fills the rotation list from the RotationQuad enum, giving Upload and Download the items
      // their index casts rely on.
      LoadEnums(typeof(RotationQuad), RotationComboBox);

    } // Setup()
    #endregion Upload/Download/Setup

    #region CreatePlugIns/SetValue
    /// <summary>
    /// Adds the child pages after the base's own. Each new page is the last entry, so its tab name
    /// is set through PlugIns.Count - 1.
    /// </summary>
    public override void CreatePlugIns() {

      base.CreatePlugIns();

      PlugIns.Add(new ValueDoubleSimpleEditorPlugIn());
      PlugIns[PlugIns.Count - 1].TabName = "Value";

      PlugIns.Add(new PointerSliderEditorPlugIn());
      PlugIns[PlugIns.Count - 1].TabName = "Pointer";

      PlugIns.Add(new ScaleDisplayLinearEditorPlugIn());
      PlugIns[PlugIns.Count - 1].TabName = "Scale Display";

      PlugIns.Add(new ScaleRangeLinearEditorPlugIn());
      PlugIns[PlugIns.Count - 1].TabName = "Scale Range";

      PlugIns.Add(new UIControlSliderEditorPlugIn());
      PlugIns[PlugIns.Count - 1].TabName = "UI Control";

      PlugIns.Add(new BorderControlEditorPlugIn());
      PlugIns[PlugIns.Count - 1].TabName = "Border";

    } // CreatePlugIns()

    public override void SetSubPlugInsValue() {

      // Hands each child page the matching sub-object of the slider by position, so indexes 0 to 5
      // must follow the order in which CreatePlugIns adds the pages.
      PlugIns[0].Value = (Value as Slider).Value;
      PlugIns[1].Value = (Value as Slider).Pointer;
      PlugIns[2].Value = (Value as Slider).ScaleDisplay;
      PlugIns[3].Value = (Value as Slider).ScaleRange;
      PlugIns[4].Value = (Value as Slider).UIControl;
      PlugIns[5].Value = (Value as Slider).Border;

    } // SetSubPlugInsValue()
    #endregion CreatePlugIns/SetValue

  } // SliderEditorPlugIn

  /// <summary>
  /// Supplies the editor base with a new SliderEditorPlugIn each time CreatePlugIn is called, and
  /// with the title "Slider Editor".
  /// </summary>
  public class SliderUITypeEditor : UITypeEditorBase {

    protected override PlugInStandard CreatePlugIn() {
      return new SliderEditorPlugIn();
    }

    protected override string Title {
      get {
        return "Slider Editor";
      }
    }

  } // SliderUITypeEditor

} // Solvonex.Design
