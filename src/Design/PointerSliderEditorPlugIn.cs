/*
 * Edits a PointerSlider in the designer through a panel of up-downs, combo boxes and colour
 * pickers. The constructor builds the controls and then fills both combo boxes from their enums.
 * Upload copies the slider's values into the controls and Download writes them back, casting combo
 * indices to and from enum values. One Indicator sub-plug-in is added and is given the slider's
 * Indicator object.
 */
namespace Solvonex.Design
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing.Design;
    using Solvonex.Special;

	[DesignerCategory("Form"),ToolboxItem(false)]
	public class PointerSliderEditorPlugIn: PlugInStandard
	{
        private FocusLabel label1;
        private FocusLabel label2;
        private FocusLabel label3;
        private ComboBox StyleComboBox;
        private NumericUpDown WidthNumericUpDown;
        private NumericUpDown HeightNumericUpDown;
        private FocusLabel label4;
        private ComboBox TrackStyleComboBox;
        private FocusLabel label7;
        private FocusLabel label6;
        private Components.ColorPicker TrackColorPicker;
        private Components.ColorPicker ColorPicker;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public PointerSliderEditorPlugIn()
		{
			InitializeComponent();
            Setup();

		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.WidthNumericUpDown = new NumericUpDown();
            label1 = new FocusLabel();
            label2 = new FocusLabel();
            this.HeightNumericUpDown = new NumericUpDown();
            label3 = new FocusLabel();
            this.StyleComboBox = new System.Windows.Forms.ComboBox();
            label4 = new FocusLabel();
            this.TrackStyleComboBox = new System.Windows.Forms.ComboBox();
            label7 = new FocusLabel();
            this.TrackColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.ColorPicker = new Solvonex.Design.Components.ColorPicker();
            label6 = new FocusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.WidthNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // WidthNumericUpDown
            // 
            this.WidthNumericUpDown.Location = new System.Drawing.Point(72, 8);
            this.WidthNumericUpDown.Name = "WidthNumericUpDown";
            this.WidthNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.WidthNumericUpDown.TabIndex = 0;
            this.WidthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            label1.LoadingBegin();
            label1.FocusControl = this.WidthNumericUpDown;
            this.label1.Location = new System.Drawing.Point(40, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 18);
            this.label1.Text = "Width";
            label1.LoadingEnd();
            // 
            // label2
            // 
            label2.LoadingBegin();
            label2.FocusControl = this.HeightNumericUpDown;
            this.label2.Location = new System.Drawing.Point(37, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 18);
            this.label2.Text = "Height";
            label2.LoadingEnd();
            // 
            // HeightNumericUpDown
            // 
            this.HeightNumericUpDown.Location = new System.Drawing.Point(72, 32);
            this.HeightNumericUpDown.Name = "HeightNumericUpDown";
            this.HeightNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.HeightNumericUpDown.TabIndex = 1;
            this.HeightNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            label3.LoadingBegin();
            label3.FocusControl = this.StyleComboBox;
            this.label3.Location = new System.Drawing.Point(260, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 18);
            this.label3.Text = "Style";
            label3.LoadingEnd();
            // 
            // StyleComboBox
            // 
            this.StyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StyleComboBox.Location = new System.Drawing.Point(288, 8);
            this.StyleComboBox.Name = "StyleComboBox";
            this.StyleComboBox.Size = new System.Drawing.Size(121, 21);
            this.StyleComboBox.TabIndex = 4;
            // 
            // label4
            // 
            label4.LoadingBegin();
            label4.FocusControl = this.TrackStyleComboBox;
            this.label4.Location = new System.Drawing.Point(230, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 18);
            this.label4.Text = "Track Style";
            label4.LoadingEnd();
            // 
            // TrackStyleComboBox
            // 
            this.TrackStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TrackStyleComboBox.Location = new System.Drawing.Point(288, 32);
            this.TrackStyleComboBox.Name = "TrackStyleComboBox";
            this.TrackStyleComboBox.Size = new System.Drawing.Size(121, 21);
            this.TrackStyleComboBox.TabIndex = 5;
            // 
            // label7
            // 
            label7.LoadingBegin();
            label7.FocusControl = this.TrackColorPicker;
            this.label7.Location = new System.Drawing.Point(12, 97);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 18);
            this.label7.Text = "Track Color";
            label7.LoadingEnd();
            // 
            // TrackColorPicker
            // 
            this.TrackColorPicker.Color = System.Drawing.Color.Empty;
            this.TrackColorPicker.Location = new System.Drawing.Point(72, 96);
            this.TrackColorPicker.Name = "TrackColorPicker";
            this.TrackColorPicker.Size = new System.Drawing.Size(144, 21);
            this.TrackColorPicker.TabIndex = 3;
            // 
            // ColorPicker
            // 
            this.ColorPicker.Color = System.Drawing.Color.Empty;
            this.ColorPicker.Location = new System.Drawing.Point(72, 72);
            this.ColorPicker.Name = "ColorPicker";
            this.ColorPicker.Size = new System.Drawing.Size(144, 21);
            this.ColorPicker.TabIndex = 2;
            // 
            // label6
            // 
            label6.LoadingBegin();
            label6.FocusControl = this.ColorPicker;
            this.label6.Location = new System.Drawing.Point(42, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 18);
            this.label6.Text = "Color";
            label6.LoadingEnd();
            // 
            // PointerSliderEditorPlugIn
            // 
            this.Controls.Add(label6);
            this.Controls.Add(this.TrackColorPicker);
            this.Controls.Add(label7);
            this.Controls.Add(this.ColorPicker);
            this.Controls.Add(label4);
            this.Controls.Add(this.TrackStyleComboBox);
            this.Controls.Add(label3);
            this.Controls.Add(this.StyleComboBox);
            this.Controls.Add(this.HeightNumericUpDown);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(this.WidthNumericUpDown);
            this.Location = new System.Drawing.Point(10, 20);
            this.Name = "PointerSliderEditorPlugIn";
            this.Size = new System.Drawing.Size(544, 248);
            ((System.ComponentModel.ISupportInitialize)(this.WidthNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

		/// <summary>
		/// Upload the control value to the user interface.
		/// </summary>
		public override void Upload()
		{
			// Value must be a PointerSlider; otherwise p is null and the first member access
			// throws.
			Classes.PointerSlider p = Value as Classes.PointerSlider;

            ColorPicker.Color = p.Color;
            TrackColorPicker.Color = p.TrackColor;
			// The selected index is used as the enum's numeric value, so LoadEnums has to list the
			// items in value order starting at zero.
			StyleComboBox.SelectedIndex = (int)p.Style;
			TrackStyleComboBox.SelectedIndex = (int)p.TrackStyle;
			// Minimum and Maximum are left at their defaults, so a Width or Height outside that
			// range makes this assignment throw.
			WidthNumericUpDown.Value = p.Width;
			HeightNumericUpDown.Value = p.Height;
		}

		/// <summary>
		/// Download the user interface into the control.
		/// </summary>
		public override void Download()
		{
            Classes.PointerSlider p = Value as Classes.PointerSlider;

            p.Color = ColorPicker.Color;
            p.TrackColor = TrackColorPicker.Color;
            p.Style = (Solvonex.Types.PointerStyleSlider)StyleComboBox.SelectedIndex;
            p.TrackStyle = (Solvonex.Types.PointerTrackStyle)TrackStyleComboBox.SelectedIndex;
            p.Width = (int)WidthNumericUpDown.Value;
            p.Height = (int)HeightNumericUpDown.Value;
		}

        /// <summary>
        /// This has to run after InitializeComponent, because it fills combo boxes that are created
        /// there.
        /// </summary>
        public void Setup()
        {
            LoadEnums(typeof(Types.PointerStyleSlider), StyleComboBox);
            LoadEnums(typeof(Types.PointerTrackStyle), TrackStyleComboBox);
        }

        /// <summary>
        /// Create the plug-ins and possibly attach to their appropriate child
        /// properties.
        /// </summary>
        public override void CreatePlugIns()
        {
            base.CreatePlugIns();
            PlugIns.Add(new IndicatorEditorPlugIn());
            // The plug-in just added is the last one in the list, so its tab is named here.
            PlugIns[PlugIns.Count - 1].TabName = "Indicator";
        }

        /// <summary>
        /// Upload the sub plug-ins with their values.
        /// </summary>
        public override void SetSubPlugInsValue()
        {
            // Index 0 assumes that the indicator plug-in is the first one in the list.
            PlugIns[0].Value = (Value as Classes.PointerSlider).Indicator;
        }
    }
}
