/*
 * Paints LED bar and spiral controls to bitmaps and checks which segments are lit, in which
 * colour, and how the control size follows rotation, segment settings and AutoSize. Pixels are
 * compared either exactly or through Near, a colour tolerance, and Count tallies matching pixels
 * in a region to judge a whole spiral quadrant. Each test runs inside a license context for the
 * control type, and one test drives the design-time editors with OK and Cancel.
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
	public class LedTests
	{
		/// <summary>
		/// Expected colours of an unlit segment, derived from the lit colour by the same helper the
		/// controls use.
		/// </summary>
		private static readonly Color Off = PaintArgs.ToOffColor(Color.Lime);
		private static readonly Color RedOff = PaintArgs.ToOffColor(Color.Red);

		private static bool Near(Color a, Color b)
		{
			// A summed channel difference under 60 tolerates the blended edges of curved segments.
			return Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B) < 60;
		}

		// Pixels near the colour inside the rectangle
		private static int Count(Bitmap b, Color c, Rectangle r)
		{
			int n = 0;
			for (int i = r.Left; i < r.Right; i++)
				for (int j = r.Top; j < r.Bottom; j++)
					if (Near(b.GetPixel(i, j), c)) n++;
			return n;
		}

		// A bar of 10 segments 4 pixels thick, 2 apart and 10 wide: inside its 2-pixel outline, segment i (value 10 i) is centred at y = 58 - 6 i
		private static LedBar NewBar()
		{
			LedBar bar = new LedBar();
			bar.Segments.Thickness = 4;
			bar.Segments.Separation = 2;
			bar.Segments.Width = 10;
			bar.Segments.CountDesired = 10;
			return bar;
		}

		private static Color[] Segments(LedBar bar)
		{
			using (Bitmap b = TestUi.Paint(bar))
			{
				Color[] colors = new Color[10];
				// Samples the centre column, x = 7 of the 14-pixel-wide bar, at each segment's
				// centre row.
				for (int i = 0; i < 10; i++) colors[i] = b.GetPixel(7, 58 - 6 * i);
				return colors;
			}
		}

		private static ColorSection Section(double start, double stop, Color color)
		{
			ColorSection s = new ColorSection();
			s.Start = start;
			s.Stop = stop;
			s.Color = color;
			return s;
		}

		[Fact]
		public void LedBarLightsItsSegmentsUpToTheValueInTheirSectionColourAndFollowsRotationAndAutoSize()
		{
			using (TestLicense.For(typeof(LedBar)))
			{
				LedBar bar = NewBar();
				// AutoSize gives 10 + 2 × 2 = 14 wide and 10 × 4 + 9 × 2 + 2 × 2 = 62 high.
				Assert.Equal(new Size(14, 62), bar.Size);
				bar.ColorSections.Add(Section(45, 100, Color.Red));
				bar.Value.AsDouble = 70;

				Color[] seg = Segments(bar);
				// At 70 with red from 45 up, segments 0 to 4 (values 0 to 40) are lit lime, 5 and
				// 6 (50, 60) are lit red, and 7 to 9 show red's off colour; segment 7's value
				// equals 70 and so stays off.
				for (int i = 0; i < 10; i++)
					Assert.Equal((i < 5 ? Color.Lime : i < 7 ? Color.Red : RedOff).ToArgb(), seg[i].ToArgb());
				using (Bitmap b = TestUi.Paint(bar))
				{
					// Column 0 is the outline, and y = 55 falls in the gap between segments 0 and
					// 1, showing the back colour.
					Assert.Equal(Color.Black.ToArgb(), b.GetPixel(0, 30).ToArgb());
					Assert.Equal(bar.BackColor.ToArgb(), b.GetPixel(7, 55).ToArgb());
				}

				bar.Rotation = RotationQuad.Rotate90;
				// Rotating by 90 swaps width and height and lays segment 0 at the left, 6 pixels
				// further per segment.
				Assert.Equal(new Size(62, 14), bar.Size);
				using (Bitmap b = TestUi.Paint(bar))
				{
					Assert.Equal(Color.Lime.ToArgb(), b.GetPixel(4, 7).ToArgb());
					Assert.Equal(RedOff.ToArgb(), b.GetPixel(4 + 6 * 9, 7).ToArgb());
				}

				bar.Segments.CountDesired = 5;
				// Five segments give 5 × 4 + 4 × 2 + 4 = 32.
				Assert.Equal(new Size(32, 14), bar.Size);
			}
		}

		[Fact]
		public void LedSpiralLightsItsSegmentsClockwiseUpToTheValueInTheirSectionColourAndFollowsRotationAndAutoSize()
		{
			using (TestLicense.For(typeof(LedSpiral)))
			{
				LedSpiral spiral = new LedSpiral();
				Assert.Equal(new Size(92, 92), spiral.Size);
				// Quadrants of the 92-pixel square, with a 4-pixel gap between them.
				Rectangle upperLeft = new Rectangle(0, 0, 44, 44), upperRight = new Rectangle(48, 0, 44, 44);
				Rectangle lowerRight = new Rectangle(48, 48, 44, 44), lowerLeft = new Rectangle(0, 48, 44, 44);

				// from 9 o'clock clockwise: a quarter lights the upper left
				spiral.Value.AsDouble = 25;
				using (Bitmap b = TestUi.Paint(spiral))
				{
					Assert.True(Count(b, Color.Lime, upperLeft) > 100);
					Assert.Equal(0, Count(b, Color.Lime, upperRight));
					Assert.True(Count(b, Off, upperRight) > 100);
				}

				spiral.ColorSections.Add(Section(50, 100, Color.Red));
				// Red from 50: at 70 the second quarter is lit lime, the third is lit red, and the
				// last quarter shows red's off colour.
				spiral.Value.AsDouble = 70;
				using (Bitmap b = TestUi.Paint(spiral))
				{
					Assert.True(Count(b, Color.Lime, upperRight) > 100);
					Assert.True(Count(b, Color.Red, lowerRight) > 100);
					Assert.Equal(0, Count(b, Color.Red, lowerLeft));
					Assert.True(Count(b, RedOff, lowerLeft) > 100);
				}

				spiral.Value.AsDouble = 25;
				// Rotate90 moves the start from 9 o'clock to 12, so the first quarter now lights
				// the upper right.
				spiral.Rotation = RotationQuad.Rotate90;
				using (Bitmap b = TestUi.Paint(spiral))
				{
					Assert.Equal(0, Count(b, Color.Lime, upperLeft));
					Assert.True(Count(b, Color.Lime, upperRight) > 100);
				}

				spiral.Segments.Width = 20;
				// Wider segments enlarge the auto size, and a smaller inner radius shrinks it.
				Assert.Equal(new Size(102, 102), spiral.Size);
				spiral.InnerRadius = 20;
				Assert.Equal(new Size(82, 82), spiral.Size);
			}
		}

		[Fact]
		public void EditorsWriteChangedSegmentsBackOnOkAndChangeNothingOnCancel()
		{
			using (TestLicense.For(typeof(LedBar)))
			{
				LedBar bar = NewBar();
				LedBarUITypeEditor editor = new LedBarUITypeEditor();
				// Cancel (false) leaves count and height untouched; OK (true) writes the count
				// back, and AutoSize then sets the height to 32.
				TestUi.Edit(editor, bar, f => TestUi.Find<NumericUpDown>(f, "CountDesiredNumericUpDown").Value = 5, false);
				Assert.Equal(10, bar.Segments.CountDesired);
				Assert.Equal(62, bar.Height);

				TestUi.Edit(editor, bar, f => TestUi.Find<NumericUpDown>(f, "CountDesiredNumericUpDown").Value = 5, true);
				Assert.Equal(5, bar.Segments.CountDesired);
				Assert.Equal(32, bar.Height);
			}
			using (TestLicense.For(typeof(LedSpiral)))
			{
				LedSpiral spiral = new LedSpiral();
				LedSpiralUITypeEditor editor = new LedSpiralUITypeEditor();
				TestUi.Edit(editor, spiral, f => TestUi.Find<ComboBox>(f, "StyleComboBox").SelectedIndex = (int)SegmentsLedStyle.Rectangle, false);
				// Circular is the spiral's default style.
				Assert.Equal(SegmentsLedStyle.Circular, spiral.Segments.Style);

				TestUi.Edit(editor, spiral, f => TestUi.Find<ComboBox>(f, "StyleComboBox").SelectedIndex = (int)SegmentsLedStyle.Rectangle, true);
				Assert.Equal(SegmentsLedStyle.Rectangle, spiral.Segments.Style);
			}
		}

		[Fact]
		public void ASegmentIsLitWhenItsValueLiesBelowTheValueSoNoneAtMinAndAllAtMax()
		{
			using (TestLicense.For(typeof(LedBar)))
			{
				LedBar bar = NewBar();
				Func<double, string> lit = v =>
				{
					bar.Value.AsDouble = v;
					return string.Concat(Array.ConvertAll(Segments(bar), c => c.ToArgb() == Color.Lime.ToArgb() ? "1" : c.ToArgb() == Off.ToArgb() ? "0" : "?"));
				};
				// A segment lights when its value 10 i is strictly below the value: 30 lights 0,
				// 10 and 20, 30.5 also lights 30, and 100 lights all ten.
				Assert.Equal("0000000000", lit(0));
				Assert.Equal("1110000000", lit(30));
				Assert.Equal("1111000000", lit(30.5));
				Assert.Equal("1111111111", lit(100));

				bar.ScaleRange.Reverse = true;
				// Reverse fills from the top, so the upper four segments light.
				Assert.Equal("0000001111", lit(30.5));

				bar.Segments.ShowOffSegments = false;
				// With ShowOffSegments off, an unlit segment shows the back colour.
				Assert.Equal(bar.BackColor.ToArgb(), Segments(bar)[0].ToArgb());
			}
			using (TestLicense.For(typeof(LedSpiral)))
			{
				LedSpiral spiral = new LedSpiral();
				spiral.ScaleRange.Min = 50;
				// A value at Min lights nothing; at 150 the test expects every segment lit, with
				// no off colour left.
				spiral.Value.AsDouble = 50;
				using (Bitmap b = TestUi.Paint(spiral))
					Assert.Equal(0, Count(b, Color.Lime, new Rectangle(0, 0, 92, 92)));
				spiral.Value.AsDouble = 150;
				using (Bitmap b = TestUi.Paint(spiral))
					Assert.Equal(0, Count(b, Off, new Rectangle(0, 0, 92, 92)));
			}
		}
	}
}
