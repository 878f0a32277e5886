using System;
using System.Windows.Forms;
namespace BrareZo
{
	// 다이알로그에서 선택한 Angle을 표시해줌...
	// Angle이 변경되었을 때 Event를 던져준다...
	[Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class WhirlControl : System.Windows.Forms.Control
	{
		// 몇 초 간격으로 회전하는가
		public int TimerInterval
		{ 
			set
			{
			}
		}
		// 각도 설정
		public int Angle 
		{
			set
			{
			}
		}
		// 변경된 각도를 읽어보기 위함
		public int ChangeAngle
		{
			get
			{
				return 0;
			}
		}
		// Angle이 변경되었을 때 Event
		public event EventHandler ChangedValue;
		// Angle이 변경 중일 때 Event
		public event EventHandler ChangingValue;
		protected override void OnResize(EventArgs e) 
		{
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
		{
		}
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
		}
		protected override void Dispose( bool disposing )
		{
		}
	}
}
