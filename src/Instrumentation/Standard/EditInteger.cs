/*
 * Single-line editor for a long integer. It keeps a ValueLong and a TextFormatInteger as
 * sub-objects and shows the value as text in the chosen style. CreateObjects builds and registers
 * both, then forwards the value's Changing and Changed notifications as ValueBeforeChange and
 * ValueChanged. Any property change on either sub-object redraws the text. Key presses are
 * filtered by style: Enter parses the text into the value, Escape discards the edit, and both end
 * by redrawing the text from the stored value.
 */
namespace Solvonex.Instrumentation.Standard
{
    using Solvonex.Classes;
    using Solvonex.Delegates;
    using Solvonex.Design;
    using Solvonex.Types;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [DefaultEvent("ValueChanged"), ToolboxBitmap(typeof(ToolboxBitmaps.Access), "EditInteger.bmp"), DesignerCategory("code"), ToolboxItem(true), LicenseProvider(typeof(SolvonexLicenseProviderStd)), DefaultProperty("Name"), Editor(typeof(EditIntegerUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)), Description("Edit Integer"), Designer(typeof(EditIntegerDesigner))]
    public class EditInteger : EditBase
    {
        private License m_License;
        private ValueLong m_Value;
        private TextFormatInteger m_TextFormatting;
        private ValueLongEventHandler ValueChangedEvent;
        private ValueLongEventHandler ValueBeforeChangeEvent;

        public EditInteger()
        {
            // Validation comes before DoCreate. LicenseManager.Validate throws LicenseException
            // when no valid license is granted, so construction stops before any sub-object is
            // built.
            this.m_License = LicenseManager.Validate(typeof(EditInteger), this);
            base.DoCreate();
        }

        ~EditInteger()
        {
            Dispose(false);
        }

        /// <summary>
        /// Reached from both Dispose() and the finalizer. The license is released once, and the
        /// field is then nulled so a second call skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.m_License != null)
            {
                this.m_License.Dispose();
                this.m_License = null;
            }
            base.Dispose(disposing);
        }

        protected override void CreateObjects()
        {
            this.m_Value = new ValueLong();
            base.AddSubClass(this.Value);
            this.m_TextFormatting = new TextFormatInteger();
            base.AddSubClass(this.TextFormatting);
            // The handlers attach to the m_Value instance. The Value setter copies into that
            // instance rather than replacing it, so these subscriptions stay in place.
            this.Value.Changing += new ValueLongEventHandler(this.OnValueBeforeChange);
            this.Value.Changed += new ValueLongEventHandler(this.OnValueChanged);
        }

        protected override void SetDefaults()
        {
            base.SetDefaults();
            this.TextFormatting.Style = TextFormatIntegerStyle.Decimal;
            this.TextFormatting.FixedLength = 0;
        }

        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                return new System.Drawing.Size(100, 20);
            }
        }

        /// <summary>
        /// A change to any property of either sub-object redraws the text. The base hook runs
        /// afterwards.
        /// </summary>
        protected override void PropertyChangedHook(object sender, string propertyName)
        {
            if (sender == this.Value)
            {
                this.UpdateText();
            }
            if (sender == this.TextFormatting)
            {
                this.UpdateText();
            }
            base.PropertyChangedHook(sender, propertyName);
        }

        /// <summary>
        /// ShouldSerializeValue and ResetValue, and the matching TextFormatting pair, follow the
        /// designer's name-based pattern, which finds them by reflection even though they are
        /// private. They decide whether the property is written to code and what Reset does in the
        /// property grid.
        /// </summary>
        private bool ShouldSerializeValue()
        {
            return this.Value.ShouldSerialize();
        }

        private void ResetValue()
        {
            this.Value.ResetToDefault();
        }

        private bool ShouldSerializeTextFormatting()
        {
            return this.TextFormatting.ShouldSerialize();
        }

        private void ResetTextFormatting()
        {
            this.TextFormatting.ResetToDefault();
        }

        /// <summary>
        /// Re-raises the event with the control as sender instead of the ValueLong, so handlers
        /// receive the EditInteger.
        /// </summary>
        private void OnValueChanged(object sender, ValueLongEventArgs e)
        {
            if (this.ValueChangedEvent != null)
            {
                this.ValueChangedEvent(this, e);
            }
        }

        private void OnValueBeforeChange(object sender, ValueLongEventArgs e)
        {
            if (this.ValueBeforeChangeEvent != null)
            {
                this.ValueBeforeChangeEvent(this, e);
            }
        }

        /// <summary>
        /// Backspace and tab always pass. Other characters pass only if valid for the current
        /// style, so any style other than the four checked here admits just those two. Enter
        /// commits and Escape reverts, and both are marked handled so the box never receives them.
        /// </summary>
        protected override void InternalOnKeyPress(KeyPressEventArgs e)
        {
            bool allowed = false;
            if (e.KeyChar == '\b')
            {
                allowed = true;
            }
            if (e.KeyChar == '\t')
            {
                allowed = true;
            }
            if (this.TextFormatting.Style == TextFormatIntegerStyle.Decimal)
            {
                if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
                {
                    allowed = true;
                }
                // '-' is accepted at any position, so typing 5-3 is allowed. If parsing then
                // fails, UpdateValue keeps the old value and redraws it.
                if (e.KeyChar == '-')
                {
                    allowed = true;
                }
            }
            else if (this.TextFormatting.Style == TextFormatIntegerStyle.Binary)
            {
                if ((e.KeyChar >= '0') && (e.KeyChar <= '1'))
                {
                    allowed = true;
                }
            }
            else if (this.TextFormatting.Style == TextFormatIntegerStyle.Octal)
            {
                if ((e.KeyChar >= '0') && (e.KeyChar <= '7'))
                {
                    allowed = true;
                }
            }
            else if (this.TextFormatting.Style == TextFormatIntegerStyle.Hexidecimal)
            {
                if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
                {
                    allowed = true;
                }
                if ((e.KeyChar >= 'A') && (e.KeyChar <= 'F'))
                {
                    allowed = true;
                }
                if ((e.KeyChar >= 'a') && (e.KeyChar <= 'f'))
                {
                    allowed = true;
                }
            }
            if (e.KeyChar == '\r')
            {
                this.UpdateValue();
                e.Handled = true;
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                this.UpdateText();
                e.Handled = true;
            }
            else
            {
                e.Handled = !allowed;
            }
        }

        /// <summary>
        /// Empty text leaves the value untouched. A FormatException or OverflowException from
        /// GetValue is swallowed, which keeps the previous value. In every case UpdateText then
        /// redraws the stored value, so clearing the box and pressing Enter restores the old
        /// number.
        /// </summary>
        protected override void UpdateValue()
        {
            if (base.Text.Length != 0)
            {
                try
                {
                    this.Value.AsLong = this.TextFormatting.GetValue(base.Text);
                }
                catch (FormatException)
                {
                }
                catch (OverflowException)
                {
                }
            }
            this.UpdateText();
        }

        /// <summary>
        /// Selecting all the text after redrawing lets the next keystroke replace the whole number.
        /// </summary>
        protected override void UpdateText()
        {
            base.Text = this.TextFormatting.GetText(this.Value.AsLong);
            base.SelectAll();
        }

        [Category("Solvonex")]
        public event ValueLongEventHandler ValueChanged
        {
            // Synchronized accessors lock on the instance while handlers are added or removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ValueChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ValueChangedEvent -= value;
            }
        }

        [Category("Solvonex")]
        public event ValueLongEventHandler ValueBeforeChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ValueBeforeChangeEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ValueBeforeChangeEvent -= value;
            }
        }

        [Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Solvonex")]
        public ValueLong Value
        {
            get
            {
                return this.m_Value;
            }
            // Copies only AsLong into the existing object, which keeps its event subscriptions and
            // sub-class registration. A null argument throws.
            set
            {
                this.m_Value.AsLong = value.AsLong;
            }
        }

        /// <summary>
        /// Content visibility makes the designer serialize the sub-object's own properties. There
        /// is no setter, so the instance stays the same for the control's life.
        /// </summary>
        [Description("Text Format properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Solvonex")]
        public TextFormatInteger TextFormatting
        {
            get
            {
                return this.m_TextFormatting;
            }
        }
    }
}
