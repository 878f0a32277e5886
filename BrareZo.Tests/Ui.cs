using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrareZo.Tests
{
	static class Ui
	{
		// Paints the control as a window would, through its own paint code, into a bitmap.
		// Mono's DrawToBitmap leaves out child controls, so they are drawn over it here.
		public static Bitmap Draw(Control control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
			using (Graphics g = Graphics.FromImage(bitmap))
				foreach (Control child in control.Controls)
					g.DrawImage(Draw(child), child.Location);
			return bitmap;
		}

		// The pure red the tests paint with, allowing for a gradient's rounding.
		public static bool IsRed(Color c)
		{
			return c.R > 200 && c.G < 50 && c.B < 50;
		}

		// A pen or mouse press and release, handed to the control as WinForms does.
		public static void Press(Control control, int x, int y)
		{
			Mouse(control, "OnMouseDown", x, y);
		}

		public static void Release(Control control, int x, int y)
		{
			Mouse(control, "OnMouseUp", x, y);
		}

		static void Mouse(Control control, string handler, int x, int y)
		{
			MethodInfo method = typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
			method.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		// Runs the message loop (timers included) until done() holds, for at most five seconds.
		public static bool PumpUntil(Func<bool> done, int milliseconds = 5000)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done() && watch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
			return done();
		}
	}
}
