/*
 * Builds editor pages for angular and linear scales on an abstract base that creates its controls
 * in code. Each helper names and places one input, numbers its tab stop by creation order and
 * attaches a right-aligned label; TickRow groups the inputs of one tick kind on a row under the
 * column headings. Upload copies the ScaleDisplay in Value into the inputs and Download writes
 * them back, handing each tick to its row. The subclasses add their inputs once the base
 * constructor has built the page, and run the base Upload or Download before their own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Special;
using Solvonex.Types;
using Solvonex.Design.Components;

namespace Solvonex.Design
{
    #region ScaleDisplayEditorPlugIn

    /// <summary>
    /// What the pages of the angular and linear scales share: the generators, the ticks, the labels' formatting (TextFormatting),
    /// the lines and the margins. The inputs are laid out on a grid by the helpers below.
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public abstract class ScaleDisplayEditorPlugIn : PlugInStandard
    {
        private CheckBox VisibleCheckBox;
        private ComboBox GeneratorStyleComboBox;
        private NumericUpDown MarginNumericUpDown;
        private CheckBox StartRefEnabledCheckBox;
        private PlugInTextBox StartRefValueTextBox;
        private CheckBox LineInnerVisibleCheckBox;
        private CheckBox LineOuterVisibleCheckBox;
        private CheckBox TextWidthMinAutoCheckBox;
        private PlugInTextBox TextWidthMinValueTextBox;
        private PlugInTextBox AutoDesiredIncrementTextBox;
        private PlugInTextBox AutoMinTextSpacingTextBox;
        private NumericUpDown AutoMinorCountNumericUpDown;
        private CheckBox AutoMidIncludedCheckBox;
        private NumericUpDown FixedMajorCountNumericUpDown;
        private NumericUpDown FixedMinorCountNumericUpDown;
        private CheckBox FixedMidIncludedCheckBox;
        /// <summary>
        /// Rows for the major, mid and minor ticks sit at y 280, 304 and 328; Major has no
        /// alignment combo and Minor has no text inputs.
        /// </summary>
        private TickRow MajorRow;
        private TickRow MidRow;
        private TickRow MinorRow;
        private ComboBox FormatStyleComboBox;
        private NumericUpDown FormatPrecisionNumericUpDown;
        private ComboBox FormatPrecisionStyleComboBox;
        private PlugInTextBox FormatUnitsTextTextBox;
        private PlugInTextBox FormatDateTimeFormatTextBox;

        protected ScaleDisplayEditorPlugIn()
        {
            InitializeComponent();
        }

        #region InitializeComponent()

        /// <summary>
        /// Inputs start at x 100 and 330 on rows 24 pixels apart, with Date Time Format at 540. The
        /// tick grid follows with headings at y 256, then text formatting from y 360. Heading i is
        /// labelled as if for a control at 118 + 76·i, so it ends at 116 + 76·i: "Length" ends at
        /// 116 and "Fore Color" at 648. Creation order sets the tab order through Add.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.VisibleCheckBox = AddCheck("VisibleCheckBox", "Visible", 100, 0);
            this.GeneratorStyleComboBox = AddCombo("GeneratorStyleComboBox", "Generator", typeof(ScaleGeneratorStyle), 100, 24);
            this.MarginNumericUpDown = AddNumber("MarginNumericUpDown", "Margin", 100, 48);
            this.StartRefEnabledCheckBox = AddCheck("StartRefEnabledCheckBox", "Start Ref Enabled", 100, 72);
            this.StartRefValueTextBox = AddText("StartRefValueTextBox", "Start Ref Value", 100, 96);
            this.LineInnerVisibleCheckBox = AddCheck("LineInnerVisibleCheckBox", "Line Inner Visible", 100, 120);
            this.LineOuterVisibleCheckBox = AddCheck("LineOuterVisibleCheckBox", "Line Outer Visible", 100, 144);
            this.TextWidthMinAutoCheckBox = AddCheck("TextWidthMinAutoCheckBox", "Text Width Min Auto", 100, 168);
            this.TextWidthMinValueTextBox = AddText("TextWidthMinValueTextBox", "Text Width Min Value", 100, 192);
            AddLabel("Automatic generator", null, 330, 0);
            this.AutoDesiredIncrementTextBox = AddText("AutoDesiredIncrementTextBox", "Desired Increment", 330, 24);
            this.AutoMinTextSpacingTextBox = AddText("AutoMinTextSpacingTextBox", "Min Text Spacing", 330, 48);
            this.AutoMinorCountNumericUpDown = AddNumber("AutoMinorCountNumericUpDown", "Minor Count", 330, 72);
            this.AutoMidIncludedCheckBox = AddCheck("AutoMidIncludedCheckBox", "Mid Included", 330, 96);
            AddLabel("Fixed generator", null, 330, 120);
            this.FixedMajorCountNumericUpDown = AddNumber("FixedMajorCountNumericUpDown", "Major Count", 330, 144);
            this.FixedMinorCountNumericUpDown = AddNumber("FixedMinorCountNumericUpDown", "Minor Count", 330, 168);
            this.FixedMidIncludedCheckBox = AddCheck("FixedMidIncludedCheckBox", "Mid Included", 330, 192);
            string[] heads = { "Length", "Thickness", "Color", "Alignment", "Text", "Text Margin", "Font", "Fore Color" };
            for (int i = 0; i < heads.Length; i++)
            {
                AddLabel(heads[i], null, 48 + i * 76 + 70, 256);
            }
            this.MajorRow = new TickRow(this, "Major", 280, false);
            this.MidRow = new TickRow(this, "Mid", 304, true);
            this.MinorRow = new TickRow(this, "Minor", 328, true);
            AddLabel("Text formatting", null, 100, 360);
            this.FormatStyleComboBox = AddCombo("FormatStyleComboBox", "Style", typeof(TextFormatDoubleStyle), 100, 384);
            this.FormatPrecisionStyleComboBox = AddCombo("FormatPrecisionStyleComboBox", "Precision Style", typeof(PrecisionStyle), 100, 408);
            this.FormatPrecisionNumericUpDown = AddNumber("FormatPrecisionNumericUpDown", "Precision", 330, 384);
            this.FormatUnitsTextTextBox = AddText("FormatUnitsTextTextBox", "Units Text", 330, 408);
            this.FormatDateTimeFormatTextBox = AddText("FormatDateTimeFormatTextBox", "Date Time Format", 540, 384);
            this.Name = "ScaleDisplayEditorPlugIn";
            this.Size = new Size(660, 440);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        #region Layout helpers

        /// <summary>
        /// A label ending just left of x, giving the focus to its input
        /// </summary>
        protected FocusLabel AddLabel(string text, Control focus, int x, int y)
        {
            FocusLabel label = new FocusLabel();
            label.LoadingBegin();
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.FocusControl = focus;
            label.Text = text;
            // Headings, which focus no control, get 140 pixels; input labels get 98.
            label.Size = new Size(focus == null ? 140 : 98, 20);
            // The label ends 2 pixels left of x. For an input at x 100 the label spans 0 to 98,
            // and the heading "Automatic generator" at x 330 spans 188 to 328.
            label.Location = new Point(x - label.Width - 2, y);
            label.LoadingEnd();
            // Adding a label raises Controls.Count, which shifts the tab index that Add gives the
            // next input.
            Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Names, places and adds the control, then labels it when a caption is given. It returns
        /// the control with its own type, so the helpers need no casts.
        /// </summary>
        private T Add<T>(T control, string name, string label, int x, int y) where T : Control
        {
            control.Name = name;
            control.Location = new Point(x, y);
            // The count of controls already on the page becomes the tab index, so labels leave
            // gaps: Visible gets 0 and Generator gets 1, and Margin gets 3 because Generator's
            // label took slot 2.
            control.TabIndex = Controls.Count;
            Controls.Add(control);
            // A null caption adds no label; the tick rows pass null and rely on the column
            // headings.
            if (label != null)
            {
                AddLabel(label, control, x, y);
            }
            return control;
        }

        protected CheckBox AddCheck(string name, string text, int x, int y)
        {
            CheckBox check = new CheckBox();
            check.Text = text;
            check.Width = 130;
            // The check box shows its own text, so Add gets no separate caption.
            return Add(check, name, null, x, y);
        }

        protected NumericUpDown AddNumber(string name, string label, int x, int y)
        {
            NumericUpDown number = new NumericUpDown();
            // The range is 0 to 10000, since the default Minimum stays 0; Upload throws on a value
            // outside it.
            number.Maximum = 10000;
            number.Size = new Size(56, 20);
            number.TextAlign = HorizontalAlignment.Center;
            return Add(number, name, label, x, y);
        }

        protected PlugInTextBox AddText(string name, string label, int x, int y)
        {
            PlugInTextBox text = new PlugInTextBox();
            text.Size = new Size(80, 20);
            return Add(text, name, label, x, y);
        }

        protected ComboBox AddCombo(string name, string label, Type enumType, int x, int y)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Size = new Size(110, 21);
            // Each item's index equals its enum value, so Upload and Download cast SelectedIndex
            // directly. For values 0, 1 and 3 the items are the names of 0 and 1, the text "2",
            // then the name of 3.
            LoadEnums(enumType, combo);
            return Add(combo, name, label, x, y);
        }

        protected ColorPicker AddColor(string name, string label, int x, int y)
        {
            ColorPicker picker = new ColorPicker();
            picker.Size = new Size(72, 21);
            return Add(picker, name, label, x, y);
        }

        protected FontButton AddFont(string name, int x, int y)
        {
            FontButton button = new FontButton();
            button.Text = "Font";
            button.Size = new Size(72, 21);
            return Add(button, name, null, x, y);
        }

        #endregion Layout helpers

        /// <summary>
        /// The inputs of one kind of tick, on a row of the ticks' grid
        /// </summary>
        private sealed class TickRow
        {
            private readonly NumericUpDown m_Length;
            private readonly NumericUpDown m_Thickness;
            private readonly ColorPicker m_Color;
            /// <summary>
            /// Null in the Major row, which is built without alignment.
            /// </summary>
            private readonly ComboBox m_Alignment;
            /// <summary>
            /// This field and the three below stay null in the Minor row.
            /// </summary>
            private readonly CheckBox m_TextVisible;
            private readonly NumericUpDown m_TextMargin;
            private readonly FontButton m_Font;
            private readonly ColorPicker m_ForeColor;

            /// <summary>
            /// Lays one row out at height y: the kind's name ending at 44, length at 48, thickness
            /// at 124, colour at 200, and alignment at 276 when aligned. Except in the Minor row it
            /// adds a text-visible check at 376, text margin at 428, font at 504 and fore colour at
            /// 580. Names carry the kind as prefix, e.g. "MidLengthNumericUpDown".
            /// </summary>
            public TickRow(ScaleDisplayEditorPlugIn page, string kind, int y, bool aligned)
            {
                page.AddLabel(kind, null, 46, y);
                m_Length = page.AddNumber(kind + "LengthNumericUpDown", null, 48, y);
                m_Thickness = page.AddNumber(kind + "ThicknessNumericUpDown", null, 124, y);
                m_Color = page.AddColor(kind + "ColorPicker", null, 200, y);
                if (aligned)
                {
                    m_Alignment = page.AddCombo(kind + "AlignmentComboBox", null, typeof(AlignmentStyle), 276, y);
                    // Narrowed from AddCombo's 110 to 72 so it ends at 348, before the check at
                    // 376.
                    m_Alignment.Width = 72;
                }
                if (kind != "Minor")
                {
                    m_TextVisible = page.AddCheck(kind + "TextVisibleCheckBox", "", 376, y);
                    // Narrowed from 130 to 20 so the box, which has no text, stays clear of the
                    // text margin spinner at 428.
                    m_TextVisible.Width = 20;
                    m_TextMargin = page.AddNumber(kind + "TextMarginNumericUpDown", null, 428, y);
                    m_Font = page.AddFont(kind + "FontButton", 504, y);
                    m_ForeColor = page.AddColor(kind + "ForeColorPicker", null, 580, y);
                }
            }

            /// <summary>
            /// Length, thickness and colour are always set. Alignment is set only where the row has
            /// that combo, and the text parts only when the tick is a ScaleTickLabel.
            /// </summary>
            public void Upload(ScaleTickBase tick)
            {
                m_Length.Value = tick.Length;
                m_Thickness.Value = tick.Thickness;
                m_Color.Color = tick.Color;
                if (m_Alignment != null)
                {
                    m_Alignment.SelectedIndex = (int)tick.Alignment;
                }
                // The text inputs exist only in rows other than Minor, so this branch relies on
                // the Minor tick not being a ScaleTickLabel.
                ScaleTickLabel label = tick as ScaleTickLabel;
                if (label != null)
                {
                    m_TextVisible.Checked = label.TextVisible;
                    m_TextMargin.Value = label.TextMargin;
                    // A null tick font resets the button's Font, which then follows its parent,
                    // the page; Download relies on this to spot an untouched font.
                    m_Font.Font = label.Font;
                    m_ForeColor.Color = label.ForeColor;
                }
            }

            public void Download(ScaleTickBase tick)
            {
                tick.Length = (int)m_Length.Value;
                tick.Thickness = (int)m_Thickness.Value;
                tick.Color = m_Color.Color;
                if (m_Alignment != null)
                {
                    tick.Alignment = (AlignmentStyle)m_Alignment.SelectedIndex;
                }
                ScaleTickLabel label = tick as ScaleTickLabel;
                if (label != null)
                {
                    label.TextVisible = m_TextVisible.Checked;
                    label.TextMargin = (int)m_TextMargin.Value;
                    // A tick without a font keeps null while the button still shows the page's
                    // font, so an untouched button stores nothing. Any other font is stored, and a
                    // tick that already had a font always gets the button's.
                    label.Font = label.Font == null && m_Font.Font.Equals(m_Font.Parent.Font) ? null : m_Font.Font;
                    label.ForeColor = m_ForeColor.Color;
                }
            }
        }

        /// <summary>
        /// Value must hold a ScaleDisplay, or the cast gives null and the first read throws. The
        /// spinners also throw on values outside 0 to 10000.
        /// </summary>
        public override void Upload()
        {
            ScaleDisplay display = Value as ScaleDisplay;

            VisibleCheckBox.Checked = display.Visible;
            GeneratorStyleComboBox.SelectedIndex = (int)display.GeneratorStyle;
            MarginNumericUpDown.Value = display.Margin;
            StartRefEnabledCheckBox.Checked = display.StartRefEnabled;
            StartRefValueTextBox.AsDouble = display.StartRefValue;
            LineInnerVisibleCheckBox.Checked = display.LineInnerVisible;
            LineOuterVisibleCheckBox.Checked = display.LineOuterVisible;
            TextWidthMinAutoCheckBox.Checked = display.TextWidthMinAuto;
            TextWidthMinValueTextBox.AsDouble = display.TextWidthMinValue;
            AutoDesiredIncrementTextBox.AsDouble = display.GeneratorAuto.DesiredIncrement;
            AutoMinTextSpacingTextBox.AsDouble = display.GeneratorAuto.MinTextSpacing;
            AutoMinorCountNumericUpDown.Value = display.GeneratorAuto.MinorCount;
            AutoMidIncludedCheckBox.Checked = display.GeneratorAuto.MidIncluded;
            FixedMajorCountNumericUpDown.Value = display.GeneratorFixed.MajorCount;
            FixedMinorCountNumericUpDown.Value = display.GeneratorFixed.MinorCount;
            FixedMidIncludedCheckBox.Checked = display.GeneratorFixed.MidIncluded;
            MajorRow.Upload(display.TickMajor);
            MidRow.Upload(display.TickMid);
            MinorRow.Upload(display.TickMinor);
            FormatStyleComboBox.SelectedIndex = (int)display.TextFormatting.Style;
            FormatPrecisionStyleComboBox.SelectedIndex = (int)display.TextFormatting.PrecisionStyle;
            FormatPrecisionNumericUpDown.Value = display.TextFormatting.Precision;
            FormatUnitsTextTextBox.AsString = display.TextFormatting.UnitsText;
            FormatDateTimeFormatTextBox.AsString = display.TextFormatting.DateTimeFormat;
        }

        /// <summary>
        /// Writes the inputs back in the same order as Upload: each combo's SelectedIndex is cast
        /// back to its enum, and each spinner's value is truncated to int.
        /// </summary>
        public override void Download()
        {
            ScaleDisplay display = Value as ScaleDisplay;

            display.Visible = VisibleCheckBox.Checked;
            display.GeneratorStyle = (ScaleGeneratorStyle)GeneratorStyleComboBox.SelectedIndex;
            display.Margin = (int)MarginNumericUpDown.Value;
            display.StartRefEnabled = StartRefEnabledCheckBox.Checked;
            display.StartRefValue = StartRefValueTextBox.AsDouble;
            display.LineInnerVisible = LineInnerVisibleCheckBox.Checked;
            display.LineOuterVisible = LineOuterVisibleCheckBox.Checked;
            display.TextWidthMinAuto = TextWidthMinAutoCheckBox.Checked;
            display.TextWidthMinValue = TextWidthMinValueTextBox.AsDouble;
            display.GeneratorAuto.DesiredIncrement = AutoDesiredIncrementTextBox.AsDouble;
            display.GeneratorAuto.MinTextSpacing = AutoMinTextSpacingTextBox.AsDouble;
            display.GeneratorAuto.MinorCount = (int)AutoMinorCountNumericUpDown.Value;
            display.GeneratorAuto.MidIncluded = AutoMidIncludedCheckBox.Checked;
            display.GeneratorFixed.MajorCount = (int)FixedMajorCountNumericUpDown.Value;
            display.GeneratorFixed.MinorCount = (int)FixedMinorCountNumericUpDown.Value;
            display.GeneratorFixed.MidIncluded = FixedMidIncludedCheckBox.Checked;
            MajorRow.Download(display.TickMajor);
            MidRow.Download(display.TickMid);
            MinorRow.Download(display.TickMinor);
            display.TextFormatting.Style = (TextFormatDoubleStyle)FormatStyleComboBox.SelectedIndex;
            display.TextFormatting.PrecisionStyle = (PrecisionStyle)FormatPrecisionStyleComboBox.SelectedIndex;
            display.TextFormatting.Precision = (int)FormatPrecisionNumericUpDown.Value;
            display.TextFormatting.UnitsText = FormatUnitsTextTextBox.AsString;
            display.TextFormatting.DateTimeFormat = FormatDateTimeFormatTextBox.AsString;
        }
    }

    #endregion ScaleDisplayEditorPlugIn

    #region ScaleDisplayAngularEditorPlugIn

    /// <summary>
    /// The page of an angular scale
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class ScaleDisplayAngularEditorPlugIn : ScaleDisplayEditorPlugIn
    {
        private ComboBox TextAlignmentComboBox;

        public ScaleDisplayAngularEditorPlugIn()
        {
            // The base constructor has built its page, so this combo takes the free row at y 216
            // under Text Width Min Value. Its tab index follows all the base controls.
            TextAlignmentComboBox = AddCombo("TextAlignmentComboBox", "Text Alignment", typeof(StringAlignmentAngular), 100, 216);
            Name = "ScaleDisplayAngularEditorPlugIn";
        }

        public override void Upload()
        {
            base.Upload();
            TextAlignmentComboBox.SelectedIndex = (int)(Value as ScaleDisplayAngular).TextAlignment;
        }

        public override void Download()
        {
            base.Download();
            (Value as ScaleDisplayAngular).TextAlignment = (StringAlignmentAngular)TextAlignmentComboBox.SelectedIndex;
        }
    }

    #endregion ScaleDisplayAngularEditorPlugIn

    #region ScaleDisplayLinearEditorPlugIn

    /// <summary>
    /// The page of a linear scale
    /// </summary>
    [ToolboxItem(false), DesignerCategory("Form")]
    public class ScaleDisplayLinearEditorPlugIn : ScaleDisplayEditorPlugIn
    {
        private ComboBox DirectionComboBox;
        private ComboBox TextAlignmentComboBox;
        private ComboBox TextRotationComboBox;
        private CheckBox AntiAliasEnabledCheckBox;

        public ScaleDisplayLinearEditorPlugIn()
        {
            // Direction takes the free row at y 216. The other three start a third column at x
            // 540, with labels ending at 538, above Date Time Format at 384.
            DirectionComboBox = AddCombo("DirectionComboBox", "Direction", typeof(SideDirection), 100, 216);
            TextAlignmentComboBox = AddCombo("TextAlignmentComboBox", "Text Alignment", typeof(StringAlignment), 540, 0);
            TextRotationComboBox = AddCombo("TextRotationComboBox", "Text Rotation", typeof(TextRotation), 540, 24);
            AntiAliasEnabledCheckBox = AddCheck("AntiAliasEnabledCheckBox", "Anti Alias Enabled", 540, 48);
            Name = "ScaleDisplayLinearEditorPlugIn";
        }

        /// <summary>
        /// Base inputs come first, then the four linear ones from the ScaleDisplayLinear in Value;
        /// Download below writes them in the same order.
        /// </summary>
        public override void Upload()
        {
            base.Upload();
            ScaleDisplayLinear display = Value as ScaleDisplayLinear;
            DirectionComboBox.SelectedIndex = (int)display.Direction;
            TextAlignmentComboBox.SelectedIndex = (int)display.TextAlignment;
            TextRotationComboBox.SelectedIndex = (int)display.TextRotation;
            AntiAliasEnabledCheckBox.Checked = display.AntiAliasEnabled;
        }

        public override void Download()
        {
            base.Download();
            ScaleDisplayLinear display = Value as ScaleDisplayLinear;
            display.Direction = (SideDirection)DirectionComboBox.SelectedIndex;
            display.TextAlignment = (StringAlignment)TextAlignmentComboBox.SelectedIndex;
            display.TextRotation = (TextRotation)TextRotationComboBox.SelectedIndex;
            display.AntiAliasEnabled = AntiAliasEnabledCheckBox.Checked;
        }
    }

    #endregion ScaleDisplayLinearEditorPlugIn
}
