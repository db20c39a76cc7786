/*
 * Editor page for a control's BorderControl. The constructor fills the style list from
 * BorderStyleControl. Upload copies Style and ThicknessDesired from Value into the two inputs, and
 * Download writes them back. Style travels as the combo box's item index, so list positions must
 * match the enum's integer values.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
    #region BorderControlEditorPlugIn

    /// <summary>
    /// The page of a control's Border
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class BorderControlEditorPlugIn : PlugInStandard
    {
        private Solvonex.Special.FocusLabel label1;
        private ComboBox StyleComboBox;
        private Solvonex.Special.FocusLabel label2;
        private NumericUpDown ThicknessDesiredNumericUpDown;

        public BorderControlEditorPlugIn()
        {
            InitializeComponent();

            // This runs after InitializeComponent because StyleComboBox must already exist; each
            // item's index then stands for the enum value cast in Upload and Download.
            LoadEnums(typeof(BorderStyleControl), StyleComboBox);
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label1 = new Solvonex.Special.FocusLabel();
            this.StyleComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new Solvonex.Special.FocusLabel();
            this.ThicknessDesiredNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.ThicknessDesiredNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.StyleComboBox;
            this.label1.Location = new System.Drawing.Point(66, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 18);
            this.label1.Text = "Style";
            this.label1.LoadingEnd();
            // 
            // StyleComboBox
            // 
            this.StyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StyleComboBox.Location = new System.Drawing.Point(104, 24);
            this.StyleComboBox.MaxDropDownItems = 20;
            this.StyleComboBox.Name = "StyleComboBox";
            this.StyleComboBox.Size = new System.Drawing.Size(144, 21);
            this.StyleComboBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.ThicknessDesiredNumericUpDown;
            this.label2.Location = new System.Drawing.Point(8, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 18);
            this.label2.Text = "Thickness Desired";
            this.label2.LoadingEnd();
            // 
            // ThicknessDesiredNumericUpDown
            // 
            this.ThicknessDesiredNumericUpDown.Location = new System.Drawing.Point(104, 56);
            this.ThicknessDesiredNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.ThicknessDesiredNumericUpDown.Name = "ThicknessDesiredNumericUpDown";
            this.ThicknessDesiredNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.ThicknessDesiredNumericUpDown.TabIndex = 1;
            this.ThicknessDesiredNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BorderControlEditorPlugIn
            // 
            this.Controls.Add(this.ThicknessDesiredNumericUpDown);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.StyleComboBox);
            this.Controls.Add(this.label1);
            this.Name = "BorderControlEditorPlugIn";
            this.Size = new System.Drawing.Size(400, 120);
            ((System.ComponentModel.ISupportInitialize)(this.ThicknessDesiredNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            BorderControl border = Value as BorderControl;

            StyleComboBox.SelectedIndex = (int)border.Style;
            // The thickness must lie between 0 and the Maximum of 100 set in InitializeComponent,
            // or NumericUpDown throws ArgumentOutOfRangeException.
            ThicknessDesiredNumericUpDown.Value = border.ThicknessDesired;
        }

        public override void Download()
        {
            BorderControl border = Value as BorderControl;

            border.Style = (BorderStyleControl)StyleComboBox.SelectedIndex;
            // Casting the decimal to int drops any fraction.
            border.ThicknessDesired = (int)ThicknessDesiredNumericUpDown.Value;
        }
    }

    #endregion BorderControlEditorPlugIn
}
