/*
 * Checks LabelControl by drawing it and sampling pixels. It expects white BackColor in the rounded
 * corners, a top edge darker than the gray LabelColor, a lighter bottom edge, and some red text.
 * It also checks which corners LeftRectMode squares.
 */
using System.Drawing;
using BrareZo;
using Xunit;

namespace BrareZo.Tests
{
	public class LabelControlTests
	{
		[Fact]
		public void ShowsTextValueOnABevelledPanel()
		{
			LabelControl label = new LabelControl();
			label.Size = new Size(100, 36);
			label.BackColor = Color.White;
			label.LabelColor = Color.Gray;
			label.TextColor = Color.Red;
			label.TextValue = "MMMM";

			Bitmap shot = Ui.Draw(label);
			// Rounded corners, a dark top edge, a light bottom edge.
			Assert.Equal(Color.White.ToArgb(), shot.GetPixel(0, 0).ToArgb());
			Assert.True(shot.GetPixel(50, 0).R < Color.Gray.R);
			Assert.True(shot.GetPixel(50, 35).R > Color.Gray.R);
			bool red = false;
			// The text's exact position isn't fixed, so the inner area is scanned for any strongly
			// red pixel. The thresholds are looser than IsRed to allow for smoothed glyph edges.
			for (int x = 5; x < 95 && !red; x++)
				for (int y = 5; y < 31 && !red; y++)
					red = shot.GetPixel(x, y).R > 150 && shot.GetPixel(x, y).G < 80;
			Assert.True(red, "no text in TextColor");
		}

		[Fact]
		public void LeftRectModeSquaresTheLeftSide()
		{
			LabelControl label = new LabelControl();
			label.Size = new Size(100, 36);
			label.BackColor = Color.White;
			label.LeftRectMode = true;
			// With LeftRectMode on, the top left pixel is covered, while the top right corner
			// stays rounded and white.
			Assert.NotEqual(Color.White.ToArgb(), Ui.Draw(label).GetPixel(0, 0).ToArgb());
			Assert.Equal(Color.White.ToArgb(), Ui.Draw(label).GetPixel(99, 0).ToArgb());
		}
	}
}
