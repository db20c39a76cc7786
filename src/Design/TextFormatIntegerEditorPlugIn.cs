/*
 * Edits a TextFormatInteger's style and fixed length. Setup fills the style list after the
 * controls are built. Upload moves the two settings of the Value object into the controls, and
 * Download moves them back.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
    #region TextFormatIntegerEditorPlugIn

    /// <summary>
    /// The page of a TextFormatInteger
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class TextFormatIntegerEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private ComboBox StyleComboBox;
        private Solvonex.Special.FocusLabel label2;
        private NumericUpDown FixedLengthNumericUpDown;

        public TextFormatIntegerEditorPlugIn()
        {
            InitializeComponent();

            Setup();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label1 = new Solvonex.Special.FocusLabel();
            this.StyleComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new Solvonex.Special.FocusLabel();
            this.FixedLengthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.FixedLengthNumericUpDown)).BeginInit();
            this.SuspendLayout();
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.StyleComboBox;
            this.label1.Location = new System.Drawing.Point(68, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 18);
            this.label1.Text = "Style";
            this.label1.LoadingEnd();
            this.StyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StyleComboBox.Location = new System.Drawing.Point(104, 8);
            this.StyleComboBox.Name = "StyleComboBox";
            this.StyleComboBox.Size = new System.Drawing.Size(144, 21);
            this.StyleComboBox.TabIndex = 0;
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.FixedLengthNumericUpDown;
            this.label2.Location = new System.Drawing.Point(29, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 18);
            this.label2.Text = "Fixed Length";
            this.label2.LoadingEnd();
            this.FixedLengthNumericUpDown.Location = new System.Drawing.Point(104, 40);
            this.FixedLengthNumericUpDown.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.FixedLengthNumericUpDown.Name = "FixedLengthNumericUpDown";
            this.FixedLengthNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.FixedLengthNumericUpDown.TabIndex = 1;
            this.FixedLengthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StyleComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FixedLengthNumericUpDown);
            this.Name = "TextFormatIntegerEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 80);
            ((System.ComponentModel.ISupportInitialize)(this.FixedLengthNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            TextFormatInteger format = Value as TextFormatInteger;

            StyleComboBox.SelectedIndex = (int)format.Style;
            // A FixedLength outside 0..64 makes this assignment throw ArgumentOutOfRangeException.
            FixedLengthNumericUpDown.Value = format.FixedLength;
        }

        public override void Download()
        {
            TextFormatInteger format = Value as TextFormatInteger;

            // SelectedIndex becomes the TextFormatIntegerStyle value directly, which reverses the
            // cast in Upload.
            format.Style = (TextFormatIntegerStyle)StyleComboBox.SelectedIndex;
            format.FixedLength = (int)FixedLengthNumericUpDown.Value;
        }

        private void Setup()
        {
            LoadEnums(typeof(TextFormatIntegerStyle), StyleComboBox);
        }
    }

    #endregion TextFormatIntegerEditorPlugIn
}
