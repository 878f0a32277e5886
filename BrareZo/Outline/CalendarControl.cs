/*
 * A calendar control for the Compact Framework. It declares native gradient-fill imports,
 * write-only colour and language properties, memo methods and a click event that hands out a
 * CalendarEventArgs. Every setter, accessor and override body here is empty, so no value set is
 * kept, no memo is stored and this class draws nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BrareZo
{
	// 달력관리기...
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class CalendarControl : System.Windows.Forms.Control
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
		/// With no EntryPoint, the runtime looks up the export in Coredll.dll by the method's own
		/// name. The parameters follow the Win32 GradientFill order: vertex array, vertex count,
		/// mesh array, mesh count, mode.
		/// </summary>
		[DllImport("Coredll.dll")]
		public static extern bool GradientFillCE(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

		[DllImport( "Msimg32.dll" )]
		public static extern bool GradientFillWin(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);
		public class CalendarEventArgs
		{
			// 현재 표시된 날짜를 알려준다...
			public DateTime Date
			{
				// Date is get-only, so only a CalendarEventArgs constructor can assign it;
				// otherwise it reads as DateTime.MinValue.
				get;
			}
		}		
		// 보여줄 언어...
		public CalendarLanguage DisplayLanguage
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
		// 메모의 글자색
		public Color MemoColor 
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
		public Color EndColor 
		{
			set
			{
			}
		}
		// 오늘 날짜 표시의 글자색
		public Color TodayLineColor 
		{
			set
			{
			}
		}
		// 날짜 뿌려줄 때의 글자색
		public Color TextColor
		{
			set
			{
			}
		}
		public delegate void CalendarEventHandler(CalendarEventArgs e);
		// 클릭 걸어주기 위한 Delegate
		public event CalendarEventHandler CalendarClick
		{
			// The add and remove bodies keep no delegate, so subscribing with += stores nothing
			// and no handler can be called from here.
			add
			{
			}
			remove
			{
			}
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
		}
		// 메모 전부 지우기
		public void MemoClear() 
		{
		}

		// 메모 추가...
		public void AddMemo(string sKey, string sString) 
		{
		}

		// 메모 지우기
		public void DeleteMemo(string sKey) 
		{
		}
		/// <summary>
		/// This override does not call base.OnMouseDown, so handlers attached to the MouseDown
		/// event are not raised.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
		}
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
		}
		/// <summary>
		/// Overriding OnPaintBackground without the base call skips the default erase with
		/// BackColor.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}
		protected override void Dispose( bool disposing )
		{
		}
	}
}
