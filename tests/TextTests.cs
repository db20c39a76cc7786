/*
 * Checks Label, Led, SwitchLed and the three display controls by painting them through TestUi and
 * inspecting pixels. It also checks a LabelUITypeEditor round trip with OK and with Cancel.
 * Numeric displays are compared pixel for pixel against a DisplayString showing the expected text,
 * so formatting is tested through what is drawn. Smoothed text is matched with a loose channel
 * distance, and lamp fills with exact ARGB.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Design;
using Solvonex.Instrumentation.Standard;
using Solvonex.Types;
using Xunit;
using Label = Solvonex.Instrumentation.Standard.Label;

namespace Solvonex.Tests
{
	public class TextTests
	{
		private static bool Near(Color a, Color b)
		{
			// With this wide threshold, red matches (200,40,30), since 55+40+30 is 125, but never
			// blue, since 255+255 is 510.
			return Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B) < 150;
		}

		// Pixels near the colour, and their mean position
		private static int Count(Bitmap b, Color c, out PointF mean)
		{
			int n = 0; float x = 0, y = 0;
			for (int i = 0; i < b.Width; i++)
				for (int j = 0; j < b.Height; j++)
					if (Near(b.GetPixel(i, j), c)) { n++; x += i; y += j; }
			// With no matching pixels the mean is PointF.Empty, which avoids dividing by zero.
			mean = n == 0 ? PointF.Empty : new PointF(x / n, y / n);
			return n;
		}

		private static int Count(Control control, Color c)
		{
			PointF mean;
			using (Bitmap b = TestUi.Paint(control)) return Count(b, c, out mean);
		}

		/// <summary>
		/// Gives the label a design-time site for LabelDesigner. It reports DesignMode true and
		/// offers no services or container.
		/// </summary>
		private sealed class Site : System.ComponentModel.ISite
		{
			private readonly System.ComponentModel.IComponent m_Component;
			public Site(System.ComponentModel.IComponent component) { m_Component = component; }
			public System.ComponentModel.IComponent Component { get { return m_Component; } }
			public System.ComponentModel.IContainer Container { get { return null; } }
			public bool DesignMode { get { return true; } }
			public string Name { get; set; }
			public object GetService(Type serviceType) { return null; }
		}

		[Fact]
		public void LabelShowsItsTextWithItsShadowAndAClickFocusesItsFocusControl()
		{
			using (TestLicense.For(typeof(Label)))
			using (Form form = new Form())
			{
				Label label = new Label();
				TextBox box = new TextBox();
				box.Location = new Point(150, 40);
				form.Controls.Add(box);
				form.Controls.Add(label);
				label.Font = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold);
				label.Text = "HHH";
				label.ForeColor = Color.Red;
				label.TextShadow.Color = Color.Blue;
				label.TextShadow.Style = ShadowStyle.LowerRight;
				label.TextShadow.Offset = 3;
				label.AutoSize = true;

				PointF text, shadow;
				using (Bitmap b = TestUi.Paint(label))
				{
					Assert.True(Count(b, Color.Red, out text) > 20);
					Assert.True(Count(b, Color.Blue, out shadow) > 20);
				}
				// A LowerRight shadow offset by 3 puts the mean of the blue pixels right of and
				// below the mean of the red ones.
				Assert.True(shadow.X > text.X && shadow.Y > text.Y);
				Assert.True(label.Width > 40 && label.Height > 20);

				label.FocusControl = box;
				// Setting FocusControl moves the label so that its right edge sits 7 px left of
				// the box.
				Assert.Equal(box.Left - 7, label.Right);
				// The form is shown so that the box can take focus when the label is clicked.
				form.Show();
				TestUi.Click(label, 5, 5);
				Assert.True(box.Focused);

				label.Site = new Site(label);
				LabelDesigner designer = new LabelDesigner();
				designer.Initialize(label);
				// Verb index 4 places the label 7 px below the box, with their left edges aligned;
				// this depends on the designer's verb order.
				designer.Verbs[4].Invoke();
				Assert.Equal(box.Bottom + 7, label.Top);
				Assert.Equal(box.Left, label.Left);
			}
		}

		// True when both controls draw the same pixels inside their borders, matched at their centres
		private static bool SameInside(ControlBase a, ControlBase b)
		{
			using (Bitmap x = TestUi.Paint(a))
			using (Bitmap y = TestUi.Paint(b))
			{
				Rectangle r = a.InnerRectangle, q = b.InnerRectangle;
				int w = Math.Min(r.Width, q.Width), h = Math.Min(r.Height, q.Height);
				// Centres a common window in each inner rectangle. For example, inner widths 100
				// and 90 give w 90, dx = r.Left + 5 and ex = q.Left.
				int dx = r.Left + (r.Width - w) / 2, dy = r.Top + (r.Height - h) / 2;
				int ex = q.Left + (q.Width - w) / 2, ey = q.Top + (q.Height - h) / 2;
				for (int i = 0; i < w; i++)
					for (int j = 0; j < h; j++)
						if (x.GetPixel(dx + i, dy + j) != y.GetPixel(ex + i, ey + j)) return false;
			}
			return true;
		}

		private static DisplayString Showing(string text)
		{
			// Only construction runs under the licence context; the returned display is painted
			// after the context is restored.
			using (TestLicense.For(typeof(DisplayString)))
			{
				DisplayString display = new DisplayString();
				display.Value.AsString = text;
				return display;
			}
		}

		[Fact]
		public void LedDrawsItsActiveAndInactiveColourInItsShapeAndRaisesValueChanged()
		{
			using (TestLicense.For(typeof(Led)))
			{
				Led led = new Led();
				int changed = 0;
				led.ValueChanged += delegate(object s, ValueBooleanEventArgs e) { changed++; };
				led.Value.AsBoolean = true;
				Assert.Equal(1, changed);
				using (Bitmap b = TestUi.Paint(led))
				{
					// (16,16) and (21,21) fall inside the lamp, while the (6,6) corner lies
					// outside its shape.
					Assert.Equal(Color.Lime.ToArgb(), b.GetPixel(16, 16).ToArgb());
					Assert.Equal(Color.Lime.ToArgb(), b.GetPixel(21, 21).ToArgb());
					Assert.NotEqual(Color.Lime.ToArgb(), b.GetPixel(6, 6).ToArgb());
				}
				led.Value.AsBoolean = false;
				Assert.Equal(2, changed);
				using (Bitmap b = TestUi.Paint(led))
					Assert.Equal(PaintArgs.ToOffColor(Color.Lime).ToArgb(), b.GetPixel(16, 16).ToArgb());
			}
		}

		[Fact]
		public void SwitchLedTogglesOnAClickAndOnSpaceRaisingBothEventsAndItsLampFollows()
		{
			using (TestLicense.For(typeof(SwitchLed)))
			{
				SwitchLed sw = new SwitchLed();
				int before = 0, changed = 0;
				sw.ValueBeforeChange += delegate(object s, ValueBooleanEventArgs e) { before++; };
				sw.ValueChanged += delegate(object s, ValueBooleanEventArgs e) { changed++; };
				// Samples the lamp horizontally centred and 12 px above the bottom edge.
				Func<Color> lamp = () => { using (Bitmap b = TestUi.Paint(sw)) return b.GetPixel(sw.Width / 2, sw.Height - 12); };

				Assert.Equal(PaintArgs.ToOffColor(Color.Lime).ToArgb(), lamp().ToArgb());
				TestUi.Click(sw, 20, 20);
				Assert.True(sw.Value.AsBoolean);
				Assert.Equal(Color.Lime.ToArgb(), lamp().ToArgb());
				TestUi.Key(sw, Keys.Space);
				Assert.False(sw.Value.AsBoolean);
				// Both events fire once per toggle, for the click and for Space.
				Assert.Equal(2, before);
				Assert.Equal(2, changed);
			}
		}

		[Fact]
		public void DisplayDoubleShowsItsValueWithPrecisionAndUnitsAndFollowsANewValue()
		{
			using (TestLicense.For(typeof(DisplayDouble)))
			{
				DisplayDouble display = new DisplayDouble();
				display.TextFormatting.Precision = 2;
				display.TextFormatting.UnitsText = " V";
				display.Value.AsDouble = -3.14159;
				// -3.14159 at precision 2 with units " V" must draw as "-3.14 V", and 12 must draw
				// as "12.00 V".
				Assert.True(SameInside(display, Showing("-3.14 V")));
				display.Value.AsDouble = 12;
				Assert.True(SameInside(display, Showing("12.00 V")));
			}
		}

		[Fact]
		public void DisplayIntegerShowsItsValueInItsStyleWithLeadingZerosAndFollowsANewValue()
		{
			using (TestLicense.For(typeof(DisplayInteger)))
			{
				DisplayInteger display = new DisplayInteger();
				display.Value.AsLong = -42;
				Assert.True(SameInside(display, Showing("-42")));
				display.TextFormatting.Style = TextFormatIntegerStyle.Hexidecimal;
				display.TextFormatting.FixedLength = 4;
				display.Value.AsLong = 255;
				// 255 in hexadecimal is FF, padded with zeros to the fixed length 4.
				Assert.True(SameInside(display, Showing("00FF")));
			}
		}

		[Fact]
		public void DisplayStringShowsItsValueFollowsANewValueAndAutoSizesToItsFont()
		{
			using (TestLicense.For(typeof(DisplayString)))
			{
				DisplayString display = new DisplayString();
				int shown = Count(display, Color.Aqua);
				Assert.True(shown > 10);
				display.Value.AsString = "";
				Assert.Equal(0, Count(display, Color.Aqua));
				display.Value.AsString = "Text Text";
				// The default text draws aqua pixels, an empty string draws none, and longer text
				// draws more.
				Assert.True(Count(display, Color.Aqua) > shown);

				int height = display.Height;
				display.Font = new Font(display.Font.FontFamily, 20);
				// With AutoSize, a 20 pt font makes the control more than 10 px taller.
				Assert.True(display.Height > height + 10);
			}
		}

		[Fact]
		public void EditorOkWritesASettingOfATabBackAndCancelChangesNothing()
		{
			using (TestLicense.For(typeof(Label)))
			{
				Label label = new Label();
				// Sets the index to the enum's value, so the combo's items must follow
				// StringAlignment order. Cancel leaves the Center default.
				Action<Form> act = f => TestUi.Find<ComboBox>(f, "HorizontalStyleComboBox").SelectedIndex = (int)StringAlignment.Far;

				TestUi.Edit(new LabelUITypeEditor(), label, act, false);
				Assert.Equal(StringAlignment.Center, label.TextLayout.AlignmentHorizontal.Style);

				TestUi.Edit(new LabelUITypeEditor(), label, act, true);
				Assert.Equal(StringAlignment.Far, label.TextLayout.AlignmentHorizontal.Style);
			}
		}
	}
}

