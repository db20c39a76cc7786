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
			return Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B) < 150;
		}

		// Pixels near the colour, and their mean position
		private static int Count(Bitmap b, Color c, out PointF mean)
		{
			int n = 0; float x = 0, y = 0;
			for (int i = 0; i < b.Width; i++)
				for (int j = 0; j < b.Height; j++)
					if (Near(b.GetPixel(i, j), c)) { n++; x += i; y += j; }
			mean = n == 0 ? PointF.Empty : new PointF(x / n, y / n);
			return n;
		}

		private static int Count(Control control, Color c)
		{
			PointF mean;
			using (Bitmap b = TestUi.Paint(control)) return Count(b, c, out mean);
		}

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
				Assert.True(shadow.X > text.X && shadow.Y > text.Y);
				Assert.True(label.Width > 40 && label.Height > 20);

				label.FocusControl = box;
				Assert.Equal(box.Left - 7, label.Right);
				form.Show();
				TestUi.Click(label, 5, 5);
				Assert.True(box.Focused);

				label.Site = new Site(label);
				LabelDesigner designer = new LabelDesigner();
				designer.Initialize(label);
				designer.Verbs[4].Invoke();
				Assert.Equal(box.Bottom + 7, label.Top);
				Assert.Equal(box.Left, label.Left);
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
				Assert.True(Count(display, Color.Aqua) > shown);

				int height = display.Height;
				display.Font = new Font(display.Font.FontFamily, 20);
				Assert.True(display.Height > height + 10);
			}
		}

		[Fact]
		public void EditorOkWritesASettingOfATabBackAndCancelChangesNothing()
		{
			using (TestLicense.For(typeof(Label)))
			{
				Label label = new Label();
				Action<Form> act = f => TestUi.Find<ComboBox>(f, "HorizontalStyleComboBox").SelectedIndex = (int)StringAlignment.Far;

				TestUi.Edit(new LabelUITypeEditor(), label, act, false);
				Assert.Equal(StringAlignment.Center, label.TextLayout.AlignmentHorizontal.Style);

				TestUi.Edit(new LabelUITypeEditor(), label, act, true);
				Assert.Equal(StringAlignment.Far, label.TextLayout.AlignmentHorizontal.Style);
			}
		}
	}
}
