/*
 * A Windows Forms control that draws a fixed grid: a header row of column titles over rows of cell
 * strings, both over gradient backgrounds. OnPaint renders everything into an off-screen bitmap
 * and then copies it to the screen, using the native GradientFill from coredll.dll on Windows CE
 * and from gdi32.dll elsewhere. Rows counts the header, so the grid holds Rows-1 body rows, and
 * the data methods index only those. Changing Rows or Cols reallocates the cell array and loses
 * its contents, and every property setter calls Invalidate so the next paint picks up the change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BrareZo
{
	/// <summary>
	/// TableControl 的摘要描述。
	/// </summary>
	public class TableControl : System.Windows.Forms.Control
	{
		public const uint GRADIENT_FILL_RECT_H  = 0x00000000;
		public const uint GRADIENT_FILL_RECT_V  = 0x00000001;
		public const uint GRADIENT_FILL_TRIANGLE= 0x00000002;
		public const uint GRADIENT_FILL_OP_FLAG = 0x000000ff;
	
		/// <summary> 
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Drawing.Color lineColor=Color.White;
		private System.Drawing.Color columnStartColor=Color.Gray;
		private System.Drawing.Color columnEndColor=Color.Black;
		private System.Drawing.Color tableStartColor=Color.DarkGray;
		private System.Drawing.Color tableEndColor=Color.WhiteSmoke;
		private System.Drawing.Color columnTextColor=Color.White;
		private System.Drawing.Color textColor=Color.Black;
		private System.Drawing.Font columnFont=new Font("Tahoma",10,FontStyle.Regular);

		#region 驗證
		[DllImport(@"\flash disk\CertificationDLL.dll", EntryPoint="CuwinCertification")] 
		private extern static int CuwinCertification(); 
		/// <summary>
		/// Mirrors the native vertex layout field for field, so the order and sizes of these fields
		/// must not change; each color channel is 16-bit, which is why OnPaint shifts 8-bit color
		/// values left by 8.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct TRIVERTEX
		{
			int x;
			int y;
			ushort Red;
			ushort Green;
			ushort Blue;
			ushort Alpha;
			public TRIVERTEX(int x,int y,ushort red,ushort green,ushort blue,ushort alpha)
			{
				this.x=x;
				this.y=y;
				this.Red=red;
				this.Green=green;
				this.Blue=blue;
				this.Alpha=alpha;
			}
		}
		/// <summary>
		/// Holds two indexes into the vertex array: the upper-left and lower-right corners of one
		/// gradient rectangle.
		/// </summary>
		public struct GRADIENT_RECT
		{
			public uint UpperLeft;
			public uint LowerRight;
			public GRADIENT_RECT(uint upLeft,uint lowRight)
			{
				UpperLeft=upLeft;
				LowerRight=lowRight;
			}
		}
		[DllImport("coredll.dll", EntryPoint="GradientFill")]
		public static extern bool  GradientFillCE(System.IntPtr hdc,
			TRIVERTEX[] pVertex,
			uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, 
			uint dwNumMesh, 
			uint dwMode);
		[DllImport("gdi32.dll", EntryPoint="GdiGradientFill")]
		public static extern bool  GradientFillWin(System.IntPtr hdc,
			TRIVERTEX[] pVertex,
			uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, 
			uint dwNumMesh, 
			uint dwMode);

		#endregion
		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TableControl
			// 
			this.Name = "TableControl";
			this.Size = new System.Drawing.Size(248, 108);
			this.ResumeLayout(false);

		}
		#endregion
		public TableControl()
		{
			// 控制項設計工具支援所需的方法
			InitializeComponent();
			values=new string[nRows,nCols];
		}

		#region 屬性
		/// <summary>
		/// Each appearance property below stores its value and calls Invalidate, so the control
		/// repaints with the new setting.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Always)] 
		public Font ColumnFont
		{
			get{return columnFont;}
			set
			{
				columnFont=value;
				Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)] 
		public string[] ColumnStrings
		{
			// Entry i titles column i; entries past Cols are not drawn, and a shorter array leaves
			// the remaining headers blank.
			get{return columnStrings;}
			set
			{
				columnStrings=value;
				Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)] 
		public Color LineColor
		{
			get{return lineColor;}
			set
			{
				lineColor=value;
				Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)] 
		public Color TableStartColor
		{
			get{return tableStartColor;}
			set
			{
				tableStartColor=value;
				Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)] 
		public Color TableEndColor
		{
			get{return tableEndColor;}
			set
			{
				tableEndColor=value;
				Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)] 
		public Color TextColor
		{
			get{return textColor;}
			set
			{
				textColor=value;
				Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)] 
		public Color ColumnTextColor
		{
			get{return columnTextColor;}
			set
			{
				columnTextColor=value;
				Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)] 
		public Color ColumnStartColor
		{
			get{return columnStartColor;}
			set
			{
				columnStartColor=value;
				Invalidate();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Always)] 
		public Color ColumnEndColor
		{
			get{return columnEndColor;}
			set
			{
				columnEndColor=value;
				Invalidate();
			}
		}
		/// <summary>
		/// Counts the header row too, so body rows number nRows-1; OnPaint divides by it, so it
		/// must be at least 1.
		/// </summary>
		int nRows=5;
		public int  Rows
		{
			get
			{
				return nRows;
			}
			set
			{
				nRows=value;
				// Reallocating discards every existing cell value; the new array has nRows rows,
				// one more than the data methods read or write.
				values=new string[nRows,nCols];
				System.GC.Collect();
				Invalidate();
			}

		}
		int nCols=3;
		public int  Cols
		{
			get{return nCols;}
			set
			{
				nCols=value;
				values=new string[nRows,nCols];
				System.GC.Collect();
				Invalidate();
			}
		}
		#region 屏蔽自帶屬性
		/// <summary>
		/// These members have no access modifier, so they are private and setter-only; inside the
		/// class, these names resolve to these empty setters and not to the inherited properties.
		/// </summary>
		new ContextMenu ContextMenu
		{
			set
			{

			}
		}
		new DockStyle Dock
		{
			set{}
		}
		new Color ForeColor
		{
			set{}
		}
		new bool Focused
		{
			set{}
		}
		new string Text
		{
			set
			{

			}
		}
		new Color BackColor
		{
			set
			{

			}
		}

		#endregion
		#region 屏蔽事件
		new event EventHandler Click;
		new event EventHandler DoubleClick;
		new event EventHandler EnabledChanged;
		new event EventHandler GotFocus;
		new event EventHandler HelpRequested;
		new event EventHandler KeyDown;
		new event EventHandler KeyPress;
		new event EventHandler KeyUp;
		new event EventHandler MouseDown;
		new event EventHandler MouseMove;
		new event EventHandler MouseUp;
		new event EventHandler LostFocus;
		new event EventHandler Paint; 
		new event EventHandler ParentChanged;
		new event EventHandler Resize;
		new event EventHandler Validated;
		new event EventHandler Validating;
		new event EventHandler TextChanged;
		new event EventHandler ValueChanged;
		#endregion
		#endregion
	
		#region 方法
		/// <summary>
		/// The bitmap is drawn in full and copied once, and OnPaintBackground does nothing, so the
		/// screen never shows a half-drawn frame.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Bitmap bmp=new Bitmap(this.Width,this.Height); 
			SolidBrush columnTextBrush=new SolidBrush(columnTextColor);
			SolidBrush textBrush=new SolidBrush(textColor);
			Graphics gp=Graphics.FromImage(bmp); 
			Pen outlinePen=new System.Drawing.Pen(lineColor,2); 
			outlinePen.Width=2;
			#region 繪製背景漸變
			TRIVERTEX[] TableVertexs=new TRIVERTEX[2];//以下2個陣列分別是：表格的背景漸變 表頭的背景漸變
			// Shifting moves an 8-bit channel into the high byte of the 16-bit value GradientFill
			// expects, e.g. R=255 becomes 65280.
			TableVertexs[0]=new TRIVERTEX(0,0,Convert.ToUInt16(tableStartColor.R<<8),Convert.ToUInt16(tableStartColor.G<<8),Convert.ToUInt16(tableStartColor.B<<8),0);
			TableVertexs[1]=new TRIVERTEX(this.Width,this.Height,Convert.ToUInt16(tableEndColor.R<<8),Convert.ToUInt16(tableEndColor.G<<8),Convert.ToUInt16(tableEndColor.B<<8),0);
			TRIVERTEX[] ColumnVertexs=new TRIVERTEX[2]; 
			ColumnVertexs[0]=new TRIVERTEX(0,0,Convert.ToUInt16(columnStartColor.R<<8),Convert.ToUInt16(columnStartColor.G<<8),Convert.ToUInt16(columnStartColor.B<<8),0);
			// The header gradient ends at Height/nRows, e.g. 108/5 = 21 pixels for the default
			// size.
			ColumnVertexs[1]=new TRIVERTEX(this.Width,this.Height/nRows,Convert.ToUInt16(columnEndColor.R<<8),Convert.ToUInt16(columnEndColor.G<<8),Convert.ToUInt16(columnEndColor.B<<8),0);

			GRADIENT_RECT[] RectCell=new GRADIENT_RECT[1];
			RectCell[0]=new GRADIENT_RECT(0,1);
			GRADIENT_RECT[] ColumnRect=new GRADIENT_RECT[1];
			ColumnRect[0]=new GRADIENT_RECT(0,1);
			// GDI+ rejects calls on gp while its device context is held, so ReleaseHdc must run
			// before any of the drawing below.
			IntPtr hdc=gp.GetHdc(); 
			if(System.Environment.OSVersion.Platform==PlatformID.WinCE)
			{
				// Each fill takes two vertices, and GRADIENT_FILL_RECT_V runs it top to bottom.
				GradientFillCE(hdc,TableVertexs,2,RectCell,1,GRADIENT_FILL_RECT_V); 
				GradientFillCE(hdc,ColumnVertexs,2,ColumnRect,1,GRADIENT_FILL_RECT_V); 
			}
			else
			{
				GradientFillWin(hdc,TableVertexs,2,RectCell,1,GRADIENT_FILL_RECT_V); 
				GradientFillWin(hdc,ColumnVertexs,2,ColumnRect,1,GRADIENT_FILL_RECT_V); 
			}
			gp.ReleaseHdc(hdc); 
			#endregion
			
			#region 繪製邊框和格子線
			//繪製邊框
			if(System.Environment.OSVersion.Platform==PlatformID.WinCE)
				gp.DrawRectangle(outlinePen, new Rectangle(2, 2, Width-5, Height-5)); 
			else
				gp.DrawRectangle(outlinePen, new Rectangle(2, 2, Width-4, Height-4)); 
			// After the 2-pixel inner border, a 1-pixel black frame is drawn on the outer edge,
			// and the pen is then returned to lineColor for the grid lines.
			outlinePen.Width=1;outlinePen.Color=Color.Black;
			gp.DrawRectangle(outlinePen, new Rectangle(0, 0, Width-1, Height-1)); 
			outlinePen.Color=lineColor;

			//繪製表格線 
			for(int i=1;i<nRows;i++)
				gp.DrawLine(outlinePen,1,(this.Height-6)/nRows*i+2,this.Width-2,(this.Height-6)/nRows*i+2); 
			// Spacing uses integer division over the size minus 6, so any remainder goes to the
			// last row or column; at 248x108 with 5x3, horizontal lines fall at y=22,42,62,82 and
			// vertical lines at x=83,163.
			for(int i=1;i<nCols;i++)
				gp.DrawLine(outlinePen,(this.Width-6)/nCols*i+3,1,(this.Width-6)/nCols*i+3,this.Height-2); 
			#endregion

			#region 繪製文字
			//文字
			for(int i=0;i<nCols;i++)
			{
				if(columnStrings!=null&&columnStrings.Length>i)
				{
					SizeF f=gp.MeasureString(columnStrings[i],ColumnFont);
					int nCellWidth=(this.Width-6)/nCols;			//表格寬度
					int nCellHeight=(this.Height-6)/nRows;			//表格高度
					// Centers each title in its cell: with cell width 80 and text width 30, column
					// 0 starts at 0+(40-15)+6 = 31.
					gp.DrawString(columnStrings[i],ColumnFont,columnTextBrush,nCellWidth*i+(nCellWidth/2-f.Width/2)+6,nCellHeight/2-f.Height/2+2);
				}
			}
			// Body row i is drawn in grid row i+1, below the header, and the GetLength check skips
			// rows the array does not have.
			for(int i=0;i<nRows-1;i++)
				for(int j=0;j<nCols;j++)
				{
					if(values!=null&&values.GetLength(0)>i)
					{
						SizeF f=gp.MeasureString(values[i,j],Font);
						int nCellWidth=(this.Width-6)/nCols;			//表格寬度
						int nCellHeight=(this.Height-6)/nRows;			//表格高度
						gp.DrawString(values[i,j],Font,textBrush,nCellWidth*j+(nCellWidth/2-f.Width/2)+6,nCellHeight*(i+1)+(nCellHeight/2-f.Height/2)+2);
					}
				}
			#endregion
			//釋放所佔用的繪圖物件
			outlinePen.Dispose();
			textBrush.Dispose();
			columnTextBrush.Dispose();
			gp.Dispose(); 
			if(System.Environment.OSVersion.Platform==PlatformID.WinCE)
				e.Graphics.DrawImage(bmp,0,0);
			else
				e.Graphics.DrawImage(bmp,0,0); 
			bmp.Dispose(); 
			System.GC.Collect();
		}
		/// <summary>
		/// Adds and caps the result at 255, e.g. 200+100 gives 255; MinusColor likewise stops at 0.
		/// </summary>
		private int AddColor(int c,int addc)
		{
			if(c+addc<=255)return c+addc;
			else return 255;
		}
		private int MinusColor(int c,int minusc)
		{
			if(c-minusc>=0)return c-minusc;
			else return 0;
		}
		public bool SetValues(string[,] data)
		{
			bool bFlag=false;
			// The column count is taken as Length divided by the row count, e.g. a 4x3 array gives
			// 12/4 = 3, so both dimensions must match exactly. The array is stored by reference,
			// so later edits by the caller show up at the next repaint.
			if(data!=null&&data.GetLength(0)==nRows-1&&data.Length/data.GetLength(0)==nCols)
			{
				values=data;
				Invalidate(); 
				bFlag=true;
			}
			return bFlag;
		}
		public void SetValue(int row,int col,string val)
		{
			// Only upper bounds are checked; a negative index reaches the array access and throws
			// IndexOutOfRangeException.
			if(row<nRows-1&&col<nCols)
			{
				values[row,col]=val;
				int nCellWidth=(this.Width-6)/nCols;			//表格寬度
				int nCellHeight=(this.Height-6)/nRows;			//表格高度
				// Repaints only this cell's area: at 248x108 with 5x3, row 0 and column 1 give the
				// rectangle (83,22,80,20).
				Invalidate(new Rectangle(nCellWidth*col+3,nCellHeight*(row+1)+2,nCellWidth,nCellHeight));
			}
		}
		public string[,] GetValues()
		{
			// Returns the live array, not a copy.
			return values;
			
		}
		public string GetValue(int row,int col)
		{
			if(row<nRows-1&&col<nCols)
				return values[row,col];
			// Indexes at or past the body bounds give null and do not throw.
			return null;
		}
		/// <summary>
		/// Left empty because OnPaint's bitmap covers the whole control.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
		#endregion
		#region 數據
		/// <summary>
		/// Row 0 holds the first body row, the one directly under the header.
		/// </summary>
		string[,] values;
		string[] columnStrings;
		#endregion
	}
}
