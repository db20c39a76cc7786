using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Design;
using Solvonex.Types;

namespace Solvonex.Instrumentation.Standard
{
    /// <summary>
    /// Text box editing a ValueDouble. Keystrokes are filtered, Enter parses the text into Value,
    /// and Escape restores the text from Value.
    /// </summary>
    [DescriptionAttribute("Edit Double")]
    [ToolboxBitmapAttribute(typeof(ToolboxBitmaps.Access), "EditDouble.bmp")]
    [ToolboxItem(true)]
    [DefaultProperty("Name")]
    [DefaultEvent("ValueChanged")]
    [Designer(typeof(EditDoubleDesigner))]
    [Editor(typeof(EditDoubleUITypeEditor), typeof(UITypeEditor))]
    [DesignerCategory("code")]
    [LicenseProvider(typeof(SolvonexLicenseProviderStd))]
    public class EditDouble : EditBase
    {
        // License required
        private License m_License;
		/// <summary>
		/// The following variables store the sub-classes for this class
		/// </summary>
		private ValueDouble m_Value = null;
        private TextFormatDoubleAll m_TextFormatting = null;

        /// <summary>
		/// This routine creates the EditDouble control
		/// </summary>
		public EditDouble()
            : base()
		{
			// Validate the License
			m_License = LicenseManager.Validate(typeof(EditDouble), this);

			// Create the objects
			DoCreate();
		}

		/// <summary>
		/// This routine is the EditDouble programs destructor
		/// </summary>
		~EditDouble()
		{
			// Dispose of the control
			Dispose(false);
		}

        /// <summary>
        /// This routine does the necessary actions to Dispose of the EditDouble control
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // If the license is not nothing
            if ( m_License != null )
            {
                // Dispose and set it to nothing
                m_License.Dispose();
                m_License = null;
            }

            base.Dispose(disposing);
        }

		/// <summary>
		/// This method creates is called by the DoCreate method to create
		/// control specific objects before the control is resized.
		/// </summary>
		protected override void CreateObjects()
		{
			// Create the Value object
			m_Value = new ValueDouble();
			// The Value property returns m_Value, so it must be assigned first.
			AddSubClass(Value);
            // Create the TextFormatting object
            m_TextFormatting = new TextFormatDoubleAll();
            AddSubClass(TextFormatting);

			//Register sub-class events that the control will use
			Value.Changing += new ValueDoubleEventHandler(OnValueBeforeChange);
            // These stay attached because the Value setter copies AsDouble into m_Value and never
            // replaces it.
            Value.Changed += new ValueDoubleEventHandler(OnValueChanged);
        }

		/// <summary>
		/// This method sets the controls defaults in the constructor
		/// </summary>
		protected override void SetDefaults()
		{
			base.SetDefaults();

			// Initialize the DateTimeFormat for the DateTime Format
			TextFormatting.DateTimeFormat = "hh:mm:ss";
			TextFormatting.Style = TextFormatDoubleStyle.Numeric;
			TextFormatting.Precision = 3;
			TextFormatting.PrecisionStyle = PrecisionStyle.Fixed;
			TextFormatting.UnitsText = "";
		}

        /// <summary>
        /// Getter for the default size when the control is created
        /// </summary>
        protected override Size DefaultSize
        {
            get { return new Size(100, 20); }
        }

		/// <summary>
		/// This method is the sub-class PropertyChangedHook method that must be overridden so that 
		/// the sub-class in this control are notified of a change.
		/// This allow the text and values to be changed before the next auto subscribe code is reached.
		/// </summary>
		protected override void PropertyChangedHook(Object sender, string propertyName)
		{

            // See if the change came from the Value object
            if (sender == Value)
            {
                // Any change to Value or TextFormatting rewrites the text, which discards typing
                // not yet confirmed with Enter.
                UpdateText();
            }
            // See if the change came from the TextFormat object
            if (sender == TextFormatting)
            {
                UpdateText();
            }

			base.PropertyChangedHook(sender, propertyName);
		}

        //Begin Property Value

		/// <summary>
		/// Code to add and remove the ValueChanged event from the EditDouble program
		/// </summary>
		[Category("Solvonex")]
		public event ValueDoubleEventHandler ValueChanged;

		/// <summary>
		/// Code to add and remove the ValueBeforeChange event from the EditDouble program
		/// </summary>
		[Category("Solvonex")]
		public event ValueDoubleEventHandler ValueBeforeChange;

		/// <summary>
		/// Property method used to determine if the sub-class property PropertiesValue should be serialized
		/// </summary>
		/// <returns>True if PropertiesValue should be serialized</returns>
		private bool ShouldSerializeValue()
		{
			return ((ISubClassBase)Value).ShouldSerialize();
		}

		/// <summary>
		/// Property method used to reset the sub-class property PropertiesValue
		/// </summary>
		private void ResetValue()
		{
			((ISubClassBase)Value).ResetToDefault();
		}

		/// <summary>
		/// This code is used by the Property Editors to allow the properties in the ValueDouble
		/// Class to be editable like a top level property.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Solvonex")]
        [Description("")]
        public ValueDouble Value
        {
            get { return m_Value; }
			// Only AsDouble is copied from the argument. A null argument throws.
			set {
					// Update the value
					m_Value.AsDouble = value.AsDouble;
				}
        }
        //End Property Value

		/// <summary>
		/// Property method used to determine if the sub-class property PropertiesTextFormatting should be serialized
		/// </summary>
		/// <returns>True if PropertiesText should be serialized</returns>
		private bool ShouldSerializeTextFormatting()
		{
			return ((ISubClassBase)TextFormatting).ShouldSerialize ();
		}

        /// <summary>
		/// Property method used to reset the sub-class property PropertiesText
		/// </summary>
		private void ResetTextFormatting()
		{
			((ISubClassBase)TextFormatting).ResetToDefault();
		}

		/// <summary>
		/// This code is used by the Property Editors to allow the properties in the TextFormatDoubleAll
		/// Class to be editable like a top level property.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Solvonex")]
        [Description("Text Format properties")]
        public TextFormatDoubleAll TextFormatting
        {
            get { return m_TextFormatting; }

        }        //Text

		/// <summary>
		/// This routine is called if a value is changed by the sub-class ValueDouble
		/// </summary>
		private void OnValueChanged(Object sender, ValueDoubleEventArgs e)
		{
			// See if there someone has added a handler for OnValueChanged
			if ( ValueChanged != null )
			{
				// Run the code the user added to the OnValueChanged Event
				ValueChanged( this, e );
			}
		}

		/// <summary>
		/// This routine is called if a value is about to be changed by the sub-class ValueDouble
		/// </summary>
		private void OnValueBeforeChange(Object sender, ValueDoubleEventArgs e)
		{
			// See if there someone has added a handler for OnValueChanged
			if (ValueBeforeChange != null)
			{
				// Run the code the user added to the OnValueChanged Event
				ValueBeforeChange(this, e);
			}
		}

		/// <summary>
		/// This method sets up the keys that are allowed for the control
		/// </summary>
		protected override void InternalOnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			// Digits, '.', '-', Backspace and Tab pass through, and everything else is swallowed.
			// '.' and '-' may be typed anywhere and repeatedly. Malformed text is rejected only
			// when parsed on Enter.
			Boolean allowed = false;

            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                allowed = true;
            }

            if (e.KeyChar == '.')
            {
                allowed = true;
            }

            if (e.KeyChar == '-')
            {
                allowed = true;
            }

            // Keys.Back, Tab, Return and Escape have the same values as the control characters 8,
            // 9, 13 and 27 that KeyChar delivers.
            if (e.KeyChar == (char)Keys.Back)
            {
                allowed = true;
            }

            // Allow tab to pass through
			if (e.KeyChar == (char)Keys.Tab)
			{
				allowed = true;
			}


            // See if the user has pushed enter
			if (e.KeyChar == (char)Keys.Return)
            {
                // Update the value
                UpdateValue();

                // Tell the control that you handled the character
                e.Handled = true;
            }
            else
            {
                // See if the user has pushed the escape key
				if (e.KeyChar == (char)Keys.Escape)
                {
                    // Update the text
                    UpdateText();

                    // Tell the control that you handled the character
                    e.Handled = true;
                }
                else
                    e.Handled = !allowed;
            }

		}

		/// <summary>
		/// This method updates the value when enter is pushed in a text box
		/// </summary>
		protected override void UpdateValue()
		{
			string numberText = "";
			Boolean isNumberChar;

			// Every character except digits, '.' and '-' is dropped, which removes units, spaces
			// and separators. For example, "1,234.5 V" becomes "1234.5".
			for (int i = 0; i <= this.Text.Length - 1; i++)
			{
				isNumberChar = false;

                if (this.Text[i] >= '0' && this.Text[i] <= '9')
                {
                    isNumberChar = true;
                }

                if (this.Text[i] == '.')
                {
                    isNumberChar = true;
                }

                if (this.Text[i] == '-')
                {
                    isNumberChar = true;
                }

				// See if don't use numbers
				if (isNumberChar)
				{
					// Append the character to our string
					numberText += this.Text[i];
				}
			}

            // With empty text, or text that fails to parse (for example "1-2"), Value is left
            // unchanged. UpdateText below then restores the text of the old value.
            if (this.Text.Length != 0)
            {
                double d;
                // The invariant culture makes '.' the decimal separator in every locale, matching
                // the keys allowed above.
                if (Double.TryParse(numberText, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out d))
                {
                    Value.AsDouble = d;
                }
            }
			
            // Upadte the text in text box
			UpdateText();

		}

		/// <summary>
		/// This method updates the format of the text when newly pushed enter
		/// </summary>
		protected override void UpdateText()
		{
			// Format the value as text
			this.Text = TextFormatting.GetText(Value.AsDouble);

			// Position the cursor
			
            SelectionStart = 0;

            // This selects all but the last UnitsText.Length characters. For example, 8 characters
            // with a 2-character UnitsText selects the first 6.
            if (TextFormatting.UnitsText != null)
            {
                this.SelectionLength = this.Text.Length - TextFormatting.UnitsText.Length;
            }
            else
            {
                // A null UnitsText selects the whole text.
                this.SelectionLength = this.Text.Length;
            }
        } 
    } // Class

} // Namespace
