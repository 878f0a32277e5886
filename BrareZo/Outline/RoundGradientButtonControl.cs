/*
 * A rounded gradient button with native gradient-fill imports and write-only text and colour
 * properties for the normal and clicked states. It also has a protected RefreshBitmap and resize,
 * paint and mouse overrides. All bodies are empty, so pressing the button changes no state and no
 * colour is stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BrareZo
{
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	// 기본 컬러 그라디언트...
	public class RoundGradientButtonControl : System.Windows.Forms.Control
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
		/// With no EntryPoint given, the runtime looks up the export in Coredll.dll by the name
		/// GradientFillCE.
		/// </summary>
		[DllImport("Coredll.dll")]
		public static extern bool GradientFillCE(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

		[DllImport( "Msimg32.dll" )]
		public static extern bool GradientFillWin(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);
		public string TextValue 
		{
			set
			{
			}
		}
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
		public Color TextColor 
		{
			set
			{	
			}
		}
		protected override void Dispose(bool disposing)
		{
		}
		/// <summary>
		/// RefreshBitmap has an empty body, so calling it from a subclass leaves the control
		/// unchanged.
		/// </summary>
		protected void RefreshBitmap() 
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
		/// Neither mouse override calls its base, so MouseDown and MouseUp handlers are not raised.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
		}
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
		}
	}
}
