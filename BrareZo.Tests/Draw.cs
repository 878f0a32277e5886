using System.Drawing;
using System.Windows.Forms;

namespace BrareZo.Tests
{
	static class Draw
	{
		// Paints the control as a window would, through its own paint code, into a bitmap.
		public static Bitmap Control(Control control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
			return bitmap;
		}
	}
}
