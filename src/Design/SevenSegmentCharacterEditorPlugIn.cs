using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Solvonex.Types;
using Solvonex.Instrumentation;
using Solvonex.Classes;

namespace Solvonex.Design
    {
    /// <summary>
    /// This class provides a plugin to edit the SevenSegmentCharacter using a dialog
    /// </summary>  
    [DesignerCategory("Form")]
    [ToolboxItem(false)]    
    public class SevenSegmentCharacterEditorPlugIn : PlugInStandard
        {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Solvonex.Design.Components.ColorPicker BackColorPicker;
        private System.Windows.Forms.CheckBox AutoSizeCheckBox;
        private System.Windows.Forms.ComboBox RotationComboBox;
        private Solvonex.Special.FocusLabel label6;
        private System.Windows.Forms.ComboBox ValueComboBox;
        private Solvonex.Special.FocusLabel label2;
        private Solvonex.Special.FocusLabel label1;

        /// <summary>
        /// Default constructor
        /// </summary>
        public SevenSegmentCharacterEditorPlugIn()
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
			this.RotationComboBox = new System.Windows.Forms.ComboBox();
			this.label6 = new Solvonex.Special.FocusLabel();
			this.ValueComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new Solvonex.Special.FocusLabel();
			this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.label1 = new Solvonex.Special.FocusLabel();
			this.SuspendLayout();
			// 
			// AutoSizeCheckBox
			// 
			this.AutoSizeCheckBox.Location = new System.Drawing.Point(80, 8);
			this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
			this.AutoSizeCheckBox.TabIndex = 0;
			this.AutoSizeCheckBox.Text = "Auto Size";
			// 
			// RotationComboBox
			// 
			this.RotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RotationComboBox.ItemHeight = 13;
			this.RotationComboBox.Location = new System.Drawing.Point(296, 80);
			this.RotationComboBox.Name = "RotationComboBox";
			this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
			this.RotationComboBox.TabIndex = 3;
			// 
			// label6
			// 
			this.label6.LoadingBegin();
			this.label6.FocusControl = this.RotationComboBox;
			this.label6.Location = new System.Drawing.Point(251, 80);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(45, 18);
			this.label6.Text = "Rotation";
			this.label6.LoadingEnd();
			// 
			// ValueComboBox
			// 
			this.ValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ValueComboBox.ItemHeight = 13;
			this.ValueComboBox.Location = new System.Drawing.Point(296, 8);
			this.ValueComboBox.Name = "ValueComboBox";
			this.ValueComboBox.Size = new System.Drawing.Size(112, 21);
			this.ValueComboBox.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.LoadingBegin();
			this.label2.FocusControl = this.ValueComboBox;
			this.label2.Location = new System.Drawing.Point(264, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 18);
			this.label2.Text = "Value";
			this.label2.LoadingEnd();
			// 
			// BackColorPicker
			// 
			this.BackColorPicker.Color = System.Drawing.Color.Empty;
			this.BackColorPicker.Location = new System.Drawing.Point(80, 80);
			this.BackColorPicker.Name = "BackColorPicker";
			this.BackColorPicker.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.LoadingBegin();
			this.label1.FocusControl = this.BackColorPicker;
			this.label1.Location = new System.Drawing.Point(23, 81);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 18);
			this.label1.Text = "Back Color";
			this.label1.LoadingEnd();
			// 
			// SevenSegmentCharacterEditorPlugIn
			// 
			this.Controls.Add(this.BackColorPicker);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ValueComboBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.RotationComboBox);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.AutoSizeCheckBox);
			this.Name = "SevenSegmentCharacterEditorPlugIn";
			this.Size = new System.Drawing.Size(448, 112);
			this.ResumeLayout(false);

			}
        #endregion

        /// <summary>
        /// PlugIn version of upload.  This is called to upload control values to the UI
        /// </summary>
        public override void Upload()
            {
            // Cast the value object to its respective type
            Solvonex.Instrumentation.Standard.SevenSegmentCharacter edit = Value as Solvonex.Instrumentation.Standard.SevenSegmentCharacter;
            // Value must hold a SevenSegmentCharacter. Any other object makes the as-cast yield
            // null, and this first member access throws.
            AutoSizeCheckBox.Checked = edit.AutoSize;
            BackColorPicker.Color = edit.BackColor;
            RotationComboBox.SelectedIndex = (int) edit.Rotation;
            // Each enum value is used directly as a list position. Setup must already have filled
            // both combos in enum order starting at 0, or the assignment throws.
            this.ValueComboBox.SelectedIndex = (int)edit.Value;
            }//Upload

        /// <summary>
        /// PlugIn version of download.  This is called to download UI values to the control
        /// </summary>
        public override void Download()
            {
            // Cast the value object to its respective type
            Solvonex.Instrumentation.Standard.SevenSegmentCharacter edit = Value as Solvonex.Instrumentation.Standard.SevenSegmentCharacter;
            edit.AutoSize = AutoSizeCheckBox.Checked;
            edit.BackColor = BackColorPicker.Color;
            edit.Rotation = (Solvonex.Types.RotationQuad) RotationComboBox.SelectedIndex;
            // This reverses the Upload mapping. If nothing is selected, SelectedIndex is -1, and
            // that value is cast to Segment7Character as is.
            edit.Value = (Segment7Character) this.ValueComboBox.SelectedIndex;
            }

        /// <summary>
        /// Setup any custom object that may be used
        /// </summary>
        public void Setup()
            {
            // Setup runs from the constructor after InitializeComponent has created both combos.
            // Upload relies on the lists being filled here.
            LoadEnums(typeof(Solvonex.Types.RotationQuad), this.RotationComboBox);
            LoadEnums(typeof(Solvonex.Types.Segment7Character), this.ValueComboBox);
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

            
            // There is no Value child here, unlike the binary editor, so Segment is index 0.
            // SetSubPlugInsValue depends on this order.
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
            // These indexes follow the order of the Add calls in CreatePlugIns: Segment, Outline,
            // Border. Reordering one side without the other hands a child plug-in the wrong part
            // of the control.
            this.PlugIns[0].Value = (Value as Solvonex.Instrumentation.Standard.SevenSegmentCharacter).Segment;
            this.PlugIns[1].Value = (Value as Solvonex.Instrumentation.Standard.SevenSegmentCharacter).Outline;
            this.PlugIns[2].Value = (Value as Solvonex.Instrumentation.Standard.SevenSegmentCharacter).Border;
            }
        }
    }
