/*
 * Checks TrendControl's samples. Start raises Refresh on a timer, the handler fills e.Values, and
 * the line is drawn at the height the value maps to. SetValues adds samples directly, MaxCount
 * caps how many are kept, and Clear drops them all.
 */
using System.Drawing;
using BrareZo;
using Xunit;

namespace BrareZo.Tests
{
	public class TrendControlTests
	{
		// 100x51, so that value v of MaximumValue 100 lies at y = 50 - v / 2; no grid, no time lines.
		static TrendControl Chart()
		{
			TrendControl trend = new TrendControl();
			trend.Size = new Size(100, 51);
			trend.BackColor = Color.Black;
			trend.BackColor2 = Color.Black;
			trend.Rows = 1;
			trend.TimeLineSpan = 1000;
			trend.MaximumValue = 100;
			trend.ValueCount = 1;
			return trend;
		}

		[Fact]
		public void TimerAsksRefreshForSamplesAndDrawsThemAtTheirHeight()
		{
			TrendControl trend = Chart();
			// A Refresh every 10 ms lets PumpUntil see two requests well inside its five seconds.
			trend.RefreshInterval = 10;
			trend.ValueInterval = 2;
			int asked = 0;
			trend.Refresh += delegate(TrendControl.TrendEventArgs e)
			{
				Assert.Single(e.Values);
				e.Values[0] = 50;
				asked++;
			};

			trend.Start();
			Assert.True(Ui.PumpUntil(() => asked >= 2), "Refresh was not raised twice");
			trend.Stop();

			Bitmap shot = Ui.Draw(trend);
			// A value of 50 out of 100 maps to y 50 - 50 / 2 = 25, and the newest sample sits at
			// the right edge, x 99.
			Assert.True(Ui.IsRed(shot.GetPixel(99, 25)), "line at y 25: " + shot.GetPixel(99, 25));
			Assert.False(Ui.IsRed(shot.GetPixel(99, 10)));
		}

		[Fact]
		public void MaxCountDropsTheOldestSampleAndClearEmptiesTheChart()
		{
			TrendControl trend = Chart();
			trend.OneTimeLineWidth = 4;
			// MaxCount 2 keeps the last two of the three samples, 10 and 10, both at y 50 - 10 / 2
			// = 45.
			trend.MaxCount = 2;
			trend.SetValues(new int[] { 90 });
			trend.SetValues(new int[] { 10 });
			trend.SetValues(new int[] { 10 });

			Bitmap shot = Ui.Draw(trend);
			Assert.True(Ui.IsRed(shot.GetPixel(99, 45)));
			// With OneTimeLineWidth 4, the earlier kept sample lies 4 px left of the newest, at x
			// 95.
			Assert.True(Ui.IsRed(shot.GetPixel(95, 45)));
			// The dropped 90 would have started a line at x 91, y 5.
			Assert.False(Ui.IsRed(shot.GetPixel(91, 5)));

			trend.Clear();
			Assert.False(Ui.IsRed(Ui.Draw(trend).GetPixel(99, 45)));
		}
	}
}
