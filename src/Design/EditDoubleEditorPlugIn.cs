/*
 * Property page for an EditDouble: Upload copies the object's appearance and behavior settings
 * into check boxes, colour pickers, a font button, a numeric spinner and two enum combo boxes, and
 * Download writes the control states back. The constructor builds the controls before Setup fills
 * the combos, so both have run before Upload. CreatePlugIns appends two child editors, and
 * SetSubPlugInsValue hands them the object's Value and TextFormatting by position, so the order
 * they are added in matters.
 */
namespace Solvonex.Design
{
    using Solvonex.Classes;
    using Solvonex.Design.Components;
    using Solvonex.Instrumentation.Standard;
    using Solvonex.Special;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [DesignerCategory("Form"), ToolboxItem(false)]
    public class EditDoubleEditorPlugIn : PlugInStandard
    {
        private CheckBox AutoSizeCheckBox;
        private CheckBox ReadOnlyCheckBox;
        private NumericUpDown MaxLengthNumericUpDown;
        private FocusLabel label7;
        private FocusLabel label2;
        private ComboBox BorderStyleComboBox;
        private FocusLabel label5;
        private ComboBox TextAlignComboBox;
        private FocusLabel label1;
        private FocusLabel label4;
        private CheckBox UpdateOnLostFocusCheckBox;
        private FontButton FontButton;
        private ColorPicker BackColorPicker;
        private ColorPicker ForeColorPicker;
        private Container components = null;

        public EditDoubleEditorPlugIn()
        {
            this.InitializeComponent();
            this.Setup();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. BeginInit on the spinner defers its range checks until
        /// EndInit at the end, and SuspendLayout pairs with ResumeLayout(false) so no layout runs
        /// while controls are added. The spinner's Maximum, built as a decimal from
        /// {int.MaxValue,0,0,0}, equals 2147483647, which matches the int cast in Download.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoSizeCheckBox = new CheckBox();
            this.ReadOnlyCheckBox = new CheckBox();
            this.MaxLengthNumericUpDown = new NumericUpDown();
            this.label7 = new FocusLabel();
            this.FontButton = new FontButton();
            this.label2 = new FocusLabel();
            this.BorderStyleComboBox = new ComboBox();
            this.label5 = new FocusLabel();
            this.TextAlignComboBox = new ComboBox();
            this.label1 = new FocusLabel();
            this.BackColorPicker = new ColorPicker();
            this.label4 = new FocusLabel();
            this.ForeColorPicker = new ColorPicker();
            this.UpdateOnLostFocusCheckBox = new CheckBox();
            this.MaxLengthNumericUpDown.BeginInit();
            base.SuspendLayout();
            this.AutoSizeCheckBox.Location = new Point(0x10, 0);
            this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
            this.AutoSizeCheckBox.TabIndex = 0;
            this.AutoSizeCheckBox.Text = "Auto Size";
            this.ReadOnlyCheckBox.Location = new Point(0x10, 0x18);
            this.ReadOnlyCheckBox.Name = "ReadOnlyCheckBox";
            this.ReadOnlyCheckBox.TabIndex = 1;
            this.ReadOnlyCheckBox.Text = "Read Only";
            this.MaxLengthNumericUpDown.Location = new Point(0x128, 2);
            this.MaxLengthNumericUpDown.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.MaxLengthNumericUpDown.Name = "MaxLengthNumericUpDown";
            this.MaxLengthNumericUpDown.Size = new System.Drawing.Size(0x38, 20);
            this.MaxLengthNumericUpDown.TabIndex = 5;
            this.MaxLengthNumericUpDown.TextAlign = HorizontalAlignment.Right;
            this.label7.LoadingBegin();
            this.label7.FocusControl = this.MaxLengthNumericUpDown;
            this.label7.Location = new Point(0xeb, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x3d, 0x12);
            this.label7.Text = "Max Length";
            this.label7.LoadingEnd();
            this.FontButton.Location = new Point(0x128, 0x68);
            this.FontButton.Name = "FontButton";
            this.FontButton.TabIndex = 8;
            this.FontButton.Text = "Font";
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.BorderStyleComboBox;
            this.label2.Location = new Point(0xe8, 0x38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x40, 0x12);
            this.label2.Text = "Border Style";
            this.label2.LoadingEnd();
            this.BorderStyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.BorderStyleComboBox.ItemHeight = 13;
            this.BorderStyleComboBox.Location = new Point(0x128, 0x38);
            this.BorderStyleComboBox.Name = "BorderStyleComboBox";
            this.BorderStyleComboBox.Size = new System.Drawing.Size(120, 0x15);
            this.BorderStyleComboBox.TabIndex = 7;
            this.label5.LoadingBegin();
            this.label5.FocusControl = this.TextAlignComboBox;
            this.label5.Location = new Point(0xf4, 0x20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x34, 0x12);
            this.label5.Text = "Text Align";
            this.label5.LoadingEnd();
            this.TextAlignComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TextAlignComboBox.ItemHeight = 13;
            this.TextAlignComboBox.Location = new Point(0x128, 0x20);
            this.TextAlignComboBox.Name = "TextAlignComboBox";
            this.TextAlignComboBox.Size = new System.Drawing.Size(120, 0x15);
            this.TextAlignComboBox.TabIndex = 6;
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.BackColorPicker;
            this.label1.Location = new Point(15, 0x81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x39, 0x12);
            this.label1.Text = "Back Color";
            this.label1.LoadingEnd();
            this.BackColorPicker.Color = Color.Empty;
            this.BackColorPicker.Location = new Point(0x48, 0x80);
            this.BackColorPicker.Name = "BackColorPicker";
            this.BackColorPicker.TabIndex = 4;
            this.label4.LoadingBegin();
            this.label4.FocusControl = this.ForeColorPicker;
            this.label4.Location = new Point(0x11, 0x69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x37, 0x12);
            this.label4.Text = "Fore Color";
            this.label4.LoadingEnd();
            this.ForeColorPicker.Color = Color.Empty;
            this.ForeColorPicker.Location = new Point(0x48, 0x68);
            this.ForeColorPicker.Name = "ForeColorPicker";
            this.ForeColorPicker.TabIndex = 3;
            this.UpdateOnLostFocusCheckBox.Location = new Point(0x10, 0x30);
            this.UpdateOnLostFocusCheckBox.Name = "UpdateOnLostFocusCheckBox";
            this.UpdateOnLostFocusCheckBox.Size = new System.Drawing.Size(160, 0x18);
            this.UpdateOnLostFocusCheckBox.TabIndex = 2;
            this.UpdateOnLostFocusCheckBox.Text = "Update On Lost Focus";
            base.Controls.Add(this.UpdateOnLostFocusCheckBox);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.BackColorPicker);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.ForeColorPicker);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.TextAlignComboBox);
            base.Controls.Add(this.BorderStyleComboBox);
            base.Controls.Add(this.ReadOnlyCheckBox);
            base.Controls.Add(this.MaxLengthNumericUpDown);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.AutoSizeCheckBox);
            base.Controls.Add(this.FontButton);
            base.Controls.Add(this.label2);
            base.Name = "EditDoubleEditorPlugIn";
            base.Size = new System.Drawing.Size(0x1a8, 160);
            this.MaxLengthNumericUpDown.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Value must be an EditDouble, because the as-cast gives null otherwise and the first read
        /// then throws. MaxLength must lie within the spinner's range of 0 to 2147483647, or
        /// setting the spinner's Value throws.
        /// </summary>
        public override void Upload()
        {
            EditDouble edit = base.Value as EditDouble;
            this.ReadOnlyCheckBox.Checked = edit.ReadOnly;
            this.AutoSizeCheckBox.Checked = edit.AutoSize;
            this.UpdateOnLostFocusCheckBox.Checked = edit.UpdateOnLostFocus;
            this.FontButton.Font = edit.Font;
            this.ForeColorPicker.Color = edit.ForeColor;
            this.BackColorPicker.Color = edit.BackColor;
            this.MaxLengthNumericUpDown.Value = edit.MaxLength;
            // The combo index equals the enum's number, so HorizontalAlignment.Center (2) selects
            // item 2. The item order LoadEnums produces must therefore follow the enum's
            // numbering, both here and in Download's reverse cast.
            this.TextAlignComboBox.SelectedIndex = (int) edit.TextAlign;
            this.BorderStyleComboBox.SelectedIndex = (int) edit.BorderStyle;
        }

        public override void Download()
        {
            EditDouble edit = base.Value as EditDouble;
            edit.ReadOnly = this.ReadOnlyCheckBox.Checked;
            edit.AutoSize = this.AutoSizeCheckBox.Checked;
            edit.UpdateOnLostFocus = this.UpdateOnLostFocusCheckBox.Checked;
            edit.Font = this.FontButton.Font;
            edit.ForeColor = this.ForeColorPicker.Color;
            edit.BackColor = this.BackColorPicker.Color;
            edit.MaxLength = (int) this.MaxLengthNumericUpDown.Value;
            edit.TextAlign = (HorizontalAlignment) this.TextAlignComboBox.SelectedIndex;
            edit.BorderStyle = (System.Windows.Forms.BorderStyle) this.BorderStyleComboBox.SelectedIndex;
        }

        public void Setup()
        {
            base.LoadEnums(typeof(HorizontalAlignment), this.TextAlignComboBox);
            base.LoadEnums(typeof(System.Windows.Forms.BorderStyle), this.BorderStyleComboBox);
        }

        public override void CreatePlugIns()
        {
            base.CreatePlugIns();
            base.PlugIns.Add(new ValueDoubleEditorPlugIn());
            base.PlugIns[base.PlugIns.Count - 1].TabName = "Value";
            base.PlugIns.Add(new TextFormatDoubleAllEditorPlugIn());
            base.PlugIns[base.PlugIns.Count - 1].TabName = "Text Formatting";
        }

        /// <summary>
        /// PlugIns[0] and PlugIns[1] must be the Value and Text Formatting editors appended in
        /// CreatePlugIns, in that order.
        /// </summary>
        public override void SetSubPlugInsValue()
        {
            base.PlugIns[0].Value = (base.Value as EditDouble).Value;
            base.PlugIns[1].Value = (base.Value as EditDouble).TextFormatting;
        }
    }
}
