/*
 * Declares the drawing contracts that the gauge, knob, slider, switch, thermometer and LED segment
 * parts implement, each extending ISubClassBase. Most of them expose a Draw method that takes a
 * PaintArgs first, plus the geometry and state that part needs: a centre point, a rectangle, an
 * angle, a pixel position or a pressed flag. IPointerThermometer has no Draw and only reports tube
 * measurements. Angles differ by part: IPointerKnob takes a Double, while the switch panel and
 * rotary pointers take a Single. Three of the contracts also report a RequiredSize.
 */
using System;
using System.Drawing;

namespace Solvonex.Classes
{
    public interface IKnobBody : ISubClassBase
    {
        /// <summary>
        /// Integer radius that a knob pointer can be handed as the radiusEdge argument of
        /// IPointerKnob.Draw.
        /// </summary>
        Int32 RadiusEdge { get; }

        /// <summary>
        /// The mouseDown flag lets the body draw a pressed look while the mouse button is held.
        /// </summary>
        void Draw(PaintArgs p, Point centerPoint, Boolean mouseDown);
    }
}

namespace Solvonex.Classes
{
    using Solvonex.Types;

    public interface IPointerGaugeAngular : ISubClassBase
    {
        void Draw(PaintArgs p, IScaleDisplayAngular display, IScaleRangeAngular range);
    }
}

namespace Solvonex.Classes
{
    using Solvonex.Types;

    public interface IPointerGaugeLinear : ISubClassBase
    {
        #region Draw

        void Draw(PaintArgs p, ScaleDisplayLinear display);

        #endregion Draw
    }
}

namespace Solvonex.Classes
{
    using Solvonex.Types;
    using System.Drawing;

    public interface IPointerKnob : ISubClassBase
    {
        void Draw(PaintArgs p, Point centerPoint, Double angle, Int32 radiusEdge);
    }
}

namespace Solvonex.Classes
{
    using Solvonex.Types;

    public interface IPointerSlider : ISubClassBase
    {
        #region RequiredSize

        #region Property Storage

        /// <summary>
        /// Floating-point size, unlike the integer Size reported by ISegmentsLedBar.
        /// </summary>
        SizeF RequiredSize { get; }

        #endregion Property Storage

        #endregion RequiredSize

        #region Draw

        void Draw(PaintArgs p, RectangleF r, Single posPixels, Boolean mouseDown, SideDirection direction);

        #endregion Draw
    }
}

namespace Solvonex.Classes
{
    using Solvonex.Types;
    using System.Drawing;

    public interface IPointerSwitchPanel : ISubClassBase
    {
        void Draw(PaintArgs p, RectangleF r, Single angle, Boolean focusShow, Boolean isDown);
    }
}

namespace Solvonex.Classes
{
    using Solvonex.Types;
    using System.Drawing;

    public interface IPointerSwitchRotary : ISubClassBase
    {
        #region RequiredSize

        #region Property Storage

        SizeF RequiredSize { get; }

        #endregion Property Storage

        #endregion RequiredSize

        #region Draw

        void Draw(PaintArgs p, Point centerPoint, Single angle, Boolean mouseDown);

        #endregion Draw
    }
}

namespace Solvonex.Classes
{
    using Solvonex.Types;

    public interface IPointerSwitchToggle : ISubClassBase
    {
        void Draw(PaintArgs p);
    }
}

namespace Solvonex.Classes
{
    using Solvonex.Types;

    public interface IPointerThermometer : ISubClassBase
    {
        #region Property Storage

        Single TubeRight { get; }
        Single TotalWidth { get; }

        #endregion Property Storage
    }
}

namespace Solvonex.Classes
{
    using Solvonex.Types;
    using System.Drawing;

    public interface ISegmentsLedBar : ISubClassBase
    {
        #region RequiredSize

        #region Property Storage

        /// <summary>
        /// Whole-pixel size, unlike the SizeF reported by the slider and rotary pointers.
        /// </summary>
        Size RequiredSize { get; }

        #endregion Property Storage

        #endregion RequiredSize

        /// <summary>
        /// Maps a base colour and an on/off value to the colour that is actually painted.
        /// </summary>
        Color GetStateColor(Color color, Boolean value);

        void Draw(PaintArgs p, Boolean active);
    }
}

namespace Solvonex.Classes
{
    using Solvonex.Types;
    using System.Drawing;

    public interface ISegmentsLedSpiral : ISubClassBase
    {
        Color GetStateColor(Color color, Boolean value);

        /// <summary>
        /// The two angles and the inner radius bound the arc that one spiral segment covers.
        /// </summary>
        void Draw(PaintArgs p, Boolean active, Single angle1, Single angle2, Int32 innerRadius);
    }
}

namespace Solvonex.Classes
{
    using Solvonex.Types;

    public interface ISwitchPanelPanel : ISubClassBase
    {
        void Draw(PaintArgs p, Int32 position);
    }
}
