/*
 * Paints a Thermometer at 30 and then at 80, sampling a column at half the bulb size 4 px below
 * and above each value's scale pixel to see the red fill stop there. It then checks that building
 * one fails when the licence context answers only for Slider.
 */
using System.ComponentModel;
using System.Drawing;
using Solvonex.Instrumentation.Standard;
using Xunit;

namespace Solvonex.Tests
{
	public class ThermometerTests
	{
		[Fact]
		public void ThermometerFillsItsTubeToTheValueOnItsScaleAndNeedsItsKey()
		{
			using (TestLicense.For(typeof(Thermometer)))
			{
				Thermometer thermometer = new Thermometer();
				int changed = 0;
				thermometer.ValueChanged += delegate { changed++; };
				thermometer.Value.AsDouble = 30;
				int x = thermometer.Pointer.BulbSize / 2;
				int red = Color.Red.ToArgb();
				int back = thermometer.BackColor.ToArgb();

				Bitmap b = TestUi.Paint(thermometer);
				int at30 = (int)thermometer.ScaleDisplay.ValueToPixels(30);
				Assert.Equal(red, b.GetPixel(x, at30 + 4).ToArgb());
				Assert.Equal(back, b.GetPixel(x, at30 - 4).ToArgb());

				thermometer.Value.AsDouble = 80;
				b = TestUi.Paint(thermometer);
				int at80 = (int)thermometer.ScaleDisplay.ValueToPixels(80);
				// Higher values map to smaller y, so the fill grows upward.
				Assert.True(at80 < at30 - 20);
				Assert.Equal(red, b.GetPixel(x, at30 - 4).ToArgb());
				Assert.Equal(red, b.GetPixel(x, at80 + 4).ToArgb());
				Assert.Equal(back, b.GetPixel(x, at80 - 4).ToArgb());
				Assert.Equal(2, changed);
			}
			using (TestLicense.For(typeof(Slider)))
			{
				Assert.Throws<LicenseException>(() => new Thermometer());
			}
		}
	}
}
