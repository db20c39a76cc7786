/*
 * Edits a SwitchLed object in a property-editor panel. Upload copies the object's AutoSize, border
 * thickness, rotation, colors, text and font into the form controls, and Download writes the
 * control values back. The object comes from the inherited Value and is cast to SwitchLed in
 * Upload, Download and SetSubPlugInsValue. CreatePlugIns adds five child editors as tabs, and
 * SetSubPlugInsValue hands each one the matching part of the same SwitchLed, so the two methods
 * must keep the same order.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Special;
using Solvonex.Design.Components;
using Solvonex.Instrumentation.Standard;

namespace Solvonex.Design 
{
    /// <summary>
    /// ToolboxItem(false) keeps this editor panel out of the designer toolbox; it is built in code,
    /// for example by SwitchLedUITypeEditor.
    /// </summary>
    [ToolboxItem(false)]
    [DesignerCategory("Form")]
    public class SwitchLedEditorPlugIn : PlugInStandard
    {  
        #region Dispose Method
		    
        /// <summary>
        /// Disposes the designer component container if one was created, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }    
            base.Dispose( disposing );
        }	
		#endregion
            
        #region Private Controls
        private FocusLabel label6;
        private ComboBox RotationComboBox;
        private NumericUpDown BorderThicknessNumericUpDown;
        private FocusLabel label4;
        private FocusLabel label3;
        private FocusLabel label1;
        private FocusLabel label2;
        private CheckBox AutoSizeCheckBox;
        private FontButton FontButton;
        private ColorPicker ForeColorPicker;
        private ColorPicker BackColorPicker;
        private PlugInTextBox TextBox;
        /// <summary>
        /// Designer component container; Dispose checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region Constructors
        public SwitchLedEditorPlugIn()
        {
            // The controls must exist before Setup fills RotationComboBox with the enum entries.
            InitializeComponent();
            Setup();
        }
        #endregion
        #region InitializeComponent Method

        //------------------------------------------------------------------------
        private void InitializeComponent() {
            label6 = new FocusLabel();
            RotationComboBox = new ComboBox();
            BorderThicknessNumericUpDown = new NumericUpDown();
            label4 = new FocusLabel();
            TextBox = new PlugInTextBox();
            label3 = new FocusLabel();
            FontButton = new FontButton();
            ForeColorPicker = new ColorPicker();
            label1 = new FocusLabel();
            BackColorPicker = new ColorPicker();
            label2 = new FocusLabel();
            AutoSizeCheckBox = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(BorderThicknessNumericUpDown)).BeginInit();
            SuspendLayout();
            // 
            // label6
            // 
            label6.LoadingBegin();
            label6.FocusControl = RotationComboBox;
            label6.Location = new System.Drawing.Point(291, 104);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(45, 18);
            label6.Text = "Rotation";
            label6.LoadingEnd();
            // 
            // RotationComboBox
            // 
            RotationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            RotationComboBox.ItemHeight = 13;
            RotationComboBox.Location = new System.Drawing.Point(336, 104);
            RotationComboBox.Name = "RotationComboBox";
            RotationComboBox.Size = new System.Drawing.Size(121, 21);
            RotationComboBox.TabIndex = 6;
            // 
            // BorderThicknessNumericUpDown
            // 
            BorderThicknessNumericUpDown.Location = new System.Drawing.Point(168, 40);
            BorderThicknessNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
            BorderThicknessNumericUpDown.Name = "BorderThicknessNumericUpDown";
            BorderThicknessNumericUpDown.Size = new System.Drawing.Size(48, 20);
            BorderThicknessNumericUpDown.TabIndex = 1;
            BorderThicknessNumericUpDown.TextAlign = HorizontalAlignment.Center;
            // 
            // label4
            // 
            label4.LoadingBegin();
            label4.FocusControl = BorderThicknessNumericUpDown;
            label4.Location = new System.Drawing.Point(79, 39);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(89, 18);
            label4.Text = "Border Thickness";
            label4.LoadingEnd();
            // 
            // TextBox
            // 
            TextBox.LoadingBegin();
            TextBox.Location = new System.Drawing.Point(72, 0);
            TextBox.Name = "TextBox";
            TextBox.Size = new System.Drawing.Size(144, 20);
            TextBox.TabIndex = 0;
            TextBox.LoadingEnd();
            // 
            // label3
            // 
            label3.LoadingBegin();
            label3.FocusControl = TextBox;
            label3.Location = new System.Drawing.Point(47, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(25, 18);
            label3.Text = "Text";
            label3.LoadingEnd();
            // 
            // FontButton
            // 
            FontButton.Location = new System.Drawing.Point(336, 72);
            FontButton.Name = "FontButton";
            FontButton.TabIndex = 5;
            FontButton.Text = "Font";
            // 
            // ForeColorPicker
            // 
            ForeColorPicker.Color = System.Drawing.Color.Empty;
            ForeColorPicker.Location = new System.Drawing.Point(72, 80);
            ForeColorPicker.Name = "ForeColorPicker";
            ForeColorPicker.TabIndex = 2;
            // 
            // label1
            // 
            label1.LoadingBegin();
            label1.FocusControl = BackColorPicker;
            label1.Location = new System.Drawing.Point(15, 105);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(57, 18);
            label1.Text = "Back Color";
            label1.LoadingEnd();
            // 
            // BackColorPicker
            // 
            BackColorPicker.Color = System.Drawing.Color.Empty;
            BackColorPicker.Location = new System.Drawing.Point(72, 104);
            BackColorPicker.Name = "BackColorPicker";
            BackColorPicker.TabIndex = 3;
            // 
            // label2
            // 
            label2.LoadingBegin();
            label2.FocusControl = ForeColorPicker;
            label2.Location = new System.Drawing.Point(17, 81);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(55, 18);
            label2.Text = "Fore Color";
            label2.LoadingEnd();
            // 
            // AutoSizeCheckBox
            // 
            AutoSizeCheckBox.Location = new System.Drawing.Point(336, 0);
            AutoSizeCheckBox.Name = "AutoSizeCheckBox";
            AutoSizeCheckBox.TabIndex = 4;
            AutoSizeCheckBox.Text = "Auto Size";
            // 
            // SwitchLedEditorPlugIn
            // 
            Controls.Add( AutoSizeCheckBox );
            Controls.Add( ForeColorPicker);
            Controls.Add( label1 );
            Controls.Add( BackColorPicker );
            Controls.Add( label2 );
            Controls.Add( FontButton );
            Controls.Add( label3 );
            Controls.Add( TextBox );
            Controls.Add( BorderThicknessNumericUpDown );
            Controls.Add( label6);
            Controls.Add( RotationComboBox);
            Controls.Add( label4);
            Name = "SwitchLedEditorPlugIn";
            Size = new System.Drawing.Size(472, 136);
            ((System.ComponentModel.ISupportInitialize)(BorderThicknessNumericUpDown)).EndInit();
            ResumeLayout(false);

        }
        //------------------------------------------------------------------------
        #endregion

        public override void Upload()
        {
            SwitchLed swLed = Value as SwitchLed;
            AutoSizeCheckBox.Checked = swLed.AutoSize;
            BorderThicknessNumericUpDown.Value = swLed.BorderThickness;
            // A plain cast turns the rotation enum into a combo index, which relies on Setup
            // having loaded the enum's items in value order.
            RotationComboBox.SelectedIndex = (int)swLed.Rotation;
            BackColorPicker.Color = swLed.BackColor;
            ForeColorPicker.Color = swLed.ForeColor;
            TextBox.AsString = swLed.Text;
            FontButton.Font = swLed.Font;
        }
        //----------------------------------------------------------------------
        public override void Download()
        {
            SwitchLed swLed = Value as SwitchLed;
            swLed.AutoSize = AutoSizeCheckBox.Checked;
            // NumericUpDown holds a decimal, so this cast drops any fraction when the thickness is
            // stored.
            swLed.BorderThickness = (int)BorderThicknessNumericUpDown.Value;
            swLed.BackColor = BackColorPicker.Color;
            swLed.ForeColor = ForeColorPicker.Color;
            // This reverses the cast in Upload: the selected position is read as the RotationQuad
            // value.
            swLed.Rotation = (Solvonex.Types.RotationQuad)RotationComboBox.SelectedIndex;
            swLed.Text = TextBox.AsString;
            swLed.Font = FontButton.Font;
        }
        //------------------------------------------------------------------------
        public void Setup()
        {
            LoadEnums(typeof(Solvonex.Types.RotationQuad), RotationComboBox);
        }
        //------------------------------------------------------------------------
        
        public override void CreatePlugIns()
        {
            base.CreatePlugIns();
            PlugIns.Add(new ValueBooleanEditorPlugIn());
            // Count - 1 addresses the plug-in that was just added, so the tab caption goes to the
            // right editor.
            PlugIns[PlugIns.Count - 1].TabName = "Value";
            
            PlugIns.Add(new IndicatorSwitchLedEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Indicator";

            PlugIns.Add(new TextLayoutEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Text Layout";

            PlugIns.Add(new UIControlSwitchLedEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "UI Control";

            PlugIns.Add(new BorderControlEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Border";

        }

        public override void SetSubPlugInsValue()
        {
            // Indices 0 to 4 follow the order of the Add calls in CreatePlugIns, so reordering or
            // inserting a tab there needs the same change here.
            PlugIns[0].Value = (Value as SwitchLed).Value;
            PlugIns[1].Value = (Value as SwitchLed).Indicator;
            PlugIns[2].Value = (Value as SwitchLed).TextLayout;
            PlugIns[3].Value = (Value as SwitchLed).UIControl;
            PlugIns[4].Value = (Value as SwitchLed).Border;
        }
    }
}
