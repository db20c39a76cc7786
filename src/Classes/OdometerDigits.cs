/*
 * Holds the colors, back style and count for one band of odometer columns, kept as a sub-object
 * that is edited in the designer. The abstract OdometerDigit keeps ForeColor, BackStyle and two
 * back colors, and OdometerDigits adds Count and BorderColor. Every setter first passes the value
 * to PropertyUpdateDefault. It then stores the value and calls DoPropertyChange only when the
 * value differs from what the getter currently returns, so listeners hear of real changes only.
 * ForeColor and BackColor2 follow the owning ControlBase while their field is Color.Empty. Each
 * private ShouldSerializeX and ResetX pair follows the Windows Forms designer naming convention
 * and delegates to a base helper keyed by the property's name string.
 */
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using Solvonex.Types;

namespace Solvonex.Classes
{
    /// <summary>
    /// DoCreate is not called in this abstract base; the concrete subclass constructor calls it, as
    /// OdometerDigits does.
    /// </summary>
    [DefaultProperty("BackColor")]
    public abstract class OdometerDigit : SubClassBase
    {
        #region Private Fields

        private Color m_BackColor1;
        private Color m_BackColor2;
        private Color m_ForeColor;
        private OdometerBackStyle m_BackStyle;

        #endregion

        protected override void CreateObjects()
        {
            base.CreateObjects();
        }

        protected override void SetDefaults()
        {
            base.SetDefaults();
        }

        #region Properties

        /// <summary>
        /// The designer finds this method by its name, and the string passed must match the
        /// property name exactly, since that string is all the base helper receives.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return PropertyShouldSerialize("ForeColor");
        }

        private void ResetForeColor()
        {
            PropertyReset("ForeColor");
        }

        [RefreshProperties(RefreshProperties.All), Description("")]
        public Color ForeColor
        {
            get
            {
                // While GettingDefault is set, the raw field is returned, so a read of the default
                // sees Color.Empty rather than the control's color.
                if (GettingDefault == true)
                {
                    return m_ForeColor;
                }
                else
                {
                    // An empty field means inherit: with an empty field and a black control, the
                    // result is black.
                    if ((m_ForeColor == Color.Empty) && (ControlBase != null))
                    {
                        return ControlBase.ForeColor;
                    }
                    else
                    {
                        return m_ForeColor;
                    }
                }
            }
            set
            {
                // The comparison below goes through the getter. So with an empty field, assigning
                // the control's own ForeColor stores nothing and the color keeps following the
                // control. Assigning Color.Empty over an explicit color restores inheritance.
                PropertyUpdateDefault("ForeColor", value);

                if (ForeColor != value)
                {
                    m_ForeColor = value;
                    DoPropertyChange(this, "ForeColor");
                }
            }
        }

        private bool ShouldSerializeBackStyle()
        {
            return PropertyShouldSerialize("BackStyle");
        }

        private void ResetBackStyle()
        {
            PropertyReset("BackStyle");
        }
        [RefreshProperties(RefreshProperties.All), Description("")]
        public OdometerBackStyle BackStyle
        {
            get
            {
                return m_BackStyle;
            }
            set
            {
                PropertyUpdateDefault("BackStyle", value);

                if (BackStyle != value)
                {
                    m_BackStyle = value;
                    DoPropertyChange(this, "BackStyle");
                }
            }
        }

        private bool ShouldSerializeBackColor1()
        {
            return PropertyShouldSerialize("BackColor1");
        }

        private void ResetBackColor1()
        {
            PropertyReset("BackColor1");
        }

        [RefreshProperties(RefreshProperties.All), Description("")]
        public Color BackColor1
        {
            // There is no fallback here, unlike BackColor2, so an empty BackColor1 stays empty.
            get { return m_BackColor1; }
            set
            {
                PropertyUpdateDefault("BackColor1", value);

                if (BackColor1 != value)
                {
                    m_BackColor1 = value;
                    DoPropertyChange(this, "BackColor1");
                }
            }
        }

        private bool ShouldSerializeBackColor2()
        {
            return PropertyShouldSerialize("BackColor2");
        }

        private void ResetBackColor2()
        {
            PropertyReset("BackColor2");
        }

        [RefreshProperties(RefreshProperties.All), Description("")]
        public Color BackColor2
        {
            get
            {
                if (GettingDefault == true)
                {
                    return m_BackColor2;
                }
                else
                {
                    // This is the same inheritance rule as ForeColor, but it falls back to the
                    // control's BackColor.
                    if ((m_BackColor2 == Color.Empty) && (ControlBase != null))
                    {
                        return ControlBase.BackColor;
                    }
                    else
                    {
                        return m_BackColor2;
                    }
                }
            }
            set
            {
                PropertyUpdateDefault("BackColor2", value);

                if (BackColor2 != value)
                {
                    m_BackColor2 = value;
                    DoPropertyChange(this, "BackColor2");
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// The Editor attribute opens OdometerDigitsUITypeEditor when this object is edited in a
    /// property grid.
    /// </summary>
    [DefaultProperty("")]
    [Editor(typeof(Solvonex.Design.OdometerDigitsUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public sealed class OdometerDigits : OdometerDigit
    {
        #region Private Fields

        private int m_Count;
        private Color m_BorderColor;

        #endregion

        public OdometerDigits()
        {
            // This creates and defaults the sub-object through the base's DoCreate, which
            // OdometerDigit itself does not call.
            DoCreate();
        }

        protected override void CreateObjects()
        {
            base.CreateObjects();
        }

        protected override void SetDefaults()
        {
            base.SetDefaults();
        }

        #region Properties
        private bool ShouldSerializeCount()
        {
            return PropertyShouldSerialize("Count");
        }

        private void ResetCount()
        {
            PropertyReset("Count");
        }

        [RefreshProperties(RefreshProperties.All), Description("")]
        public int Count
        {
            get { return m_Count; }
            set
            {
                // There is no range check here. Odometer.DoPaint draws nothing when Count is below
                // 1, and otherwise divides its width by Count.
                PropertyUpdateDefault("Count", value);

                if (Count != value)
                {
                    m_Count = value;
                    DoPropertyChange(this, "Count");
                }
            }
        }

        private bool ShouldSerializeBorderColor()
        {
            return PropertyShouldSerialize("BorderColor");
        }

        private void ResetBorderColor()
        {
            PropertyReset("BorderColor");
        }
        [RefreshProperties(RefreshProperties.All), Description("")]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set
            {
                PropertyUpdateDefault("BorderColor", value);

                if (BorderColor != value)
                {
                    m_BorderColor = value;
                    DoPropertyChange(this, "BorderColor");
                }
            }
        }
        #endregion
    }
}
