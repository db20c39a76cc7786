/*
 * Holds a gauge's linear pointers as a typed list over the base collection's List, and the Editor
 * attribute links it to PointerGaugeLinearCollectionUITypeEditor for design-time editing.
 * GetMaxScaleOverlap combines each pointer's GetScaleOverlap into one value.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Solvonex.Design;
using Solvonex.Types;
using System.Drawing.Design;

namespace Solvonex.Classes
{
	[
	Editor (typeof (PointerGaugeLinearCollectionUITypeEditor), typeof (UITypeEditor))
	]
	public class PointerGaugeLinearCollection : CollectionBase
	{
		public PointerGaugeLinearCollection() : base (null)
		{
		}

		public PointerGaugeLinearCollection(IControlBase controlBase) : base (controlBase)
		{
		}

		#region Side

		public PointerGaugeLinear this[int index] 
		{
			get 
			{ 
				// Uses as, so an entry of another type reads back as null rather than throwing.
				return List[index] as PointerGaugeLinear;
			}
			set 
			{ 
				List[index] = value; 
			}
		}
		#endregion

		public void CopyTo(PointerGaugeLinear[] array, int index)
		{
			((ICollection)this).CopyTo(array, index);
		}
			
		public void Add(PointerGaugeLinear  value)
		{
			List.Add(value);
		}

		public void Insert(int index, PointerGaugeLinear value)
		{
			List.Insert(index, value);
		}

		/// <summary>
		/// Takes an index, not a pointer.
		/// </summary>
		public void Remove(int value)
		{
			List.RemoveAt(value);
		}
		
		public int IndexOf(PointerGaugeLinear value)
		{
			return List.IndexOf(value);
		}
			
		public bool Contains(PointerGaugeLinear value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Clears the collection and Resets all defaults
		/// </summary>
		public override void Reset()
		{
			// Leaves exactly one pointer with default settings rather than an empty list.
			Clear();
			Add (new PointerGaugeLinear());
		}
		public Int32 GetMaxScaleOverlap (ScaleDisplay display)
		{
			// Starts at 0, so an empty collection or one holding only hidden pointers returns 0;
			// visible overlaps of 5 and 0 give 5.
			Int32 overlapMax = 0;
			foreach (PointerGaugeLinear pointer in this)
			{
				if (pointer.Visible && pointer.GetScaleOverlap (display) > overlapMax)
					overlapMax = pointer.GetScaleOverlap (display);
			}
			return overlapMax;
		}
	}
}
