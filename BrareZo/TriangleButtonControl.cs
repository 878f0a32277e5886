/*
 * A Windows Forms control that draws a triangle button pointing up, down, left or right, with a
 * vertical gradient fill inside a gradient border, and shows a second colour set while the mouse
 * is held down. Both faces are drawn ahead of time into two bitmaps the size of the control:
 * OnResize creates them, and ReBitmapSet fills them through DrawTriagle, which layers two DrawMask
 * results over BackColor. DrawMask paints a native GDI gradient across a whole bitmap, then stamps
 * a triangle stencil through a colour key so the gradient stays only inside the triangle. Every
 * public setter redraws both faces and invalidates, and OnPaint only copies the face that matches
 * the mouse state.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace BrareZo
{
	public class TriangleButtonControl : System.Windows.Forms.Control
	{
		/// <summary>
		/// Sets which edge holds the apex; DrawMask puts the base on the opposite edge and the base
		/// strip on that same side.
		/// </summary>
		public enum eDirection {UP, DOWN,LEFT,RIGHT};
		/// <summary>
		/// Mode values passed as dwMode to the GradientFill imports; DrawMask passes
		/// GRADIENT_FILL_RECT_V, a top-to-bottom blend between the two vertices' colours.
		/// </summary>
		public const uint GRADIENT_FILL_RECT_H   = 0x00000000; 
		public const uint GRADIENT_FILL_RECT_V   = 0x00000001; 
		public const uint GRADIENT_FILL_TRIANGLE = 0x00000002; 
		public const uint GRADIENT_FILL_OP_FLAG  = 0x000000ff; 
 
		/// <summary>
		/// Fields are marshalled in declaration order into the native vertex layout, so they must
		/// not be reordered; each colour channel is 16-bit.
		/// </summary>
		public struct TRIVERTEX { 
			int x; 
			int y; 
			ushort Red; 
			ushort Green; 
			ushort Blue; 
			ushort Alpha; 
 			
			public TRIVERTEX(int x, int y,ushort red, ushort green,ushort blue, ushort alpha){
				this.x=x; 
				this.y=y; 
				Red=red; 
				Green=green; 
				Blue=blue; 
				Alpha=alpha; 
			} 
		} 

		/// <summary>
		/// Holds indexes into the vertex array: the vertex for the upper-left corner and the one
		/// for the lower-right corner.
		/// </summary>
		public struct GRADIENT_RECT { 
			public uint UpperLeft; 
			public uint LowerRight; 
			public GRADIENT_RECT(uint upLeft, uint lowRight){
				UpperLeft=upLeft; 
				LowerRight=lowRight; 
			} 
		} 

		private System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
		private System.Drawing.Imaging.ImageAttributes ia2 = new System.Drawing.Imaging.ImageAttributes();
		/// <summary>
		/// Control-sized face bitmaps; they are null until OnResize sees a positive size, and
		/// bmClick is shown while bClick is set.
		/// </summary>
		private System.Drawing.Bitmap bmNoClick=null;
		private System.Drawing.Bitmap bmClick=null;
		private bool bClick=false;
		private eDirection eDir=eDirection.UP;
		/// <summary>
		/// Border thickness in pixels: DrawMask uses it as the shift of the inner fill triangle and
		/// to size the base strip.
		/// </summary>
		private int nLineWidth=20;
		private Color startColor=Color.White;
		private Color endColor=Color.Black;
		private Color textColor=Color.White;
		private Color clickStartColor=Color.Gray;
		private Color clickEndColor=Color.Black;
		private Color lineStartColor=Color.White;
		private Color lineEndColor=Color.DarkGray;
		private bool bSizeCheck=false;
		private System.ComponentModel.IContainer components;

		public TriangleButtonControl()
		{
			// 呼叫Windows Form Designer 必須的方法

			InitializeComponent();

			// ia makes magenta transparent so a stencil's triangle lets the gradient under it
			// show. ia2 makes the other key colour transparent, so whatever a layer has outside
			// its triangle lets the layer below show through.
			ia.SetColorKey(Color.Magenta,Color.Magenta);
			ia2.SetColorKey(Color.FromArgb(250,250,0),Color.FromArgb(250,250,0));
		}

		[EditorBrowsable]
		public int LineWidth
		{
			// Like every other public setter here, this redraws both faces (nothing happens before
			// OnResize has made the bitmaps) and then asks for a repaint.
			set
			{
				nLineWidth=value;
				ReBitmapSet();
				Invalidate(); 
			}
			get
			{
				return nLineWidth;
			}
		}

		[EditorBrowsable]
		public eDirection Direction
		{
			set
			{
				eDir=value;
				ReBitmapSet();
				Invalidate(); 
			}
			get
			{
				return eDir;
			}
		}

		[EditorBrowsable]
		public Color LineStartColor
		{
			set
			{
				lineStartColor=value;
				ReBitmapSet();
				Invalidate(); 
			}
			get
			{
				return lineStartColor;
			}
		}

		[EditorBrowsable]
		public Color LineEndColor
		{
			set
			{
				lineEndColor=value;
				ReBitmapSet();
				Invalidate(); 
			}
			get
			{
				return lineEndColor;
			}
		}

		[EditorBrowsable]
		public Color EndColor
		{
			set
			{
				endColor = value;
				ReBitmapSet();
				Invalidate(); 
			}
			get
			{
				return endColor;
			}
		}

		[EditorBrowsable]
		public Color ClickEndColor
		{
			set
			{
				clickEndColor = value;
				ReBitmapSet();
				Invalidate(); 
			}
			get
			{
				return clickEndColor;
			}
		}

		[DllImport("\\flash disk\\CertificationDLL.dll")]
		static extern int CuwinCertification();

		[EditorBrowsable]
		public Color StartColor
		{
			set
			{
				startColor = value;
				ReBitmapSet();
				Invalidate(); 
			}
			get
			{
				return startColor;
			}
		}

		[EditorBrowsable]
		public Color ClickStartColor
		{
			set
			{
				clickStartColor = value;
				ReBitmapSet();
				Invalidate(); 
			}
			get
			{
				return clickStartColor;
			}
		}

		private ContextMenu ContextMenu
		{
			set{}
		}

		private Color ForeColor
		{
			set{}
		}

		private DockStyle Dock
		{
			set{}
		}

		private bool Focused
		{
			set{}
		}

		private String Text
		{
			set{}
		}

		private Font Font
		{
			set{}
		}

		private bool Enabled
		{
			set{}
		}

		private new event System.EventHandler DoubleClick;
		private new event System.EventHandler EnabledChanged;
		private new event System.EventHandler GotFocus;
		private new event System.EventHandler HelpRequested;
		private new event System.EventHandler KeyDown;
		private new event System.EventHandler KeyPress;
		private new event System.EventHandler KeyUp;
		private new event System.EventHandler MouseMove;
		private new event System.EventHandler LostFocus;
		private new event System.EventHandler Paint;
		private new event System.EventHandler ParentChanged;
		private new event System.EventHandler Resize;
		private new event System.EventHandler Validated;
		private new event System.EventHandler Validating;
		private new event System.EventHandler TextChanged;
		private new event System.EventHandler ValueChanged;

		/// <summary>
		/// Both bitmaps are rebuilt at the new size. ReBitmapSet redraws only bitmaps that exist,
		/// so nothing is drawn before the first resize, nor at a zero width or height, where no
		/// bitmap can be made.
		/// </summary>
		protected override void OnResize(System.EventArgs e)
		{
			if(bmNoClick!=null)
			{
				bmNoClick.Dispose();
				bmNoClick=null;
			}
			if(bmClick!=null)
			{
				bmClick.Dispose();
				bmClick=null;
			}
			bool bSize=Width>0&&Height>0;
			bmNoClick=bSize?new Bitmap(Width,Height):null;
			bmClick=bSize?new Bitmap(Width,Height):null;
			ReBitmapSet();
			base.OnResize(e);
		}

		/// <summary>
		/// DrawTriagle clears each face to BackColor, so a change of it, or of the parent's that it
		/// follows, redraws both faces.
		/// </summary>
		protected override void OnBackColorChanged(System.EventArgs e)
		{
			ReBitmapSet();
			base.OnBackColorChanged(e);
		}

		private void DrawMask(Bitmap bmMem,int Gap,Color startColor,Color endColor,bool bBaseStrip)
		{
			// The stencil is cleared to the ia2 key colour and then gets a magenta triangle.
			Bitmap m=new Bitmap(Width,Height);
			Graphics g=Graphics.FromImage(m);
			SolidBrush b=new SolidBrush(Color.Magenta); 
			Point [] polygon = new Point[3];

			g.Clear(Color.FromArgb(250,250,0));
			b.Color=Color.Magenta; 
			switch(this.eDir)
			{
				case eDirection.UP:
					// The triangle is moved Gap pixels away from the apex. For example, W=100,
					// H=60 and Gap=20 give an apex at (50,20) and base corners at (0,80) and
					// (100,80), below the bitmap. The slanted edges then sit 20 pixels lower than
					// the Gap 0 outline.
					polygon[0]= new Point(Width/2,Gap); 
					polygon[1]= new Point(0,Height+Gap); 
					polygon[2]= new Point(Width,Height+Gap); 
					break;
				case eDirection.DOWN:
					polygon[0]= new Point(Width/2,Height-Gap); 
					polygon[1]= new Point(0,-Gap); 
					polygon[2]= new Point(Width,-Gap); 
					break;
				case eDirection.LEFT:
					polygon[0]= new Point(Gap,Height/2); 
					polygon[1]= new Point(Width+Gap,0); 
					polygon[2]= new Point(Width+Gap,Height); 
					break;
				case eDirection.RIGHT:
					polygon[0]= new Point(Width-Gap,Height/2); 
					polygon[1]= new Point(-Gap,0); 
					polygon[2]= new Point(-Gap,Height); 
					break;
			}
			g.FillPolygon(b,polygon );
			b.Dispose();
			g.Dispose();

			//繪製三角行背景
			Graphics gmem=Graphics.FromImage(bmMem);
			TRIVERTEX[] tvertex = new TRIVERTEX[2]; 
			GRADIENT_RECT[] mesh = new GRADIENT_RECT[1]; 
			// While the HDC is held, the Graphics must not be used. Every GDI+ call on gmem
			// therefore comes after ReleaseHdc.
			IntPtr hdcMem=gmem.GetHdc();

			// Triangle 範圍       
			// the mesh. 
			tvertex[0]= new TRIVERTEX(0,0, Convert.ToUInt16(startColor.R<<8), Convert.ToUInt16(startColor.G<<8), Convert.ToUInt16(startColor.B<<8),0);     // top-left 
			// Shifting left 8 places the 8-bit channel in the high byte of the 16-bit vertex
			// colour, so 255 becomes 65280 and 0 stays 0; vertex 1 at (Width,Height) makes the
			// gradient span the whole bitmap.
			tvertex[1]= new TRIVERTEX(Width,Height, Convert.ToUInt16(endColor.R<<8), Convert.ToUInt16(endColor.G<<8), Convert.ToUInt16(endColor.B<<8),0); 

			mesh[0]=new GRADIENT_RECT (0,1);
                     
			// 繪製背景  
			if( System.Environment.OSVersion.Platform == PlatformID.WinCE ) 
			{
				// The same GDI gradient call is exported as GradientFill from coredll.dll on
				// Windows CE and as GdiGradientFill from gdi32.dll on desktop Windows.
				GradientFillCE(hdcMem, tvertex,2, mesh, 1,GRADIENT_FILL_RECT_V);
			}
			else
			{
				GradientFillWin(hdcMem, tvertex,2, mesh, 1, GRADIENT_FILL_RECT_V); 
			}

			// The HDC is released here, before the base strip and the stencil are drawn with GDI+.
			gmem.ReleaseHdc(hdcMem);

			// Blanks a strip along the base with the key colour so the border also shows at the
			// base. Its depth is nLineWidth scaled by half the base over the slant length. For
			// example, W=100 and H=100 give slant=sqrt(50*50+100*100)≈111.8, so
			// depth=20*50/111.8≈8.9, which rounds to 9. Width/2 uses integer division, so odd
			// widths lose half a pixel.
			if(bBaseStrip==true)
			{				
				SolidBrush r=new SolidBrush(Color.FromArgb(250,250,0)); 
				double slant,depth;

				switch(eDir)
				{
					// The strip sits along the base: at the bottom for UP, the top for DOWN, the
					// right for LEFT and the left for RIGHT. LEFT and RIGHT swap Width and Height
					// in the formula.
					case eDirection.UP:
						slant=Math.Sqrt(Width/2*(Width/2)+Height*Height);
						depth=nLineWidth*((Width/2)/slant);
						gmem.FillRectangle(r,new Rectangle(0,Height-Convert.ToInt32(depth),Width,Convert.ToInt32(depth)));
						break;
					case eDirection.DOWN:
						slant=Math.Sqrt(Width/2*(Width/2)+Height*Height);
						depth=nLineWidth*((Width/2)/slant);
						gmem.FillRectangle(r,new Rectangle(0,0,Width,Convert.ToInt32(depth)));
						break;
					case eDirection.LEFT:	
						slant=Math.Sqrt(Height/2*(Height/2)+Width*Width);
						depth=nLineWidth*((Height/2)/slant);
						gmem.FillRectangle(r,new Rectangle(Width-Convert.ToInt32(depth),0,Convert.ToInt32(depth),Height));
						break;
					case eDirection.RIGHT:
						slant=Math.Sqrt(Height/2*(Height/2)+Width*Width);
						depth=nLineWidth*((Height/2)/slant);
						gmem.FillRectangle(r,new Rectangle(0,0,Convert.ToInt32(depth),Height));
						break;
				}
				r.Dispose();
			}
                     
			// 繪製三角型區域  
			gmem.DrawImage(m, 
				new Rectangle(0, 0, Width, Height), 
				0, 0, Width,Height,		   
				GraphicsUnit.Pixel, ia); 
			// At this point bmMem holds the gradient inside the triangle and the ia2 key colour
			// everywhere else, including the base strip.
			gmem.Dispose();
			m.Dispose();
			System.GC.Collect();
		}

		private void DrawTriagle(Bitmap bmMem,bool bClick)
		{
			Bitmap b1=new Bitmap(Width,Height);
			Bitmap b2=new Bitmap(Width,Height);
				
			Color clrStart;
			Color clrEnd;
			// A pressed face swaps in the click colours for the fill only; the border colours are
			// the same on both faces.
			clrStart=bClick==true?this.clickStartColor:this.startColor;
			clrEnd=bClick==true?this.clickEndColor:this.endColor;
				
			// b2 is the fill triangle, shifted by the line width and cut back at the base, and b1
			// is the full-size triangle in border colours.
			DrawMask(b2,this.nLineWidth,clrStart,clrEnd,true);
			DrawMask(b1,0,lineStartColor,lineEndColor,false);

			Graphics g=Graphics.FromImage(bmMem);
			// BackColor shows wherever both layers have the key colour. b1 is drawn first and b2
			// over it, so only the band of b1 not covered by the shifted fill stays visible as the
			// border.
			g.Clear(this.BackColor);
			g.DrawImage(b1,new Rectangle(0,0,Width,Height),0, 0, Width, Height, GraphicsUnit.Pixel, ia2);
			g.DrawImage(b2,new Rectangle(0,0,Width,Height),0, 0, Width, Height, GraphicsUnit.Pixel, ia2);

			g.Dispose();
			b1.Dispose();
			b2.Dispose();
			System.GC.Collect();
		}

		/// <summary>
		/// bmNoClick gets the normal colours and bmClick the pressed colours, which OnPaint shows
		/// while pressed.
		/// </summary>
		public void ReBitmapSet()
		{
			if(bmNoClick!=null)DrawTriagle(bmNoClick,false);
			if(bmClick!=null)DrawTriagle(bmClick,true);
		}

		/// <summary>
		/// Nothing is painted until OnResize has created both bitmaps.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// Each face is drawn unscaled at the origin, and each face bitmap is the size of the
			// control.
			if( System.Environment.OSVersion.Platform == PlatformID.WinCE ) 
			{
				if(bmNoClick!=null&&bmClick!=null)
					e.Graphics.DrawImage(bClick==true?bmClick:bmNoClick,0,0);
			}
			else
			if(bmNoClick!=null&&bmClick!=null)
				e.Graphics.DrawImage(bClick==true?bmClick:bmNoClick,0,0);
		}

		[DllImport("coredll.dll", EntryPoint="GradientFill")]
		public static extern bool GradientFillCE(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh,uint dwMode); 

		[DllImport("gdi32.dll", EntryPoint="GdiGradientFill")]
		public static extern bool GradientFillWin(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

		private int AddColor(int c,int addc)
		{
			if(c+addc<=255)
				return c+addc; 
			return 255;
		}

		private int MinusColor(int c,int minusc)
		{
			if(c-minusc>=0)
				return c-minusc; 
			return 0;
		}

		/// <summary>
		/// Left empty so the background is not erased before OnPaint; the face bitmap paints the
		/// control's whole area.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Switches OnPaint to the pressed face; Invalidate asks for a repaint with it.
			bClick=true; 
			Invalidate(); 
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Returns to the normal face on release.
			bClick=false; 
			Invalidate(); 
			base.OnMouseUp(e);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// Frees the two face bitmaps and both ImageAttributes along with the container.
				if(bmNoClick!=null)bmNoClick.Dispose();
				if(bmClick!=null)bmClick.Dispose();
				ia.Dispose();
				ia2.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// 此為關係設計工具組支援所必須之方法 - 請勿使用程式碼編輯器修改此方法的內容
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
