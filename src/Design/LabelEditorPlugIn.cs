/*
 * Provides the editor page for a Label, shown through LabelUITypeEditor. Upload copies the label's
 * auto-size flag, font, colours, text and rotation into the page's controls, and Download writes
 * the same values back. The rotation list is filled from RotationQuad at construction, and a list
 * position stands for the enum value with the same number. CreatePlugIns adds three sub-pages for
 * text layout, shadow and border, and SetSubPlugInsValue gives each its object.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using Solvonex;
using Solvonex.Instrumentation.Standard;

using Solvonex.Design.Components;
using Solvonex.Design;
using Solvonex.Types;
using Label = Solvonex.Instrumentation.Standard.Label;


namespace Solvonex.Design
  {
  [DesignerCategory("Form")]
  [ToolboxItem(false)]
  public class LabelEditorPlugIn : PlugInStandard
      {
      #region Variables:
    private System.ComponentModel.Container components = null;
    private Solvonex.Special.FontButton FontButton;
    private System.Windows.Forms.CheckBox AutoSizeCheckBox;

    private Solvonex.Special.FocusLabel label3;
    private Solvonex.Special.EditMultiLine TextEditMultiLine;
    private Solvonex.Special.FocusLabel label6;
    private System.Windows.Forms.ComboBox RotationComboBox;
    private ColorPicker ForeColorPicker;
      
    private Solvonex.Special.FocusLabel label2;
    private ColorPicker BackColorPicker;
    private Solvonex.Special.FocusLabel label1;


    #endregion Variables:



    public LabelEditorPlugIn():base()
      {
	    // This call is required by the Windows.Forms Designer.
	    InitializeComponent();

      // Fills RotationComboBox once the controls exist, because Upload sets SelectedIndex and
      // needs the items already present.
      Setup();
      }
    protected override void Dispose(bool disposing)
      {
      if(disposing)
        {
        if(components != null)
          {
          components.Dispose();
          }
        }
      base.Dispose(disposing);
      }

    #region InitializeComponent:
		private void InitializeComponent()
      {
    this.FontButton = new Solvonex.Special.FontButton();
    this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
    this.label3 = new Solvonex.Special.FocusLabel();
    this.TextEditMultiLine = new Solvonex.Special.EditMultiLine();
    this.RotationComboBox = new System.Windows.Forms.ComboBox();
    this.label6 = new Solvonex.Special.FocusLabel();
    this.ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
    this.label2 = new Solvonex.Special.FocusLabel();
    this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
    this.label1 = new Solvonex.Special.FocusLabel();
    this.SuspendLayout();
    // 
    // FontButton
    // 
    this.FontButton.Location = new System.Drawing.Point(288, 80);
    this.FontButton.Name = "FontButton";
    this.FontButton.TabIndex = 4;
    this.FontButton.Text = "Font";
    // 
    // AutoSizeCheckBox
    // 
    this.AutoSizeCheckBox.Location = new System.Drawing.Point(72, 0);
    this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
    this.AutoSizeCheckBox.TabIndex = 0;
    this.AutoSizeCheckBox.Text = "Auto Size";
    // 
    // label3
    // 
    this.label3.LoadingBegin();
    this.label3.FocusControl = this.TextEditMultiLine;
    this.label3.Location = new System.Drawing.Point(263, 4);
    this.label3.Name = "label3";
    this.label3.Size = new System.Drawing.Size(25, 18);
    this.label3.Text = "Text";
    this.label3.LoadingEnd();
    // 
    // TextEditMultiLine
    // 
    this.TextEditMultiLine.Location = new System.Drawing.Point(288, 3);
    this.TextEditMultiLine.Name = "TextEditMultiLine";
    this.TextEditMultiLine.Size = new System.Drawing.Size(142, 20);
    this.TextEditMultiLine.TabIndex = 3;
    // 
    // RotationComboBox
    // 
    this.RotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.RotationComboBox.Location = new System.Drawing.Point(288, 112);
    this.RotationComboBox.Name = "RotationComboBox";
    this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
    this.RotationComboBox.TabIndex = 5;
    // 
    // label6
    // 
    this.label6.LoadingBegin();
    this.label6.FocusControl = this.RotationComboBox;
    this.label6.Location = new System.Drawing.Point(243, 112);
    this.label6.Name = "label6";
    this.label6.Size = new System.Drawing.Size(45, 18);
    this.label6.Text = "Rotation";
    this.label6.LoadingEnd();
    // 
    // ForeColorPicker
    // 
    this.ForeColorPicker.Color = System.Drawing.Color.Empty;
    this.ForeColorPicker.Location = new System.Drawing.Point(72, 88);
    this.ForeColorPicker.Name = "ForeColorPicker";
    this.ForeColorPicker.TabIndex = 1;
    // 
    // label2
    // 
    this.label2.LoadingBegin();
    this.label2.FocusControl = this.ForeColorPicker;
    this.label2.Location = new System.Drawing.Point(17, 89);
    this.label2.Name = "label2";
    this.label2.Size = new System.Drawing.Size(55, 18);
    this.label2.Text = "Fore Color";
    this.label2.LoadingEnd();
    // 
    // BackColorPicker
    // 
    this.BackColorPicker.Color = System.Drawing.Color.Empty;
    this.BackColorPicker.Location = new System.Drawing.Point(72, 112);
    this.BackColorPicker.Name = "BackColorPicker";
    this.BackColorPicker.TabIndex = 2;
    // 
    // label1
    // 
    this.label1.LoadingBegin();
    this.label1.FocusControl = this.BackColorPicker;
    this.label1.Location = new System.Drawing.Point(15, 113);
    this.label1.Name = "label1";
    this.label1.Size = new System.Drawing.Size(57, 18);
    this.label1.Text = "Back Color";
    this.label1.LoadingEnd();
    // 
    // LabelEditorPlugIn
    // 
    this.Controls.Add(this.label1);
    this.Controls.Add(this.ForeColorPicker);
    this.Controls.Add(this.label2);
    this.Controls.Add(this.BackColorPicker);
    this.Controls.Add(this.RotationComboBox);
    this.Controls.Add(this.label6);
    this.Controls.Add(this.TextEditMultiLine);
    this.Controls.Add(this.label3);
    this.Controls.Add(this.AutoSizeCheckBox);
    this.Controls.Add(this.FontButton);
    this.Name = "LabelEditorPlugIn";
    this.Size = new System.Drawing.Size(432, 144);
    this.ResumeLayout(false);

      }
    #endregion InitializeComponent:
		
    #region Inner classes:
		public override void Upload()
			{
      Label ctrl = ( Label )Value;

      AutoSizeCheckBox.Checked = ctrl.AutoSize;
      FontButton.Font = ctrl.Font;

      BackColorPicker.Color = ctrl.BackColor;
      ForeColorPicker.Color = ctrl.ForeColor;

			TextEditMultiLine.Text = ctrl.Text;
      // The enum value is used directly as the list position, so a value of 2 selects the third
      // item.
      RotationComboBox.SelectedIndex = ( int )ctrl.Rotation;
			}
		public override void Download()
			{
      Label ctrl = ( Label )Value;
      
      ctrl.AutoSize = AutoSizeCheckBox.Checked;
      ctrl.Font = FontButton.Font;

      ctrl.BackColor = BackColorPicker.Color;
      ctrl.ForeColor = ForeColorPicker.Color;

			ctrl.Text = TextEditMultiLine.Text;
      // Reverses the Upload mapping, turning the list position back into the enum value.
      ctrl.Rotation = ( RotationQuad )RotationComboBox.SelectedIndex;
			}
		public void Setup()
			{
      LoadEnums( typeof( RotationQuad ), RotationComboBox );
			}
		public override void CreatePlugIns()
			{
			base.CreatePlugIns();

      PlugIns.Add( new TextLayoutEditorPlugIn() );
      // Each page is named right after it is added, by taking the last entry in the list.
      PlugIns[ PlugIns.Count - 1 ].TabName = "Text Layout";

      PlugIns.Add( new ShadowEditorPlugIn() );
      PlugIns[ PlugIns.Count - 1 ].TabName = "Text Shadow";

      PlugIns.Add( new BorderControlEditorPlugIn() );
      PlugIns[ PlugIns.Count - 1 ].TabName = "Border";
			}
		public override void SetSubPlugInsValue()
			{
      // The fixed indices follow the order in which CreatePlugIns adds the pages: layout, shadow,
      // border.
      PlugIns[ 0 ].Value = ( ( Label )Value ).TextLayout;
      PlugIns[ 1 ].Value = ( ( Label )Value ).TextShadow;

      PlugIns[ 2 ].Value = ( ( Label )Value ).Border;
			}
		#endregion Inner classes:
		}
  #region Interface:
  public class LabelUITypeEditor : UITypeEditorBase 
  	{
		protected override PlugInStandard CreatePlugIn()
			{
			// A new page instance is made for each editor session.
			return new LabelEditorPlugIn();
			}
		protected override string Title
			{
			get
				{
				return "Label Editor";
				}
			}
  	}
  #endregion Interface:
  }
