/*
 * Editor page for an IndicatorSwitchLed that adds alignment, height percentage and two margins to
 * the inherited Indicator controls. Its controls sit to the right of the base ones, with tab
 * indexes 3 to 6. Setup fills the alignment combo box from the AlignmentQuadSide enum. Upload and
 * Download call the base versions first and then move these four fields.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
    #region IndicatorSwitchLedEditorPlugIn

    /// <summary>
    /// The page of a SwitchLed's IndicatorSwitchLed
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class IndicatorSwitchLedEditorPlugIn : IndicatorEditorPlugIn
    {
        private Solvonex.Special.FocusLabel label3;
        private ComboBox AlignmentComboBox;
        private Solvonex.Special.FocusLabel label4;
        private NumericUpDown HeightNumericUpDown;
        private Solvonex.Special.FocusLabel label5;
        private NumericUpDown MarginOffsetNumericUpDown;
        private Solvonex.Special.FocusLabel label6;
        private NumericUpDown MarginSidesNumericUpDown;

        public IndicatorSwitchLedEditorPlugIn()
        {
            InitializeComponent();

            Setup();
        }

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.label3 = new Solvonex.Special.FocusLabel();
            this.AlignmentComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new Solvonex.Special.FocusLabel();
            this.HeightNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new Solvonex.Special.FocusLabel();
            this.MarginOffsetNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new Solvonex.Special.FocusLabel();
            this.MarginSidesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.HeightNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginOffsetNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginSidesNumericUpDown)).BeginInit();
            this.SuspendLayout();
            this.label3.LoadingBegin();
            this.label3.FocusControl = this.AlignmentComboBox;
            this.label3.Location = new System.Drawing.Point(262, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 18);
            this.label3.Text = "Alignment";
            this.label3.LoadingEnd();
            this.AlignmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AlignmentComboBox.Location = new System.Drawing.Point(320, 8);
            this.AlignmentComboBox.Name = "AlignmentComboBox";
            this.AlignmentComboBox.Size = new System.Drawing.Size(144, 21);
            this.AlignmentComboBox.TabIndex = 3;
            this.label4.LoadingBegin();
            this.label4.FocusControl = this.HeightNumericUpDown;
            this.label4.Location = new System.Drawing.Point(256, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 18);
            this.label4.Text = "Height (%)";
            this.label4.LoadingEnd();
            this.HeightNumericUpDown.Location = new System.Drawing.Point(320, 40);
            this.HeightNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.HeightNumericUpDown.Name = "HeightNumericUpDown";
            this.HeightNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.HeightNumericUpDown.TabIndex = 4;
            this.HeightNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.label5.LoadingBegin();
            this.label5.FocusControl = this.MarginOffsetNumericUpDown;
            this.label5.Location = new System.Drawing.Point(240, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 18);
            this.label5.Text = "Margin Offset";
            this.label5.LoadingEnd();
            this.MarginOffsetNumericUpDown.Location = new System.Drawing.Point(320, 64);
            this.MarginOffsetNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.MarginOffsetNumericUpDown.Name = "MarginOffsetNumericUpDown";
            this.MarginOffsetNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.MarginOffsetNumericUpDown.TabIndex = 5;
            this.MarginOffsetNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.label6.LoadingBegin();
            this.label6.FocusControl = this.MarginSidesNumericUpDown;
            this.label6.Location = new System.Drawing.Point(245, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 18);
            this.label6.Text = "Margin Sides";
            this.label6.LoadingEnd();
            this.MarginSidesNumericUpDown.Location = new System.Drawing.Point(320, 88);
            this.MarginSidesNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.MarginSidesNumericUpDown.Name = "MarginSidesNumericUpDown";
            this.MarginSidesNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.MarginSidesNumericUpDown.TabIndex = 6;
            this.MarginSidesNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.AlignmentComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.HeightNumericUpDown);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.MarginOffsetNumericUpDown);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.MarginSidesNumericUpDown);
            this.Name = "IndicatorSwitchLedEditorPlugIn";
            this.Size = new System.Drawing.Size(480, 120);
            ((System.ComponentModel.ISupportInitialize)(this.HeightNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginOffsetNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginSidesNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            base.Upload();

            IndicatorSwitchLed indicator = Value as IndicatorSwitchLed;

            // The alignment's integer value is used as the combo position, so the combo order must
            // follow the enum's values.
            AlignmentComboBox.SelectedIndex = (int)indicator.Alignment;
            // All three spinners accept 0 to 100; a height of 120, for instance, throws
            // ArgumentOutOfRangeException here.
            HeightNumericUpDown.Value = indicator.Height;
            MarginOffsetNumericUpDown.Value = indicator.MarginOffset;
            MarginSidesNumericUpDown.Value = indicator.MarginSides;
        }

        public override void Download()
        {
            base.Download();

            IndicatorSwitchLed indicator = Value as IndicatorSwitchLed;

            indicator.Alignment = (AlignmentQuadSide)AlignmentComboBox.SelectedIndex;
            indicator.Height = (int)HeightNumericUpDown.Value;
            indicator.MarginOffset = (int)MarginOffsetNumericUpDown.Value;
            indicator.MarginSides = (int)MarginSidesNumericUpDown.Value;
        }

        private void Setup()
        {
            LoadEnums(typeof(AlignmentQuadSide), AlignmentComboBox);
        }
    }

    #endregion IndicatorSwitchLedEditorPlugIn
}
