/*
 * Unit tests for the leaf helpers: number and date text formatting, integer text in four bases,
 * the angular value-to-angle mapping, outline and bevel painting onto a bitmap, and choosing a
 * colour from colour sections. Each test builds the helper directly, sets its properties and
 * checks the text, value, angle, pixel or colour it returns.
 */
using System;
using System.Drawing;
using Solvonex.Classes;
using Solvonex.Types;
using Xunit;

namespace Solvonex.Tests
{
	public class LeafTests
	{
		[Fact]
		public void TextFormatDoubleAllWritesNumbersToTheirPrecisionAndDatesWithTheirFormatFollowedByUnits()
		{
			TextFormatDoubleAll f = new TextFormatDoubleAll();
			f.Precision = 2;
			f.UnitsText = " V";
			f.PrecisionStyle = PrecisionStyle.FixedDecimalPoints;
			// With two fixed decimals 3.14159 rounds to 3.14, and zero still shows both decimals.
			Assert.Equal("3.14 V", f.GetText(3.14159));
			Assert.Equal("-2.50 V", f.GetText(-2.5));
			Assert.Equal("0.00 V", f.GetText(0));

			// Precision 2 now counts significant digits: 3.14159 gives 3.1, -1234 gives -1200,
			// 0.001234 gives 0.0012 and 9.99 rounds up to 10, while zero shows as a bare 0.
			f.PrecisionStyle = PrecisionStyle.Precision;
			Assert.Equal("3.1 V", f.GetText(3.14159));
			Assert.Equal("-1200 V", f.GetText(-1234));
			Assert.Equal("0.0012 V", f.GetText(0.001234));
			Assert.Equal("10 V", f.GetText(9.99));
			Assert.Equal("0 V", f.GetText(0));

			f.Style = TextFormatDoubleStyle.DateTime;
			f.DateTimeFormat = "HH:mm:ss";
			f.UnitsText = "";
			// In DateTime style the value is read as days, so 0.25 is six hours past midnight; for
			// -1.75 the test expects the 0.75 fraction to count forward from midnight, giving
			// 18:00.
			Assert.Equal("06:00:00", f.GetText(0.25));
			Assert.Equal("00:00:00", f.GetText(0));
			Assert.Equal("18:00:00", f.GetText(-1.75));
		}

		[Fact]
		public void TextFormatIntegerWritesAndReadsBackEachBase()
		{
			TextFormatInteger f = new TextFormatInteger();
			foreach (TextFormatIntegerStyle style in new[] { TextFormatIntegerStyle.Decimal, TextFormatIntegerStyle.Hexidecimal, TextFormatIntegerStyle.Binary, TextFormatIntegerStyle.Octal })
			{
				f.Style = style;
				foreach (long v in new long[] { 0, 45, -45 })
				{
					// Round trip in every base, zero and negative values included, so GetValue
					// must accept whatever GetText writes.
					Assert.Equal(v, f.GetValue(f.GetText(v)));
				}
			}
			f.Style = TextFormatIntegerStyle.Hexidecimal;
			// Hex output is upper case while parsing accepts lower case; a negative binary value
			// is a minus sign before the digits of its magnitude.
			Assert.Equal("2D", f.GetText(45));
			Assert.Equal(45, f.GetValue("2d"));
			f.Style = TextFormatIntegerStyle.Binary;
			Assert.Equal("-101101", f.GetText(-45));
			f.Style = TextFormatIntegerStyle.Octal;
			// FixedLength pads with zeros to four characters, and in decimal the minus sign takes
			// one of the four, so -45 becomes -045.
			f.FixedLength = 4;
			Assert.Equal("0055", f.GetText(45));
			Assert.Equal("0000", f.GetText(0));
			f.Style = TextFormatIntegerStyle.Decimal;
			Assert.Equal("-045", f.GetText(-45));

			// The static overload puts the sign after space padding but before zero padding, and a
			// value wider than the length is written in full rather than cut.
			Assert.Equal("  2D", TextFormatInteger.ToString(45, TextFormatIntegerStyle.HEXADECIMAL_UPPER, 4, LeadingStyle.Spaces));
			Assert.Equal("-002", TextFormatInteger.ToString(-2, TextFormatIntegerStyle.Decimal, 4, LeadingStyle.Zeros));
			Assert.Equal("  -2", TextFormatInteger.ToString(-2, TextFormatIntegerStyle.Decimal, 4, LeadingStyle.Spaces));
			Assert.Equal("12345", TextFormatInteger.ToString(12345, TextFormatIntegerStyle.Decimal, 3, LeadingStyle.Zeros));
		}

		[Fact]
		public void ScaleRangeAngularTurnsClockwiseFromAngleMinAndAngleToValueIsItsInverse()
		{
			ScaleRangeAngular r = new ScaleRangeAngular();
			r.Min = 0;
			r.Span = 100;
			r.AngleMin = 225;
			r.AngleSpan = 270;
			// Angles grow anticlockwise, so the value turns clockwise from AngleMin: 50 is 225 -
			// 270 / 2 = 90 degrees and 100 is 225 - 270 = -45.
			Assert.Equal(225, r.ValueToAngle(0), 6);
			Assert.Equal(90, r.ValueToAngle(50), 6);
			Assert.Equal(-45, r.ValueToAngle(100), 6);
			foreach (double v in new double[] { 0, 10, 50, 99, 100 })
			{
				Assert.Equal(v, r.AngleToValue(r.ValueToAngle(v)), 6);
			}
			Assert.Equal(100, r.AngleToValue(315), 6);   // 4:30 written as 315 rather than -45
			Assert.True(r.AngleToValue(300) > 100);     // in the gap, nearer the Max end
			Assert.True(r.AngleToValue(250) < 0);       // in the gap, nearer the Min end

			// With Reverse the ends swap, and adding two full turns before converting back must
			// not change the value.
			r.Reverse = true;
			Assert.Equal(225, r.ValueToAngle(100), 6);
			Assert.Equal(-45, r.ValueToAngle(0), 6);
			foreach (double v in new double[] { 0, 25, 100 })
			{
				Assert.Equal(v, r.AngleToValue(r.ValueToAngle(v) + 720), 6);
			}
		}

		[Fact]
		public void OutlineFramesTheRectangleFromOutsideAndBevelLightsItsTopLeftEdge()
		{
			using (Bitmap bmp = new Bitmap(40, 40))
			using (Graphics g = Graphics.FromImage(bmp))
			using (PaintArgs p = new PaintArgs(g, new Rectangle(10, 10, 20, 20), Color.Gray))
			{
				g.Clear(Color.White);
				Outline outline = new Outline();
				outline.Color = Color.Black;
				outline.Thickness = 3;
				// A thickness of 3 is drawn outside the 20 by 20 rectangle, covering columns 7 to
				// 9 and rows 30 to 32, so column 6 and the interior stay white.
				outline.Draw(p);
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(8, 20).ToArgb());
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(20, 31).ToArgb());
				Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(6, 20).ToArgb());
				Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(20, 20).ToArgb());

				Bevel bevel = new Bevel();
				bevel.Visible = true;
				bevel.Thickness = 2;
				bevel.Style = BevelStyle.Raised;
				((IBevel)bevel).DrawRange(p, Color.Gray, System.Windows.Forms.Orientation.Vertical);
				// A raised bevel lightens the top edge and darkens the right edge, and DrawRange
				// also fills the interior with the given colour.
				Assert.Equal(PaintArgs.Lighten3(Color.Gray).ToArgb(), bmp.GetPixel(20, 10).ToArgb());
				Assert.Equal(PaintArgs.Darken4(Color.Gray).ToArgb(), bmp.GetPixel(29, 20).ToArgb());
				Assert.Equal(Color.Gray.ToArgb(), bmp.GetPixel(20, 20).ToArgb());

				bevel.Style = BevelStyle.Lowered;
				((IBevel)bevel).Draw(p, Color.Gray, System.Windows.Forms.Orientation.Vertical);
				// Lowered reverses the shading, so the top edge is now darkened.
				Assert.Equal(PaintArgs.Darken4(Color.Gray).ToArgb(), bmp.GetPixel(20, 10).ToArgb());
				// Drawing must leave the paint arguments' rectangle as it found it.
				Assert.Equal(p.DrawRectangle, new RectangleF(10, 10, 20, 20));

				p.Color = Color.Red;
				p.Inflate(-2, -2);
				// Reset restores the rectangle given at construction and clears the colour to
				// empty, not back to the gray it was built with.
				p.Reset();
				Assert.Equal(p.DrawRectangle, new RectangleF(10, 10, 20, 20));
				Assert.True(p.Color.IsEmpty);
			}
		}

		[Fact]
		public void ColorSectionCollectionGivesTheColourOfTheSectionHoldingTheValue()
		{
			ColorSectionCollection sections = new ColorSectionCollection(null);
			ColorSection red = new ColorSection();
			red.Start = 80;
			red.Stop = 100;
			red.Color = Color.Red;
			ColorSection yellow = new ColorSection();
			yellow.Start = 60;
			yellow.Stop = 40;
			yellow.Color = Color.Yellow;
			sections.Add(red);
			sections.Add(yellow);

			// Stop may lie below Start, as for yellow, and 100 still counts as inside red; a value
			// in no section, such as 70 or -5, gets the default colour passed in.
			Assert.Equal(Color.Red, sections.GetColor(90, Color.Lime));
			Assert.Equal(Color.Red, sections.GetColor(100, Color.Lime));
			Assert.Equal(Color.Yellow, sections.GetColor(50, Color.Lime));
			Assert.Equal(Color.Lime, sections.GetColor(70, Color.Lime));
			Assert.Equal(Color.Lime, sections.GetColor(-5, Color.Lime));

			// An invisible section is skipped, and Reset removes every section.
			red.Visible = false;
			Assert.Equal(Color.Lime, sections.GetColor(90, Color.Lime));
			sections.Reset();
			Assert.Empty(sections);
		}
	}
}
