/*
 * A clock control with native gradient-fill imports, write-only fonts and language, upper and
 * lower gradient colour pairs, Start and Stop methods, and paint overrides. Each body is empty, so
 * the properties store nothing, Start and Stop change no state, and nothing is drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BrareZo
{
	// 시간 컨트롤...
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class ClockControl : System.Windows.Forms.Control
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
		/// With no EntryPoint, the runtime looks up this Coredll.dll export by the name
		/// GradientFillCE on first call.
		/// </summary>
		[DllImport("Coredll.dll")]
		public static extern bool GradientFillCE(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

		[DllImport( "Msimg32.dll" )]
		public static extern bool GradientFillWin(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);
		
		// 폰트 셋팅
		public Font DateFont
		{
			set
			{
			}
		}
		public Font TimeFont
		{
			set
			{
			}
		}
		public ClockLanguage DisplayLanguage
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
		public Color UpStartColor
		{
			set
			{
			}
		}
		public Color UpEndColor
		{
			set
			{
			}
		}
		public Color DownStartColor
		{
			set
			{
			}
		}
		public Color DownEndColor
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
		protected override void Dispose( bool disposing )
		{
		}
		/// <summary>
		/// Start and Stop have empty bodies, so calling them in any order has no effect on the
		/// control.
		/// </summary>
		public void Start()
		{
		}
		public void Stop()
		{
		}
		/// <summary>
		/// There is no call to base.OnPaint, so handlers on the Paint event are not raised.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
		{
		}
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}
	}
}
