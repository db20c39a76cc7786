using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using Solvonex.Delegates;

namespace Solvonex.Classes
{
	/// <summary>
	/// The sub-classes a control or sub-class owns
	/// </summary>
	public class SubClassBaseCollection : System.Collections.CollectionBase
	{
		public ISubClassBase this[int index]
		{
			get { return (ISubClassBase)List[index]; }
		}

		public void Add(ISubClassBase value)
		{
			List.Add(value);
		}
	}

	/// <summary>
	/// The object added to or removed from a collection
	/// </summary>
	public class ObjectEventArgs : EventArgs
	{
		private readonly object m_Object;

		public ObjectEventArgs(object value)
		{
			m_Object = value;
		}

		public object Object
		{
			get { return m_Object; }
		}
	}

	/// <summary>
	/// Solvonex's ancestor class for collections of sub-classes that a control owns: each item added is
	/// handed the control, and each addition and removal is told through ObjectAdded and ObjectRemoved.
	/// </summary>
	public abstract class CollectionBase : System.Collections.CollectionBase
	{
		private IControlBase m_ControlBase;

		public event AddRemoveObjectEventHandler ObjectAdded;
		public event AddRemoveObjectEventHandler ObjectRemoved;

		protected CollectionBase(IControlBase controlBase)
		{
			m_ControlBase = controlBase;
		}

		[Browsable(false)]
		public IControlBase ControlBase
		{
			get { return m_ControlBase; }
			set
			{
				m_ControlBase = value;
				// Items added before the control was known are handed it here, together with any
				// items already present.
				foreach (object item in InnerList)
				{
					Attach(item);
				}
			}
		}

		/// <summary>
		/// Restores the collection to its default items
		/// </summary>
		public virtual void Reset()
		{
			Clear();
		}

		private void Attach(object value)
		{
			// Items that are not sub-classes stay in the list but are given no control.
			ISubClassBase sub = value as ISubClassBase;
			if (sub != null)
			{
				sub.ControlBase = m_ControlBase;
			}
		}

		private void Changed()
		{
			if (m_ControlBase != null)
			{
				m_ControlBase.DoPropertyChange(this, "Items");
			}
		}

		/// <summary>
		/// Attaching comes before ObjectAdded, so handlers see an item that already has its
		/// control.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			Attach(value);
			if (ObjectAdded != null)
			{
				ObjectAdded(this, new ObjectEventArgs(value));
			}
			Changed();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			if (ObjectRemoved != null)
			{
				ObjectRemoved(this, new ObjectEventArgs(value));
			}
			Changed();
		}

		/// <summary>
		/// A replacement is reported as the old item's removal followed by the new item's addition,
		/// with a single change notice at the end.
		/// </summary>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);
			if (ObjectRemoved != null)
			{
				ObjectRemoved(this, new ObjectEventArgs(oldValue));
			}
			Attach(newValue);
			if (ObjectAdded != null)
			{
				ObjectAdded(this, new ObjectEventArgs(newValue));
			}
			Changed();
		}

		/// <summary>
		/// This runs before the list is emptied, so the items can still be reported. A copy is
		/// enumerated so that handlers may change the collection while it is looped over.
		/// </summary>
		protected override void OnClear()
		{
			if (ObjectRemoved != null)
			{
				foreach (object item in new System.Collections.ArrayList(InnerList))
				{
					ObjectRemoved(this, new ObjectEventArgs(item));
				}
			}
			base.OnClear();
		}

		protected override void OnClearComplete()
		{
			// A clear gives one change notice in all, not one for each item.
			base.OnClearComplete();
			Changed();
		}
	}

	/// <summary>
	/// Lets the designer write a collection item as a new instance followed by its properties
	/// </summary>
	public class CollectionItemConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value != null)
			{
				// The descriptor is incomplete (false), so the designer writes a call to the
				// public parameterless constructor and then sets the item's properties one by one.
				return new InstanceDescriptor(value.GetType().GetConstructor(Type.EmptyTypes), null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
