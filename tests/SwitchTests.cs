using Solvonex.Classes;
using Xunit;

namespace Solvonex.Tests
{
	public class SwitchTests
	{
		[Fact]
		public void PositionsStandEvenlyOverTheArcClockwiseFromAngleMin()
		{
			ScaleRangeDiscreetAngular range = new ScaleRangeDiscreetAngular();
			range.AngleMin = 30;
			range.AngleSpan = 90;
			Assert.Equal(30, range.ValueToAngle(0, 3));
			Assert.Equal(300, range.ValueToAngle(2, 3));
			Assert.Equal(30, range.ValueToAngle(0, 1));
			range.Reverse = true;
			Assert.Equal(300, range.ValueToAngle(0, 3));
		}
	}
}
