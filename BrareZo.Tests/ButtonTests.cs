/*
 * Checks the four button controls by drawing them with Ui.Draw and reading single pixels. Each
 * face is read three times: released, after a press, and after the release. Further tests cover
 * BackColor showing around the face, a resize to zero width, RightRectMode, and which corners the
 * triangle covers for each Direction. Ui.Press and Ui.Release call OnMouseDown and OnMouseUp
 * directly, so these tests need no shown window and no message loop.
 */
using System.Drawing;
using System.Windows.Forms;
using BrareZo;
using Xunit;

namespace BrareZo.Tests
{
	// The buttons show their click colours while pressed and their normal colours once released.
	public class ButtonTests
	{
		/// <summary>
		/// Compares ARGB integers rather than Color values, because a Color read from a bitmap
		/// never equals a named Color such as Color.Red, even when the channels match. The order
		/// released, pressed, released matters: the last reading proves the release undoes the
		/// press.
		/// </summary>
		static void AssertFace(Control button, Point at, Color released, Color pressed)
		{
			Assert.Equal(released.ToArgb(), Ui.Draw(button).GetPixel(at.X, at.Y).ToArgb());
			Ui.Press(button, at.X, at.Y);
			Assert.Equal(pressed.ToArgb(), Ui.Draw(button).GetPixel(at.X, at.Y).ToArgb());
			Ui.Release(button, at.X, at.Y);
			Assert.Equal(released.ToArgb(), Ui.Draw(button).GetPixel(at.X, at.Y).ToArgb());
		}

		[Fact]
		public void EllipseButton()
		{
			EllipseButtonControl button = new EllipseButtonControl();
			button.Size = new Size(60, 60);
			// Start and end colours are set alike, so the gradient is flat and the sampled pixel
			// must be exactly red; the click colours are set the same way.
			button.StartColor = button.EndColor = Color.Red;
			button.ClickStartColor = button.ClickEndColor = Color.Blue;
			// (30,30) is the centre of the 60x60 button, inside the ellipse.
			AssertFace(button, new Point(30, 30), Color.Red, Color.Blue);
		}

		[Fact]
		public void RoundButton()
		{
			RoundButtonControl button = new RoundButtonControl();
			button.Size = new Size(120, 40);
			button.TextValue = "OK";
			button.ForeColor = Color.Red;
			button.ClickForeColor = Color.Blue;
			// (15,20) is at half the 40 px height and 15 px in from the left edge, where the test
			// expects ForeColor released and ClickForeColor pressed.
			AssertFace(button, new Point(15, 20), Color.Red, Color.Blue);
		}

		[Fact]
		public void RoundButtonRightRectModeSquaresTheRightSide()
		{
			RoundButtonControl button = new RoundButtonControl();
			button.Size = new Size(120, 40);
			button.BackColor = Color.White;
			button.ForeColor = Color.Red;
			// (119,0) is the top right pixel; while the corners are rounded, the white BackColor
			// shows there.
			Assert.Equal(Color.White.ToArgb(), Ui.Draw(button).GetPixel(119, 0).ToArgb());
			button.RightRectMode = true;
			Assert.NotEqual(Color.White.ToArgb(), Ui.Draw(button).GetPixel(119, 0).ToArgb());
			// The top left corner stays white, so RightRectMode squares only the right side.
			Assert.Equal(Color.White.ToArgb(), Ui.Draw(button).GetPixel(0, 0).ToArgb());
		}

		[Fact]
		public void RoundGradientButton()
		{
			RoundGradientButtonControl button = new RoundGradientButtonControl();
			button.Size = new Size(120, 40);
			button.TextValue = "OK";
			button.StartColor = button.EndColor = Color.Red;
			button.ClickStartColor = button.ClickEndColor = Color.Blue;
			AssertFace(button, new Point(15, 20), Color.Red, Color.Blue);
		}

		[Fact]
		public void TriangleButton()
		{
			TriangleButtonControl button = new TriangleButtonControl();
			button.Size = new Size(50, 50);
			button.LineWidth = 6;
			button.StartColor = button.EndColor = Color.Red;
			button.ClickStartColor = button.ClickEndColor = Color.Blue;
			// (25,35) is on the vertical midline, 35 px down, and the test expects it inside the
			// face with the default Direction and LineWidth 6.
			AssertFace(button, new Point(25, 35), Color.Red, Color.Blue);
		}

		[Fact]
		public void BackColorSetAfterwardsShowsAroundTheFace()
		{
			Control[] buttons = { new RoundButtonControl(), new RoundGradientButtonControl(), new EllipseButtonControl(), new TriangleButtonControl() };
			foreach (Control button in buttons)
			{
				button.Size = new Size(50, 50);
				button.BackColor = Color.Red;
				// IsRed accepts near-red pixels as well as exact red. The type name is the failure
				// message, so it tells which button failed.
				Assert.True(Ui.IsRed(Ui.Draw(button).GetPixel(0, 0)), button.GetType().Name);
			}
		}

		[Fact]
		public void ButtonsLiveThroughALayoutThatSqueezesThemToZero()
		{
			Control[] buttons = { new RoundButtonControl(), new RoundGradientButtonControl(), new TriangleButtonControl() };
			foreach (Control button in buttons)
			{
				button.BackColor = Color.White;
				// Width 0 and then 50 again, as a squeezing layout would set them; afterwards
				// (25,40) must show the face, not the white BackColor.
				button.Size = new Size(0, 50);
				button.Size = new Size(50, 50);
				Assert.NotEqual(Color.White.ToArgb(), Ui.Draw(button).GetPixel(25, 40).ToArgb());
			}
		}

		[Fact]
		public void TriangleButtonPointsWhereDirectionSays()
		{
			TriangleButtonControl button = new TriangleButtonControl();
			button.Size = new Size(50, 50);
			button.BackColor = Color.White;
			// Whether the two top corners are inside the triangle: UP neither, DOWN both,
			// LEFT the right one, RIGHT the left one.
			TriangleButtonControl.eDirection[] directions = { TriangleButtonControl.eDirection.UP, TriangleButtonControl.eDirection.DOWN, TriangleButtonControl.eDirection.LEFT, TriangleButtonControl.eDirection.RIGHT };
			// Each row holds the expected results for (3,3) and (46,3), the top left and top right
			// pixels three px in from the edges. Inside means any colour but the white BackColor.
			bool[,] inside = { { false, false }, { true, true }, { false, true }, { true, false } };
			for (int i = 0; i < directions.Length; i++)
			{
				button.Direction = directions[i];
				Bitmap shot = Ui.Draw(button);
				Assert.Equal(inside[i, 0], shot.GetPixel(3, 3).ToArgb() != Color.White.ToArgb());
				Assert.Equal(inside[i, 1], shot.GetPixel(46, 3).ToArgb() != Color.White.ToArgb());
			}
		}
	}
}
