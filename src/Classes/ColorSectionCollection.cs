using System;
using System.ComponentModel;
using System.Drawing;

namespace Solvonex.Classes
{
	/// <summary>
	/// The colour sections of a control's scale.
	/// </summary>
	[Description("The colour sections of the scale")]
	public class ColorSectionCollection : CollectionBase
	{
		#region Constructors
		public ColorSectionCollection(IControlBase controlBase) : base(controlBase)
		{
		}
		#endregion

		#region Properties
		public ColorSection this[int index]
		{
			get { return (ColorSection)List[index]; }
			// The setter goes through List, so a replacement raises ObjectRemoved and ObjectAdded.
			set { List[index] = value; }
		}
		#endregion

		#region Methods
		public void Add(ColorSection value)
		{
			List.Add(value);
		}

		public void Remove(ColorSection value)
		{
			List.Remove(value);
		}

		/// <summary>
		/// The colour of the first shown section that holds the value, else the default colour
		/// </summary>
		public Color GetColor(double value, Color defaultColor)
		{
			// Sections are searched in list order, so where shown sections overlap, the earlier
			// one decides the colour. Hidden sections never match.
			foreach (ColorSection section in List)
			{
				if (section.Visible && section.Contains(value))
				{
					return section.Color;
				}
			}
			return defaultColor;
		}
		#endregion
	}
}
