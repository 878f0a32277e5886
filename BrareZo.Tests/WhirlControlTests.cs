/*
 * Checks WhirlControl's press handling. A press sets Angle from its direction around the centre
 * (75,75). ChangingValue fires while the marker turns, and ChangedValue fires once when it stops;
 * ChangeAngle then holds the new angle. Every test counts ChangedValue through the handler added
 * in the constructor.
 */
using System.Drawing;
using BrareZo;
using Xunit;

namespace BrareZo.Tests
{
	public class WhirlControlTests
	{
		readonly WhirlControl whirl = new WhirlControl();
		int changed;

		public WhirlControlTests()
		{
			whirl.ChangedValue += delegate { changed++; };
		}

		// The marker bitmap is drawn 13x13 around a point 42 px from the centre (75,75).
		bool MarkerAt(int x, int y)
		{
			Color c = Ui.Draw(whirl).GetPixel(x, y);
			return c.R > 200 && c.G < 100 && c.B < 50;
		}

		[Fact]
		public void PressTurnsTheMarkerToThePressDirection()
		{
			Assert.Equal(new Size(150, 150), whirl.Size);
			// (75,33) is 42 px straight above the centre, so angle 0 points up.
			Assert.True(MarkerAt(75, 33));
			int changing = 0;
			whirl.ChangingValue += delegate { changing++; };

			// 114 is 39 px right of the centre, so the press points to 90 degrees, clockwise from
			// up.
			Ui.Press(whirl, 114, 75);
			Assert.Equal(90, whirl.Angle);
			// PumpUntil runs the message loop so the turn can finish and raise ChangedValue.
			Assert.True(Ui.PumpUntil(() => changed == 1));
			Assert.Equal(90, whirl.ChangeAngle);
			Assert.True(changing > 1);
			Assert.True(MarkerAt(117, 75));
			Assert.False(MarkerAt(75, 33));
		}

		[Fact]
		public void PressLeftOfTheCentreGivesTheReflexAngle()
		{
			Ui.Press(whirl, 36, 75);
			Assert.Equal(270, whirl.Angle);
			Assert.True(Ui.PumpUntil(() => changed == 1));
			Assert.Equal(270, whirl.ChangeAngle);
		}

		[Fact]
		public void PressOnTheCentreOrWhileTurningIsIgnored()
		{
			// A press on the centre itself has no direction and leaves Angle at 0.
			Ui.Press(whirl, 75, 75);
			Assert.Equal(0, whirl.Angle);

			whirl.Angle = 180;
			// Setting Angle starts a turn. A press during that turn is ignored, and the turn ends
			// at 180.
			Ui.Press(whirl, 114, 75);
			Assert.Equal(180, whirl.Angle);
			Assert.True(Ui.PumpUntil(() => changed == 1));
			Assert.Equal(180, whirl.ChangeAngle);
		}
	}
}
