using Solvonex.Classes;
using Solvonex.Types;
using Xunit;

namespace Solvonex.Tests
{
	public class CoreTests
	{
		[Fact]
		public void SubClassPropertySetAwayFromItsDefaultIsSerializedAndResetRestoresIt()
		{
			UIControlSwitchSlider ui = new UIControlSwitchSlider();
			ISubClassBase sub = ui;
			Assert.False(sub.ShouldSerialize());

			ui.KeyboardEnabled = true;
			Assert.True(sub.ShouldSerialize());

			sub.ResetToDefault();
			Assert.False(ui.KeyboardEnabled);
			Assert.False(sub.ShouldSerialize());
		}

		[Fact]
		public void ValueRaisesChangingAndChangedOncePerChangeAndNotForAnEqualValue()
		{
			ValueDouble value = new ValueDouble();
			int changing = 0, changed = 0;
			double seen = double.NaN;
			value.Changing += delegate(object s, ValueDoubleEventArgs e) { changing++; seen = value.AsDouble; };
			value.Changed += delegate(object s, ValueDoubleEventArgs e) { changed++; Assert.Equal(2.5, e.ValueNew); };

			value.AsDouble = 2.5;
			value.AsDouble = 2.5;

			Assert.Equal(1, changing);
			Assert.Equal(1, changed);
			Assert.Equal(0.0, seen);
			Assert.Equal(2.5, value.AsDouble);
		}
	}
}
