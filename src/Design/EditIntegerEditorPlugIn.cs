/*
 * Provides a designer page for editing an EditInteger. The constructor builds the controls and
 * fills the two enum combo boxes. Upload copies the edited object's settings into the controls,
 * and Download writes them back. The object arrives through the inherited Value, which must be an
 * EditInteger in both directions. Two nested pages, one for the value and one for text formatting,
 * are created and handed the matching parts of that object.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Solvonex.Instrumentation.Standard;

namespace Solvonex.Design
{
    [DesignerCategory("Form"), ToolboxItem(false)]
    public class EditIntegerEditorPlugIn : PlugInStandard
    {
        #region Private Members

        private CheckBox AutoSizeCheckBox;
        private NumericUpDown MaxLengthNumericUpDown;
        private Special.FocusLabel label7;
        private CheckBox ReadOnlyCheckBox;
        private Special.FocusLabel label2;
        private ComboBox BorderStyleComboBox;
        private Special.FocusLabel label5;
        private ComboBox TextAlignComboBox;
        private Special.FocusLabel label1;
        private Special.FocusLabel label4;
        private CheckBox UpdateOnLostFocusCheckBox;
        private Special.FontButton FontButton;
        private Design.Components.ColorPicker BackColorPicker;
		private Design.Components.ColorPicker ForeColorPicker;
        private System.ComponentModel.Container components = null;

        #endregion

        #region Constructors

        public EditIntegerEditorPlugIn()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it fills combo boxes that call creates.
            Setup(); 
        }

        #endregion

        #region Methods

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit dispose; the base call runs
            // either way.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
			this.FontButton = new Solvonex.Special.FontButton();
			this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
			this.MaxLengthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label7 = new Solvonex.Special.FocusLabel();
			this.ReadOnlyCheckBox = new System.Windows.Forms.CheckBox();
			this.label2 = new Solvonex.Special.FocusLabel();
			this.BorderStyleComboBox = new System.Windows.Forms.ComboBox();
			this.label5 = new Solvonex.Special.FocusLabel();
			this.TextAlignComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new Solvonex.Special.FocusLabel();
			this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.label4 = new Solvonex.Special.FocusLabel();
			this.ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.UpdateOnLostFocusCheckBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.MaxLengthNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// FontButton
			// 
			this.FontButton.Location = new System.Drawing.Point(296, 104);
			this.FontButton.Name = "FontButton";
			this.FontButton.TabIndex = 8;
			this.FontButton.Text = "Font";
			// 
			// AutoSizeCheckBox
			// 
			this.AutoSizeCheckBox.Location = new System.Drawing.Point(16, 0);
			this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
			this.AutoSizeCheckBox.TabIndex = 0;
			this.AutoSizeCheckBox.Text = "Auto Size";
			// 
			// MaxLengthNumericUpDown
			// 
			this.MaxLengthNumericUpDown.Location = new System.Drawing.Point(296, 2);
			this.MaxLengthNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
			this.MaxLengthNumericUpDown.Name = "MaxLengthNumericUpDown";
			this.MaxLengthNumericUpDown.Size = new System.Drawing.Size(57, 20);
			this.MaxLengthNumericUpDown.TabIndex = 5;
			this.MaxLengthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label7
			// 
			this.label7.LoadingBegin();
			this.label7.FocusControl = this.MaxLengthNumericUpDown;
			this.label7.Location = new System.Drawing.Point(235, 1);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(61, 18);
			this.label7.Text = "Max Length";
			this.label7.LoadingEnd();
			// 
			// ReadOnlyCheckBox
			// 
			this.ReadOnlyCheckBox.Location = new System.Drawing.Point(16, 24);
			this.ReadOnlyCheckBox.Name = "ReadOnlyCheckBox";
			this.ReadOnlyCheckBox.TabIndex = 1;
			this.ReadOnlyCheckBox.Text = "Read Only";
			// 
			// label2
			// 
			this.label2.LoadingBegin();
			this.label2.FocusControl = this.BorderStyleComboBox;
			this.label2.Location = new System.Drawing.Point(232, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 18);
			this.label2.Text = "Border Style";
			this.label2.LoadingEnd();
			// 
			// BorderStyleComboBox
			// 
			this.BorderStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BorderStyleComboBox.Location = new System.Drawing.Point(296, 56);
			this.BorderStyleComboBox.Name = "BorderStyleComboBox";
			this.BorderStyleComboBox.Size = new System.Drawing.Size(120, 21);
			this.BorderStyleComboBox.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.LoadingBegin();
			this.label5.FocusControl = this.TextAlignComboBox;
			this.label5.Location = new System.Drawing.Point(244, 32);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(52, 18);
			this.label5.Text = "Text Align";
			this.label5.LoadingEnd();
			// 
			// TextAlignComboBox
			// 
			this.TextAlignComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TextAlignComboBox.Location = new System.Drawing.Point(296, 32);
			this.TextAlignComboBox.Name = "TextAlignComboBox";
			this.TextAlignComboBox.Size = new System.Drawing.Size(120, 21);
			this.TextAlignComboBox.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.LoadingBegin();
			this.label1.FocusControl = this.BackColorPicker;
			this.label1.Location = new System.Drawing.Point(15, 129);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 18);
			this.label1.Text = "Back Color";
			this.label1.LoadingEnd();
			// 
			// BackColorPicker
			// 
			this.BackColorPicker.Color = System.Drawing.Color.Empty;
			this.BackColorPicker.Location = new System.Drawing.Point(72, 128);
			this.BackColorPicker.Name = "BackColorPicker";
			this.BackColorPicker.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.LoadingBegin();
			this.label4.FocusControl = this.ForeColorPicker;
			this.label4.Location = new System.Drawing.Point(17, 105);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(55, 18);
			this.label4.Text = "Fore Color";
			this.label4.LoadingEnd();
			// 
			// ForeColorPicker
			// 
			this.ForeColorPicker.Color = System.Drawing.Color.Empty;
			this.ForeColorPicker.Location = new System.Drawing.Point(72, 104);
			this.ForeColorPicker.Name = "ForeColorPicker";
			this.ForeColorPicker.TabIndex = 3;
			// 
			// UpdateOnLostFocusCheckBox
			// 
			this.UpdateOnLostFocusCheckBox.Location = new System.Drawing.Point(16, 48);
			this.UpdateOnLostFocusCheckBox.Name = "UpdateOnLostFocusCheckBox";
			this.UpdateOnLostFocusCheckBox.Size = new System.Drawing.Size(160, 24);
			this.UpdateOnLostFocusCheckBox.TabIndex = 2;
			this.UpdateOnLostFocusCheckBox.Text = "Update On Lost Focus";
			// 
			// EditIntegerEditorPlugIn
			// 
			this.Controls.Add(this.UpdateOnLostFocusCheckBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.BackColorPicker);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.ForeColorPicker);
			this.Controls.Add(this.TextAlignComboBox);
			this.Controls.Add(this.BorderStyleComboBox);
			this.Controls.Add(this.ReadOnlyCheckBox);
			this.Controls.Add(this.MaxLengthNumericUpDown);
			this.Controls.Add(this.AutoSizeCheckBox);
			this.Controls.Add(this.FontButton);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label7);
			this.Name = "EditIntegerEditorPlugIn";
			this.Size = new System.Drawing.Size(432, 160);
			((System.ComponentModel.ISupportInitialize)(this.MaxLengthNumericUpDown)).EndInit();
			this.ResumeLayout(false);
		}

        #endregion

        #region Extended PlugIn Methods

        #region Upload

        public override void Upload()
        {
            EditInteger edit = Value as EditInteger;

            ReadOnlyCheckBox.Checked = edit.ReadOnly;
            AutoSizeCheckBox.Checked = edit.AutoSize;
            UpdateOnLostFocusCheckBox.Checked = edit.UpdateOnLostFocus;

            FontButton.Font = edit.Font;
			ForeColorPicker.Color = edit.ForeColor;
			BackColorPicker.Color = edit.BackColor;

            MaxLengthNumericUpDown.Value = edit.MaxLength;
            // The enum's numeric value is used directly as the list index, so the combo items must
            // follow the enum's numeric order; for HorizontalAlignment, Center (2) selects the
            // third item.
            TextAlignComboBox.SelectedIndex = (int)edit.TextAlign;
            BorderStyleComboBox.SelectedIndex = (int)edit.BorderStyle;
        }

        #endregion

        #region Download

        public override void Download()
        {
            EditInteger edit = Value as EditInteger;

            edit.ReadOnly = ReadOnlyCheckBox.Checked;
            edit.AutoSize = AutoSizeCheckBox.Checked;
            edit.UpdateOnLostFocus = UpdateOnLostFocusCheckBox.Checked;
            edit.Font = FontButton.Font;
			edit.ForeColor = ForeColorPicker.Color;
			edit.BackColor = BackColorPicker.Color;
            edit.MaxLength = (int)MaxLengthNumericUpDown.Value;
            // This reverses the mapping in Upload: the selected index becomes the enum value, so
            // index 2 yields HorizontalAlignment.Center.
            edit.TextAlign = (HorizontalAlignment)TextAlignComboBox.SelectedIndex;
            edit.BorderStyle = (BorderStyle)BorderStyleComboBox.SelectedIndex;
        }

        #endregion

        #region Setup

        public void Setup()
        {
            // Upload and Download rely on these lists being filled before they run.
            LoadEnums(typeof(HorizontalAlignment), TextAlignComboBox);
            LoadEnums(typeof(BorderStyle), BorderStyleComboBox);          
        }
        #endregion

        #region Create Plug Ins
        public override void CreatePlugIns()
        {
            base.CreatePlugIns();

            // Each plug-in is named through the last index right after it is added, before the
            // next Add moves that index.
            PlugIns.Add(new ValueLongEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Value";
            PlugIns.Add(new TextFormatIntegerEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Text Formatting";
           
        }
        #endregion

        #region Set Sub Plug Ins Value

        public override void SetSubPlugInsValue()
        {            
            // Indices 0 and 1 follow the order of the Add calls in CreatePlugIns; reordering one
            // without the other hands each page the wrong object.
            PlugIns[0].Value = (Value as EditInteger).Value;
            PlugIns[1].Value = (Value as EditInteger).TextFormatting;
        }

        #endregion

        #endregion

        #endregion
    }

    /// <summary>
    /// Connects the property grid to the page above: CreatePlugIn returns a fresh
    /// EditIntegerEditorPlugIn, and Title supplies its caption.
    /// </summary>
    public class EditIntegerUITypeEditor : UITypeEditorBase
    {
        protected override PlugInStandard CreatePlugIn()
        {
            return new EditIntegerEditorPlugIn();
        }
        protected override string Title
        {
            get { return "Edit Integer Editor"; }
        }
    }
}
