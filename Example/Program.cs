/*
 * Builds one 700x470 window holding every library control, with more than one of some kinds.
 * Presses, clicks and calendar days report into a LabelControl at the top. CreateForm only builds
 * the form, so the tests can create and dispose one without Application.Run; Main runs it. The
 * handlers reach the status label and their own controls through closures. The clock and trend are
 * started in CreateForm, before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrareZo;

namespace Example
{
	// One window holding every BrareZo control; what the controls report shows in the label at the top.
	public static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(CreateForm());
		}

		public static Form CreateForm()
		{
			Form form = new Form();
			form.Text = "BrareZo";
			form.ClientSize = new Size(700, 470);

			LabelControl status = new LabelControl();
			status.Bounds = new Rectangle(10, 10, 680, 30);
			status.TextValue = "Press a control";

			CalendarControl calendar = new CalendarControl();
			calendar.Bounds = new Rectangle(10, 50, 216, 180);
			calendar.DisplayLanguage = CalendarControl.Language.English;
			// The memo key is year.month.day without leading zeros, such as 2026.3.5.
			calendar.AddMemo(DateTime.Today.Year + "." + DateTime.Today.Month + "." + DateTime.Today.Day, "Today\nBrareZo");
			// The date is shown zero padded as yyyy.MM.dd, the form the example test matches.
			calendar.CalendarClick += delegate(CalendarControl.CalendarEventArgs e) { status.TextValue = "Calendar: " + e.Date.ToString("yyyy.MM.dd"); };

			ClockControl clock = new ClockControl();
			clock.Bounds = new Rectangle(236, 50, 190, 62);
			clock.DisplayLanguage = ClockControl.Language.Korean;
			clock.Start();

			WhirlControl whirl = new WhirlControl();
			whirl.Location = new Point(436, 50);
			whirl.ChangedValue += delegate { status.TextValue = "Whirl: " + whirl.Angle; };

			CheckBoxControl check = new CheckBoxControl();
			check.Location = new Point(236, 122);
			check.ControlSize = CheckBoxControl.ControlSizeEnum.Large;
			check.MouseDown += delegate { status.TextValue = "CheckBox: " + check.Checked; };

			CheckBoxControl tick = new CheckBoxControl();
			tick.Location = new Point(264, 122);
			tick.ViewMode = CheckBoxControl.Mode.Check;
			tick.Checked = true;
			tick.MouseDown += delegate { status.TextValue = "CheckBox (tick): " + tick.Checked; };

			ProgressBarControl progress = new ProgressBarControl();
			progress.Bounds = new Rectangle(236, 150, 190, 20);
			progress.Value = 30;

			ProgressBarControl progressV = new ProgressBarControl();
			progressV.Bounds = new Rectangle(596, 50, 20, 150);
			progressV.ViewMode = ProgressBarControl.Mode.VERTICAL;
			progressV.Value = 30;

			SliderBarControl slider = new SliderBarControl();
			slider.Bounds = new Rectangle(236, 180, 190, 27);
			slider.MaxValue = 100;
			// Divide 10 on MaxValue 100 gives steps of 10.
			slider.Divide = 10;
			slider.Value = 30;
			// Value 30 is set before the handler is attached, so the progress bar gets its own
			// Value 30 directly rather than through the handler.
			ShowSlider(slider, progress, status);

			SliderBarControl sliderV = new SliderBarControl();
			sliderV.Bounds = new Rectangle(626, 50, 27, 150);
			sliderV.ViewMode = SliderBarControl.Mode.VERTICAL;
			sliderV.MaxValue = 100;
			sliderV.Divide = 4;
			ShowSlider(sliderV, progressV, status);

			RoundButtonControl round = new RoundButtonControl();
			round.Bounds = new Rectangle(10, 240, 120, 40);
			round.ForeColor = Color.SteelBlue;
			round.TextValue = "Round";
			round.Click += delegate { status.TextValue = "RoundButton clicked"; };

			RoundGradientButtonControl gradient = new RoundGradientButtonControl();
			gradient.Bounds = new Rectangle(140, 240, 120, 40);
			gradient.TextValue = "Gradient";
			gradient.Click += delegate { status.TextValue = "RoundGradientButton clicked"; };

			EllipseButtonControl ellipse = new EllipseButtonControl();
			ellipse.Bounds = new Rectangle(270, 230, 60, 60);
			ellipse.StartColor = Color.LightSkyBlue;
			ellipse.EndColor = Color.Navy;
			ellipse.Click += delegate { status.TextValue = "EllipseButton clicked"; };

			// The four triangles sit in a Panel, each 50x50, at x 0, 60, 120 and 180.
			Control triangles = new Panel();
			triangles.Bounds = new Rectangle(340, 230, 250, 60);
			TriangleButtonControl.eDirection[] directions = { TriangleButtonControl.eDirection.UP, TriangleButtonControl.eDirection.DOWN, TriangleButtonControl.eDirection.LEFT, TriangleButtonControl.eDirection.RIGHT };
			for (int i = 0; i < directions.Length; i++)
			{
				TriangleButtonControl triangle = new TriangleButtonControl();
				triangle.Bounds = new Rectangle(i * 60, 0, 50, 50);
				triangle.LineWidth = 6;
				triangle.StartColor = Color.Orange;
				triangle.EndColor = Color.DarkRed;
				triangle.Direction = directions[i];
				// Each pass of the loop declares its own triangle variable, so each Click closure
				// reports its own Direction.
				triangle.Click += delegate { status.TextValue = "TriangleButton " + triangle.Direction + " clicked"; };
				triangles.Controls.Add(triangle);
			}

			TableControl table = new TableControl();
			table.Bounds = new Rectangle(10, 300, 250, 108);
			table.ColumnStrings = new string[] { "Name", "Value", "Unit" };
			// The 4x3 array fills the data rows, and ColumnStrings supplies the header.
			table.SetValues(new string[,] { { "Temp", "21", "C" }, { "Humidity", "40", "%" }, { "Speed", "3", "m/s" }, { "Level", "75", "%" } });
			// Row 0, column 1 replaces 21 with 22.
			table.SetValue(0, 1, "22");

			TrendControl trend = new TrendControl();
			trend.Bounds = new Rectangle(270, 300, 320, 108);
			trend.BackColor2 = Color.DarkGreen;
			trend.ValueCount = 2;
			trend.MaximumValue = 100;
			trend.RefreshInterval = 200;
			trend.TimeLineSpan = 10;
			Random random = new Random();
			int level = 50;
			trend.Refresh += delegate(TrendControl.TrendEventArgs e)
			{
				// A random walk: each step is -8 to 8, since Next's upper bound is exclusive, and
				// the result is clamped to 5..95. For example, 93 + 8 = 101 becomes 95.
				level = Math.Max(5, Math.Min(95, level + random.Next(-8, 9)));
				e.Values[0] = level;
				// ValueCount 2 gives e.Values two slots; the second series is independent noise
				// from 20 to 39.
				e.Values[1] = random.Next(20, 40);
			};
			trend.Start();

			form.Controls.AddRange(new Control[] { status, calendar, clock, whirl, check, tick, progress, progressV, slider, sliderV, round, gradient, ellipse, triangles, table, trend });
			return form;
		}

		// A press on the slider sets its Value; the progress bar and the label show it.
		static void ShowSlider(SliderBarControl slider, ProgressBarControl progress, LabelControl status)
		{
			// The handler reads slider.Value when MouseDown is raised; the example test expects
			// the label to show the pressed value.
			slider.MouseDown += delegate
			{
				progress.Value = slider.Value;
				status.TextValue = "Slider " + slider.ViewMode + ": " + slider.Value;
			};
		}
	}
}
