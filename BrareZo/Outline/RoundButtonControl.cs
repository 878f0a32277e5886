/*
 * A rounded button control with write-only text, colour and right-rectangle properties, a
 * protected RefreshBitmap, and paint, mouse and resize overrides, all with empty bodies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace BrareZo
{
	// Round Button 입니다...
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class RoundButtonControl : System.Windows.Forms.Control
	{
		public string TextValue
		{
			set
			{
			}
		}			
		public Color ClickForeColor
		{
			set
			{
			}
		}
		// 좌우 Rect 모드이냐?
		public bool RightRectMode
		{
			set
			{
			}
		}
		// Font의 색상...
		public Color TextColor
		{
			set
			{
			}
		}
		// ForeColor
		public override Color ForeColor
		{
			// Only set is overridden, so ForeColor still reads the base value and the empty setter
			// drops every assignment.
			set
			{	
			}
		}
		// 다시 그려준다...
		protected void RefreshBitmap() 
		{
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
		}
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// This override does not call its base method, and neither does OnMouseUp, so MouseDown
		/// and MouseUp handlers are not raised.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
		}
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
		}
		protected override void OnResize(System.EventArgs e)
		{
		}
		protected override void Dispose( bool disposing )
		{
		}
	}
}
