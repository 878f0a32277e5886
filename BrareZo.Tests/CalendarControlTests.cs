using System;
using System.Drawing;
using BrareZo;
using Xunit;

namespace BrareZo.Tests
{
	public class CalendarControlTests
	{
		const int Back = 20, Forward = 200;
		readonly CalendarControl calendar = new CalendarControl();
		DateTime? clicked;

		public CalendarControlTests()
		{
			calendar.Size = new Size(216, 180);
			calendar.CalendarClick += delegate(CalendarControl.CalendarEventArgs e) { clicked = e.Date; };
		}

		// Top left of a day's cell: on 216x180 the columns are (216-6)/7 = 30 px and the rows
		// (180-6)/8 = 21 px, below the header and weekday rows.
		internal static Point Cell(int year, int month, int day)
		{
			int index = day - 1 + (int)new DateTime(year, month, 1).DayOfWeek;
			return new Point(30 * (index % 7) + 3, 21 * (index / 7 + 2) + 2);
		}

		DateTime? PressDay(int year, int month, int day, int dy)
		{
			clicked = null;
			Point cell = Cell(year, month, day);
			Ui.Press(calendar, cell.X + 15, cell.Y + dy);
			Ui.Release(calendar, cell.X + 15, cell.Y + dy);
			return clicked;
		}

		void Arrow(int x, int times)
		{
			for (int i = 0; i < times; i++)
			{
				Ui.Press(calendar, x, 10);
				Ui.Release(calendar, x, 10);
			}
		}

		[Fact]
		public void PressingADayReportsItsDateAndShowsThePopupUntilRelease()
		{
			DateTime now = DateTime.Now;
			Point cell = Cell(now.Year, now.Month, 10);

			Ui.Press(calendar, cell.X + 15, cell.Y + 10);
			Assert.Equal(new DateTime(now.Year, now.Month, 10), clicked);
			Assert.Equal(Color.White.ToArgb(), Ui.Draw(calendar).GetPixel(cell.X + 3, cell.Y + 3).ToArgb());

			Ui.Release(calendar, cell.X + 15, cell.Y + 10);
			Assert.NotEqual(Color.White.ToArgb(), Ui.Draw(calendar).GetPixel(cell.X + 3, cell.Y + 3).ToArgb());
		}

		[Fact]
		public void ThePressedRowIsTheRowThatIsDrawn()
		{
			DateTime month = DateTime.Now;
			// The lower part of a cell belongs to that day, not to the week below.
			Assert.Equal(new DateTime(month.Year, month.Month, 17), PressDay(month.Year, month.Month, 17, 19));

			// The lower part of the sixth week row can be pressed as well.
			int last;
			do
			{
				Arrow(Back, 1);
				month = month.AddMonths(-1);
				last = DateTime.DaysInMonth(month.Year, month.Month);
			}
			while (Cell(month.Year, month.Month, last).Y < 21 * 7);
			Assert.Equal(new DateTime(month.Year, month.Month, last), PressDay(month.Year, month.Month, last, 19));
		}

		[Fact]
		public void ArrowsWrapTheYear()
		{
			int year = DateTime.Now.Year;

			// Back from the month shown, through January, to December of last year.
			Arrow(Back, DateTime.Now.Month);
			Assert.Equal(new DateTime(year - 1, 12, 1), PressDay(year - 1, 12, 1, 10));

			Arrow(Forward, 1);
			Assert.Equal(new DateTime(year, 1, 1), PressDay(year, 1, 1, 10));
		}

		[Fact]
		public void FebruaryHas29DaysOnlyInALeapYear()
		{
			int leap = DateTime.Now.Year + 1;
			while (!DateTime.IsLeapYear(leap))
				leap++;
			Arrow(Forward, (leap - DateTime.Now.Year) * 12 + 2 - DateTime.Now.Month);
			Assert.Equal(new DateTime(leap, 2, 29), PressDay(leap, 2, 29, 10));

			Arrow(Forward, 12);
			Assert.Null(PressDay(leap + 1, 2, 29, 10));
		}

		[Fact]
		public void MemosAreKeyedByDayOncePerDay()
		{
			calendar.AddMemo("2026.3.5", "meeting");
			Assert.Throws<ArgumentException>(() => calendar.AddMemo("2026.3.5", "again"));

			// Deleting a day without a memo leaves the other memos alone.
			calendar.DeleteMemo("2026.3.6");
			Assert.Throws<ArgumentException>(() => calendar.AddMemo("2026.3.5", "again"));

			calendar.DeleteMemo("2026.3.5");
			calendar.AddMemo("2026.3.5", "again");
		}
	}
}
