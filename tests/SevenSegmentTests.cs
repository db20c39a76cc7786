using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Solvonex.Classes;
using Solvonex.Types;
using Xunit;

namespace Solvonex.Tests
{
	public class SevenSegmentTests
	{
		#region Reading the segments off the painting

		private static readonly string[] Segments = { "abcdef", "bc", "abdeg", "abcdg", "bcfg", "acdfg", "acdefg", "abc", "abcdefg", "abcdfg",
			"abcefg", "cdefg", "adef", "bcdeg", "adefg", "aefg", "g", "", "deg", "cdg" };
		private const string Characters = "0123456789AbCdEF- <>";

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
			for (int x = 0; x <= b.Width; x++)
			{
				bool used = x < b.Width && Any(b, x, x + 1, 0, b.Height, segment);
				if (used && start < 0) start = x;
				if (used || start < 0) continue;
				int y0 = 0, y1 = b.Height, cx = (start + x) / 2;
				while (!Any(b, start, x, y0, y0 + 1, segment)) y0++;
				while (!Any(b, start, x, y1 - 1, y1, segment)) y1--;
				int h = y1 - y0;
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

		#endregion

		[Fact]
		public void EachCharacterLightsItsSegments()
		{
			Segment7 segment = new Segment7();
			string expected = "0123456789" + "0.1.2.3.4.5.6.7.8.9." + "AbCdEF- <>" + ":.";
			StringBuilder shown = new StringBuilder();
			for (Segment7Character c = Segment7Character.ZeroNoDP; c <= Segment7Character.Seperator3; c++)
			{
				using (Bitmap b = new Bitmap(80, 110))
				using (Graphics g = Graphics.FromImage(b))
				{
					g.Clear(Color.White);
					using (PaintArgs p = new PaintArgs(g, new Rectangle(5, 5, 70, 100), Color.White))
						segment.Draw(p, c);
					shown.Append(Shown(b));
				}
			}
			Assert.Equal(expected, shown.ToString());

			Assert.Equal(Segment7Character.LetterB, segment.ConvertChar('b'));
			Assert.Equal(Segment7Character.LetterF, segment.ConvertChar('F'));
			Assert.Equal(Segment7Character.Blank, segment.ConvertChar('+'));
			Assert.Equal(Segment7Character.Seperator3, segment.ConvertChar('.'));
		}
	}
}
