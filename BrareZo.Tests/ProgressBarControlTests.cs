/*
 * Sets Value 50 on 170 px bars, horizontal and vertical, and samples one point on each side of the
 * middle. The thresholds are loose enough to allow for shading.
 */
using System.Drawing;
using BrareZo;
using Xunit;

namespace BrareZo.Tests
{
	public class ProgressBarControlTests
	{
		[Fact]
		public void HalfValueFillsLeftOfTheMiddleAndLeavesTheRightEmpty()
		{
			ProgressBarControl bar = new ProgressBarControl();
			bar.Size = new Size(170, 20);
			bar.FillColor = Color.Red;
			bar.EmptyColor = Color.Blue;
			bar.Value = 50;

			Bitmap shot = Ui.Draw(bar);

			// x 60 and x 120 lie on either side of the midpoint, 85.
			Color filled = shot.GetPixel(60, 10);
			Color empty = shot.GetPixel(120, 10);
			Assert.True(filled.R > 200 && filled.B < 100, "fill " + filled);
			Assert.True(empty.B > 150 && empty.R < 50, "empty " + empty);
		}

		[Fact]
		public void VerticalBarFillsFromTheBottomUp()
		{
			ProgressBarControl bar = new ProgressBarControl();
			bar.ViewMode = ProgressBarControl.Mode.VERTICAL;
			bar.Size = new Size(20, 170);
			bar.FillColor = Color.Red;
			bar.EmptyColor = Color.Blue;
			bar.Value = 50;

			Bitmap shot = Ui.Draw(bar);

			// A vertical bar fills from the bottom, so y 120 must be filled and y 60 empty.
			Assert.True(shot.GetPixel(10, 120).R > 200, "fill " + shot.GetPixel(10, 120));
			Assert.True(shot.GetPixel(10, 60).R < 50, "empty " + shot.GetPixel(10, 60));
		}
	}
}
