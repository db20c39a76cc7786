/*
 * Edits a Shadow's style, color, offset and stretched flag. The constructor builds the controls
 * and then calls Setup to fill the style list. Upload copies the Shadow held in Value into the
 * controls, and Download writes the controls back in the same order, so Value must hold a Shadow
 * before either one runs.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
    #region ShadowEditorPlugIn

    /// <summary>
    /// The page of a text's Shadow
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class ShadowEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private ComboBox StyleComboBox;
        private Solvonex.Special.FocusLabel label2;
        private Solvonex.Design.Components.ColorPicker ColorPicker;
        private Solvonex.Special.FocusLabel label3;
        private NumericUpDown OffsetNumericUpDown;
        private CheckBox StretchedCheckBox;

        public ShadowEditorPlugIn()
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
            this.ColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label3 = new Solvonex.Special.FocusLabel();
            this.OffsetNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.StretchedCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetNumericUpDown)).BeginInit();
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
            this.label2.FocusControl = this.ColorPicker;
            this.label2.Location = new System.Drawing.Point(68, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 18);
            this.label2.Text = "Color";
            this.label2.LoadingEnd();
            this.ColorPicker.Color = System.Drawing.Color.Empty;
            this.ColorPicker.Location = new System.Drawing.Point(104, 40);
            this.ColorPicker.Name = "ColorPicker";
            this.ColorPicker.TabIndex = 1;
            this.label3.LoadingBegin();
            this.label3.FocusControl = this.OffsetNumericUpDown;
            this.label3.Location = new System.Drawing.Point(63, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 18);
            this.label3.Text = "Offset";
            this.label3.LoadingEnd();
            this.OffsetNumericUpDown.Location = new System.Drawing.Point(104, 72);
            this.OffsetNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.OffsetNumericUpDown.Name = "OffsetNumericUpDown";
            this.OffsetNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.OffsetNumericUpDown.TabIndex = 2;
            this.OffsetNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.StretchedCheckBox.Location = new System.Drawing.Point(104, 96);
            this.StretchedCheckBox.Name = "StretchedCheckBox";
            this.StretchedCheckBox.Size = new System.Drawing.Size(160, 24);
            this.StretchedCheckBox.TabIndex = 3;
            this.StretchedCheckBox.Text = "Stretched";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StyleComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ColorPicker);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OffsetNumericUpDown);
            this.Controls.Add(this.StretchedCheckBox);
            this.Name = "ShadowEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 128);
            ((System.ComponentModel.ISupportInitialize)(this.OffsetNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            Shadow shadow = Value as Shadow;

            // The list index equals the ShadowStyle value. This matches only while LoadEnums lists
            // the members in value order, starting from zero.
            StyleComboBox.SelectedIndex = (int)shadow.Style;
            ColorPicker.Color = shadow.Color;
            // An Offset outside 0..100, the range of the box, makes this assignment throw
            // ArgumentOutOfRangeException.
            OffsetNumericUpDown.Value = shadow.Offset;
            StretchedCheckBox.Checked = shadow.Stretched;
        }

        public override void Download()
        {
            Shadow shadow = Value as Shadow;

            shadow.Style = (ShadowStyle)StyleComboBox.SelectedIndex;
            shadow.Color = ColorPicker.Color;
            shadow.Offset = (int)OffsetNumericUpDown.Value;
            shadow.Stretched = StretchedCheckBox.Checked;
        }

        private void Setup()
        {
            LoadEnums(typeof(ShadowStyle), StyleComboBox);
        }
    }

    #endregion ShadowEditorPlugIn
}
