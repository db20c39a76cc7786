/*
 * Two editor pages for colour sections. ColorSectionCollectionEditorPlugIn lists the collection,
 * and its CreateClassPlugIn supplies the page used for one item. ColorSectionEditorPlugIn shows
 * one ColorSection's Visible flag, Start and Stop as doubles, and its Color. Upload copies these
 * four from Value into the inputs, and Download copies them back.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Special;
using Solvonex.Design.Components;

namespace Solvonex.Design
{
    /// <summary>
    /// The page of a control's colour sections: the sections listed, each edited on a ColorSectionEditorPlugIn
    /// </summary>
    [ToolboxItem(false), DesignerCategory("code")]
    public class ColorSectionCollectionEditorPlugIn : PlugInCollection
    {
        /// <summary>
        /// Factory override for the PlugInCollection base that returns a new single-section page on
        /// each call.
        /// </summary>
        protected override PlugInStandard CreateClassPlugIn()
        {
            return new ColorSectionEditorPlugIn();
        }
    }

    /// <summary>
    /// The page of one colour section
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class ColorSectionEditorPlugIn : PlugInStandard
    {
        private CheckBox VisibleCheckBox;
        private FocusLabel label1;
        private PlugInTextBox StartTextBox;
        private FocusLabel label2;
        private PlugInTextBox StopTextBox;
        private FocusLabel label3;
        private ColorPicker ColorPicker;

        public ColorSectionEditorPlugIn()
        {
            InitializeComponent();
        }

        #region InitializeComponent()

        /// <summary>
        /// Each FocusLabel's FocusControl ties it to the input at its right. TabIndex runs 0 to 3
        /// in this order: checkbox, Start, Stop, colour.
        /// </summary>
        private void InitializeComponent()
        {
            this.VisibleCheckBox = new CheckBox();
            this.label1 = new FocusLabel();
            this.StartTextBox = new PlugInTextBox();
            this.label2 = new FocusLabel();
            this.StopTextBox = new PlugInTextBox();
            this.label3 = new FocusLabel();
            this.ColorPicker = new ColorPicker();
            this.SuspendLayout();
            // 
            // VisibleCheckBox
            // 
            this.VisibleCheckBox.Location = new System.Drawing.Point(56, 8);
            this.VisibleCheckBox.Name = "VisibleCheckBox";
            this.VisibleCheckBox.TabIndex = 0;
            this.VisibleCheckBox.Text = "Visible";
            // 
            // StartTextBox, StopTextBox
            // 
            this.label1.FocusControl = this.StartTextBox;
            this.label1.Location = new System.Drawing.Point(24, 40);
            this.label1.Text = "Start";
            this.StartTextBox.Location = new System.Drawing.Point(56, 40);
            this.StartTextBox.Name = "StartTextBox";
            this.StartTextBox.Size = new System.Drawing.Size(80, 20);
            this.StartTextBox.TabIndex = 1;
            this.label2.FocusControl = this.StopTextBox;
            this.label2.Location = new System.Drawing.Point(24, 64);
            this.label2.Text = "Stop";
            this.StopTextBox.Location = new System.Drawing.Point(56, 64);
            this.StopTextBox.Name = "StopTextBox";
            this.StopTextBox.Size = new System.Drawing.Size(80, 20);
            this.StopTextBox.TabIndex = 2;
            // 
            // ColorPicker
            // 
            this.label3.FocusControl = this.ColorPicker;
            this.label3.Location = new System.Drawing.Point(22, 96);
            this.label3.Text = "Color";
            this.ColorPicker.Location = new System.Drawing.Point(56, 96);
            this.ColorPicker.Name = "ColorPicker";
            this.ColorPicker.TabIndex = 3;
            // 
            // ColorSectionEditorPlugIn
            // 
            this.Controls.AddRange(new Control[] { this.VisibleCheckBox, this.label1, this.StartTextBox, this.label2, this.StopTextBox, this.label3, this.ColorPicker });
            this.Name = "ColorSectionEditorPlugIn";
            this.Size = new System.Drawing.Size(240, 128);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        public override void Upload()
        {
            ColorSection section = Value as ColorSection;

            VisibleCheckBox.Checked = section.Visible;
            StartTextBox.AsDouble = section.Start;
            StopTextBox.AsDouble = section.Stop;
            // An empty Color shows on the picker as "(none)" with an outlined swatch left
            // unfilled.
            ColorPicker.Color = section.Color;
        }

        public override void Download()
        {
            ColorSection section = Value as ColorSection;

            section.Visible = VisibleCheckBox.Checked;
            section.Start = StartTextBox.AsDouble;
            section.Stop = StopTextBox.AsDouble;
            // An empty picker colour is written back as Color.Empty.
            section.Color = ColorPicker.Color;
        }
    }
}
