/*
 * Checks how SliderBarControl turns a press into a value: snapping to the step that Divide sets,
 * clamping outside the track, and the order in which Divide and MaxValue are set. It also checks
 * drawing after a zero height resize.
 */
using System.Drawing;
using BrareZo;
using Xunit;

namespace BrareZo.Tests
{
	public class SliderBarControlTests
	{
		// 206 px long and MaxValue 100: 2 px a value, so a press at 75 lands on 37.
		static SliderBarControl Slider(SliderBarControl.Mode mode, int divide)
		{
			SliderBarControl slider = new SliderBarControl();
			slider.ViewMode = mode;
			slider.Size = mode == SliderBarControl.Mode.HORIZON ? new Size(206, 27) : new Size(27, 206);
			slider.MaxValue = 100;
			slider.Divide = divide;
			return slider;
		}

		[Fact]
		public void PressSetsValueSnappedToTheNearestStep()
		{
			SliderBarControl slider = Slider(SliderBarControl.Mode.HORIZON, 4);

			Ui.Press(slider, 75, 13);
			// With Divide 4 the steps are 25 apart. 37 is 12 past 25, less than half a step of
			// 12.5, so it rounds down to 25.
			Assert.Equal(25, slider.Value);
			// 77 px is about 38, 13 past 25 and more than half a step, so it rounds up to 50.
			Ui.Press(slider, 77, 13);
			Assert.Equal(50, slider.Value);
		}

		[Fact]
		public void VerticalPressRoundsHalfAStepDownAsHorizontalDoes()
		{
			SliderBarControl slider = Slider(SliderBarControl.Mode.VERTICAL, 4);

			// Measured from the bottom edge: 206 - 131 = 75 px is 37, 12 past 25.
			Ui.Press(slider, 13, 131);
			Assert.Equal(25, slider.Value);
		}

		[Fact]
		public void PressesOutsideTheTrackClampToTheRange()
		{
			SliderBarControl slider = Slider(SliderBarControl.Mode.HORIZON, 1);

			// With Divide 1 every value is its own step. 205 px lies past the track's end, and a
			// negative x lies before its start, so they clamp to 100 and 0.
			Ui.Press(slider, 205, 13);
			Assert.Equal(100, slider.Value);
			Ui.Press(slider, -5, 13);
			Assert.Equal(0, slider.Value);
		}

		[Fact]
		public void DivideSnapsToTheNearestDivisorOfMaxValue()
		{
			// 7 does not divide 100; 5 is the nearest divisor, so Divide becomes 5.
			Assert.Equal(5, Slider(SliderBarControl.Mode.HORIZON, 7).Divide);

			// Set in a designer's alphabetical order: Divide first, then MaxValue.
			SliderBarControl slider = new SliderBarControl();
			slider.Size = new Size(206, 27);
			slider.Divide = 50;
			slider.MaxValue = 10;
			// A Divide of 50 set before MaxValue 10 is expected to become 10, so each value from 0
			// to 10 is its own step.
			Assert.Equal(10, slider.Divide);
			Ui.Press(slider, 75, 13);
			Assert.Equal(3, slider.Value);
		}

		[Fact]
		public void LivesThroughALayoutThatSqueezesItToZero()
		{
			SliderBarControl slider = Slider(SliderBarControl.Mode.HORIZON, 1);
			// Height 0 and then 27 again, as a squeezing layout would set them. After that, the
			// bar drawn at Value 100 must still show the red fill.
			slider.Size = new Size(206, 0);
			slider.Size = new Size(206, 27);
			slider.FillColor = Color.Red;
			slider.Value = 100;
			Assert.True(Ui.IsRed(Ui.Draw(slider).GetPixel(100, 20)));
		}
	}
}
