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
		public static Bitmap Draw(Control control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
			return bitmap;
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
