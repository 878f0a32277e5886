/*
 * Draws a month calendar and lets the user step between months and press on days. OnPaint builds
 * each frame in an off-screen bitmap: a vertical gradient background, grid lines, a header with
 * the year, month and two arrow zones, a row of day-of-week names, and six rows of day numbers.
 * OnMouseDown changes the month when an arrow zone is hit, then tests the day cells, sets the
 * selected day and raises CalendarClick. The press also makes OnPaint draw a popup with that day's
 * memo text, and OnMouseUp removes it. Memos are held in a hashtable keyed by date strings that
 * AddMemo callers must format exactly as OnPaint builds them.
 */
using System;
using System.Drawing;

using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BrareZo
{
	public class CalendarControl : System.Windows.Forms.Control
	{
		/// <summary>
		/// Chooses whether the second grid row shows the Korean or the English day-of-week labels.
		/// </summary>
		public enum Language
		{
			Korean,
			English,
		}
		/// <summary>
		/// Carries the date of the day cell that was pressed to CalendarClick handlers.
		/// </summary>
		public class CalendarEventArgs
		{
			private	DateTime	dtDay;
			public DateTime Date
			{
				get
				{
					return dtDay;
				}
			}
			public CalendarEventArgs(DateTime dt)
			{
				dtDay = dt;
			}
		}
		public delegate void CalendarEventHandler(CalendarEventArgs e);
		public const uint GRADIENT_FILL_RECT_H = 0x00000000;
		public const uint GRADIENT_FILL_RECT_V = 0x00000001;
		public const uint GRADIENT_FILL_TRIANGLE = 0x00000002;
		public const uint GRADIENT_FILL_OP_FLAG = 0x000000ff;
		/// <summary>
		/// Mirrors the native vertex structure, whose colour channels are 16-bit, so callers pass
		/// 8-bit values shifted left by 8 (0x0C becomes 0x0C00).
		/// </summary>
		public struct TRIVERTEX
		{
			private int x;
			private int y;
			private ushort Red;
			private ushort Green;
			private ushort Blue;
			private ushort Alpha;
			public TRIVERTEX(int x,int y,ushort red,ushort green,ushort blue,ushort alpha)
			{
				this.x = x;
				this.y = y;
				this.Red = red;
				this.Green = green;
				this.Blue = blue;
				this.Alpha = alpha;
			}
		}
		/// <summary>
		/// Holds two indices into the vertex array, naming the corners of one gradient rectangle.
		/// </summary>
		public struct GRADIENT_RECT
		{
			public uint UpperLeft;
			public uint LowerRight;
			public GRADIENT_RECT (uint upLeft,uint lowRight)
			{
				UpperLeft = upLeft;
				LowerRight = lowRight;
			}
		}

		[DllImport("\\flash disk\\CertificationDLL.dll", EntryPoint = "CuwinCertification")]       
		private extern static int CuwinCertification();
		/// <summary>
		/// The same native gradient fill is bound once for Windows CE and once for desktop Windows,
		/// and OnPaint picks one by platform.
		/// </summary>
		[DllImport("coredll.dll", EntryPoint = "GradientFill")]       
		public static  extern bool GradientFillCE(IntPtr hdc,TRIVERTEX[] pVertex,
			uint dwNumVertex,GRADIENT_RECT[] pMesh,uint dwNumMesh,uint dwMode);
		[DllImport("gdi32.dll", EntryPoint = "GdiGradientFill")]       
		public static  extern bool GradientFillWin(IntPtr hdc,TRIVERTEX[] pVertex,
			uint dwNumVertex,GRADIENT_RECT[] pMesh,uint dwNumMesh,uint dwMode);

		/// <summary>
		/// Raised inside OnMouseDown, before the repaint, with the date of the pressed day.
		/// </summary>
		public event CalendarEventHandler CalendarClick;

		// 색상 설정 관련 public 멤버 변수, 프로퍼티들 (Start)
		[EditorBrowsable(EditorBrowsableState.Always)]
		public Language DisplayLanguage
		{
			get
			{
				return this.lMode;
			}
			set
			{
				lMode = value;
				this.Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)]
		public Color LineColor
		{
			get
			{
				return this.lineColor;
			}
			set
			{
				lineColor = value;
				this.Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)]
		public Color MemoColor
		{
			get
			{
				return this.memoColor;
			}
			set
			{
				memoColor = value;
				this.Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)]
		public Color StartColor
		{
			get
			{
				return this.startColor;
			}
			set
			{
				startColor = value;
				this.Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)]
		public Color EndColor
		{
			get
			{
				return this.endColor;
			}
			set
			{
				endColor = value;
				this.Invalidate();
			}
		}
		// 색상 설정 관련 public 멤버 변수, 프로퍼티들 (End)


		[EditorBrowsable(EditorBrowsableState.Always)]
		public Color TodayLineColor 
		{
			get
			{
				return this.todayLine;
			}
			set
			{
				todayLine = value;
				this.Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)]
		public Color TextColor 
		{
			get
			{
				return this.textColor;
			}
			set
			{
				textColor = value;
				this.Invalidate();
			}
		}
		private	Color textColor = Color.White;
		private	Color lineColor = Color.White;
		private	Color memoColor = Color.Cyan;
		private	Color startColor = Color.FromArgb(12,60,119);
		private	Color endColor = Color.FromArgb(102,147,203);
		private	Color todayLine = Color.Cyan;
		/// <summary>
		/// Eight rows: the header with the arrows, the day names, and six week rows, enough for any
		/// month.
		/// </summary>
		private	int		nRows = 8;
		private	int		nCols = 7;
		private	int		nSelectDay=0;
		private	int		month;
		private	int		year;
		/// <summary>
		/// The February entry is never read, because both OnPaint and OnMouseDown compute
		/// February's length from the leap-year rule.
		/// </summary>
		private	int[]	daysofmonth = {31,28,31,30,31,30,31,31,30,31,30,31};
		private	string[]	strDayOfWeekHan = {"일","월","화","수","목","금","토"};
		private	string[]	strDayOfWeekEng = {"Sun","Mon","Tue","Wed","Thu","Fri","Sat"};
		/// <summary>
		/// Maps keys of the form year.month.day with no zero padding (day 5 of month 3 ends in
		/// ".3.5") to memo text, which may be split into lines by '\n'.
		/// </summary>
		private Hashtable htMemo = new Hashtable();
		/// <summary>
		/// True only while a day cell is held down, and it tells OnPaint to draw the popup for
		/// nSelectDay.
		/// </summary>
		private	bool	bMessage = false;
		private	Language	lMode = Language.Korean;

		public CalendarControl()
		{
			InitializeComponent();
			year = DateTime.Now.Year;
			month = DateTime.Now.Month;
		}
		/// <summary>
		/// Draws into a bitmap and copies it to the screen once, which, with the empty
		/// OnPaintBackground, keeps the control from being erased between frames.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// Cells share the area inside a 3-pixel margin, so a control 300 wide and 240 high
			// gives cells 42 wide and 29 high.
			int	nWidth = (this.Width - 6) / nCols;
			int	nHeight = (this.Height - 6) / nRows;
			Bitmap bmp = new Bitmap(this.Width, this.Height);
			Graphics g = Graphics.FromImage(bmp);
			Pen	p = new Pen(lineColor,2.0f);

			p.Width = 2;
			// 전체 그라디언트 그리기
			TRIVERTEX[] vertex = new TRIVERTEX[2];
			// Shifting an 8-bit channel left by 8 fills the high byte of the 16-bit channel the
			// native call expects.
			vertex[0] = new TRIVERTEX(0,0,Convert.ToUInt16(startColor.R<<8),
				Convert.ToUInt16(startColor.G<<8),Convert.ToUInt16(startColor.B<<8),0x0000);
			vertex[1] = new TRIVERTEX(this.Width,this.Height,Convert.ToUInt16(endColor.R<<8),
				Convert.ToUInt16(endColor.G<<8),Convert.ToUInt16(endColor.B<<8),0x0000);

			TRIVERTEX[] v2 = new TRIVERTEX[2];
			v2[0] = new TRIVERTEX(3,3,Convert.ToUInt16(endColor.R<<8),
				Convert.ToUInt16(endColor.G<<8),Convert.ToUInt16(endColor.B<<8),0x0000);
			// The left arrow zone runs from x=3 to one and a half cells plus 3, so 42-pixel cells
			// give x=66, and it gets the reversed end-to-start gradient.
			v2[1] = new TRIVERTEX((this.Width-6)/nCols+(this.Width-6)/nCols/2+3,(this.Height-6)/nRows+2,Convert.ToUInt16(startColor.R<<8),
				Convert.ToUInt16(startColor.G<<8),Convert.ToUInt16(startColor.B<<8),0x0000);
			TRIVERTEX[] v3 = new TRIVERTEX[2];
			// The right arrow zone starts half a cell before the sixth column's edge
			// (42*6-21+3=234) and runs to Width-3.
			v3[0] = new TRIVERTEX((this.Width-6)/nCols*6-(this.Width-6)/nCols/2+3,3,Convert.ToUInt16(endColor.R<<8),
				Convert.ToUInt16(endColor.G<<8),Convert.ToUInt16(endColor.B<<8),0x0000);
			v3[1] = new TRIVERTEX(this.Width-3,(this.Height-6)/nRows+2,Convert.ToUInt16(startColor.R<<8),
				Convert.ToUInt16(startColor.G<<8),Convert.ToUInt16(startColor.B<<8),0x0000);
			
			// One rectangle spanning vertex 0 to vertex 1, reused for all three fills.
			GRADIENT_RECT[] rect = {new GRADIENT_RECT(0,1)};
			// The device handle is released right after the fills, because drawing through g
			// cannot resume while it is held.
			IntPtr hdc = g.GetHdc();
			
			if(Environment.OSVersion.Platform == PlatformID.WinCE)	// WinCE인 경우
			{
				// 전체 배경색 그라디언트
				GradientFillCE(hdc,vertex,2,rect,1,GRADIENT_FILL_RECT_V);
				GradientFillCE(hdc,v2,2,rect,1,GRADIENT_FILL_RECT_V);
				GradientFillCE(hdc,v3,2,rect,1,GRADIENT_FILL_RECT_V);
			}
			else
			{
				GradientFillWin(hdc,vertex,2,rect,1,GRADIENT_FILL_RECT_V);
				GradientFillWin(hdc,v2,2,rect,1,GRADIENT_FILL_RECT_V);
				GradientFillWin(hdc,v3,2,rect,1,GRADIENT_FILL_RECT_V);
			}
			g.ReleaseHdc(hdc);
			if(Environment.OSVersion.Platform == PlatformID.WinCE)	// WinCE인 경우
			{
				g.DrawRectangle(p,new Rectangle(2,2,this.Width-5,this.Height-5));
			}
			else
			{
				g.DrawRectangle(p,new Rectangle(2,2,this.Width-4,this.Height-4));
			}
			
			p.Width = 1;
			p.Color = Color.Black;
			g.DrawRectangle(p,new Rectangle(0,0,this.Width-1,this.Height-1));
			p.Color = lineColor;
			
			for(int i=1;i<nRows;i++)
			{
				g.DrawLine(p,1,((this.Height - 6) / nRows)*i+2,this.Width-2,((this.Height - 6) / nRows)*i+2);
			}
			for(int i=1;i<nCols;i++)
			{
				// Vertical lines start below the header row, so the header is divided only by the
				// two arrow-zone lines drawn next.
				g.DrawLine(p,(this.Width - 6) / nCols*i+3,(this.Height - 6) / nRows+2,(this.Width - 6) / nCols*i+3,this.Height-2);
			}
			g.DrawLine(p,(this.Width - 6) / nCols+(this.Width - 6) / nCols/2+3,1,(this.Width - 6) / nCols+(this.Width - 6) / nCols/2+3,(this.Height - 6) / nRows+2);
			g.DrawLine(p,(this.Width - 6) / nCols*6-(this.Width - 6) / nCols/2+3,1,(this.Width - 6) / nCols*6-(this.Width - 6) / nCols/2+3,(this.Height - 6) / nRows+2);
			Brush b = new SolidBrush(textColor);
			for(int i=0;i<7;i++)
			{
				string	strDow = "";
				if(lMode == Language.English)
				{
					strDow = strDayOfWeekEng[i];
				}
				else
				{
					strDow = strDayOfWeekHan[i];
				}
				SizeF	sf = g.MeasureString(strDow,this.Font);
				// Each label is centred in its column of row 1, and the +4/+3 offsets account for
				// the outer margin.
				g.DrawString(strDow,this.Font,b,nWidth*i+(nWidth/2-sf.Width/2)+4,nHeight+(nHeight/2-sf.Height/2)+3);
			}

			// 년월 표시
			((SolidBrush)b).Color = textColor;
			SizeF	s = g.MeasureString(year.ToString()+"."+month.ToString(),this.Font);
			int	w = this.Width-6;
			int	h = (this.Height - 6) / nRows;
			g.DrawString(year.ToString()+"."+month.ToString(),this.Font,b,(w/2)-s.Width/2+4,(h/2)-s.Height/2+3);
			s = g.MeasureString("◀",this.Font);
			// The arrows are centred inside the same zones that OnMouseDown tests for month
			// changes.
			g.DrawString("◀",this.Font,b,((this.Width-6)/nCols+(this.Width-6)/nCols/2)/2-(s.Width/2)+4,(h/2)-s.Height/2+3);
			g.DrawString("▶",this.Font,b,(this.Width - 3-((this.Width-6)/nCols*6-(this.Width-6)/nCols/2+3))/2-s.Width/2+((this.Width-6)/nCols*6-(this.Width-6)/nCols/2+3),(h/2)-s.Height/2+3);
			
			// 윤년인 경우 2월의 날짜 수 조정
			int	iDays;
			if(month != 2)
			{
				iDays = daysofmonth[month-1];
			}
			else
			{
				// Gregorian rule: 2400 is a leap year and 2100 is not, because a century year
				// needs to be divisible by 400.
				if(year%4==0 && year%100 != 0 || year % 400 == 0)
				{
					iDays = 29;
				}
				else
				{
					iDays = 28;
				}
			}

			DateTime	firstDay = new DateTime(year,month,1);
			DateTime	dtNow = DateTime.Now;
			p.Width = 2;
			string	strDate = year.ToString() + "." + month.ToString() + ".";
			for(int i=1;i<=iDays;i++)
			{
				// Days that have a memo are drawn in memoColor, and the key must match the AddMemo
				// format exactly.
				if(htMemo.ContainsKey(strDate+i.ToString()))
				{
					((SolidBrush)b).Color = memoColor;
				}
				else
					((SolidBrush)b).Color = textColor;
				SizeF	sf = g.MeasureString(i.ToString(),this.Font);
				// The cell index counts from Sunday of the first week, so when the 1st falls on a
				// Wednesday (3), day 5 gets index 7, which puts it in column 0 of grid row 3.
				int	nIndex = i-1+(int)firstDay.DayOfWeek;
				
				g.DrawString(i.ToString(),this.Font,b,nWidth*(nIndex%7)+(nWidth/2-sf.Width/2)+4,nHeight*(nIndex/7+2)+(nHeight/2-sf.Height/2)+3);

				// The outline is drawn only when the shown year and month are also the current
				// ones.
				if(i == dtNow.Day)
				{
					p.Color = todayLine;
					if(dtNow.Year == year && dtNow.Month == month)
					{
						g.DrawRectangle(p,nWidth*(nIndex%7)+3,nHeight*(nIndex/7+2)+2,nWidth,nHeight);
					}
				}
			}

			if(bMessage)
			{
				// The popup is three cells square and centred on the pressed cell, so it is moved
				// right from Sunday, left from Saturday and up from the sixth week, which keeps it
				// inside the grid.
				int		nIndex = (nSelectDay-1)+(int)firstDay.DayOfWeek;
				if(nIndex%7==0)
					nIndex++;
				else if(nIndex%7==6)
					nIndex--;
				if(nIndex/7==5)
					nIndex-=7;
				((SolidBrush)b).Color = Color.White;
				p.Color = Color.Black;

				g.FillRectangle(b,nWidth*(nIndex%7)+3-nWidth,nHeight*(nIndex/7+2)+2-nHeight,nWidth*3,nHeight*3);
				g.DrawRectangle(p,nWidth*(nIndex%7)+3-nWidth,nHeight*(nIndex/7+2)+2-nHeight,nWidth*3,nHeight*3);
				((SolidBrush)b).Color = Color.Black;
				g.DrawString(year.ToString()+"."+month.ToString()+"."+nSelectDay.ToString(),this.Font,b,nWidth*(nIndex%7)+3-nWidth+3,nHeight*(nIndex/7+2)+2-nHeight+2);
				
				if(htMemo.ContainsKey(strDate+nSelectDay.ToString()))
				{
					string	strSchedule = (string)htMemo[strDate+nSelectDay.ToString()];
					// Only carriage returns at the ends are trimmed before the text is split into
					// lines on '\n'.
					strSchedule = strSchedule.Trim('\r');
					char[]	node = {'\n'};
					string[]	ls = strSchedule.Split(node);

					for(int i=0;i<ls.Length;i++)
					{
						SizeF	sf = g.MeasureString(ls[i],this.Font);
						// Each line is centred horizontally, and the block of lines is centred
						// vertically using the height of the current line times the line count.
						g.DrawString(ls[i],this.Font,b,
							nWidth*(nIndex%7)+3-nWidth+2+(nWidth*3/2-sf.Width/2),
							nHeight*(nIndex/7+2)+2-nHeight+2+5
							+(nHeight*3/2-sf.Height*ls.Length/2)
							+(i*sf.Height));
					}
				}
				
			}
			b.Dispose();
			g.Dispose();
			p.Dispose();
			
			if(Environment.OSVersion.Platform == PlatformID.WinCE)
				e.Graphics.DrawImage(bmp,0,0);
			else
				e.Graphics.DrawImage(bmp,0,0);
			bmp.Dispose();
			vertex = null;
			v2 = null;
			v3 = null;
			rect = null;
			GC.Collect();
		}
		public void MemoClear()
		{
			htMemo.Clear();
		}
		/// <summary>
		/// Hashtable.Add throws when the key already exists, so callers replacing a memo must call
		/// DeleteMemo first.
		/// </summary>
		public void AddMemo(string date,string data)
		{
			htMemo.Add(date,data);
		}
		/// <summary>
		/// Removing a key that is not present does nothing.
		/// </summary>
		public void DeleteMemo(string date)
		{
			htMemo.Remove(date);
		}

		/// <summary>
		/// The month changes first, so the day hit-test below runs against the new month, and a
		/// press in the header row cannot match a day because day cells start at grid row 2.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(e.X >= 3 && e.X <= (this.Width - 6) / nCols+(this.Width - 6) / nCols / 2+3
				&& e.Y >= 3 && e.Y <= (this.Height-6) / nRows+2)
			{
				// Stepping back from month 1 wraps to month 12 of the previous year.
				month--;
				if(month == 0)
				{
					month = 12;
					year--;
				}
			}
			if(e.X >= (this.Width - 6) / nCols*6-(this.Width - 6) / nCols / 2+3
				&& e.X <= this.Width-3
				&& e.Y >= 3 && e.Y <= (this.Height-6) / nRows+2)
			{
				month++;
				if(month == 13)
				{
					month = 1;
					year++;
				}
			}
			int		iDays;
			if(month != 2)
			{
				iDays = daysofmonth[month-1];
			}
			else
			{
				if(year%4==0 && year%100 != 0 || year % 400 == 0)
				{
					iDays = 29;
				}
				else
				{
					iDays = 28;
				}
			}
			DateTime	firstDay = new DateTime(year,month,1);
			// The bounds are inclusive on both sides, so a press exactly on a shared border picks
			// the earlier day, because the loop breaks at the first match.
			for(int i=1;i<=iDays;i++)
			{
				int	nWidth = (this.Width - 6) / nCols;
				int	nHeight = (this.Height - 6) / nRows;
				
				int	nIndex = i-1+(int)firstDay.DayOfWeek;
				if(e.X >= nWidth*(nIndex%7)+3
					&& e.X <= nWidth*(nIndex%7)+3+nWidth
					&& e.Y >= nHeight*(nIndex/7+2)+2 && e.Y <= nHeight*(nIndex/7+2)+2+nHeight)
				{
					bMessage = true;
					nSelectDay = i;
					if(CalendarClick != null)
						CalendarClick(new CalendarEventArgs(new DateTime(year,month,i)));
					break;
				}
			}
			this.Invalidate();
			base.OnMouseDown (e);
		}
		/// <summary>
		/// Releasing the mouse anywhere hides the popup, so it shows only while a button is held.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			bMessage = false;
			nSelectDay = 0;
			this.Invalidate();
			base.OnMouseUp (e);
		}

		/// <summary>
		/// Adds with the result clamped at 255, so 200 plus 100 gives 255.
		/// </summary>
		private	int	AddColor(int c,int addc)
		{
			if(c+addc > 255)
				return 255;
			else
				return c+addc;
		}
		/// <summary>
		/// Subtracts with the result clamped at 0, so 30 minus 50 gives 0.
		/// </summary>
		private	int	MinusColor(int c,int minusc)
		{
			if(c-minusc < 0)
				return 0;
			else
				return c-minusc;
		}

		/// <summary>
		/// Left empty because OnPaint covers the whole control with its bitmap.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
		
		#region 이하 안 보이는 컴포넌트 처리 루틴 (Start)
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		private ContextMenu ContextMenu { set {} }
		private DockStyle Dock { set {} }
		private Color ForeColor { set {} }
		private bool Focused { set {} }
		private string Text { set {} }

		private new event EventHandler Click;
		private new event EventHandler DoubleClick;
		private new event EventHandler EnabledChanged;
		private new event EventHandler GotFocus;
		private new event EventHandler HelpRequested;
		private new event EventHandler KeyDown;
		private new event EventHandler KeyPress;
		private new event EventHandler KeyUp;
		private new event EventHandler MouseDown;
		private new event EventHandler MouseMove;
		private new event EventHandler MouseUp;
		private new event EventHandler LostFocus;
		private new event EventHandler Paint;
		private new event EventHandler ParentChanged;
		private new event EventHandler Resize;
		private new event EventHandler Validated;
		private new event EventHandler Validating;
		private new event EventHandler TextChanged;
		private event EventHandler ValueChanged;
		#endregion
	}
}
