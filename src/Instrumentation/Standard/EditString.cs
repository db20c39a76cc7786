/*
 * A text box component whose content is backed by a ValueString. Typing changes only the displayed
 * text until Return commits it into the value, while Escape reloads the text from the value. Any
 * change to the value refreshes the text through PropertyChangedHook. The value's Changing and
 * Changed events are re-raised as ValueBeforeChange and ValueChanged, with the component as
 * sender. Construction validates a license first, and Dispose releases it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using Solvonex.Instrumentation;
using Solvonex.Classes;
using Solvonex.Delegates;

namespace Solvonex.Instrumentation.Standard
{
    [ToolboxBitmap(typeof(ToolboxBitmaps.Access), "EditString.bmp")]
    [DesignerAttribute(typeof(Solvonex.Design.EditDesignerString))]
    [DesignerCategory("code")]
    [ToolboxItem(true)]    
    [DefaultProperty("Name")]
    [DefaultEvent("ValueChanged")]
    [Description("EditString"), EditorAttribute(typeof(Solvonex.Design.EditStringUITypeEditor), typeof(UITypeEditor))]
    [LicenseProvider(typeof(SolvonexLicenseProviderStd))]

    public class EditString : EditBase
    {
        #region Destructor

        /// <summary>
        /// Finalization still reaches Dispose, which releases the license whatever the flag says.
        /// </summary>
        ~EditString() { Dispose(false); }

        #endregion

        #region Members

        private License m_License;

        private ValueString m_Value;

        #endregion

        #region Constructors

        public EditString()
        {
            // LicenseManager.Validate throws LicenseException when no valid license is granted, so
            // construction stops before DoCreate runs.
            m_License = LicenseManager.Validate(typeof(EditString), this);
            DoCreate();
        }

        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            // The license is released regardless of the disposing flag and then cleared, so a
            // later call from the finalizer finds null and skips it.
            if (m_License != null)
            {
                m_License.Dispose();
                m_License = null;
            }

            base.Dispose(disposing);
        }


        protected override void CreateObjects()
        {
            m_Value = new ValueString();
            AddSubClass(Value);
            // Forwarding handlers let subscribers see this component's own events rather than the
            // inner value's.
            Value.Changing += new ValueStringEventHandler(OnValueBeforeChange);
            Value.Changed += new ValueStringEventHandler(OnValueChanged);
        }

        protected override void SetDefaults()
        {
            // Base defaults run first, so the text set here is the one that stays.
            base.SetDefaults();
            Value.AsString = "Edit";
        }

        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                return new Size(100, 20);
            }
        }
        #endregion

        #region PropertyChangedEventArgs

        protected override void PropertyChangedHook(Object sender, String propertyName)
        {
            // Only changes coming from the value object refresh the displayed text; every change
            // still reaches the base.
            if (sender == Value)
                UpdateText();
            base.PropertyChangedHook(sender, propertyName);
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Event that is fired after the value has changed.
        /// </summary>
        [Category("Solvonex")]
        public event ValueStringEventHandler ValueChanged;

        /// <summary>
        /// Event that is fired before the value changes. This allows the change values to be investigated before the actual change takes place.
        /// </summary>
        [Category("Solvonex")]
        public event ValueStringEventHandler ValueBeforeChange;

        #endregion

        #region Properties

        /// <summary>
        /// ShouldSerializeValue and ResetValue follow the designer naming pattern for Value,
        /// letting the designer skip saving an unchanged value and offer Reset.
        /// </summary>
        private Boolean ShouldSerializeValue()
        {
            return Value.ShouldSerialize();
        }

        private void ResetValue()
        {
            Value.ResetToDefault();
        }


        /// <summary>
        ///  Access to the values of this component.
        /// </summary>
        [Category("Solvonex"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("")]
        public ValueString Value
        {
            get { return m_Value; }
            set
            {
                // Only the string is copied into the existing object, so m_Value keeps its
                // identity and the handlers wired in CreateObjects stay attached.
                m_Value.AsString = value.AsString;
            }
        }
        #endregion

        #region Events

        void OnValueChanged(object sender, ValueStringEventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        private void OnValueBeforeChange(object sender, ValueStringEventArgs e)
        {
            if (ValueBeforeChange != null)
                ValueBeforeChange(this, e);
        }



		protected override void InternalOnKeyPress(KeyPressEventArgs e)
		{
			// Return commits the typed text, and Escape discards it by reloading from the value;
			// both are marked handled, and other keys are left to normal processing.
			if (e.KeyChar == (char)Keys.Return)
			{
				UpdateValue();
				e.Handled = true;
			}
			else if (e.KeyChar == (char)Keys.Escape)
			{
				UpdateText();

				e.Handled = true;
			}
			else
				e.Handled = false;
		}

		#endregion

        #region Virtual Value Setting Methods

		protected override void UpdateValue()
		{
			
			// Writing and then re-reading makes the box show the value's own string after the
			// write, not just what was typed.
			Value.AsString = Text;
			UpdateText();

		}


        protected override void UpdateText()
        {
            Text = Value.AsString;
			// Selecting all after each refresh lets the next keystroke replace the whole text.
			SelectAll();

        }



        #endregion 

    }


}
