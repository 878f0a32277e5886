/*
 * A triangular button control with native gradient-fill imports and write-only line width,
 * direction, line colours and normal and click gradient colours. It also has a public ReBitmapSet
 * and resize, paint and mouse overrides. Each body is empty, so no setting is stored and pressing
 * the button changes nothing on screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BrareZo
{
	// 삼각형 Button 컨트롤...
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class TriangleButtonControl : System.Windows.Forms.Control
	{
		// Trivertex Structure
		[StructLayout(LayoutKind.Sequential)]
			public struct TRIVERTEX
		{
			public TRIVERTEX(int x, int y, ushort Red, ushort Green, ushort Blue, ushort Alpha) 
			{
			}
		};

		// GradientRect Structure
		[StructLayout(LayoutKind.Sequential)]
		public struct GRADIENT_RECT
		{
			public GRADIENT_RECT(uint UpperLeft, uint LowerRight) 
			{
			}
		};
	
		[DllImport("Coredll.dll")]
		public static extern bool GradientFillCE(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

		[DllImport( "Msimg32.dll" )]
		public static extern bool GradientFillWin(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);
		// 라인 넓이
		public int LineWidth
		{
			// LineWidth accepts any int, zero and negative included, since the setter neither
			// checks nor keeps it.
			set
			{
			}
		}
		// 방향 설정
		public TriangleDirection Direction
		{
			set
			{	
			}
		}
		// 선의 Color
		public Color LineStartColor
		{
			set
			{
			}
		}
		public Color LineEndColor
		{
			set
			{
			}
		}
		// 그라디언트
		public Color EndColor
		{
			set
			{
			}
		}
		public Color ClickEndColor
		{
			set
			{
			}
		}
		public Color StartColor
		{
			set
			{
			}
		}
		public Color ClickStartColor
		{
			set
			{
			}
		}
		protected override void OnResize(EventArgs e) 
		{
		}
		/// <summary>
		/// ReBitmapSet has an empty body, so calling it leaves the control unchanged.
		/// </summary>
		public void ReBitmapSet()
		{
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
		}
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}
		/// <summary>
		/// Neither mouse override calls its base, so MouseDown and MouseUp handlers are not raised.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
		}
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
		}
		protected override void Dispose(bool disposing)
		{
		}
	}
}
