/*
 * Drives the rotary, slider, toggle and panel switches the way a user would: each control is
 * painted into a bitmap and given synthetic mouse, key and wheel events through TestUi, and then
 * its Value and ValueChanged count are checked. Each control is built inside TestLicense.For for
 * its own type so the licence check passes. Geometry such as label rectangles and click rectangles
 * is read after a paint. The last test deliberately acts before any paint, and also checks that
 * values stop at the ends of the range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Design;
using Solvonex.Instrumentation.Standard;
using Solvonex.Types;
using Xunit;

namespace Solvonex.Tests
{
	public class SwitchTests
	{
		/// <summary>
		/// Truncates the centre toward zero through the int casts: Left 10 and Width 5 give 12.5,
		/// which becomes 12.
		/// </summary>
		private static Point Middle(RectangleF r)
		{
			return new Point((int)(r.Left + r.Width / 2), (int)(r.Top + r.Height / 2));
		}

		private static Point Middle(Rectangle r)
		{
			return new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
		}

		// A pixel near the colour in the rectangle (text is drawn smoothed)
		private static bool Shows(Bitmap b, Color c, RectangleF r, int near = 60)
		{
			// Right and Bottom are exclusive, so a rectangle of width 16 scans 16 columns.
			for (int x = (int)r.Left; x < (int)r.Right; x++)
				for (int y = (int)r.Top; y < (int)r.Bottom; y++)
				{
					Color p = b.GetPixel(x, y);
					// The distance is the sum of the absolute R, G and B differences, and alpha is
					// ignored. With near 60, red (255,0,0) matches (230,20,0) because 25+20 is 45.
					// With near 1, only an exact RGB match counts.
					if (Math.Abs(p.R - c.R) + Math.Abs(p.G - c.G) + Math.Abs(p.B - c.B) < near)
						return true;
				}
			return false;
		}

		// The rotary's centre: its first label (9 o'clock) stands level with it, its last (12 o'clock) above it
		private static Point Center(SwitchRotary s)
		{
			// Needs at least three items, because indices 0 and 2 are read; a new rotary has
			// three, as the editor test shows.
			return new Point(Middle(s.Items[2].TextRectangle).X, Middle(s.Items[0].TextRectangle).Y);
		}

		[Fact]
		public void SwitchRotaryTurnsToTheNearestPositionByClickDragKeysAndWheelAndDrawsItsLabels()
		{
			using (TestLicense.For(typeof(SwitchRotary)))
			{
				SwitchRotary s = new SwitchRotary();
				s.ScaleDisplay.TextActiveForeColor = Color.Red;
				int changed = 0, last = -1;
				// last keeps the ValueNew of the most recent change only.
				s.ValueChanged += delegate(object o, ValueIntegerEventArgs e) { changed++; last = e.ValueNew; };
				// Painted once before Center reads the label rectangles.
				TestUi.Paint(s);
				Point c = Center(s);

				TestUi.Click(s, c.X - 20, c.Y - 16); // 141 degrees: nearest 135, the middle position
				Assert.Equal(1, s.Value.AsInteger);
				Assert.Equal(1, last);

				Bitmap b = TestUi.Paint(s);
				// The selected label, now label 1, is drawn in TextActiveForeColor, while label 0
				// keeps ForeColor.
				Assert.True(Shows(b, Color.Red, s.Items[1].TextRectangle));
				Assert.False(Shows(b, Color.Red, s.Items[0].TextRectangle));
				Assert.True(Shows(b, s.ForeColor, s.Items[0].TextRectangle));

				// In this style MouseDown alone leaves the value unchanged, and each MouseMove
				// moves it. (c.X-20, c.Y+2) is almost level to the left, so it gives position 0.
				// (c.X+2, c.Y-20) is almost straight up, so it gives position 2.
				s.UIControl.MouseControlStyle = MouseControlStyleSwitchRotary.DragToDestination;
				TestUi.MouseDown(s, c.X - 20, c.Y - 16);
				Assert.Equal(1, s.Value.AsInteger);
				TestUi.MouseMove(s, c.X - 20, c.Y + 2);
				Assert.Equal(0, s.Value.AsInteger);
				TestUi.MouseMove(s, c.X + 2, c.Y - 20);
				TestUi.MouseUp(s, c.X + 2, c.Y - 20);
				Assert.Equal(2, s.Value.AsInteger);

				// Down steps back one position, and Home goes to the first.
				TestUi.Key(s, Keys.Down);
				Assert.Equal(1, s.Value.AsInteger);
				TestUi.Key(s, Keys.Home);
				Assert.Equal(0, s.Value.AsInteger);
				TestUi.Wheel(s, 120);
				Assert.Equal(1, s.Value.AsInteger);
				// Six changes: the click (1), the two drag moves (0 and 2), Down (1), Home (0) and
				// the wheel (1). MouseDown and MouseUp on the current position add none.
				Assert.Equal(6, changed);
			}
		}

		[Fact]
		public void SwitchSliderGoesToTheNearestPositionAlongItsTrack()
		{
			using (TestLicense.For(typeof(SwitchSlider)))
			{
				SwitchSlider s = new SwitchSlider();
				s.ScaleDisplay.TextActiveForeColor = Color.Red;
				int changed = 0;
				s.ValueChanged += delegate { changed++; };
				TestUi.Paint(s);

				// A click slightly below the vertical middle picks the middle position, 1.
				TestUi.Click(s, 10, s.Height / 2 + 3);
				Assert.Equal(1, s.Value.AsInteger);
				// The active label is sought in the right half of the control, within 8 px above
				// and below the middle.
				Assert.True(Shows(TestUi.Paint(s), Color.Red, new RectangleF(s.Width / 2, s.Height / 2 - 8, s.Width / 2, 16)));

				s.UIControl.MouseControlStyle = MouseControlStyleSwitchSlider.DragToDestination;
				TestUi.MouseDown(s, 10, s.Height / 2);
				// Dragging to the top edge gives the last position, so values rise upward along
				// the track.
				TestUi.MouseMove(s, 10, 0);
				TestUi.MouseUp(s, 10, 0);
				Assert.Equal(2, s.Value.AsInteger);

				TestUi.Key(s, Keys.PageDown);
				Assert.Equal(0, s.Value.AsInteger);
				TestUi.Wheel(s, 120);
				Assert.Equal(1, s.Value.AsInteger);
				// Four changes: the click (1), the drag (2), PageDown (0) and the wheel (1).
				Assert.Equal(4, changed);
			}
		}

		[Fact]
		public void SwitchToggleTogglesByClickAndSpaceAndItsLeverFollows()
		{
			using (TestLicense.For(typeof(SwitchToggle)))
			{
				SwitchToggle s = new SwitchToggle();
				// An exact match (near 1) on this lightened colour marks which half holds the
				// lever: the bottom half while off.
				Color lit = PaintArgs.Lighten3(s.BackColor);
				RectangleF top = new RectangleF(0, 0, s.Width, s.Height / 2);
				RectangleF bottom = new RectangleF(0, s.Height / 2, s.Width, s.Height / 2);
				Bitmap b = TestUi.Paint(s);
				Assert.True(Shows(b, lit, bottom, 1));
				Assert.False(Shows(b, lit, top, 1));

				// A click in the upper quarter switches it on, and the lit part moves to the top
				// half.
				TestUi.Click(s, s.Width / 2, s.Height / 4);
				Assert.True(s.Value.AsBoolean);
				b = TestUi.Paint(s);
				Assert.True(Shows(b, lit, top, 1));
				Assert.False(Shows(b, lit, bottom, 1));

				TestUi.Key(s, Keys.Space);
				Assert.False(s.Value.AsBoolean);

				// dragged to the other end, the lever goes over once, however far the mouse moves on
				s.UIControl.MouseControlStyle = MouseControlStyleSwitchToggle.DragToDestination;
				TestUi.Paint(s);
				TestUi.MouseDown(s, s.Width / 2, s.Height * 3 / 4);
				TestUi.MouseMove(s, s.Width / 2, s.Height / 4);
				TestUi.MouseMove(s, s.Width / 2, s.Height / 4 - 2);
				TestUi.MouseUp(s, s.Width / 2, s.Height / 4 - 2);
				// The value ends true, one change from false, even though the mouse kept moving
				// past the far end.
				Assert.True(s.Value.AsBoolean);
			}
		}

		[Fact]
		public void SwitchPanelSelectsTheClickedPositionAndStepsByKeysAndWheel()
		{
			using (TestLicense.For(typeof(SwitchPanel)))
			{
				SwitchPanel s = new SwitchPanel();
				TestUi.Paint(s);
				// Click rectangles are numbered from 1 and values from 0, so rectangle 3 gives
				// value 2.
				TestUi.Click(s, Middle(s.Panel.PositionClickRect3).X, Middle(s.Panel.PositionClickRect3).Y);
				Assert.Equal(2, s.Value.AsInteger);
				TestUi.Click(s, Middle(s.Panel.PositionClickRect2).X, Middle(s.Panel.PositionClickRect2).Y);
				Assert.Equal(1, s.Value.AsInteger);

				// Repainting lays the click rectangles out again for two positions; rectangle 2
				// then lies wholly right of rectangle 1.
				s.Panel.PositionCount = 2;
				TestUi.Paint(s);
				Assert.True(s.Panel.PositionClickRect2.Left > s.Panel.PositionClickRect1.Right);
				TestUi.Click(s, Middle(s.Panel.PositionClickRect1).X, Middle(s.Panel.PositionClickRect1).Y);
				Assert.Equal(0, s.Value.AsInteger);
				TestUi.Key(s, Keys.End);
				Assert.Equal(1, s.Value.AsInteger);
				// A negative wheel delta steps down one position.
				TestUi.Wheel(s, -120);
				Assert.Equal(0, s.Value.AsInteger);
			}
		}

		[Fact]
		public void EditorsWriteTheirChangesBackOnOkAndLeaveTheSwitchOnCancel()
		{
			using (TestLicense.For(typeof(SwitchRotary)))
			{
				SwitchRotary s = new SwitchRotary();
				Action<Form> items = f => TestUi.Find<TextBox>(f, "ItemsEditMultiLine").Lines = new string[] { "A", "B" };
				// Cancel leaves the default three items in place; OK with the same input replaces
				// them with two.
				TestUi.Edit(new SwitchRotaryUITypeEditor(), s, items, false);
				Assert.Equal(3, s.Items.Count);
				TestUi.Edit(new SwitchRotaryUITypeEditor(), s, items, true);
				Assert.Equal(2, s.Items.Count);
				Assert.Equal("B", s.Items[1].Text);
				s.Items[0].Text = "";
				// With an empty first label and OK pressed without edits, both items stay and the
				// second keeps its text.
				TestUi.Edit(new SwitchRotaryUITypeEditor(), s, null, true);
				Assert.Equal(2, s.Items.Count);
				Assert.Equal("B", s.Items[1].Text);

				TestUi.Edit(new PointerSwitchRotaryUITypeEditor(), s.Pointer, f => TestUi.Find<NumericUpDown>(f, "LengthNumericUpDown").Value = 30, true);
				Assert.Equal(30, s.Pointer.Length);
			}
			using (TestLicense.For(typeof(SwitchPanel)))
			{
				SwitchPanel s = new SwitchPanel();
				TestUi.Edit(new SwitchPanelUITypeEditor(), s, f => TestUi.Find<TextBox>(f, "PositionText1EditMultiLine").Text = "Up", true);
				Assert.Equal("Up", s.Panel.PositionText1);
			}
		}

		[Fact]
		public void PositionsStandEvenlyOverTheArcAndPointsBeyondItsEndsGoToTheNearerEndWhereTheSwitchesStop()
		{
			ScaleRangeDiscreetAngular range = new ScaleRangeDiscreetAngular();
			range.AngleMin = 30;
			range.AngleSpan = 90;
			// Traced numbers: with AngleMin 30 and span 90 over three positions, value 2 lands at
			// 300, which is 30 minus 90 wrapped into 0 to 360. A single position sits at AngleMin.
			Assert.Equal(30, range.ValueToAngle(0, 3));
			Assert.Equal(300, range.ValueToAngle(2, 3));
			Assert.Equal(30, range.ValueToAngle(0, 1));
			range.Reverse = true;
			// Reverse swaps the ends, so value 0 moves to 300.
			Assert.Equal(300, range.ValueToAngle(0, 3));

			using (TestLicense.For(typeof(SwitchRotary)))
			{
				SwitchRotary s = new SwitchRotary();
				TestUi.Paint(s);
				Point c = Center(s);
				TestUi.Click(s, c.X + 10, c.Y + 17); // 300 degrees: 120 from the first position, 150 from the last
				Assert.Equal(0, s.Value.AsInteger);
				TestUi.Click(s, c.X + 17, c.Y + 10); // 330 degrees: 120 from the last
				Assert.Equal(2, s.Value.AsInteger);
				// At the last position, PageUp and a wheel step up leave it there; there is no
				// wrap.
				TestUi.Key(s, Keys.PageUp);
				TestUi.Wheel(s, 120);
				Assert.Equal(2, s.Value.AsInteger);
			}
			using (TestLicense.For(typeof(SwitchSlider)))
			{
				SwitchSlider s = new SwitchSlider();
				// before the first paint its track has no length: a click goes to the first position, a drag up to the last
				TestUi.Click(s, 10, 5);
				Assert.Equal(0, s.Value.AsInteger);
				s.UIControl.MouseControlStyle = MouseControlStyleSwitchSlider.DragToDestination;
				TestUi.MouseDown(s, 10, 5);
				TestUi.MouseMove(s, 10, 0);
				TestUi.MouseUp(s, 10, 0);
				Assert.Equal(2, s.Value.AsInteger);
				s.UIControl.MouseControlStyle = MouseControlStyleSwitchSlider.ClickToGoto;

				TestUi.Paint(s);
				// Points above the control go to the last position, and points below go to the
				// first.
				TestUi.Click(s, 10, -20);
				Assert.Equal(2, s.Value.AsInteger);
				TestUi.Click(s, 10, s.Height + 20);
				Assert.Equal(0, s.Value.AsInteger);
				TestUi.Key(s, Keys.Down);
				Assert.Equal(0, s.Value.AsInteger);
			}
			using (TestLicense.For(typeof(SwitchPanel)))
			{
				SwitchPanel s = new SwitchPanel();
				// Keys work without a paint. Up at the end and PageDown then wheel down at the
				// start stay clamped at 2 and 0.
				TestUi.Key(s, Keys.End);
				TestUi.Key(s, Keys.Up);
				Assert.Equal(2, s.Value.AsInteger);
				TestUi.Key(s, Keys.PageDown);
				TestUi.Wheel(s, -120);
				Assert.Equal(0, s.Value.AsInteger);
			}
		}
	}
}
