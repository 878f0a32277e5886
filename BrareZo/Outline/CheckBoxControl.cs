/*
 * A check box control with native gradient-fill imports, write-only properties for colours, view
 * mode, size and checked state, and paint, resize and mouse overrides. All bodies are empty, so
 * any value assigned to a property is dropped and the control draws nothing itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BrareZo
{
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class CheckBoxControl : System.Windows.Forms.Control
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
		// 테두리 Color
		public Color LineColor   
		{
			set
			{
			}
		}
		// View 모드 셋팅
		public CheckBoxViewMode ViewMode 
		{
			set
			{
			}
		}
		// 체크 채우기 색깔
		public Color CheckStartColor
		{
			set
			{
			}
		}
		public Color CheckEndColor
		{
			set
			{
			}
		}
		// 공백색깔...
		public Color EmptyColor 
		{
			set
			{
			}
		}
		// 체크상태 셋팅
		public bool Checked
		{
			// Checked has no getter, so callers cannot read the state back, and the empty setter
			// keeps nothing.
			set
			{
			}
		}
		// 새로운 사이즈 셋팅
		public CheckBoxSize ControlSize
		{
			set
			{
			}
		}
		protected override void Dispose( bool disposing )
		{
		}
		/// <summary>
		/// base.OnResize is not called, so Resize event handlers are not raised.
		/// </summary>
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
		/// base.OnMouseDown is not called, so clicks do not reach MouseDown handlers.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
		}
	}
}
