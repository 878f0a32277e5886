using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BrareZo
{
	// 추세선 컨트롤...
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public partial class TrendControl : System.Windows.Forms.Control
	{
		// Trivertex Structure
		[StructLayout(LayoutKind.Sequential)]
			public struct TRIVERTEX
		{
			/// <summary>
			/// Native vertex for GradientFill. Colour channels are 16-bit, so an 8-bit value goes
			/// in the high byte: 0xFF becomes 0xFF00.
			/// </summary>
			public TRIVERTEX(int x, int y, ushort Red, ushort Green, ushort Blue, ushort Alpha) 
			{
			}
		};

		// GradientRect Structure
		[StructLayout(LayoutKind.Sequential)]
		public struct GRADIENT_RECT
		{
			/// <summary>
			/// Indexes into the vertex array: upper-left and lower-right corners of one filled
			/// rectangle.
			/// </summary>
			public GRADIENT_RECT(uint UpperLeft, uint LowerRight) 
			{
			}
		};
	
		/// <summary>
		/// The Windows CE GDI entry point. Field order of both structs must stay sequential,
		/// because the native side reads them by position.
		/// </summary>
		[DllImport("Coredll.dll")]
		public static extern bool GradientFillCE(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

		/// <summary>
		/// The same API from the desktop library, used when the control runs off the device, such
		/// as in the designer.
		/// </summary>
		[DllImport( "Msimg32.dll" )]
		public static extern bool GradientFillWin(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);
		public override Color BackColor
		{
			set
			{
			}
		}
		public Color BackColor2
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
		public int Rows
		{
			set
			{
			}
		}
		public int OneTimeLineWidth
		{
			// 선의 넓이 점과 점 사이의 넓이...
			set
			{	
			}
		}
		public int MaximumValue 
		{
			// 보여줄 수 있는 최대치
			set
			{
			}
		}
		public int ValueCount
		{
			// 보여줄 수 있는 자료의 갯수
			set
			{
			}
		}	
		public int RefreshInterval
		{
			// 자료를 몇초마다 한번씩 업데이트 시킬 것인가?
			set
			{
			}
		}
		public int ValueInterval
		{
			// 자료를 몇번마다(Refresh Count) 한번씩 데이터를 가지고 올 것인가?!
			set
			{
			}
		}
		public int MaxCount
		{
			// 자료의 저장 갯수
			set
			{	
			}
		}
		public int TimeLineSpan
		{
			// 선을 몇번(값의 Update 회수)에 한번씩 그어줄 것인가?
			set
			{				
			}
		}

		// 자료를 받아가기 위한 Delegate
		public delegate void RefreshEventHandler(TrendEventArgs val);
		public event RefreshEventHandler Refresh
		{
			add
			{
			}
			remove
			{
			}
		}
		
		/// <summary>
		/// Starts the periodic refresh that raises the Refresh event.
		/// </summary>
		public void Start() 
		{
		}
		public void Stop()
		{
		}
		// 추세선을 지워준다...
		public void Clear()
		{
		}
		protected override void Dispose(bool disposing)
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
		/// Takes a batch of new sample values for the chart.
		/// </summary>
		public void SetValues(int[] d) 
		{
		}	
	}
}
