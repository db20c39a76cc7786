/*
 * Supplies the parts shared by the seven-segment display controls: a Segment7 group, an Outline
 * group and a digit spacing that defaults to 2 pixels. The two groups are built and registered as
 * sub-classes when the control creates its objects. A change to the segment separation or the
 * outline thickness triggers an automatic resize before the change goes on to the base hook. The
 * outline's thickness is reported as the special offset, so the digits sit inside it as well as
 * inside the border.
 */
using System.ComponentModel;

namespace Solvonex.Classes
{
    /// <summary>
    /// Solvonex's ancestor class for the seven-segment displays: a row of digits with their segments, the spacing
    /// between digits and an outline around them, kept inside the border.
    /// </summary>
    [ToolboxItem(false), DesignerCategory("code")]
    public abstract class SevenSegmentBase : ControlBase
    {
        private Segment7 m_Segment;
        private Outline m_Outline;
        private int m_DigitSpacing;

        #region Create

        protected override void CreateObjects()
        {
            base.CreateObjects();

            m_Segment = new Segment7();
            AddSubClass(m_Segment);
            m_Outline = new Outline();
            AddSubClass(m_Outline);
        }

        protected override void SetDefaults()
        {
            base.SetDefaults();

            // Set through the property rather than the field, so the defaults bookkeeping for
            // DigitSpacing sees this value while defaults are being set.
            DigitSpacing = 2;
        }

        #endregion Create

        #region Sizes

        /// <summary>
        /// The outline is drawn inside the border, around the digits
        /// </summary>
        protected override int SpecialOffset
        {
            // A thicker outline raises this offset, which is why a Thickness change on Outline
            // calls DoAutoSize below.
            get { return Outline.Thickness; }
        }

        protected override void PropertyChangedHook(object sender, string propertyName)
        {
            // Only these two sub-class changes resize here. Every other change, DigitSpacing
            // included, goes straight on to the base hook.
            if (sender == Segment && propertyName == "Separation")
                DoAutoSize();

            if (sender == Outline && propertyName == "Thickness")
                DoAutoSize();

            base.PropertyChangedHook(sender, propertyName);
        }

        #endregion Sizes

        #region Properties

        /// <summary>
        /// Segment and Outline have no setters, so the designer writes out their contents. Whether
        /// to do so is decided by the sub-class's own check over all its properties and nested
        /// sub-classes.
        /// </summary>
        private bool ShouldSerializeSegment() { return ((ISubClassBase)Segment).ShouldSerialize(); }
        private void ResetSegment() { ((ISubClassBase)Segment).ResetToDefault(); }
        [Category("Solvonex"), Description("Seven Segment properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Segment7 Segment
        {
            get { return m_Segment; }
        }

        private bool ShouldSerializeOutline() { return ((ISubClassBase)Outline).ShouldSerialize(); }
        private void ResetOutline() { ((ISubClassBase)Outline).ResetToDefault(); }
        [Category("Solvonex"), Description("Outline properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Outline Outline
        {
            get { return m_Outline; }
        }

        private bool ShouldSerializeDigitSpacing() { return PropertyShouldSerialize("DigitSpacing"); }
        private void ResetDigitSpacing() { PropertyReset("DigitSpacing"); }
        [Category("Solvonex"), Description("Specifies the space between digits, in pixels."), RefreshProperties(RefreshProperties.All)]
        public int DigitSpacing
        {
            get { return m_DigitSpacing; }
            set
            {
                PropertyUpdateDefault("DigitSpacing", value);
                if (m_DigitSpacing != value)
                {
                    m_DigitSpacing = value;
                    DoPropertyChange(this, "DigitSpacing");
                }
            }
        }

        #endregion Properties
    }
}
