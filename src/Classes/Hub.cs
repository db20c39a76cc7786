/*
 * Holds the colour, size and visibility of a gauge hub as one sub-object. Every setter first
 * passes the value to PropertyUpdateDefault, then stores it and calls DoPropertyChange only when
 * it differs from the current value.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Solvonex.Classes
{
	/// <summary>
	/// The disc drawn over the centre of a round gauge, where its pointers turn
	/// </summary>
	[Description("")]
	public sealed class Hub : SubClassBase
	{
		#region Variables
		private Color m_Color;
		private int m_Size;
		#endregion

		/// <summary>
		/// The class is sealed, so DoCreate can run in its own constructor.
		/// </summary>
		public Hub()
		{
			DoCreate();
		}

		#region Properties
		/// <summary>
		/// The designer finds the ShouldSerializeX and ResetX pairs by name. Both defer to the base
		/// class's record of each property's default.
		/// </summary>
		private bool ShouldSerializeColor() { return PropertyShouldSerialize("Color"); }
		private void ResetColor() { PropertyReset("Color"); }
		[Description("Color of the hub."), RefreshProperties(RefreshProperties.All)]
		public Color Color { get { return m_Color; } set { PropertyUpdateDefault("Color", value); if (m_Color != value) { m_Color = value; DoPropertyChange(this, "Color"); } } }

		private bool ShouldSerializeSize() { return PropertyShouldSerialize("Size"); }
		private void ResetSize() { PropertyReset("Size"); }
		[Description("Radius of the hub in pixels."), RefreshProperties(RefreshProperties.All)]
		public int Size { get { return m_Size; } set { PropertyUpdateDefault("Size", value); if (m_Size != value) { m_Size = value; DoPropertyChange(this, "Size"); } } }

		/// <summary>
		/// Visible is redeclared with new only to carry this pair and the designer attributes. It
		/// stores nothing of its own and forwards to base.Visible.
		/// </summary>
		private bool ShouldSerializeVisible() { return PropertyShouldSerialize("Visible"); }
		private void ResetVisible() { PropertyReset("Visible"); }
		[Description("Whether the hub is drawn."), RefreshProperties(RefreshProperties.All)]
		public new bool Visible { get { return base.Visible; } set { base.Visible = value; } }
		#endregion
	}
}
