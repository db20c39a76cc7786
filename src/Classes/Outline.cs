using System;
using System.ComponentModel;
using System.Drawing;

namespace Solvonex.Classes
{
	/// <summary>
	/// What a control asks of its outline
	/// </summary>
	public interface IOutline
	{
		void Draw(PaintArgs p);
	}

	/// <summary>
	/// A solid frame of a colour and thickness drawn around a control's inner rectangle (the control keeps room
	/// for it with its SpecialOffset).
	/// </summary>
	[Description("The frame drawn around the display")]
	public sealed class Outline : SubClassBase, IOutline
	{
		#region Variables
		private Color m_Color;
		private int m_Thickness;
		#endregion

		#region Constructors
		public Outline()
		{
			DoCreate();
		}
		#endregion

		#region Implements
		void IOutline.Draw(PaintArgs p)
		{
			Draw(p);
		}
		#endregion

		#region Properties
		private bool ShouldSerializeColor() { return PropertyShouldSerialize("Color"); }
		private void ResetColor() { PropertyReset("Color"); }
		[Description("The colour of the outline"), RefreshProperties(RefreshProperties.All)]
		public Color Color
		{
			get { return m_Color; }
			set { PropertyUpdateDefault("Color", value); if (m_Color != value) { m_Color = value; DoPropertyChange(this, "Color"); } }
		}

		private bool ShouldSerializeThickness() { return PropertyShouldSerialize("Thickness"); }
		private void ResetThickness() { PropertyReset("Thickness"); }
		[Description("The width of the outline in pixels"), RefreshProperties(RefreshProperties.All)]
		public int Thickness
		{
			get { return m_Thickness; }
			set { PropertyUpdateDefault("Thickness", value); if (m_Thickness != value) { m_Thickness = value; DoPropertyChange(this, "Thickness"); } }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Fills the band of Thickness pixels just outside the draw rectangle with the colour; the rectangle is left as it was
		/// </summary>
		public void Draw(PaintArgs p)
		{
			// A thickness of zero or less draws nothing.
			if (m_Thickness <= 0)
			{
				return;
			}
			RectangleF r = p.DrawRectangle;
			float t = m_Thickness;
			// The brush is p's cached one and is not disposed here.
			Brush brush = p.Brush(m_Color);
			// The top and bottom bands run Width + 2 * Thickness to cover the corners. The side
			// bands run only Height, so no pixel is filled twice. With a rectangle at (10, 10)
			// sized 100 x 50 and Thickness 2, the top band starts at (8, 8) and is 104 x 2.
			p.Graphics.FillRectangle(brush, r.Left - t, r.Top - t, r.Width + 2 * t, t);
			p.Graphics.FillRectangle(brush, r.Left - t, r.Bottom, r.Width + 2 * t, t);
			p.Graphics.FillRectangle(brush, r.Left - t, r.Top, t, r.Height);
			p.Graphics.FillRectangle(brush, r.Right, r.Top, t, r.Height);
		}
		#endregion
	}
}
