/*
 * Checks ClockControl's drawing and timer. Flat band colours are sampled near the right edge at
 * the top and at the bottom. The English and Korean renderings are compared pixel by pixel.
 * Invalidated events are counted while Start and then Stop are in effect.
 */
using System.Drawing;
using System.Windows.Forms;
using BrareZo;
using Xunit;

namespace BrareZo.Tests
{
	public class ClockControlTests
	{
		[Fact]
		public void ShowsTheUpperBandAboveTheLowerBand()
		{
			ClockControl clock = new ClockControl();
			clock.Size = new Size(150, 62);
			clock.UpStartColor = clock.UpEndColor = Color.Red;
			clock.DownStartColor = clock.DownEndColor = Color.Blue;

			Bitmap shot = Ui.Draw(clock);
			Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(144, 6).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(144, 56).ToArgb());
		}

		[Fact]
		public void DisplayLanguagePicksTheWeekdayNames()
		{
			ClockControl clock = new ClockControl();
			clock.Size = new Size(150, 62);
			clock.DisplayLanguage = ClockControl.Language.English;
			Bitmap english = Ui.Draw(clock);
			clock.DisplayLanguage = ClockControl.Language.Korean;
			Bitmap korean = Ui.Draw(clock);

			// The date line runs along the top, the weekday at its end.
			bool differ = false;
			// The scan stops at the first differing pixel in the top strip; if it finds none, the
			// assertion fails.
			for (int x = 4; x < 146 && !differ; x++)
				for (int y = 4; y < 18 && !differ; y++)
					differ = english.GetPixel(x, y) != korean.GetPixel(x, y);
			Assert.True(differ);
		}

		[Fact]
		public void StartRepaintsEverySecondUntilStop()
		{
			Form form = new Form();
			ClockControl clock = new ClockControl();
			form.Controls.Add(clock);
			// The clock is put on a shown form so it has a window, and the loop that PumpUntil
			// runs through Application.DoEvents can deliver its timer ticks.
			form.Show();
			int repaints = 0;
			clock.Invalidated += delegate { repaints++; };
			try
			{
				clock.Start();
				Assert.True(Ui.PumpUntil(() => repaints >= 2));

				clock.Stop();
				// Messages queued before Stop are handled first, and only then is the counter
				// reset. This way only repaints after Stop count, and 1.5 s without one passes.
				Application.DoEvents();
				repaints = 0;
				Assert.False(Ui.PumpUntil(() => repaints > 0, 1500));
			}
			finally
			{
				form.Dispose();
			}
		}
	}
}
