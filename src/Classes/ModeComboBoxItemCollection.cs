/*
 * Typed list of ModeComboBoxItem entries built on CollectionBase, optionally tied to an owning
 * control through the constructor argument. Its Editor attribute makes the property grid open
 * ModeComboBoxItemCollectionUITypeEditor. IndexOf(Double) lets the owner map a number back to a
 * list position.
 */
using System;
using Solvonex;
using Solvonex.Design;
using System.ComponentModel;

namespace Solvonex.Classes
{	  
    [Editor(typeof(ModeComboBoxItemCollectionUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class ModeComboBoxItemCollection : CollectionBase
    {

        // Constructors
        public ModeComboBoxItemCollection() : base(null)
        {
        }

        public ModeComboBoxItemCollection(IControlBase controlBase) : base(controlBase)
        {
        }
        
        public ModeComboBoxItem this[Int32 index]
        {
            get
            {
                // The as cast yields null, rather than throwing, for an entry that is not a
                // ModeComboBoxItem.
                return List[index] as ModeComboBoxItem;
            }
            set
            {
                List[index] = value;
            }
        }
        
        public void CopyTo(ModeComboBoxItem[] array, int index)
        {
            ((System.Collections.ICollection)this).CopyTo(array, index);
        }

        public void Add(ModeComboBoxItem value)
        {
            List.Add(value);
        }

        public void Insert(Int32 index, ModeComboBoxItem value)
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// The argument is a position, not an item; the entry at that index is removed.
        /// </summary>
        public void Remove(Int32 value)
        {
            List.RemoveAt(value);
        }

        public Int32 IndexOf(ModeComboBoxItem value)
        {
            return List.IndexOf(value);
        }

        public Boolean Contains(ModeComboBoxItem value)
        {
            return List.Contains(value);
        }

        /// <summary>
        /// A linear scan with exact equality returns the first match, or -1 when nothing matches.
        /// For values 1, 2, 2, searching for 2 returns 1.
        /// </summary>
        public Int32 IndexOf(Double value)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Value == value)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
