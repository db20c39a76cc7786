using System;
using System.Drawing;
using Solvonex.Classes;

namespace Solvonex.Instrumentation.Standard
{
    public partial class SwitchPanel
    {
        /// <summary>
        /// Draws the label plate at the top and the knob below it, turned to the selected position: 45 degrees left, up
        /// (the middle of three) or 45 degrees right
        /// </summary>
        protected override void DoPaint(PaintArgs p)
        {
            // The knob's rotation is index * 90 / max - 45. With three positions, 0, 1 and 2 give
            // -45, 0 and 45. With two, 0 and 1 give -45 and 45.
            RectangleF r = p.DrawRectangle;
            float plate = Math.Min(Panel.GetRequiredSize(p).Height, r.Height);
            int max = Panel.PositionCount == 2 ? 1 : 2;
            // Out-of-range values are clamped, not rejected.
            int index = Math.Max(0, Math.Min(max, Value.AsInteger));

            p.DrawRectangle = new RectangleF(r.Left, r.Top, r.Width, plate);
            ((ISwitchPanelPanel)Panel).Draw(p, index);

            RectangleF knob = new RectangleF(r.Left, r.Top + plate, r.Width, r.Height - plate);
            // Input handlers measure mouse angles from this point.
            m_PointerCenterPoint = new Point((int)(knob.Left + knob.Right) / 2, (int)(knob.Top + knob.Bottom) / 2);
            p.Reset();
            ((IPointerSwitchPanel)Pointer).Draw(p, knob, index * 90f / max - 45f, UIControl.FocusRectangleShow, IsMouseDown);
        }
    }
}
