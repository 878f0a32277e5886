/*
 * A user control for a text label with an optional left rectangle. It has write-only colour and
 * text properties, and its resize and paint overrides have empty bodies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace BrareZo
{
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	// 배경투명임...
	public class LabelControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Only set is overridden, so reading Font returns the base value, and the empty setter
		/// drops every assignment.
		/// </summary>
		public override Font Font 
		{
			set
			{
			}
		}
		public Color LabelColor	
		{
			set
			{
			}
		}
		// 왼쪽 사각형이 들어간 모드인지?
		public bool LeftRectMode 
		{
			set
			{
			}
		}
		public string TextValue 
		{
			set
			{
			}
		}
		public Color TextColor 
		{
			set
			{
			}
		}
		protected override void OnResize(EventArgs e) 
		{
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
		{
		}
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}
		protected override void Dispose( bool disposing )
		{
		}
	}
}
