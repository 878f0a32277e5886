/*
 * An elliptical button control with native gradient-fill imports, write-only line colours and
 * normal and click gradient colours, a public ReBitmapSet method, and resize, paint and mouse
 * overrides. All bodies are empty, so no colour set here is kept and neither pressing nor
 * releasing the button changes what is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BrareZo
{
	// 타원형 버튼
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class EllipseButtonControl : System.Windows.Forms.Control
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

		/// <summary>
		/// No EntryPoint is given, so the runtime looks up the native export by the name
		/// GradientFillCE.
		/// </summary>
		[DllImport("Coredll.dll")]
		public static extern bool GradientFillCE(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

		[DllImport( "Msimg32.dll" )]
		public static extern bool GradientFillWin(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);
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
		protected override void Dispose( bool disposing )
		{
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
		/// Neither mouse override calls its base method, so MouseDown and MouseUp handlers are not
		/// raised.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
		}
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
		}
	}
}
