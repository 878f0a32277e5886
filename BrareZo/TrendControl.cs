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
				this.x = x;
				this.y = y;
				this.Red = Red;
				this.Green = Green;
				this.Blue = Blue;
				this.Alpha = Alpha;
			}
			private int x;
			private int y;
			private ushort Red;
			private ushort Green;
			private ushort Blue;
			private ushort Alpha;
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
				this.UpperLeft = UpperLeft;
				this.LowerRight = LowerRight;
			}
			public uint UpperLeft;
			public uint LowerRight;
		};
	
		/// <summary>
		/// The Windows CE GDI entry point. Field order of both structs must stay sequential,
		/// because the native side reads them by position.
		/// </summary>
		[DllImport("Coredll.dll", EntryPoint = "GradientFill")]
		public static extern bool GradientFillCE(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

		/// <summary>
		/// The same API from the desktop library, used when the control runs off the device, such
		/// as in the designer.
		/// </summary>
		[DllImport( "Msimg32.dll", EntryPoint = "GradientFill" )]
		public static extern bool GradientFillWin(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

		// Refresh handlers fill one slot per trend line; the control then takes the slots as a sample.
		public class TrendEventArgs
		{
			private int[] values;
			public int[] Values
			{
				get
				{
					return values;
				}
			}
			public TrendEventArgs(int count)
			{
				values = new int[count];
			}
		}

		private Color backColor2 = Color.FromArgb(0, 64, 0);
		private Color lineColor = Color.Gray;
		private int nRows = 4;
		private int nOneTimeLineWidth = 4;
		private int nMaximumValue = 100;
		private int nValueCount = 1;
		private int nValueInterval = 1;
		private int nMaxCount = 100;
		private int nTimeLineSpan = 10;
		// One int[] of ValueCount values per sample, oldest first.
		private System.Collections.ArrayList alValues = new System.Collections.ArrayList();
		// Samples taken since the last Clear, so that the time lines move with the data.
		private int nSampleCount = 0;
		private int nTick = 0;
		private RefreshEventHandler refreshHandler;
		// Trend line j is drawn in lineColors[j], from the start again past the end of the table.
		private Color[] lineColors = {Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Magenta, Color.White};
		private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
		private Timer timer;

		public TrendControl()
		{
			timer = new Timer(components);
			timer.Interval = 1000;
			timer.Tick += new EventHandler(timer_Tick);
			BackColor = Color.Black;
			Size = new Size(200, 100);
		}

		// Top colour of the background gradient.
		public override Color BackColor
		{
			set
			{
				base.BackColor = value;
				Invalidate();
			}
		}
		// Bottom colour of the background gradient.
		public Color BackColor2
		{
			set
			{
				backColor2 = value;
				Invalidate();
			}
		}	
		public Color LineColor
		{
			set
			{
				lineColor = value;
				Invalidate();
			}
		}
		public int Rows
		{
			set
			{
				nRows = value;
				Invalidate();
			}
		}
		public int OneTimeLineWidth
		{
			// 선의 넓이 점과 점 사이의 넓이...
			set
			{	
				nOneTimeLineWidth = value;
				Invalidate();
			}
		}
		public int MaximumValue 
		{
			// 보여줄 수 있는 최대치
			set
			{
				nMaximumValue = value;
				Invalidate();
			}
		}
		public int ValueCount
		{
			// 보여줄 수 있는 자료의 갯수
			set
			{
				// Samples of the old count no longer fit the lines, so they are dropped.
				nValueCount = value;
				Clear();
			}
		}	
		public int RefreshInterval
		{
			// 자료를 몇초마다 한번씩 업데이트 시킬 것인가?
			set
			{
				timer.Interval = value;
			}
		}
		public int ValueInterval
		{
			// 자료를 몇번마다(Refresh Count) 한번씩 데이터를 가지고 올 것인가?!
			set
			{
				nValueInterval = value;
			}
		}
		public int MaxCount
		{
			// 자료의 저장 갯수
			set
			{	
				nMaxCount = value;
				Invalidate();
			}
		}
		public int TimeLineSpan
		{
			// 선을 몇번(값의 Update 회수)에 한번씩 그어줄 것인가?
			set
			{				
				nTimeLineSpan = value;
				Invalidate();
			}
		}

		// 자료를 받아가기 위한 Delegate
		public delegate void RefreshEventHandler(TrendEventArgs val);
		public event RefreshEventHandler Refresh
		{
			add
			{
				refreshHandler += value;
			}
			remove
			{
				refreshHandler -= value;
			}
		}

		// Each tick repaints; every ValueInterval-th tick also asks the Refresh handlers for a sample.
		private void timer_Tick(object sender, EventArgs e)
		{
			nTick++;
			if(nTick >= nValueInterval)
			{
				nTick = 0;
				if(refreshHandler != null)
				{
					TrendEventArgs val = new TrendEventArgs(nValueCount);
					refreshHandler(val);
					SetValues(val.Values);
				}
			}
			Invalidate();
		}
		
		/// <summary>
		/// Starts the periodic refresh that raises the Refresh event.
		/// </summary>
		public void Start() 
		{
			timer.Enabled = true;
		}
		public void Stop()
		{
			timer.Enabled = false;
		}
		// 추세선을 지워준다...
		public void Clear()
		{
			alValues.Clear();
			nSampleCount = 0;
			Invalidate();
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		protected override void OnResize(EventArgs e) 
		{
			Invalidate();
			base.OnResize(e);
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
		{
			// Everything is drawn into this bitmap first and copied to the screen in one call.
			Bitmap bmp = new Bitmap(Width, Height);
			Graphics g = Graphics.FromImage(bmp);
			Color backColor = BackColor;
			TRIVERTEX[] vertex = {
				new TRIVERTEX(0, 0, Convert.ToUInt16(backColor.R << 8), Convert.ToUInt16(backColor.G << 8), Convert.ToUInt16(backColor.B << 8), 0),
				new TRIVERTEX(Width, Height, Convert.ToUInt16(backColor2.R << 8), Convert.ToUInt16(backColor2.G << 8), Convert.ToUInt16(backColor2.B << 8), 0)
			};
			GRADIENT_RECT[] rect = {new GRADIENT_RECT(0, 1)};
			// Mode 1 shades from top to bottom. Nothing is drawn through g while the HDC is held.
			IntPtr hdc = g.GetHdc();
			if(Environment.OSVersion.Platform == PlatformID.WinCE)
				GradientFillCE(hdc, vertex, 2, rect, 1, 1);
			else
				GradientFillWin(hdc, vertex, 2, rect, 1, 1);
			g.ReleaseHdc(hdc);

			Pen pen = new Pen(lineColor);
			for(int i = 1; i < nRows; i++)
				g.DrawLine(pen, 0, Height * i / nRows, Width, Height * i / nRows);

			// The newest sample sits at the right edge, each older one OneTimeLineWidth px to its
			// left. A time line marks every TimeLineSpan-th sample taken.
			int nCount = alValues.Count;
			for(int k = 0; k < nCount; k++)
				if((nSampleCount - nCount + k + 1) % nTimeLineSpan == 0)
					g.DrawLine(pen, SampleX(k), 0, SampleX(k), Height);
			for(int k = 1; k < nCount; k++)
			{
				int[] prev = (int[])alValues[k - 1];
				int[] cur = (int[])alValues[k];
				for(int j = 0; j < nValueCount; j++)
				{
					pen.Color = lineColors[j % lineColors.Length];
					g.DrawLine(pen, SampleX(k - 1), ValueY(prev[j]), SampleX(k), ValueY(cur[j]));
				}
			}
			pen.Dispose();
			g.Dispose();
			e.Graphics.DrawImage(bmp, 0, 0);
			bmp.Dispose();
		}
		// x of the k-th kept sample, the newest at the right edge.
		private int SampleX(int k)
		{
			return Width - 1 - (alValues.Count - 1 - k) * nOneTimeLineWidth;
		}
		// y of a value: 0 at the bottom edge, MaximumValue at the top.
		private int ValueY(int value)
		{
			return Height - 1 - value * (Height - 1) / nMaximumValue;
		}
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}
		/// <summary>
		/// Takes a batch of new sample values for the chart.
		/// </summary>
		public void SetValues(int[] d) 
		{
			int[] sample = new int[nValueCount];
			Array.Copy(d, sample, Math.Min(d.Length, nValueCount));
			alValues.Add(sample);
			nSampleCount++;
			while(alValues.Count > nMaxCount)
				alValues.RemoveAt(0);
			Invalidate();
		}	
	}
}
