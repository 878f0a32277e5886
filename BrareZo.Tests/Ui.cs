using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BrareZo.Tests
{
	static class Ui
	{
		// Paints the control as a window would, through its own paint code, into a bitmap.
		public static Bitmap Draw(Control control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
			return bitmap;
		}

		// Runs the message loop (timers included) until done() holds, for at most five seconds.
		public static bool PumpUntil(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done() && watch.ElapsedMilliseconds < 5000)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
			return done();
		}
	}
}
