/*
 * Draws a thermometer: a tube and a round bulb centred on one vertical axis, outlined in the
 * control's fore colour and filled with Color from the bulb up to a given row. Colour, tube width
 * and bulb diameter are designer properties whose defaults come from SetDefaults. The two widths
 * also give TotalWidth and TubeRight, which are reachable only through IPointerThermometer.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Solvonex.Classes
{
	/// <summary>
	/// The thermometer's tube with its bulb at the bottom, filled up to the value.
	/// </summary>
	[DefaultProperty("Color")]
	[Description("The thermometer's tube with its bulb at the bottom, filled up to the value.")]
	public sealed class PointerThermometer : SubClassBase, IPointerThermometer
	{
		/// <summary>
		/// Explicit interface members pass on the private layout sizes, so only callers holding the
		/// object as IPointerThermometer can read them.
		/// </summary>
		float IPointerThermometer.TubeRight { get { return TubeRight; } }
		float IPointerThermometer.TotalWidth { get { return TotalWidth; } }

		#region Constructor

		public PointerThermometer()
		{
			DoCreate();
		}

		/// <summary>
		/// Values set here are what PropertyUpdateDefault records as defaults, so ShouldSerialize
		/// and Reset compare with and restore Color.Red, 8 and 18.
		/// </summary>
		protected override void SetDefaults()
		{
			base.SetDefaults();
			Color = Color.Red;
			TubeWidth = 8;
			BulbSize = 18;
		}

		#endregion

		#region Public Properties

		private bool ShouldSerializeColor() { return PropertyShouldSerialize("Color"); }
		private void ResetColor() { PropertyReset("Color"); }
		/// <summary>
		/// The colour of the fill
		/// </summary>
		[Description("The colour of the fill."), RefreshProperties(RefreshProperties.All)]
		public Color Color { get { return m_Color; } set { PropertyUpdateDefault("Color", value); if (m_Color != value) { m_Color = value; DoPropertyChange(this, "Color"); } } }
		private Color m_Color;

		private bool ShouldSerializeTubeWidth() { return PropertyShouldSerialize("TubeWidth"); }
		private void ResetTubeWidth() { PropertyReset("TubeWidth"); }
		/// <summary>
		/// The pixel width of the tube
		/// </summary>
		[Description("The pixel width of the tube."), RefreshProperties(RefreshProperties.All)]
		public int TubeWidth { get { return m_TubeWidth; } set { PropertyUpdateDefault("TubeWidth", value); if (m_TubeWidth != value) { m_TubeWidth = value; DoPropertyChange(this, "TubeWidth"); } } }
		private int m_TubeWidth;

		private bool ShouldSerializeBulbSize() { return PropertyShouldSerialize("BulbSize"); }
		private void ResetBulbSize() { PropertyReset("BulbSize"); }
		/// <summary>
		/// The pixel diameter of the bulb
		/// </summary>
		[Description("The pixel diameter of the bulb."), RefreshProperties(RefreshProperties.All)]
		public int BulbSize { get { return m_BulbSize; } set { PropertyUpdateDefault("BulbSize", value); if (m_BulbSize != value) { m_BulbSize = value; DoPropertyChange(this, "BulbSize"); } } }
		private int m_BulbSize;

		#endregion

		#region Private Properties

		/// <summary>
		/// With the defaults, TotalWidth is max(8, 18) = 18 and TubeRight is (18 + 8) / 2 = 13: the
		/// centred tube starts 5 pixels in and ends 13 pixels in from the left of the full width.
		/// </summary>
		private float TotalWidth { get { return Math.Max(TubeWidth, BulbSize); } }
		private float TubeRight { get { return (TotalWidth + TubeWidth) / 2f; } }

		#endregion

		#region Draw

		/// <summary>
		/// Draws the tube from top down to the bulb ending at bottom, filled from the bulb up to the row level
		/// </summary>
		internal void Draw(PaintArgs p, float left, float top, float bottom, float level)
		{
			float x = left + (TotalWidth - TubeWidth) / 2f;
			float bulbTop = bottom - BulbSize;
			float bulbCenter = bottom - BulbSize / 2f;
			// Without an owning control the outline is black.
			Color outline = ControlBase != null ? ControlBase.ForeColor : Color.Black;

			// The tube outline stops at the bulb's centre, so its bottom edge lies inside the
			// bulb.
			p.Graphics.DrawRectangle(p.Pen(outline), x, top, TubeWidth, bulbCenter - top);
			p.Graphics.DrawEllipse(p.Pen(outline), left + (TotalWidth - BulbSize) / 2f, bulbTop, BulbSize, BulbSize);

			// Level is a pixel row, with smaller values higher; the fill is inset one pixel from
			// the left outline. With bottom 100 and BulbSize 18, bulbCenter is 91, and level 40
			// fills a column 51 pixels high.
			p.FillRectangle(p.Brush(Color), new RectangleF(x + 1, level, TubeWidth - 1, bulbCenter - level));
			// The bulb is filled last and one pixel inside its outline, covering the tube's bottom
			// edge; it is filled whatever the level.
			p.Graphics.FillEllipse(p.Brush(Color), left + (TotalWidth - BulbSize) / 2f + 1, bulbTop + 1, BulbSize - 2, BulbSize - 2);
		}

		#endregion
	}
}
