/*
 * Holds one entry of a mode list: a double Value paired with the Text shown for it. ToString
 * returns Text, so a list control displays the text. Each setter first reports to the base class
 * through PropertyUpdateDefault. It then calls DoPropertyChange only when the value really
 * differs. The ShouldSerialize and Reset pairs let the Windows Forms designer ask the base class,
 * by property name, whether a value needs saving or restoring.
 */
using System;
using System.ComponentModel;
using System.Design;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Design;

namespace Solvonex.Classes
{
	[
	DefaultProperty("Value"),    
    TypeConverter(typeof(CollectionItemConverter))
	]        
    public class ModeComboBoxItem : SubClassBase
	{
        // Private declarations        
		// Values
        private Double m_Value;
        private string m_Text;
		
        public ModeComboBoxItem() : base()
        {
            DoCreate();
        }

        /// <summary>
        /// DoCreate runs first, so the fields assigned after it replace whatever it set. Writing
        /// the fields directly skips the setters, so these starting values raise no change
        /// notification.
        /// </summary>
        public ModeComboBoxItem(Double Value, string s)
        {
            DoCreate();
            m_Value = Value;
            m_Text = s;
        }

		protected override void CreateObjects()
        {
            base.CreateObjects();
            Value = 0;
            Text = "Undefined";
        }
        #region Property Routines

        // Property Value
        // Default Editor
        private bool ShouldSerializeValue()
        {
            return PropertyShouldSerialize("Value");
        }

        private void ResetValue()
        {
            PropertyReset("Value");
        }

        // Default
        [
        Category("Solvonex"),
        Description("")
        ]
        public Double Value
        {
			get
			{
            return m_Value;
			}

			set
			{
                PropertyUpdateDefault("Value", value);				
				// The comparison is exact, so assigning the same number raises nothing. NaN never
				// equals itself, though, so assigning NaN raises a change every time.
				if (Value != value)
				{
					m_Value = value;
                    DoPropertyChange(this, "Value");
				}				
			}
		}
        // Property Value EOF

        // Property Text
        // Default Editor
        private bool ShouldSerializeText()
        {
            return PropertyShouldSerialize("Text");
        }

        private void ResetText()
        {
            PropertyReset("Text");
        }

        // Default
        [
        Category("Solvonex"),
        Description("")
        ]
        public string Text
        {
			get
			{
                return m_Text;
			}

			set
			{
                PropertyUpdateDefault("Text", value);					
				if (Text != value)
				{
					m_Text = value;
                    DoPropertyChange(this, "Text");
				}				
			}
		}
        // Property Text EOF
        #endregion
        
        public override string ToString()
        {
            return Text;
        }
    }
}
