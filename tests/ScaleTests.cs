/*
 * Exercises the knob, angular and linear gauges and slider through simulated mouse, key and wheel
 * input and by painting them, then checks values and where pointers and colour sections land.
 * Positions are read back by taking the centroid of the pixels in one colour and converting it to
 * an angle or a pixel row with the same scale display the control uses. Further tests drive the
 * linear gauge editor with OK and Cancel, and check the linear scale mapping and the automatic
 * tick generator on a bare display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Design;
using Solvonex.Instrumentation.Standard;
using Solvonex.Types;
using Xunit;

namespace Solvonex.Tests
{
	public class ScaleTests
	{
		/// <summary>
		/// Mean position of all pixels passing the test; it fails when none match rather than
		/// returning a meaningless average.
		/// </summary>
		private static PointF Centroid(Bitmap b, Func<Color, bool> match)
		{
			float x = 0, y = 0;
			int n = 0;
			for (int i = 0; i < b.Width; i++)
			{
				for (int j = 0; j < b.Height; j++)
				{
					if (match(b.GetPixel(i, j)))
					{
						x += i;
						y += j;
						n++;
					}
				}
			}
			Assert.True(n > 0, "nothing drawn in that colour");
			return new PointF(x / n, y / n);
		}

		/// <summary>
		/// Loose colour bands, so blended edge pixels still count while other colours do not.
		/// </summary>
		private static bool Red(Color c) { return c.R > 180 && c.G < 90 && c.B < 90; }
		private static bool Blue(Color c) { return c.B > 180 && c.R < 90 && c.G < 90; }
		private static bool Lime(Color c) { return c.G > 180 && c.R < 90 && c.B < 90; }

		private static double AngleOf(Point center, PointF p)
		{
			// Rounds the centroid to whole pixels because PointToAngle takes integer coordinates.
			return Math2.PointToAngle(center, (int)Math.Round(p.X), (int)Math.Round(p.Y));
		}

		[Fact]
		public void KnobTurnsByDragKeysAndWheelWithinItsRangeAndDrawsThePointerAtTheValuesAngle()
		{
			using (TestLicense.For(typeof(Knob)))
			{
				Knob knob = new Knob();
				int changed = 0;
				knob.ValueChanged += delegate(object s, ValueDoubleEventArgs e) { changed++; Assert.Equal(knob.Value.AsDouble, e.ValueNew); };
				// The knob is painted before CenterPoint is read, so the point belongs to a
				// laid-out control.
				TestUi.Paint(knob);
				Point c = ((IScaleDisplayAngular)knob.ScaleDisplay).CenterPoint;

				// dragging a quarter turn clockwise turns the value a third of its 270 degree span; on past the end it stays there
				TestUi.MouseDown(knob, c.X, c.Y - 30);
				TestUi.MouseMove(knob, c.X + 30, c.Y);
				Assert.Equal(100 / 3.0, knob.Value.AsDouble, 6);
				// Bottom and left bring the turn to 270 degrees, which is 100; the last point, up
				// and left of centre, would go further, so the value stays at 100.
				TestUi.MouseMove(knob, c.X, c.Y + 30);
				TestUi.MouseMove(knob, c.X - 30, c.Y);
				TestUi.MouseMove(knob, c.X - 26, c.Y - 15);
				TestUi.MouseUp(knob, c.X - 26, c.Y - 15);
				Assert.Equal(100, knob.Value.AsDouble, 6);

				// Up at the maximum stays there; Home goes to 0, PageUp adds 10 and Right adds 1,
				// giving 11.
				TestUi.Key(knob, Keys.Up);
				Assert.Equal(100, knob.Value.AsDouble, 6);
				TestUi.Key(knob, Keys.Home);
				TestUi.Key(knob, Keys.PageUp);
				TestUi.Key(knob, Keys.Right);
				Assert.Equal(11, knob.Value.AsDouble, 6);
				// Each 120 wheel delta moves one small step, so +1 +1 -1 gives 12.
				TestUi.Wheel(knob, 120);
				TestUi.Wheel(knob, 120);
				TestUi.Wheel(knob, -120);
				Assert.Equal(12, knob.Value.AsDouble, 6);
				// At least one ValueChanged per change above, each reporting the new value.
				Assert.True(changed >= 8);

				// the red pointer stands at 225 degrees for 0, 90 for 50 and -45 for 100
				foreach (double value in new double[] { 0, 50, 100 })
				{
					knob.Value.AsDouble = value;
					PointF dot = Centroid(TestUi.Paint(knob), Red);
					// Adding 180 before normalizing and removing it after folds the angle
					// difference into a signed range, so readings on either side of 0 degrees
					// compare as close.
					Assert.InRange(Math.Abs(Math2.AngleNormalized(AngleOf(c, dot) - knob.ScaleRange.ValueToAngle(value) + 180) - 180), 0, 4);
				}

				// sized by hand, the body takes the largest radius whose scale still fits
				knob.AutoSize = false;
				// AutoSize is off so the chosen size stands and the body radius is derived from
				// it.
				knob.Size = new Size(150, 130);
				IScaleDisplayAngular display = knob.ScaleDisplay;
				using (Graphics g = knob.CreateGraphics())
				using (PaintArgs p = new PaintArgs(g, knob.InnerRectangle, Color.Empty))
				{
					display.Radius = knob.Body.Radius;
					// Generate must follow each Radius change before RequiredSize is read; one
					// pixel more radius must no longer fit inside InnerRectangle.
					display.Generate(p);
					Assert.True(display.RequiredSize.Width < knob.InnerRectangle.Width && display.RequiredSize.Height < knob.InnerRectangle.Height);
					display.Radius = knob.Body.Radius + 1;
					display.Generate(p);
					Assert.False(display.RequiredSize.Width < knob.InnerRectangle.Width && display.RequiredSize.Height < knob.InnerRectangle.Height);
				}
			}
		}

		[Fact]
		public void GaugeAngularShowsItsPointersOverItsColourSectionsAndFollowsAddedPointers()
		{
			using (TestLicense.For(typeof(GaugeAngular)))
			{
				GaugeAngular gauge = new GaugeAngular();
				ColorSection section = new ColorSection();
				section.Start = 50;
				section.Stop = 100;
				section.Color = Color.Lime;
				gauge.ColorSections.Add(section);
				gauge.Pointers[0].Color = Color.Blue;
				gauge.Value.AsDouble = 20;
				Bitmap b = TestUi.Paint(gauge);
				IScaleDisplayAngular display = gauge.ScaleDisplay;
				// The blue pointer lies at the angle of 20, and the lime section's centroid at its
				// middle value, 75.
				Assert.InRange(AngleOf(display.CenterPoint, Centroid(b, Blue)), gauge.ScaleRange.ValueToAngle(20) - 4, gauge.ScaleRange.ValueToAngle(20) + 4);
				Assert.InRange(AngleOf(display.CenterPoint, Centroid(b, Lime)), gauge.ScaleRange.ValueToAngle(75) - 4, gauge.ScaleRange.ValueToAngle(75) + 4);

				int added = 0, changed = 0;
				gauge.Pointers.ObjectAdded += delegate { added++; };
				gauge.ValueChanged += delegate { changed++; };
				PointerGaugeAngular second = new PointerGaugeAngular();
				// ValueChanged counts the added pointer's change to 5 but not its change to 6
				// after it is removed by index, and ObjectAdded fires once.
				gauge.Pointers.Add(second);
				second.Value.AsDouble = 5;
				gauge.Pointers.Remove(1);
				second.Value.AsDouble = 6;
				Assert.Equal(1, added);
				Assert.Equal(1, changed);

				// with no pointer there is no Value, which the property grid can still ask after
				gauge.Pointers.Remove(0);
				PropertyDescriptor value = TypeDescriptor.GetProperties(gauge)["Value"];
				// ShouldSerializeValue answers false, and ResetValue must not throw with no
				// pointer present.
				Assert.False(value.ShouldSerializeValue(gauge));
				value.ResetValue(gauge);
			}
		}

		[Fact]
		public void GaugeLinearShowsItsPointersAtTheirRowOverItsColourSections()
		{
			using (TestLicense.For(typeof(GaugeLinear)))
			{
				GaugeLinear gauge = new GaugeLinear();
				ColorSection section = new ColorSection();
				section.Start = 60;
				section.Stop = 90;
				section.Color = Color.Lime;
				gauge.ColorSections.Add(section);
				gauge.Value.AsDouble = 25;
				int removed = 0;
				gauge.Pointers.ObjectRemoved += delegate { removed++; };
				Bitmap b = TestUi.Paint(gauge);
				ScaleDisplayLinear display = gauge.ScaleDisplay;
				// The default pointer paints blue; its centroid row sits within a pixel of the row
				// for 25, and the section's at 75, midway between 60 and 90.
				Assert.InRange(Centroid(b, Blue).Y, display.ValueToPixels(25) - 1, display.ValueToPixels(25) + 1);
				Assert.InRange(Centroid(b, Lime).Y, display.ValueToPixels(75) - 1, display.ValueToPixels(75) + 1);

				gauge.Pointers.Remove(0);
				Assert.Equal(1, removed);
				// Removing the only pointer fires ObjectRemoved once and leaves Value null.
				Assert.Null(gauge.Value);
			}
		}

		[Fact]
		public void SliderMovesByClickDragKeysAndWheelWithinItsRangeAndItsPointerFollows()
		{
			using (TestLicense.For(typeof(Slider)))
			{
				Slider slider = new Slider();
				slider.Pointer.Color = Color.Blue;
				TestUi.Paint(slider);
				ScaleDisplayLinear display = slider.ScaleDisplay;
				// Five pixels from the right edge, where the pointer is drawn.
				int x = slider.Width - 5;

				TestUi.MouseDown(slider, x, (int)display.ValueToPixels(70));
				// A click jumps straight to the value under it; dragging above the top clamps to
				// 100.
				Assert.Equal(70, slider.Value.AsDouble, 0);
				TestUi.MouseMove(slider, x, -50);
				TestUi.MouseUp(slider, x, -50);
				Assert.Equal(100, slider.Value.AsDouble);

				// Home 0, PageUp +10, Down -1, then two wheel notches of +1 each give 11; End then
				// PageUp stays at the maximum, 100.
				TestUi.Key(slider, Keys.Home);
				TestUi.Key(slider, Keys.PageUp);
				TestUi.Key(slider, Keys.Down);
				TestUi.Wheel(slider, 120);
				TestUi.Wheel(slider, 120);
				Assert.Equal(11, slider.Value.AsDouble, 6);
				TestUi.Key(slider, Keys.End);
				TestUi.Key(slider, Keys.PageUp);
				Assert.Equal(100, slider.Value.AsDouble);

				slider.Value.AsDouble = 25;
				PointF pointer = Centroid(TestUi.Paint(slider), Blue);
				Assert.InRange(pointer.Y, display.ValueToPixels(25) - 2, display.ValueToPixels(25) + 2);
				// The pointer's centroid lies within one pointer width of the right edge.
				Assert.True(pointer.X > slider.Width - slider.Pointer.Width);
			}
		}

		[Fact]
		public void GaugeLinearEditorWritesItsScaleRangeTabBackOnOkOnly()
		{
			using (TestLicense.For(typeof(GaugeLinear)))
			{
				GaugeLinear gauge = new GaugeLinear();
				GaugeLinearUITypeEditor editor = new GaugeLinearUITypeEditor();
				// Cancel drops the typed span; OK applies both the span and the major tick length.
				TestUi.Edit(editor, gauge, f => TestUi.Find<TextBox>(f, "SpanTextBox").Text = "250", false);
				Assert.Equal(100, gauge.ScaleRange.Span);
				TestUi.Edit(editor, gauge, f => { TestUi.Find<TextBox>(f, "SpanTextBox").Text = "250"; TestUi.Find<NumericUpDown>(f, "MajorLengthNumericUpDown").Value = 14; }, true);
				Assert.Equal(250, gauge.ScaleRange.Span);
				Assert.Equal(14, gauge.ScaleDisplay.TickMajor.Length);
			}
		}

		[Fact]
		public void GaugeLinearEditorShowsTheValuePageOfAnAddedPointerAndOkWritesIt()
		{
			using (TestLicense.For(typeof(GaugeLinear)))
			{
				GaugeLinear gauge = new GaugeLinear();
				TestUi.Edit(new GaugeLinearUITypeEditor(), gauge, f =>
				{
					// AddButton appends a pointer and shows its value page, so the text box edits
					// the new pointer at index 1.
					TestUi.Press(TestUi.Find<Button>(f, "AddButton"));
					TestUi.Find<TextBox>(f, "AsDoubleTextBox").Text = "40";
				}, true);
				Assert.Equal(2, gauge.Pointers.Count);
				Assert.Equal(40, gauge.Pointers[1].Value.AsDouble);
			}
		}

		[Fact]
		public void GaugeLinearEditorCancelAfterMovingBetweenPointersLeavesThemUnchanged()
		{
			using (TestLicense.For(typeof(GaugeLinear)))
			{
				GaugeLinear gauge = new GaugeLinear();
				TestUi.Edit(new GaugeLinearUITypeEditor(), gauge, f =>
				{
					// Hiding pointer 0, adding one and moving back to the first are all undone by
					// Cancel.
					TestUi.Find<CheckBox>(f, "VisibleCheckBox").Checked = false;
					TestUi.Press(TestUi.Find<Button>(f, "AddButton"));
					TestUi.Find<ListBox>(f, "ItemsListBox").SelectedIndex = 0;
				}, false);
				Assert.Single(gauge.Pointers);
				Assert.True(gauge.Pointers[0].Visible);
			}
		}

		/// <summary>
		/// A bare display for a range of the given span, drawn over rows 10 to 210.
		/// </summary>
		private static ScaleDisplayLinear Linear(double span, bool reverse)
		{
			ScaleRangeLinear range = new ScaleRangeLinear();
			range.Span = span;
			range.Reverse = reverse;
			ScaleDisplayLinear display = new ScaleDisplayLinear();
			IScaleDisplayLinear d = display;
			d.Range = range;
			d.PixelsTop = 10;
			d.PixelsBottom = 210;
			return display;
		}

		[Fact]
		public void LinearScaleMapsValuesToPixelsAndBackWithReverseAndClampsAtItsEnds()
		{
			IScaleDisplayLinear up = Linear(100, false), down = Linear(100, true);
			// Unreversed, 0 sits at the bottom row 210 and each unit is 2 pixels, so 75 is 210 -
			// 150 = 60; reversed, 0 is at the top and 75 is 10 + 150 = 160.
			Assert.Equal(210, up.ValueToPixels(0));
			Assert.Equal(60, up.ValueToPixels(75));
			Assert.Equal(10, down.ValueToPixels(0));
			Assert.Equal(160, down.ValueToPixels(75));
			Assert.Equal(75, up.PixelsToValue(60), 6);
			Assert.Equal(75, down.PixelsToValue(160), 6);
			// ValueClamped limits to 0..100 and returns values inside unchanged.
			Assert.Equal(0, up.ValueClamped(-5));
			Assert.Equal(100, up.ValueClamped(150));
			Assert.Equal(42, up.ValueClamped(42));
		}

		[Fact]
		public void AutomaticGeneratorTakesTheSmallestRoundMajorStepThatKeepsTheLabelsApart()
		{
			// 200 pixels, no labels: the step is the least of 1, 2, 5 times ten to a power giving MinTextSpacing pixels
			foreach (double[] c in new double[][] { new double[] { 100, 30, 0, 20 }, new double[] { 1, 30, 0, 0.2 }, new double[] { 1000, 50, 0, 500 }, new double[] { 100, 30, 25, 25 } })
			{
				// Each case is span, MinTextSpacing, DesiredIncrement and expected step. Span 100
				// gives 2 pixels per unit, so 30 pixels needs 15, rounded up to 20; span 1 gives
				// 200 per unit and 0.15 becomes 0.2; span 1000 gives 0.2 per unit and 250 becomes
				// 500; a DesiredIncrement of 25 is taken as the step itself.
				ScaleDisplayLinear display = Linear(c[0], false);
				display.TickMajor.TextVisible = false;
				display.TickMajor.Length = 10;
				display.TickMajor.Thickness = 1;
				display.TickMajor.Color = Color.Black;
				display.GeneratorAuto.MinorCount = 0;
				display.GeneratorAuto.MinTextSpacing = c[1];
				display.GeneratorAuto.DesiredIncrement = c[2];
				Bitmap b = new Bitmap(40, 220);
				using (Graphics g = Graphics.FromImage(b))
				{
					g.Clear(Color.White);
					PaintArgs p = new PaintArgs(g, new Rectangle(0, 0, 40, 220), Color.White);
					display.Generate(p);
					display.Draw(p);
				}
				// Column 5 lies within the 10-pixel tick, so a dark pixel at a value's row means a
				// major tick there.
				Func<double, bool> tick = v => b.GetPixel(5, (int)Math.Round(display.ValueToPixels(v))).R < 128;
				Assert.True(tick(c[3]) && tick(2 * c[3]), "tick at " + c[3]);
				// Ticks at the step and twice it, but none at half the step, pin the step exactly.
				Assert.False(tick(c[3] / 2), "tick at " + c[3] / 2);
			}
		}
	}
}
