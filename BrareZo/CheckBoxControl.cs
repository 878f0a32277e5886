/*
 * Draws a small owner-painted check box whose look depends on ViewMode and ControlSize. Each paint
 * renders into the off-screen bitmap bmMem and then copies it to the screen. The steps are: a
 * vertical gradient background from EmptyColor to white through the native GradientFill call; a V
 * tick (Check) or an inset gradient square with a frame (Rect) when checked; and a one-pixel
 * border whose four corner pixels are reset to BackColor. SizeSet runs on every resize and
 * ControlSize change, snapping the control to a fixed square and rebuilding bmMem. A mouse press
 * toggles Checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace BrareZo
{
	/// <summary>
	/// CheckBoxControl에 대한 요약 설명입니다.
	/// </summary>
	public class CheckBoxControl : System.Windows.Forms.Control
	{
		/// <summary>
		/// Laid out to match the native vertex record: a pixel position followed by four 16-bit
		/// colour channels. A 0..255 byte goes into the high byte, so 255 becomes 0xFF00.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct TRIVERTEX {
			int x;
			int y;
			ushort Red;
			ushort Green;
			ushort Blue;
			ushort Alpha;

			public TRIVERTEX(int x, int y, ushort red, ushort green, ushort blue, ushort alpha) {
				this.x = x;
				this.y = y;
				this.Red = red;
				this.Green = green;
				this.Blue = blue;
				this.Alpha = alpha;
			}
		}
		/// <summary>
		/// Holds indexes into the vertex array passed with it. (0, 1) makes vertex 0 the upper-left
		/// and vertex 1 the lower-right corner of one filled rectangle.
		/// </summary>
		public struct GRADIENT_RECT {
			public uint UpperLeft;
			public uint LowerRight;
			public GRADIENT_RECT(uint upLeft, uint lowRight) {
				UpperLeft = upLeft;
				LowerRight = lowRight;
			}
		}
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Mode values for the native gradient call. The paint code passes GRADIENT_FILL_RECT_V,
		/// which blends from the upper vertex colour at the top to the lower one at the bottom.
		/// </summary>
		public const uint GRADIENT_FILL_RECT_H = 0x00000000;
		public const uint GRADIENT_FILL_RECT_V = 0x00000001;
		public const uint GRADIENT_FILL_TRIANGLE = 0x00000002;
		public const uint GRADIENT_FILL_OP_FLAG = 0x000000ff;
        
		[DllImport("\\flash disk\\CertificationDLL.dll", EntryPoint = "CuwinCertification")]
		private static extern int CuwinCertification();

		
		private bool bChecked;
		private Mode eMode = Mode.Rect;
		private Color lineColor = Color.Black;
		private Color emptyColor = Color.LightCoral;
		private Color fillStartColor = Color.FromArgb(255, 208, 208);
		private Color fillEndColor = Color.Red;
		/// <summary>
		/// Off-screen image that OnPaint draws into and then copies to the screen. Only SizeSet
		/// creates or replaces it, at the control's current size.
		/// </summary>
		private Bitmap bmMem;
		private ControlSizeEnum cseControlSize = ControlSizeEnum.Medium;
		
		public CheckBoxControl()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();		
		}

		/// <summary> 
		/// 사용하고 있는 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The bitmap belongs to this control and is released with it.
				if(bmMem != null)
				{
					bmMem.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CheckBoxControl
			// 
			this.Name = "CheckBoxControl";
			this.Size = new System.Drawing.Size(19, 20);
			this.ResumeLayout(false);

		}
		#endregion

		#region Property 숨기기
		//Property 숨기기
        private bool AutoScroll
        {
            set
            {

            }
        }

        private System.Windows.Forms.ContextMenu ContextMenu
        {
            set
            {

            }
        }
        
        private System.Windows.Forms.DockStyle Dock
        {
            set
            {

            }
        }
        
        private bool Focused
        {
            set
            {

            }
        }

        private string Text
        {
            set
            {

            }
        }

        private System.Drawing.Color ForeColor
        {
            set
            {

            }
        }

        private System.Drawing.Font Font
        {
            set
            {

            }
        }

        //Event 숨기기
        new private event System.EventHandler DoubleClick;

        new private event System.EventHandler EnabledChanged;

        new private event System.EventHandler GotFocus;

        new private event System.EventHandler HelpRequested;

        new private event System.EventHandler KeyDown;

        new private event System.EventHandler KeyPress;
        
        new private event System.EventHandler KeyUp;

        new private event System.EventHandler MouseDown;
        
        new private event System.EventHandler MouseMove;

        new private event System.EventHandler MouseUp;

        new private event System.EventHandler LostFocus;

        new private event System.EventHandler Paint;
                
        new private event System.EventHandler ParentChanged;

        new private event System.EventHandler Resize;

        new private event System.EventHandler Validated;

        new private event System.EventHandler Validating;

        new private event System.EventHandler TextChanged;
		
		#endregion

		#region Property

		[EditorBrowsable]
		public Color LineColor
		{
			get
			{
				return lineColor;
			}
			set
			{
				lineColor = value;
				this.Invalidate();
			}
		}

		[EditorBrowsable]
		public Mode ViewMode
		{
			get
			{
				return eMode;
			}
			set
			{
				eMode = value;
				this.Invalidate();
			}
		}

		[EditorBrowsable]
		public Color CheckStartColor
		{
			get
			{
				return fillStartColor;
			}
			set
			{
				fillStartColor = value;
				this.Invalidate();
			}
		}

		[EditorBrowsable]
		public Color CheckEndColor
		{
			get
			{
				return fillEndColor;
			}
			set
			{
				fillEndColor = value;
				this.Invalidate();
			}
		}

		[EditorBrowsable]
		public Color EmptyColor
		{
			get
			{
				return emptyColor;
			}
			set
			{
				emptyColor = value;
				this.Invalidate();
			}
		}

		[EditorBrowsable]
		public bool Checked
		{
			get
			{
				return bChecked;
			}
			set
			{
				bChecked = value;
				this.Invalidate();
			}
		}
				
		[EditorBrowsable]
		public ControlSizeEnum ControlSize
		{
			get
			{
				return cseControlSize;
			}
			set
			{
				cseControlSize = value;
				// SizeSet resizes the control and rebuilds bmMem, so the next paint draws into a
				// bitmap of the new size.
				SizeSet();				
				this.Invalidate();
			}
		}

		#region Enum
		public enum Mode
		{
			Check,
			Rect
		}

		/// <summary>
		/// The values 0, 1 and 2 enter the tick geometry in OnPaint directly, so renumbering these
		/// members changes where and how high the tick is drawn.
		/// </summary>
		public enum ControlSizeEnum : int
		{
			Small,
			Medium,
			Large
		}

		#endregion
		#endregion
		#region 메서드 Overriding

		protected override void OnPaint(PaintEventArgs e)
		{
			
			// All drawing goes to bmMem rather than e.Graphics. The bitmap must match the
			// control's size, since the vertices and lines are computed from Width and Height.
			Graphics g = Graphics.FromImage(bmMem);
			Pen pen = new Pen(lineColor, 2);
			pen.Width = 2;
			if(eMode == Mode.Check)
			{

				// Background: a vertical blend from EmptyColor at the top edge to white at the
				// bottom, covering the whole bitmap.
				TRIVERTEX[] tvri = new TRIVERTEX[2];
				tvri[0] = new TRIVERTEX(0, 0, Convert.ToUInt16(emptyColor.R << 8), Convert.ToUInt16(emptyColor.G << 8), Convert.ToUInt16(emptyColor.B << 8), 0x0000);
				tvri[1] = new TRIVERTEX(this.Width, this.Height, Convert.ToUInt16(Color.White.R << 8), Convert.ToUInt16(Color.White.G << 8), Convert.ToUInt16(Color.White.B << 8), 0x0000);
			
				GRADIENT_RECT[] gr_rect = new GRADIENT_RECT[1];
				gr_rect[0] = new GRADIENT_RECT(0, 1);
				
				IntPtr ip;

				// While the device context is held, Graphics calls on g are not mixed in, so the
				// native fills run here and the handle is released before any DrawLine.
				ip = g.GetHdc();
				
				// The gradient function is exported from coredll.dll on Windows CE and as
				// GdiGradientFill from gdi32.dll on desktop Windows, so the platform decides which
				// import is called.
				if(Environment.OSVersion.Platform == PlatformID.WinCE)
				{
					GradientFillCE(ip, tvri, 2, gr_rect, 1, GRADIENT_FILL_RECT_V);
				}
				else
				{
					GradientFillWin(ip, tvri, 2, gr_rect, 1, GRADIENT_FILL_RECT_V);
				}

				g.ReleaseHdc(ip);
				
				if(bChecked)
				{
					pen.Width = 1;
					pen.Color = fillStartColor;
					// tickY climbs by one per column until it reaches 3 + size (3 for Small, 5
					// for Large), then falls, which draws a V-shaped tick. On a Medium box of
					// width 15, x runs from 3 to 11 and tickY goes 1,2,3,4,3,2,1,0,-1.
					int tickY = 0;
					bool dirY = true;

					for(int x = 3; x <= this.Width - 4; x++)
					{
						if(dirY)
						{
							tickY++;
						}
						else
						{
							tickY--;
						}
						if(tickY == 3 + (int)cseControlSize)
						{
							dirY = false;
						}

						// Each column is a short vertical stroke three pixels tall. On a Medium
						// box of height 15 with tickY at 1, it covers rows 6 to 8.
						g.DrawLine(pen, 
							x,
							this.Height - (9 + (int)cseControlSize) + tickY,
							x,
							this.Height - (7 + (int)cseControlSize) + tickY);
					}
				}

				tvri = null;
				gr_rect = null;
				GC.Collect();
			}
			else
			{
			       

				TRIVERTEX[] tvri = new TRIVERTEX[2];
				tvri[0] = new TRIVERTEX(0, 0, Convert.ToUInt16(emptyColor.R << 8), Convert.ToUInt16(emptyColor.G << 8), Convert.ToUInt16(emptyColor.B << 8), 0x0000);
				tvri[1] = new TRIVERTEX(this.Width, this.Height, Convert.ToUInt16(Color.White.R << 8), Convert.ToUInt16(Color.White.G << 8), Convert.ToUInt16(Color.White.B << 8), 0x0000);

				TRIVERTEX[] tvri1 = new TRIVERTEX[2];
				// Checked fill: a second gradient inset 4 pixels from each edge, from
				// CheckStartColor at the top to CheckEndColor at the bottom. On a 15 by 15 control
				// it spans 4 to 11 both ways.
				tvri1[0] = new TRIVERTEX(4, 4, Convert.ToUInt16(fillStartColor.R << 8), Convert.ToUInt16(fillStartColor.G << 8), Convert.ToUInt16(fillStartColor.B << 8), 0x0000);
				tvri1[1] = new TRIVERTEX(this.Width - 4, this.Height - 4, Convert.ToUInt16(fillEndColor.R << 8), Convert.ToUInt16(fillEndColor.G << 8), Convert.ToUInt16(fillEndColor.B << 8), 0x0000);
				
				GRADIENT_RECT[] gr_rect = new GRADIENT_RECT[1];
				gr_rect[0] = new GRADIENT_RECT(0, 1);
				
				IntPtr ip;

				ip = g.GetHdc();
				
				if(Environment.OSVersion.Platform == PlatformID.WinCE)
				{
					GradientFillCE(ip, tvri, 2, gr_rect, 1, GRADIENT_FILL_RECT_V);
					// The inset fill is drawn after the background so it covers the middle of it.
					if(bChecked)
					{						
						GradientFillCE(ip, tvri1, 2, gr_rect, 1, GRADIENT_FILL_RECT_V);
					}
				}
				else
				{					     			
					GradientFillWin(ip, tvri, 2, gr_rect, 1, GRADIENT_FILL_RECT_V);
					if(bChecked)
					{
						GradientFillWin(ip, tvri1, 2, gr_rect, 1, GRADIENT_FILL_RECT_V);
					}
				}
				
				g.ReleaseHdc(ip);
								
				if(bChecked)
				{
					pen.Width = 1;
					pen.Color =fillEndColor;
					// A frame one pixel outside the inset fill, in CheckEndColor. On a 15 by 15
					// control the top and bottom lines lie at rows 3 and 11 from column 4 to 10,
					// and the sides at columns 3 and 11 from row 4 to 10.
					g.DrawLine(pen, 4, 3, this.Width - 5, 3);
					g.DrawLine(pen, 4, this.Height - 4, this.Width - 5, this.Height - 4);
					g.DrawLine(pen, 3, 4, 3, this.Height - 5);
					g.DrawLine(pen, this.Width - 4, 4, this.Width - 4, this.Height - 5);
				}
                tvri = null;
				tvri1 = null;
				gr_rect = null;
				GC.Collect();
			
			}

			pen.Width = 1;
			pen.Color = lineColor;
			// The border is drawn last so it sits over both gradients. Width - 1 and Height - 1
			// keep the right and bottom edges inside the bitmap.
			g.DrawRectangle(pen, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
			g.Dispose();
			pen.Dispose();
			// Setting the four corner pixels to BackColor cuts the corners off the border, so the
			// box looks slightly rounded.
			bmMem.SetPixel(0, 0, this.BackColor);
			bmMem.SetPixel(this.Width - 1, 0, this.BackColor);
			bmMem.SetPixel(0, this.Height - 1, this.BackColor);
			bmMem.SetPixel(this.Width - 1, this.Height - 1, this.BackColor);
			if(Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				e.Graphics.DrawImage(bmMem, 0, 0);
			}
			else
			{
				e.Graphics.DrawImage(bmMem, 0, 0);
			}

		}


		/// <summary>
		/// Left empty so the background is not erased before OnPaint. The bitmap already covers
		/// every pixel of the control, and erasing first would only show as a flash.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{

			//아무것도 없슴
		}

		#endregion
		#region 메서드

		/// <summary>
		/// Adds to a colour channel and clamps at 255; AddColor(200, 100) returns 255.
		/// </summary>
		private int AddColor(int c, int addc)
		{
			if(c + addc <= 255)
			{
				return c + addc;
			}
			else
			{
				return 255;
			}
		}

		/// <summary>
		/// Subtracts from a colour channel and clamps at 0; MinusColor(30, 50) returns 0.
		/// </summary>
		private int MinusColor(int c, int minusc)
		{
			if(c - minusc >= 0)
			{
				return c - minusc;
			}
			else
			{
				return 0;
			}
		}

		private void SizeSet()
		{
			// Because OnResize calls this method, any Size set from outside is replaced by the
			// square of the current ControlSize.
			switch(cseControlSize)
			{
				case ControlSizeEnum.Small:
					this.Size = new Size(13, 13);
					break;
				case ControlSizeEnum.Medium:
					this.Size = new Size(15, 15);
					break;
				case ControlSizeEnum.Large:
					this.Size = new Size(18, 18);
					break;
			}
			// The previous bitmap is disposed before one of the new Width and Height replaces it.
			if(bmMem != null)
			{
				bmMem.Dispose();
			}

			bmMem = new Bitmap(this.Width, this.Height);

		}

		[DllImport("coredll.dll", EntryPoint = "GradientFill")]
		public static extern bool GradientFillCE(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);
		[DllImport("gdi32.dll", EntryPoint = "GdiGradientFill")]
		public static extern bool GradientFillWin(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);


		#endregion

		protected override void OnResize(EventArgs e)
		{
			// Every resize passes through SizeSet, which snaps the size back to the ControlSize
			// square and rebuilds bmMem to match.
			SizeSet();
			base.OnResize (e);
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// Any mouse button toggles the state. The field is flipped directly and a repaint
			// requested, the same effect as the Checked setter.
			bChecked = !bChecked;
			Invalidate();
			base.OnMouseDown (e);
		}
	}
}
