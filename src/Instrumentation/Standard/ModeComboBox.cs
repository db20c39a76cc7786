/*
 * A drop-down control whose selection is tied to a double Value. Items holds value/text pairs, and
 * the combo box's own list holds only their texts, in the same order. RegenerateList rebuilds that
 * list after loading and whenever an item or the collection reports a change. When Value changes,
 * the item with the matching value is selected; when the user picks an entry, its value is written
 * into Value. Both directions go through the index, so the two lists must stay in the same order.
 */
using System;
using System.ComponentModel;
using System.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;
using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Design;
using Solvonex;

namespace Solvonex.Instrumentation.Standard
{
    [ToolboxItem(true)]
    [
    Description("ModeComboBox"),
    DefaultProperty("Name"),
    Designer(typeof(ModeComboBoxDesigner)),	
    DesignerCategory("code"),
    DefaultEvent("ValueChanged"),
    LicenseProvider(typeof(SolvonexLicenseProviderStd)),
    Editor(typeof(ModeComboBoxUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
    ToolboxBitmap(typeof(ToolboxBitmaps.Access), "ModeComboBox.bmp")
    ]
    public class ModeComboBox : ComboBoxBase
    {
        private System.ComponentModel.License m_License;
	
		// Members
		private ValueDouble m_Value;
        private ModeComboBoxItemCollection m_Items;

        // Events
        private ValueDoubleEventHandler mValueChanged;
        private ValueDoubleEventHandler mValueBeforeChange;
        
        public ModeComboBox()
            : base()
        {
            // LicenseManager.Validate throws a LicenseException when no valid license is granted,
            // so construction stops before DoCreate.
            m_License = System.ComponentModel.LicenseManager.Validate(typeof(ModeComboBox), this);
            DoCreate();
        }    

        ~ModeComboBox()
        {
            Dispose(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (m_License != null)
            {
                m_License.Dispose();
                // Cleared so that a later Dispose, including the one from the finalizer, does not
                // dispose the license again.
                m_License = null;
            }

            base.Dispose(disposing);
        }

        protected override void CreateObjects()
        {
            // The field is created before AddSubClass because the Value getter just returns it.
            // The handlers attached below stay in place because the Value setter only copies
            // numbers into this object.
            m_Value = new ValueDouble();
            AddSubClass(Value);
            m_Items = new ModeComboBoxItemCollection(this);
            Value.Changing += new ValueDoubleEventHandler(OnValueBeforeChange);
            Value.Changed += new ValueDoubleEventHandler(OnValueChanged);
        }
    
        protected override void SetDefaults()
        {
            base.SetDefaults();
            // DropDownList lets users choose only listed entries; they cannot type their own text.
            DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }

        protected override void Loaded()
        {
            RegenerateList();
        }
    
        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                return new System.Drawing.Size(121, 21);
            }
        }

        // Override the hook function
        protected override void PropertyChangedHook(object sender, string propertyName)
        {
            // Edits to one item and edits to the collection both rebuild the displayed texts and
            // the selection, before the base hook runs.
            if (sender is ModeComboBoxItem)
            {
                ItemPropertyChange();
            }

            if (sender is ModeComboBoxItemCollection)
            {
                ItemPropertyChange();
            }

            base.PropertyChangedHook(sender, propertyName);
        }
        
        [Category("Solvonex")]
        public event ValueDoubleEventHandler ValueChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]				
			add{mValueChanged += value;}
            [MethodImpl(MethodImplOptions.Synchronized)]				
			remove{mValueChanged -= value;}	
        }
    
        [Category("Solvonex")]
        public event ValueDoubleEventHandler ValueBeforeChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]				
			add{mValueBeforeChange += value;}
            [MethodImpl(MethodImplOptions.Synchronized)]				
			remove{mValueBeforeChange -= value;}	
        }
   
		// Property Value
		// Default Editor
        private bool ShouldSerializeValue()
        {
            return ((ISubClassBase)Value).ShouldSerialize();
        }

        private void ResetValue()
        {
            ((ISubClassBase)Value).ResetToDefault();
        }
        
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("Solvonex"),
        Description("")
        ]
        public ValueDouble Value
        {
			get
			{
                return m_Value;
			}
			set
			{
                // Only the number is copied, into the existing ValueDouble, so the Changing and
                // Changed handlers stay attached.
                m_Value.AsDouble = value.AsDouble;
			}
		}

        // Property Items
        // Default Editor
        private bool ShouldSerializeItems()
        {
            // An empty collection is left out of designer code; ResetItems restores that empty
            // state.
            return (Items.Count == 0 ? false : true);
        }

        private void ResetItems()
        {
            Items.Clear();
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("Solvonex"),
        Description("")
        ]
        public ModeComboBoxItemCollection Items
        {
            get
            {
                return m_Items;
            }
        }
    
        // Events
        private void OnValueChanged(object sender, ValueDoubleEventArgs e)
        {
            // Example: with items 0 "Off" and 1 "On", a new value of 1 selects position 1. A value
            // of 5 matches nothing, gives -1 and leaves no entry selected.
            SelectedIndex = Items.IndexOf(e.ValueNew);

            if (mValueChanged != null)
            {
                mValueChanged(this, e);
            }
        }

        private void OnValueBeforeChange(object sender, ValueDoubleEventArgs e)
        {
            if (mValueBeforeChange != null)
            {
                mValueBeforeChange(this, e);
            }
        }

        protected override void InternalOnSelectionChangeCommitted(System.EventArgs e)
        {
            // Guards against the empty selection, since Items[-1] would throw. The index is valid
            // for Items because RegenerateList fills the inner list in the same order.
            if (SelectedIndex != -1)
            {
                Value.AsDouble = Items[SelectedIndex].Value;
            }
        }

        protected override void InternalOnSelectedIndexChanged(System.EventArgs e)
        {
            if (SelectedIndex != -1)
            {
                Value.AsDouble = Items[SelectedIndex].Value;
            }
        }

        private void RegenerateList()
        {			
            // base.Items is the combo box's own list of displayed strings, while this.Items is the
            // collection holding the values.
            base.Items.Clear();
            
            foreach (ModeComboBoxItem i in this.Items)
            {
                base.Items.Add(i.Text);
            }

            // Restores the selection for the current Value after the clear. When values are
            // duplicated, the first matching item is selected.
            SelectedIndex = Items.IndexOf(Value.AsDouble);
        }

        private void ItemPropertyChange()
        {
            RegenerateList();
        }
    }
}
