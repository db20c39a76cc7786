/*
 * Edits a TextLayoutFull: horizontal and vertical alignment with their margins, string trimming,
 * and four layout flags. Setup fills the three lists from the System.Drawing StringAlignment and
 * StringTrimming enums after the controls exist. Upload copies the layout held in Value into the
 * controls, including the nested AlignmentHorizontal and AlignmentVertical objects. Download
 * writes every control back to the same properties.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Solvonex.Classes;

namespace Solvonex.Design
{
    #region TextLayoutEditorPlugIn

    /// <summary>
    /// The page of a TextLayoutFull
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class TextLayoutEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private ComboBox HorizontalStyleComboBox;
        private Solvonex.Special.FocusLabel label2;
        private NumericUpDown HorizontalMarginNumericUpDown;
        private Solvonex.Special.FocusLabel label3;
        private ComboBox VerticalStyleComboBox;
        private Solvonex.Special.FocusLabel label4;
        private NumericUpDown VerticalMarginNumericUpDown;
        private Solvonex.Special.FocusLabel label5;
        private ComboBox TrimmingComboBox;
        private CheckBox LineLimitCheckBox;
        private CheckBox MeasureTrailingSpacesCheckBox;
        private CheckBox NoWrapCheckBox;
        private CheckBox NoClipCheckBox;

        public TextLayoutEditorPlugIn()
        {
            InitializeComponent();

            Setup();
        }

        #region InitializeComponent()

        /// <summary>
        /// Both margin boxes step by 0.05 (the decimal built from 5 with a scale of 2) over a range
        /// of 0 to 10. They show two decimal places.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Solvonex.Special.FocusLabel();
            this.HorizontalStyleComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new Solvonex.Special.FocusLabel();
            this.HorizontalMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new Solvonex.Special.FocusLabel();
            this.VerticalStyleComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new Solvonex.Special.FocusLabel();
            this.VerticalMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new Solvonex.Special.FocusLabel();
            this.TrimmingComboBox = new System.Windows.Forms.ComboBox();
            this.LineLimitCheckBox = new System.Windows.Forms.CheckBox();
            this.MeasureTrailingSpacesCheckBox = new System.Windows.Forms.CheckBox();
            this.NoWrapCheckBox = new System.Windows.Forms.CheckBox();
            this.NoClipCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalMarginNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalMarginNumericUpDown)).BeginInit();
            this.SuspendLayout();
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.HorizontalStyleComboBox;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 18);
            this.label1.Text = "Horizontal Alignment";
            this.label1.LoadingEnd();
            this.HorizontalStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HorizontalStyleComboBox.Location = new System.Drawing.Point(128, 8);
            this.HorizontalStyleComboBox.Name = "HorizontalStyleComboBox";
            this.HorizontalStyleComboBox.Size = new System.Drawing.Size(144, 21);
            this.HorizontalStyleComboBox.TabIndex = 0;
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.HorizontalMarginNumericUpDown;
            this.label2.Location = new System.Drawing.Point(25, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 18);
            this.label2.Text = "Horizontal Margin";
            this.label2.LoadingEnd();
            this.HorizontalMarginNumericUpDown.DecimalPlaces = 2;
            this.HorizontalMarginNumericUpDown.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.HorizontalMarginNumericUpDown.Location = new System.Drawing.Point(128, 32);
            this.HorizontalMarginNumericUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.HorizontalMarginNumericUpDown.Name = "HorizontalMarginNumericUpDown";
            this.HorizontalMarginNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.HorizontalMarginNumericUpDown.TabIndex = 1;
            this.HorizontalMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.label3.LoadingBegin();
            this.label3.FocusControl = this.VerticalStyleComboBox;
            this.label3.Location = new System.Drawing.Point(20, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 18);
            this.label3.Text = "Vertical Alignment";
            this.label3.LoadingEnd();
            this.VerticalStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VerticalStyleComboBox.Location = new System.Drawing.Point(128, 64);
            this.VerticalStyleComboBox.Name = "VerticalStyleComboBox";
            this.VerticalStyleComboBox.Size = new System.Drawing.Size(144, 21);
            this.VerticalStyleComboBox.TabIndex = 2;
            this.label4.LoadingBegin();
            this.label4.FocusControl = this.VerticalMarginNumericUpDown;
            this.label4.Location = new System.Drawing.Point(36, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 18);
            this.label4.Text = "Vertical Margin";
            this.label4.LoadingEnd();
            this.VerticalMarginNumericUpDown.DecimalPlaces = 2;
            this.VerticalMarginNumericUpDown.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.VerticalMarginNumericUpDown.Location = new System.Drawing.Point(128, 88);
            this.VerticalMarginNumericUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.VerticalMarginNumericUpDown.Name = "VerticalMarginNumericUpDown";
            this.VerticalMarginNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.VerticalMarginNumericUpDown.TabIndex = 3;
            this.VerticalMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.label5.LoadingBegin();
            this.label5.FocusControl = this.TrimmingComboBox;
            this.label5.Location = new System.Drawing.Point(76, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 18);
            this.label5.Text = "Trimming";
            this.label5.LoadingEnd();
            this.TrimmingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TrimmingComboBox.Location = new System.Drawing.Point(128, 120);
            this.TrimmingComboBox.Name = "TrimmingComboBox";
            this.TrimmingComboBox.Size = new System.Drawing.Size(144, 21);
            this.TrimmingComboBox.TabIndex = 4;
            this.LineLimitCheckBox.Location = new System.Drawing.Point(296, 8);
            this.LineLimitCheckBox.Name = "LineLimitCheckBox";
            this.LineLimitCheckBox.Size = new System.Drawing.Size(160, 24);
            this.LineLimitCheckBox.TabIndex = 5;
            this.LineLimitCheckBox.Text = "Line Limit";
            this.MeasureTrailingSpacesCheckBox.Location = new System.Drawing.Point(296, 32);
            this.MeasureTrailingSpacesCheckBox.Name = "MeasureTrailingSpacesCheckBox";
            this.MeasureTrailingSpacesCheckBox.Size = new System.Drawing.Size(160, 24);
            this.MeasureTrailingSpacesCheckBox.TabIndex = 6;
            this.MeasureTrailingSpacesCheckBox.Text = "Measure Trailing Spaces";
            this.NoWrapCheckBox.Location = new System.Drawing.Point(296, 56);
            this.NoWrapCheckBox.Name = "NoWrapCheckBox";
            this.NoWrapCheckBox.Size = new System.Drawing.Size(160, 24);
            this.NoWrapCheckBox.TabIndex = 7;
            this.NoWrapCheckBox.Text = "No Wrap";
            this.NoClipCheckBox.Location = new System.Drawing.Point(296, 80);
            this.NoClipCheckBox.Name = "NoClipCheckBox";
            this.NoClipCheckBox.Size = new System.Drawing.Size(160, 24);
            this.NoClipCheckBox.TabIndex = 8;
            this.NoClipCheckBox.Text = "No Clip";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.HorizontalStyleComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.HorizontalMarginNumericUpDown);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.VerticalStyleComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.VerticalMarginNumericUpDown);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TrimmingComboBox);
            this.Controls.Add(this.LineLimitCheckBox);
            this.Controls.Add(this.MeasureTrailingSpacesCheckBox);
            this.Controls.Add(this.NoWrapCheckBox);
            this.Controls.Add(this.NoClipCheckBox);
            this.Name = "TextLayoutEditorPlugIn";
            this.Size = new System.Drawing.Size(464, 152);
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalMarginNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalMarginNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            TextLayoutFull layout = Value as TextLayoutFull;

            // StringAlignment and StringTrimming values run from zero without gaps. The list index
            // and the enum value therefore coincide as long as LoadEnums keeps declaration order.
            HorizontalStyleComboBox.SelectedIndex = (int)layout.AlignmentHorizontal.Style;
            // The double margin is converted to decimal for the box. A margin below 0 or above 10
            // throws ArgumentOutOfRangeException.
            HorizontalMarginNumericUpDown.Value = (decimal)layout.AlignmentHorizontal.Margin;
            VerticalStyleComboBox.SelectedIndex = (int)layout.AlignmentVertical.Style;
            VerticalMarginNumericUpDown.Value = (decimal)layout.AlignmentVertical.Margin;
            TrimmingComboBox.SelectedIndex = (int)layout.Trimming;
            LineLimitCheckBox.Checked = layout.LineLimit;
            MeasureTrailingSpacesCheckBox.Checked = layout.MeasureTrailingSpaces;
            NoWrapCheckBox.Checked = layout.NoWrap;
            NoClipCheckBox.Checked = layout.NoClip;
        }

        public override void Download()
        {
            TextLayoutFull layout = Value as TextLayoutFull;

            // This writes into the nested alignment objects in place, so AlignmentHorizontal and
            // AlignmentVertical must be non-null.
            layout.AlignmentHorizontal.Style = (StringAlignment)HorizontalStyleComboBox.SelectedIndex;
            // Converting back to double stores fractions such as 0.05 only approximately, because
            // a double cannot represent them exactly.
            layout.AlignmentHorizontal.Margin = (double)HorizontalMarginNumericUpDown.Value;
            layout.AlignmentVertical.Style = (StringAlignment)VerticalStyleComboBox.SelectedIndex;
            layout.AlignmentVertical.Margin = (double)VerticalMarginNumericUpDown.Value;
            layout.Trimming = (StringTrimming)TrimmingComboBox.SelectedIndex;
            layout.LineLimit = LineLimitCheckBox.Checked;
            layout.MeasureTrailingSpaces = MeasureTrailingSpacesCheckBox.Checked;
            layout.NoWrap = NoWrapCheckBox.Checked;
            layout.NoClip = NoClipCheckBox.Checked;
        }

        private void Setup()
        {
            LoadEnums(typeof(StringAlignment), HorizontalStyleComboBox);
            LoadEnums(typeof(StringAlignment), VerticalStyleComboBox);
            LoadEnums(typeof(StringTrimming), TrimmingComboBox);
        }
    }

    #endregion TextLayoutEditorPlugIn
}
