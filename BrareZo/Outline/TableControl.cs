/*
 * A table control with native gradient-fill imports and write-only properties for the column font,
 * headings, colours and row and column counts. It has a SetValue method for cell text and paint
 * overrides. All bodies are empty, so neither the layout nor any cell text is stored and nothing
 * is drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BrareZo
{
	// Table Control
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class TableControl : System.Windows.Forms.Control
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
		public Font ColumnFont
		{
			set
			{
			}
		}
		/// <summary>
		/// ColumnStrings accepts an array of any length, null included, without comparing it with
		/// Cols, since the setter keeps nothing.
		/// </summary>
		public string[] ColumnStrings
		{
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
		public Color TableStartColor 
		{
			set
			{
			}
		}
		public Color TableEndColor 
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
		public Color ColumnTextColor
		{
			set
			{
			}
		}
		public Color ColumnStartColor
		{
			set
			{
			}
		}
		public Color ColumnEndColor
		{
			set
			{
			}
		}
		public int Rows
		{
			set
			{
			}
		}
		public int Cols
		{
			set
			{
			}
		}
		protected override void Dispose( bool disposing )
		{
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
		}
		/// <summary>
		/// SetValue does not check row and col against Rows and Cols, so out-of-range indexes are
		/// accepted and the text is not kept.
		/// </summary>
		public void SetValue(int row, int col, string text) 
		{
		}
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}
	}
}
