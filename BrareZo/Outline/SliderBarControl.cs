/*
 * A slider bar control with native gradient-fill imports and write-only settings for section
 * count, view mode, line, point and fill colours, value and maximum. It also has resize, paint and
 * mouse overrides. Every body is empty, so no setting is stored and a press does not move the
 * value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BrareZo
{
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class SliderBarControl : System.Windows.Forms.Control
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
		// 몇 구간으로 나누어 줄 것인가?
		public int Divide
		{
			// Divide, Value and MaxValue accept any int, zero and negative included, since their
			// setters neither check nor keep the value.
			set
			{
			}
		}
		public Color LineColor
		{
			set
			{
			}
		}
		public Color PointLineColor
		{
			set
			{
			}
		}
		public SliderBarViewMode ViewMode
		{
			set
			{

			}
		}
		public Color PointFillColor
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
		public int Value
		{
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
		protected override void Dispose( bool disposing )
		{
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
		/// <summary>
		/// There is no call to base.OnMouseDown, so MouseDown handlers on this control are not
		/// raised.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
		}
	}
}
