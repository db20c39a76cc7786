using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Collections.Generic;
using Solvonex;
using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
  #region Plug-In

  [DesignerCategory("Form")]
  [ToolboxItem(false)]
  public class PointerSliderEditorPlugIn : PlugInStandard
  {

    #region Private Declarations

    private System.ComponentModel.Container components = null;
    private Solvonex.Special.FocusLabel HeightLabel;
    private System.Windows.Forms.NumericUpDown HeightUpDown;
    private System.Windows.Forms.ComboBox StyleComboBox;
    private System.Windows.Forms.NumericUpDown WidthUpDown;
    private Solvonex.Special.FocusLabel label1;
    private Solvonex.Special.FocusLabel label2;
    private Solvonex.Design.Components.ColorPicker ColorPicker;
    private System.Windows.Forms.ComboBox comboBoxTrackStyle;
    private Solvonex.Design.Components.ColorPicker ColorPickerTrack;
    private Solvonex.Special.FocusLabel label3;
    private Solvonex.Special.FocusLabel label4;


    #endregion Private Declarations


    public PointerSliderEditorPlugIn()
    {
      InitializeComponent();
      Setup();
    }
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
    }

    #region Designer generated code

    private void InitializeComponent()
    {
      this.HeightLabel = new Solvonex.Special.FocusLabel();
      this.ColorPicker = new Solvonex.Design.Components.ColorPicker();
      this.HeightUpDown = new System.Windows.Forms.NumericUpDown();
      this.StyleComboBox = new System.Windows.Forms.ComboBox();
      this.WidthUpDown = new System.Windows.Forms.NumericUpDown();
      this.label1 = new Solvonex.Special.FocusLabel();
      this.label2 = new Solvonex.Special.FocusLabel();
      this.comboBoxTrackStyle = new System.Windows.Forms.ComboBox();
      this.ColorPickerTrack = new Solvonex.Design.Components.ColorPicker();
      this.label3 = new Solvonex.Special.FocusLabel();
      this.label4 = new Solvonex.Special.FocusLabel();
      ((System.ComponentModel.ISupportInitialize)(this.HeightUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.WidthUpDown)).BeginInit();
      this.SuspendLayout();
      // 
      // HeightLabel
      // 
      this.HeightLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.HeightLabel.LoadingBegin();
      this.HeightLabel.FocusControl = this.HeightUpDown;
      this.HeightLabel.Location = new System.Drawing.Point(68, 72);
      this.HeightLabel.Name = "HeightLabel";
      this.HeightLabel.Size = new System.Drawing.Size(40, 18);
      this.HeightLabel.Text = "Height";
      this.HeightLabel.LoadingEnd();
      // 
      // ColorPicker
      // 
      this.ColorPicker.Color = System.Drawing.Color.Empty;
      this.ColorPicker.Location = new System.Drawing.Point(112, 96);
      this.ColorPicker.Name = "ColorPicker";
      this.ColorPicker.Size = new System.Drawing.Size(144, 21);
      this.ColorPicker.TabIndex = 0;
      // 
      // HeightUpDown
      // 
      this.HeightUpDown.Location = new System.Drawing.Point(112, 72);
      this.HeightUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      this.HeightUpDown.Name = "HeightUpDown";
      this.HeightUpDown.Size = new System.Drawing.Size(48, 20);
      this.HeightUpDown.TabIndex = 3;
      this.HeightUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // StyleComboBox
      // 
      this.StyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.StyleComboBox.Location = new System.Drawing.Point(112, 16);
      this.StyleComboBox.Name = "StyleComboBox";
      this.StyleComboBox.Size = new System.Drawing.Size(144, 21);
      this.StyleComboBox.TabIndex = 0;
      // 
      // WidthUpDown
      // 
      this.WidthUpDown.Location = new System.Drawing.Point(112, 48);
      this.WidthUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      this.WidthUpDown.Name = "WidthUpDown";
      this.WidthUpDown.Size = new System.Drawing.Size(48, 20);
      this.WidthUpDown.TabIndex = 2;
      this.WidthUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // label1
      // 
      this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label1.LoadingBegin();
      this.label1.FocusControl = this.StyleComboBox;
      this.label1.Location = new System.Drawing.Point(84, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(25, 18);
      this.label1.Text = "Style";
      this.label1.LoadingEnd();
      // 
      // label2
      // 
      this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label2.LoadingBegin();
      this.label2.FocusControl = this.WidthUpDown;
      this.label2.Location = new System.Drawing.Point(51, 48);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(57, 18);
      this.label2.Text = "Track Width";
      this.label2.LoadingEnd();
      // 
      // comboBoxTrackStyle
      // 
      this.comboBoxTrackStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxTrackStyle.Items.AddRange(new object[] {
            "Ridge",
            "Groove",
            "Flat"});
      this.comboBoxTrackStyle.Location = new System.Drawing.Point(112, 152);
      this.comboBoxTrackStyle.Name = "comboBoxTrackStyle";
      this.comboBoxTrackStyle.Size = new System.Drawing.Size(144, 21);
      this.comboBoxTrackStyle.TabIndex = 4;
      // 
      // ColorPickerTrack
      // 
      this.ColorPickerTrack.Color = System.Drawing.Color.Empty;
      this.ColorPickerTrack.Location = new System.Drawing.Point(112, 176);
      this.ColorPickerTrack.Name = "ColorPickerTrack";
      this.ColorPickerTrack.Size = new System.Drawing.Size(144, 21);
      this.ColorPickerTrack.TabIndex = 5;
      // 
      // label3
      // 
      this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label3.LoadingBegin();
      this.label3.FocusControl = this.comboBoxTrackStyle;
      this.label3.Location = new System.Drawing.Point(70, 152);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(38, 18);
      this.label3.Text = "Track";
      this.label3.LoadingEnd();
      // 
      // label4
      // 
      this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label4.LoadingBegin();
      this.label4.FocusControl = this.ColorPickerTrack;
      this.label4.Location = new System.Drawing.Point(64, 176);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(44, 18);
      this.label4.Text = "Track C.";
      this.label4.LoadingEnd();
      // 
      // PointerSliderEditorPlugIn
      // 
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.ColorPickerTrack);
      this.Controls.Add(this.comboBoxTrackStyle);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.WidthUpDown);
      this.Controls.Add(this.StyleComboBox);
      this.Controls.Add(this.HeightUpDown);
      this.Controls.Add(this.ColorPicker);
      this.Controls.Add(this.HeightLabel);
      this.Location = new System.Drawing.Point(10, 20);
      this.Name = "PointerSliderEditorPlugIn";
      this.Size = new System.Drawing.Size(480, 208);
      ((System.ComponentModel.ISupportInitialize)(this.HeightUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.WidthUpDown)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region Upload and Download

    public override void Upload()
    {
      PointerSlider custom = Value as PointerSlider;
      ColorPicker.Color = custom.Color;
      ColorPickerTrack.Color = custom.TrackColor;
      StyleComboBox.SelectedIndex = (int)custom.Style;
      comboBoxTrackStyle.SelectedIndex = (int) custom.TrackStyle;
      HeightUpDown.Value = custom.Height;
      WidthUpDown.Value = custom.Width;
    }

    public override void Download()
    {
      PointerSlider custom = Value as PointerSlider;
      custom.Color = ColorPicker.Color;
      custom.TrackColor = ColorPickerTrack.Color;
      custom.Style = (PointerStyleSlider)StyleComboBox.SelectedIndex;
      custom.TrackStyle = (PointerTrackStyle) comboBoxTrackStyle.SelectedIndex;
      custom.Height = (int) HeightUpDown.Value;
      custom.Width = (int) WidthUpDown.Value;
    }

    #endregion Upload and Download

    public void Setup()
    {
      LoadEnums(typeof(PointerStyleSlider), StyleComboBox);
      LoadEnums(typeof(PointerTrackStyle), comboBoxTrackStyle);
    }
  }

  #endregion Plug-In

  public class PointerSliderUITypeEditor : UITypeEditorBase
  {
    #region Overrides
    protected override PlugInStandard CreatePlugIn()
    {
      return new PointerSliderEditorPlugIn();
    }

    protected override string Title { get { return "Pointer Editor"; } }
    #endregion Overrides
  }
}
