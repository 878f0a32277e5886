/*
 * A progress bar control with native gradient-fill imports, write-only line, fill and empty
 * colours, view mode, value and maximum, and resize and paint overrides. Each body is empty, so no
 * value or colour is stored and nothing is drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BrareZo
{
	// 프로그래스바 컨트롤
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class ProgressBarControl : System.Windows.Forms.Control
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
		public Color LineColor
		{
			set
			{
			}
		}
		// 그림 그리는 방식을 결정
		public ProgressBarViewMode ViewMode 
		{
			set
			{

			}
		}
		public Color FillColor
		{
			set
			{
			}
		}
		public Color EmptyColor
		{
			set
			{
			}
		}
		// 값 셋팅
		public int Value 
		{
			// The setter neither stores Value nor checks it against MaxValue, so any int is
			// accepted and dropped, whether negative or above the maximum.
			set
			{		
			}
		}
		public int MaxValue
		{
			set
			{
			}
		}
		protected override void OnResize(EventArgs e) 
		{
		}
		/// <summary>
		/// Overriding OnPaintBackground without the base call skips the default BackColor erase.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
		}
		protected override void Dispose( bool disposing )
		{
		}
	}
}
