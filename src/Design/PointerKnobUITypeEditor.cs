/*
 * A designer panel for editing a PointerKnob: InitializeComponent builds a style list, Size and
 * Margin spinners and a colour picker, and Setup fills the list from PointerStyleKnob. Upload
 * copies the knob's values into the controls, and Download writes them back.
 * PointerKnobUITypeEditor supplies this panel and its title to the shared editor base.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using Solvonex;
using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
  #region Plug-In

  [DesignerCategory("Form")]
  [ToolboxItem(false)]
  public class PointerKnobEditorPlugIn : PlugInStandard
  {

    #region Private Declarations

    
    private Special.FocusLabel label9;
    private Special.FocusLabel label3;
    private NumericUpDown SizeNumericUpDown;
    private Special.FocusLabel label4;
    private NumericUpDown MarginNumericUpDown;
    private ComboBox StyleComboBox;
    private Special.FocusLabel label1;
    private Components.ColorPicker ColorPicker;
    private System.ComponentModel.Container components = null;

    #endregion Private Declarations


    public PointerKnobEditorPlugIn()
    {
      InitializeComponent();
      // Setup has to follow InitializeComponent, because it fills StyleComboBox, which is created
      // there.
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
      this.label9 = new Solvonex.Special.FocusLabel();
      this.ColorPicker = new Solvonex.Design.Components.ColorPicker();
      this.label3 = new Solvonex.Special.FocusLabel();
      this.SizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.label4 = new Solvonex.Special.FocusLabel();
      this.MarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.StyleComboBox = new System.Windows.Forms.ComboBox();
      this.label1 = new Solvonex.Special.FocusLabel();
      ((System.ComponentModel.ISupportInitialize)(this.SizeNumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.MarginNumericUpDown)).BeginInit();
      this.SuspendLayout();
      // 
      // label9
      // 
      this.label9.LoadingBegin();
      this.label9.FocusControl = this.ColorPicker;
      this.label9.Location = new System.Drawing.Point(74, 113);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(30, 18);
      this.label9.Text = "Color";
      this.label9.LoadingEnd();
      // 
      // ColorPicker
      // 
      this.ColorPicker.Color = System.Drawing.Color.Empty;
      this.ColorPicker.Location = new System.Drawing.Point(104, 112);
      this.ColorPicker.Name = "ColorPicker";
      this.ColorPicker.Size = new System.Drawing.Size(144, 21);
      this.ColorPicker.TabIndex = 3;
      // 
      // label3
      // 
      this.label3.LoadingBegin();
      this.label3.FocusControl = this.SizeNumericUpDown;
      this.label3.Location = new System.Drawing.Point(79, 47);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(25, 18);
      this.label3.Text = "Size";
      this.label3.LoadingEnd();
      // 
      // SizeNumericUpDown
      // 
      this.SizeNumericUpDown.Location = new System.Drawing.Point(104, 48);
      this.SizeNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
      this.SizeNumericUpDown.Name = "SizeNumericUpDown";
      this.SizeNumericUpDown.Size = new System.Drawing.Size(48, 20);
      this.SizeNumericUpDown.TabIndex = 1;
      this.SizeNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label4
      // 
      this.label4.LoadingBegin();
      this.label4.FocusControl = this.MarginNumericUpDown;
      this.label4.Location = new System.Drawing.Point(67, 71);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(37, 18);
      this.label4.Text = "Margin";
      this.label4.LoadingEnd();
      // 
      // MarginNumericUpDown
      // 
      this.MarginNumericUpDown.Location = new System.Drawing.Point(104, 72);
      this.MarginNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
      this.MarginNumericUpDown.Name = "MarginNumericUpDown";
      this.MarginNumericUpDown.Size = new System.Drawing.Size(48, 20);
      this.MarginNumericUpDown.TabIndex = 2;
      this.MarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // StyleComboBox
      // 
      this.StyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.StyleComboBox.Location = new System.Drawing.Point(104, 8);
      this.StyleComboBox.Name = "StyleComboBox";
      this.StyleComboBox.Size = new System.Drawing.Size(144, 21);
      this.StyleComboBox.TabIndex = 0;
      // 
      // label1
      // 
      this.label1.LoadingBegin();
      this.label1.FocusControl = this.StyleComboBox;
      this.label1.Location = new System.Drawing.Point(76, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(28, 18);
      this.label1.Text = "Style";
      this.label1.LoadingEnd();
      // 
      // PointerKnobEditorPlugIn
      // 
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.ColorPicker);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.SizeNumericUpDown);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.MarginNumericUpDown);
      this.Controls.Add(this.StyleComboBox);
      this.Location = new System.Drawing.Point(10, 20);
      this.Name = "PointerKnobEditorPlugIn";
      this.Size = new System.Drawing.Size(480, 136);
      ((System.ComponentModel.ISupportInitialize)(this.SizeNumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.MarginNumericUpDown)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region Upload and Download

    public override void Upload()
    {
      // Value must hold a PointerKnob, because the as cast yields null otherwise and the next line
      // then throws. A NumericUpDown also throws when given a Value outside its Minimum to Maximum
      // range.
      PointerKnob pointerKnob = Value as PointerKnob;
      ColorPicker.Color = pointerKnob.Color;
      SizeNumericUpDown.Value = pointerKnob.Size;
      MarginNumericUpDown.Value = pointerKnob.Margin;
      // Style travels as the combo index, so the list's items must follow the enum's numeric
      // values starting at 0.
      StyleComboBox.SelectedIndex = (int) pointerKnob.Style;
    }

    public override void Download()
    {
      PointerKnob pointerKnob = Value as PointerKnob;
      pointerKnob.Color = ColorPicker.Color;
      pointerKnob.Size = (int) SizeNumericUpDown.Value;
      pointerKnob.Margin = (int) MarginNumericUpDown.Value;
      pointerKnob.Style = (PointerStyleKnob) StyleComboBox.SelectedIndex;
   
    }

    #endregion Upload and Download

    public void Setup()
    {
      LoadEnums(typeof(PointerStyleKnob), StyleComboBox);
    }
  }

  #endregion Plug-In

  public class PointerKnobUITypeEditor : UITypeEditorBase
  {
    #region Overrides
    protected override PlugInStandard CreatePlugIn()
    {
      return new PointerKnobEditorPlugIn();
    }

    protected override string Title { get { return "Pointer Editor"; } }
    #endregion Overrides
  }
}
