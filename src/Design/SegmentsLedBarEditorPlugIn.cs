/*
 * Edits a SegmentsLedBar through a form of WinForms controls. InitializeComponent builds the
 * controls with two small factories, and the constructor then fills the style list. Upload copies
 * the bar's show-off flag, separation, thickness, width, desired count, color and style into the
 * controls, and Download copies them back. Both methods read the object to edit from the inherited
 * Value property, so Value must be set before either one is called.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
    /// <summary>
    /// Editor plug-in for the segments of a led bar
    /// </summary>
    [DesignerCategory("Form")]
    [ToolboxItem(false)]
    public class SegmentsLedBarEditorPlugIn : PlugInStandard
    {
        #region Private Data

        private CheckBox ShowOffSegmentsCheckBox;
        private Solvonex.Special.FocusLabel label1;
        private NumericUpDown SeparationNumericUpDown;
        private Solvonex.Special.FocusLabel label2;
        private NumericUpDown ThicknessNumericUpDown;
        private Solvonex.Special.FocusLabel label3;
        private NumericUpDown WidthNumericUpDown;
        private Solvonex.Special.FocusLabel label4;
        private NumericUpDown CountDesiredNumericUpDown;
        private Solvonex.Special.FocusLabel label5;
        private Solvonex.Design.Components.ColorPicker ColorPicker;
        private Solvonex.Special.FocusLabel label6;
        private ComboBox StyleComboBox;

        #endregion
        #region Construction

        public SegmentsLedBarEditorPlugIn()
        {
            InitializeComponent();
            // This runs after InitializeComponent because StyleComboBox must exist before
            // LoadEnums can fill it. Upload later selects items in this list by index.
            LoadEnums(typeof(SegmentsLedStyle), StyleComboBox);
        }

        #endregion
        #region Designer generated code

        /// <summary>
        /// Every number box gets x = 72, width 48 and right-aligned text. Its range runs from 0,
        /// the control's default minimum, to 10000. Only the name, the row y and the tab order vary
        /// between calls.
        /// </summary>
        private NumericUpDown NewNumber(string name, int y, int tabIndex)
        {
            NumericUpDown n = new NumericUpDown();
            n.Location = new System.Drawing.Point(72, y);
            n.Maximum = 10000;
            n.Name = name;
            n.Size = new System.Drawing.Size(48, 20);
            n.TabIndex = tabIndex;
            n.TextAlign = HorizontalAlignment.Right;
            return n;
        }

        /// <summary>
        /// The label width is 72 - x, so the right edge of the label meets the controls at x = 72.
        /// For example, "Separation" at x = 15 gets a width of 57. The y + 1 shift lowers the text
        /// by one pixel against the control in the same row.
        /// </summary>
        private Solvonex.Special.FocusLabel NewLabel(string name, string text, Control focus, int x, int y)
        {
            Solvonex.Special.FocusLabel l = new Solvonex.Special.FocusLabel();
            l.LoadingBegin();
            l.FocusControl = focus;
            l.Location = new System.Drawing.Point(x, y + 1);
            l.Name = name;
            l.Size = new System.Drawing.Size(72 - x, 18);
            l.Text = text;
            l.LoadingEnd();
            return l;
        }

        /// <summary>
        /// The Style label sits at x = 220, where 72 - x would give a width of -148. Its size is
        /// therefore reset to 28 after NewLabel returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ShowOffSegmentsCheckBox = new CheckBox();
            this.ShowOffSegmentsCheckBox.Location = new System.Drawing.Point(72, 0);
            this.ShowOffSegmentsCheckBox.Name = "ShowOffSegmentsCheckBox";
            this.ShowOffSegmentsCheckBox.Size = new System.Drawing.Size(128, 24);
            this.ShowOffSegmentsCheckBox.TabIndex = 0;
            this.ShowOffSegmentsCheckBox.Text = "Show Off Segments";

            this.SeparationNumericUpDown = NewNumber("SeparationNumericUpDown", 32, 1);
            this.label1 = NewLabel("label1", "Separation", this.SeparationNumericUpDown, 15, 32);
            this.ThicknessNumericUpDown = NewNumber("ThicknessNumericUpDown", 56, 2);
            this.label2 = NewLabel("label2", "Thickness", this.ThicknessNumericUpDown, 19, 56);
            this.WidthNumericUpDown = NewNumber("WidthNumericUpDown", 80, 3);
            this.label3 = NewLabel("label3", "Width", this.WidthNumericUpDown, 40, 80);
            this.CountDesiredNumericUpDown = NewNumber("CountDesiredNumericUpDown", 104, 4);
            this.label4 = NewLabel("label4", "Count", this.CountDesiredNumericUpDown, 38, 104);

            this.ColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.ColorPicker.Location = new System.Drawing.Point(72, 136);
            this.ColorPicker.Name = "ColorPicker";
            this.ColorPicker.Size = new System.Drawing.Size(144, 21);
            this.ColorPicker.TabIndex = 5;
            this.label5 = NewLabel("label5", "Color", this.ColorPicker, 42, 136);

            this.StyleComboBox = new ComboBox();
            this.StyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.StyleComboBox.Location = new System.Drawing.Point(248, 32);
            this.StyleComboBox.Name = "StyleComboBox";
            this.StyleComboBox.Size = new System.Drawing.Size(144, 21);
            this.StyleComboBox.TabIndex = 6;
            this.label6 = NewLabel("label6", "Style", this.StyleComboBox, 220, 32);
            this.label6.Size = new System.Drawing.Size(28, 18);

            this.Controls.AddRange(new Control[] { this.ShowOffSegmentsCheckBox, this.label1, this.SeparationNumericUpDown,
                this.label2, this.ThicknessNumericUpDown, this.label3, this.WidthNumericUpDown, this.label4,
                this.CountDesiredNumericUpDown, this.label5, this.ColorPicker, this.label6, this.StyleComboBox });
            this.Name = "SegmentsLedBarEditorPlugIn";
            this.Size = new System.Drawing.Size(440, 168);
            this.ResumeLayout(false);
        }

        #endregion
        #region Public Interface

        /// <summary>
        /// Value must be a SegmentsLedBar, because the as-cast yields null for any other type and
        /// the first property read then throws. Giving a number box a value below 0 or above 10000
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public override void Upload()
        {
            SegmentsLedBar segments = Value as SegmentsLedBar;

            ShowOffSegmentsCheckBox.Checked = segments.ShowOffSegments;
            SeparationNumericUpDown.Value = segments.Separation;
            ThicknessNumericUpDown.Value = segments.Thickness;
            WidthNumericUpDown.Value = segments.Width;
            CountDesiredNumericUpDown.Value = segments.CountDesired;
            ColorPicker.Color = segments.Color;
            // The enum value is used as the list index. This holds only while LoadEnums lists the
            // SegmentsLedStyle members in value order, starting from zero.
            StyleComboBox.SelectedIndex = (int)segments.Style;
        }

        public override void Download()
        {
            SegmentsLedBar segments = Value as SegmentsLedBar;

            segments.ShowOffSegments = ShowOffSegmentsCheckBox.Checked;
            segments.Separation = (int)SeparationNumericUpDown.Value;
            segments.Thickness = (int)ThicknessNumericUpDown.Value;
            segments.Width = (int)WidthNumericUpDown.Value;
            segments.CountDesired = (int)CountDesiredNumericUpDown.Value;
            segments.Color = ColorPicker.Color;
            // This reverses the index mapping in Upload. SelectedIndex is -1 when no item is
            // selected, and the cast then produces a style value of -1.
            segments.Style = (SegmentsLedStyle)StyleComboBox.SelectedIndex;
        }

        #endregion
    }
}
