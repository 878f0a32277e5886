/*
 * Builds the example window and walks its whole control tree, checking that every exported Control
 * subclass in the library appears at least once. It then presses the slider and a calendar day and
 * reads what the status label shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrareZo;
using Xunit;

namespace BrareZo.Tests
{
	public class ExampleTests
	{
		/// <summary>
		/// Depth first, with each parent before its children, so the triangle buttons inside their
		/// panel are found too.
		/// </summary>
		static IEnumerable<Control> All(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandchild in All(child))
					yield return grandchild;
			}
		}

		[Fact]
		public void OneWindowHoldsEveryControlAndShowsWhatTheyReport()
		{
			Form form = Example.Program.CreateForm();
			form.Show();
			try
			{
				List<Control> controls = All(form).ToList();
				foreach (Type type in typeof(CalendarControl).Assembly.GetExportedTypes().Where(t => t.IsSubclassOf(typeof(Control))))
					Assert.Contains(controls, c => c.GetType() == type);

				LabelControl status = controls.OfType<LabelControl>().First();
				SliderBarControl slider = controls.OfType<SliderBarControl>().First();
				// Two px from the right end of the slider, where the test expects the top value,
				// 100, in the label.
				Ui.Press(slider, slider.Width - 2, slider.Height / 2);
				Assert.Contains("100", status.TextValue);

				CalendarControl calendar = controls.OfType<CalendarControl>().First();
				System.Drawing.Point cell = CalendarControlTests.Cell(DateTime.Now.Year, DateTime.Now.Month, 10);
				Ui.Press(calendar, cell.X + 15, cell.Y + 10);
				// The label shows dates as yyyy.MM.dd, so the month prefix plus ".10" matches the
				// tenth.
				Assert.Contains(DateTime.Now.ToString("yyyy.MM") + ".10", status.TextValue);
			}
			finally
			{
				form.Dispose();
			}
		}
	}
}
