using System.Drawing;
using Solvonex.Classes;

namespace Solvonex.Instrumentation.Standard
{
	public partial class SwitchToggle
	{
		/// <summary>
		/// Lays out the lever (at the top when Value is on, at the bottom when off) and the place it goes to, across the inner rectangle
		/// </summary>
		private void CalcRects(PaintArgs p)
		{
			// Switch.Height is a percentage of the inner height. For example, 50 with an inner
			// height of 48 gives a 24 px lever.
			float lever = p.Height * Switch.Height / 100f;
			RectangleF top = new RectangleF(p.Left, p.Top, p.Width, lever);
			RectangleF bottom = new RectangleF(p.Left, p.Bottom - lever, p.Width, lever);
			m_SwitchRect = Value.AsBoolean ? top : bottom;
			m_SwitchDestRect = Value.AsBoolean ? bottom : top;
			m_DragDestRect = m_SwitchDestRect;
		}
	}
}
