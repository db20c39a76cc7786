/*
 * A typed list of angular-gauge pointers built on the library's CollectionBase and edited in the
 * designer through PointerGaugeAngularCollectionUITypeEditor. Each member forwards to the inner
 * List, casting to and from PointerGaugeAngular, and Reset rebuilds it with one default pointer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Solvonex.Design;
using Solvonex.Classes;

namespace Solvonex.Classes
{
  #region PointerGaugeAngularCollection
  #region PointerGaugeAngularCollection
  [Editor(typeof(PointerGaugeAngularCollectionUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
  public class PointerGaugeAngularCollection : CollectionBase
  {
    #region Constructors
    /// <summary>
    /// No owning control is passed to the base; the second constructor supplies one.
    /// </summary>
    public PointerGaugeAngularCollection() : base(null)
    {
    }

    public PointerGaugeAngularCollection(IControlBase controlBase) : base(controlBase)
    {
    }
    #endregion

    #region Public Properties
    #region Indexer
    public PointerGaugeAngular this[Int32 index]
    {
      get
      {
        // The as cast yields null for an element that is not a PointerGaugeAngular instead of
        // throwing.
        return List[index] as PointerGaugeAngular;
      }
      set
      {
        List[index] = value;
      }
    }
    #endregion
    #endregion


    #region Public Methods
    #region CopyTo
    /// <exclude/>
    public new void CopyTo(PointerGaugeAngular[] array, Int32 index)
    {
      ((System.Collections.ICollection)this).CopyTo(array, index);
    }
    #endregion

    #region Add
    public void Add(PointerGaugeAngular value)
    {
      List.Add(value);
    }
    #endregion
    #region Insert
    public void Insert(Int32 index, PointerGaugeAngular value)
    {
      List.Insert(index, value);
    }
    #endregion
    #region Remove
    /// <exclude/>
    public void Remove(Int32 value)
    {
      // Removes by position: the int argument is an index, not an item.
      List.RemoveAt(value);
    }
    #endregion
    #region IndexOf
    public Int32 IndexOf(PointerGaugeAngular value)
    {
      return List.IndexOf(value);
    }
    #endregion
    #region Contains
    public Boolean Contains(PointerGaugeAngular value)
    {
      return List.Contains(value);
    }
    #endregion

    #region Reset
    /// <exclude/>
    public override void Reset()
    {
      // Empties the list and then adds one pointer carrying its own defaults, so a reset
      // collection is never left empty.
      base.Clear();

      Add(new PointerGaugeAngular());
    }
    #endregion
    #endregion
  }
  #endregion
  #endregion
}
