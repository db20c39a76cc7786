/*
 * Edits a TextFormatDoubleAll: its display style, precision style, precision digits, units text
 * and date-time format. The constructor lays out the controls, and then Setup loads both enum
 * lists. That must happen before Upload selects items in those lists by index. Upload copies the
 * five settings of the Value object into the controls, and Download writes the same five settings
 * back.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
    #region TextFormatDoubleAllEditorPlugIn

    /// <summary>
    /// The page of a TextFormatDoubleAll
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class TextFormatDoubleAllEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private ComboBox StyleComboBox;
        private Solvonex.Special.FocusLabel label2;
        private ComboBox PrecisionStyleComboBox;
        private Solvonex.Special.FocusLabel label3;
        private NumericUpDown PrecisionNumericUpDown;
        private Solvonex.Special.FocusLabel label4;
        private Solvonex.Special.PlugInTextBox UnitsTextTextBox;
        private Solvonex.Special.FocusLabel label5;
        private Solvonex.Special.PlugInTextBox DateTimeFormatTextBox;

        public TextFormatDoubleAllEditorPlugIn()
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
            this.PrecisionStyleComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new Solvonex.Special.FocusLabel();
            this.PrecisionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new Solvonex.Special.FocusLabel();
            this.UnitsTextTextBox = new Solvonex.Special.PlugInTextBox();
            this.label5 = new Solvonex.Special.FocusLabel();
            this.DateTimeFormatTextBox = new Solvonex.Special.PlugInTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.PrecisionNumericUpDown)).BeginInit();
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
            this.label2.FocusControl = this.PrecisionStyleComboBox;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 18);
            this.label2.Text = "Precision Style";
            this.label2.LoadingEnd();
            this.PrecisionStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrecisionStyleComboBox.Location = new System.Drawing.Point(104, 40);
            this.PrecisionStyleComboBox.Name = "PrecisionStyleComboBox";
            this.PrecisionStyleComboBox.Size = new System.Drawing.Size(144, 21);
            this.PrecisionStyleComboBox.TabIndex = 1;
            this.label3.LoadingBegin();
            this.label3.FocusControl = this.PrecisionNumericUpDown;
            this.label3.Location = new System.Drawing.Point(46, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 18);
            this.label3.Text = "Precision";
            this.label3.LoadingEnd();
            this.PrecisionNumericUpDown.Location = new System.Drawing.Point(104, 72);
            this.PrecisionNumericUpDown.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.PrecisionNumericUpDown.Name = "PrecisionNumericUpDown";
            this.PrecisionNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.PrecisionNumericUpDown.TabIndex = 2;
            this.PrecisionNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.label4.LoadingBegin();
            this.label4.FocusControl = this.UnitsTextTextBox;
            this.label4.Location = new System.Drawing.Point(40, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 18);
            this.label4.Text = "Units Text";
            this.label4.LoadingEnd();
            this.UnitsTextTextBox.LoadingBegin();
            this.UnitsTextTextBox.Location = new System.Drawing.Point(104, 104);
            this.UnitsTextTextBox.Name = "UnitsTextTextBox";
            this.UnitsTextTextBox.Size = new System.Drawing.Size(144, 20);
            this.UnitsTextTextBox.TabIndex = 3;
            this.UnitsTextTextBox.LoadingEnd();
            this.label5.LoadingBegin();
            this.label5.FocusControl = this.DateTimeFormatTextBox;
            this.label5.Location = new System.Drawing.Point(7, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 18);
            this.label5.Text = "Date Time Format";
            this.label5.LoadingEnd();
            this.DateTimeFormatTextBox.LoadingBegin();
            this.DateTimeFormatTextBox.Location = new System.Drawing.Point(104, 136);
            this.DateTimeFormatTextBox.Name = "DateTimeFormatTextBox";
            this.DateTimeFormatTextBox.Size = new System.Drawing.Size(144, 20);
            this.DateTimeFormatTextBox.TabIndex = 4;
            this.DateTimeFormatTextBox.LoadingEnd();
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StyleComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PrecisionStyleComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.PrecisionNumericUpDown);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.UnitsTextTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.DateTimeFormatTextBox);
            this.Name = "TextFormatDoubleAllEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 168);
            ((System.ComponentModel.ISupportInitialize)(this.PrecisionNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            TextFormatDoubleAll format = Value as TextFormatDoubleAll;

            // Both combo boxes are selected by casting the enum to int. Each enum's members must
            // therefore be listed in value order, starting from zero.
            StyleComboBox.SelectedIndex = (int)format.Style;
            PrecisionStyleComboBox.SelectedIndex = (int)format.PrecisionStyle;
            // Precision must lie within 0..15, the range of the box, or this assignment throws
            // ArgumentOutOfRangeException.
            PrecisionNumericUpDown.Value = format.Precision;
            UnitsTextTextBox.AsString = format.UnitsText;
            DateTimeFormatTextBox.AsString = format.DateTimeFormat;
        }

        public override void Download()
        {
            // Value must be a TextFormatDoubleAll. Otherwise the as-cast gives null and the first
            // assignment throws.
            TextFormatDoubleAll format = Value as TextFormatDoubleAll;

            format.Style = (TextFormatDoubleStyle)StyleComboBox.SelectedIndex;
            format.PrecisionStyle = (PrecisionStyle)PrecisionStyleComboBox.SelectedIndex;
            format.Precision = (int)PrecisionNumericUpDown.Value;
            format.UnitsText = UnitsTextTextBox.AsString;
            format.DateTimeFormat = DateTimeFormatTextBox.AsString;
        }

        private void Setup()
        {
            // The style list and the precision-style list are each loaded from their own enum.
            // Upload and Download depend on this pairing when they cast indices.
            LoadEnums(typeof(TextFormatDoubleStyle), StyleComboBox);
            LoadEnums(typeof(PrecisionStyle), PrecisionStyleComboBox);
        }
    }

    #endregion TextFormatDoubleAllEditorPlugIn
}
