/*
 * Tests the seven-segment displays by painting them and reading the picture back into text with
 * Shown, then comparing against the expected digits, signs, separators and over- or under-range
 * marks. Shown splits the bitmap into runs of columns holding segments, treats narrow runs as ':'
 * or '.', and otherwise probes seven regions for lit pixels to build a segment-letter string
 * looked up in Segments. The remaining tests cover each display's formatting options, the segment
 * editor's OK and Cancel, and every character Segment7 draws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Design;
using Solvonex.Instrumentation.Standard;
using Solvonex.Types;
using Xunit;

namespace Solvonex.Tests
{
	public class SevenSegmentTests
	{
		#region Reading the segments off the painting

		/// <summary>
		/// Lit segment letters for the entry of Characters at the same index; an unlisted pattern
		/// reads as '?'.
		/// </summary>
		private static readonly string[] Segments = { "abcdef", "bc", "abdeg", "abcdg", "bcfg", "acdfg", "acdefg", "abc", "abcdefg", "abcdfg",
			"abcefg", "cdefg", "adef", "bcdeg", "adefg", "aefg", "g", "", "deg", "cdg" };
		private const string Characters = "0123456789AbCdEF- <>";

		/// <summary>
		/// Bright green is a lit segment and dim green an off one; the white background matches
		/// neither.
		/// </summary>
		private static bool On(Color c) { return c.G > 200 && c.R < 100 && c.B < 100; }
		private static bool Off(Color c) { return c.G > 50 && c.G < 110 && c.R < 40 && c.B < 40; }

		private static bool Any(Bitmap b, int x0, int x1, int y0, int y1, Func<Color, bool> test)
		{
			for (int x = x0; x < x1; x++)
				for (int y = y0; y < y1; y++)
					if (test(b.GetPixel(x, y))) return true;
			return false;
		}

		/// <summary>
		/// What a painting shows: each run of columns holding segments (lit or off) is a character; a narrow run
		/// is a separator, ':' or '.' by the count of its lit dots
		/// </summary>
		private static string Shown(Bitmap b)
		{
			Func<Color, bool> segment = c => On(c) || Off(c);
			StringBuilder s = new StringBuilder();
			int start = -1;
			// Running to x = Width, one past the last column, closes a run that touches the right
			// edge.
			for (int x = 0; x <= b.Width; x++)
			{
				bool used = x < b.Width && Any(b, x, x + 1, 0, b.Height, segment);
				if (used && start < 0) start = x;
				if (used || start < 0) continue;
				// cx is the run's centre column; y0 and y1 are then trimmed to the first and last
				// rows holding segments, so the probes scale with the character's own height.
				int y0 = 0, y1 = b.Height, cx = (start + x) / 2;
				while (!Any(b, start, x, y0, y0 + 1, segment)) y0++;
				while (!Any(b, start, x, y1 - 1, y1, segment)) y1--;
				int h = y1 - y0;
				// A run narrower than a quarter of the bitmap height is a separator; two lit runs
				// down its centre column make ':'.
				if ((x - start) * 4 < b.Height)
				{
					int runs = 0;
					for (int y = y0; y < y1; y++)
						if (On(b.GetPixel(cx, y)) && !On(b.GetPixel(cx, y - 1))) runs++;
					s.Append(runs == 2 ? ':' : '.');
				}
				else
				{
					string lit = "";
					// a, g and d are probed in the centre column in the top, middle and bottom
					// thirds; b and c in the right half and f and e in the left half, at a quarter
					// and three quarters of the height.
					if (Any(b, cx, cx + 1, y0, y0 + h / 3, On)) lit += "a";
					if (Any(b, cx, x, y0 + h / 4, y0 + h / 4 + 1, On)) lit += "b";
					if (Any(b, cx, x, y0 + 3 * h / 4, y0 + 3 * h / 4 + 1, On)) lit += "c";
					if (Any(b, cx, cx + 1, y0 + 2 * h / 3, y1, On)) lit += "d";
					if (Any(b, start, cx, y0 + 3 * h / 4, y0 + 3 * h / 4 + 1, On)) lit += "e";
					if (Any(b, start, cx, y0 + h / 4, y0 + h / 4 + 1, On)) lit += "f";
					if (Any(b, cx, cx + 1, y0 + h / 3, y0 + 2 * h / 3, On)) lit += "g";
					int i = Array.IndexOf(Segments, lit);
					s.Append(i < 0 ? '?' : Characters[i]);
				}
				start = -1;
			}
			return s.ToString();
		}

		private static string Shown(Control c) { return Shown(TestUi.Paint(c)); }

		#endregion

		[Fact]
		public void IntegerShowsItsDigitsWithLeadingStyleSignAndOverRange()
		{
			using (TestLicense.For(typeof(SevenSegmentInteger)))
			{
				SevenSegmentInteger d = new SevenSegmentInteger();
				d.Value.AsLong = 42;
				// Six digits plus a sign slot that stays blank for a positive value, with zeros
				// leading by default.
				Assert.Equal(" 00042", Shown(d));
				d.DigitLeadingStyle = LeadingStyle.Spaces;
				d.Value.AsLong = -42;
				// With spaces leading, the sign stays in its slot at the left, away from the
				// digits.
				Assert.Equal("-   42", Shown(d));
				d.ShowSign = false;
				d.DigitCount = 3;
				Assert.Equal(" 42", Shown(d));
				d.Value.AsLong = 1234;
				// 1234 needs four digits where three are shown, so each place shows the over-range
				// mark.
				Assert.Equal(">>>", Shown(d));
			}
		}

		[Fact]
		public void HexadecimalShowsItsValueInBaseSixteen()
		{
			using (TestLicense.For(typeof(SevenSegmentHexadecimal)))
			{
				SevenSegmentHexadecimal d = new SevenSegmentHexadecimal();
				d.Value.AsLong = 0xBCDE;
				// Hex shows no separate sign slot: b and d are lower case, a negative value spends
				// a digit on its sign, and -0xABCDEF needs seven characters, so it shows under
				// range.
				Assert.Equal("  bCdE", Shown(d));
				d.DigitLeadingStyle = LeadingStyle.Zeros;
				d.Value.AsLong = 0xAF;
				Assert.Equal("0000AF", Shown(d));
				d.Value.AsLong = -0xAF;
				Assert.Equal("-000AF", Shown(d));
				d.Value.AsLong = -0xABCDEF;
				Assert.Equal("<<<<<<", Shown(d));
			}
		}

		[Fact]
		public void BinaryShowsItsValueInBaseTwo()
		{
			using (TestLicense.For(typeof(SevenSegmentBinary)))
			{
				SevenSegmentBinary d = new SevenSegmentBinary();
				d.Value.AsLong = 5;
				Assert.Equal("   101", Shown(d));
				d.Value.AsLong = -5;
				// With spaces leading, the minus sign sits next to the digits.
				Assert.Equal("  -101", Shown(d));
				d.Value.AsLong = 5;
				d.DigitLeadingStyle = LeadingStyle.Zeros;
				d.DigitCount = 4;
				Assert.Equal("0101", Shown(d));
				d.Value.AsLong = 16;
				// 16 needs five binary digits and -8 needs a sign plus four, so both overflow four
				// places.
				Assert.Equal(">>>>", Shown(d));
				d.Value.AsLong = -8;
				Assert.Equal("<<<<", Shown(d));
			}
		}

		[Fact]
		public void AnalogShowsADoubleWithItsPrecisionAndDecimalPoint()
		{
			using (TestLicense.For(typeof(SevenSegmentAnalog)))
			{
				SevenSegmentAnalog d = new SevenSegmentAnalog();
				d.Segment.Size = 3;
				d.DigitSpacing = 8;
				d.Value.AsDouble = -3.14159;
				d.Precision = 2;
				// Precision 2 rounds -3.14159 to 3.14, with the sign in the left slot and the
				// decimal point after the units digit.
				Assert.Equal("-  3.14", Shown(d));
				d.Value.AsDouble = 7.5;
				d.Precision = 1;
				d.DigitLeadingStyle = LeadingStyle.Zeros;
				// Zero leading keeps a blank sign slot for a positive value.
				Assert.Equal(" 0007.5", Shown(d));
			}
		}

		[Fact]
		public void CharacterShowsTheCharacterSetWithItsOffSegments()
		{
			using (TestLicense.For(typeof(SevenSegmentCharacter)))
			{
				SevenSegmentCharacter d = new SevenSegmentCharacter();
				d.Segment.Size = 3;
				d.Value = Segment7Character.LetterF;
				Bitmap b = TestUi.Paint(d);
				Assert.Equal("F", Shown(b));
				// Off segments appear in the dim colour until ShowOffSegments is turned off.
				Assert.True(Any(b, 0, b.Width, 0, b.Height, Off));

				d.Segment.ShowOffSegments = false;
				Assert.False(Any(TestUi.Paint(d), 0, d.Width, 0, d.Height, Off));
			}
		}

		[Fact]
		public void ClockShowsTheTimeIn12Or24HoursWithTheBlocksSet()
		{
			using (TestLicense.For(typeof(SevenSegmentClock)))
			{
				SevenSegmentClock d = new SevenSegmentClock();
				d.DigitSpacing = 4;
				d.Value.AsDateTime = new DateTime(2024, 5, 6, 15, 7, 9, 250);
				// 15:07 reads as 03 in the default 12-hour style.
				Assert.Equal("03:07:09", Shown(d));
				d.HourStyle = ClockHourStyle.Hours24;
				Assert.Equal("15:07:09", Shown(d));
				d.ShowSeconds = false;
				Assert.Equal("15:07", Shown(d));
				d.ShowHours = false;
				d.ShowSeconds = true;
				d.ShowMilliseconds = true;
				// Without hours the minutes lead, and milliseconds follow the seconds after a
				// decimal point.
				Assert.Equal("07:09.250", Shown(d));
				d.ShowHours = true;
				d.HourStyle = ClockHourStyle.Hours12;
				d.Value.AsDateTime = new DateTime(2024, 5, 6, 0, 30, 0);
				// Midnight shows as 12 in 12-hour style, and milliseconds stay shown from the step
				// above.
				Assert.Equal("12:30:00.000", Shown(d));
			}
		}

		[Fact]
		public void SegmentEditorOkWritesBackAndCancelChangesNothing()
		{
			using (TestLicense.For(typeof(SevenSegmentInteger)))
			{
				SevenSegmentInteger d = new SevenSegmentInteger();
				SevenSegmentIntegerUITypeEditor editor = new SevenSegmentIntegerUITypeEditor();

				TestUi.Edit(editor, d, f => TestUi.Find<NumericUpDown>(f, "SeparationNumericUpDown").Value = 3, false);
				// Cancel keeps the default separation of 1.
				Assert.Equal(1, d.Segment.Separation);

				TestUi.Edit(editor, d, f => TestUi.Find<NumericUpDown>(f, "SeparationNumericUpDown").Value = 3, true);
				Assert.Equal(3, d.Segment.Separation);
			}
		}

		[Fact]
		public void EachCharacterLightsItsSegments()
		{
			Segment7 segment = new Segment7();
			string expected = "0123456789" + "0.1.2.3.4.5.6.7.8.9." + "AbCdEF- <>" + ":.";
			StringBuilder shown = new StringBuilder();
			// Walks the character values in order, so the expected string follows their declared
			// order: plain digits, digits with a point, letters and symbols, then the two
			// separators.
			for (Segment7Character c = Segment7Character.ZeroNoDP; c <= Segment7Character.Seperator3; c++)
			{
				using (Bitmap b = new Bitmap(80, 110))
				using (Graphics g = Graphics.FromImage(b))
				{
					g.Clear(Color.White);
					// Each character is drawn into a 70 by 100 cell inside a 5-pixel white margin.
					using (PaintArgs p = new PaintArgs(g, new Rectangle(5, 5, 70, 100), Color.White))
						segment.Draw(p, c);
					shown.Append(Shown(b));
				}
			}
			Assert.Equal(expected, shown.ToString());

			// ConvertChar maps a character it has no shape for, such as '+', to Blank, and '.' to
			// the separator drawn as a single dot.
			Assert.Equal(Segment7Character.LetterB, segment.ConvertChar('b'));
			Assert.Equal(Segment7Character.LetterF, segment.ConvertChar('F'));
			Assert.Equal(Segment7Character.Blank, segment.ConvertChar('+'));
			Assert.Equal(Segment7Character.Seperator3, segment.ConvertChar('.'));
		}
	}
}
