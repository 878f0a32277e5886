/*
 * Draws an elliptical button whose look is cached in two full-size bitmaps, one for the normal
 * state and one for the pressed state. Each bitmap is built from three gradient ellipses. DrawMask
 * fills a bitmap with a native vertical gradient and cuts an ellipse out of it with a colour-keyed
 * mask. DrawElip stacks three such layers over BackColor. ReBitmapSet rebuilds both bitmaps on
 * resize, on a BackColor change and whenever a colour property is set. OnPaint then blits
 * whichever bitmap the mouse-down flag selects.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging ;

namespace BrareZo
{
    public class EllipseButtonControl : System.Windows.Forms.Control
    {
        /// <summary>
        /// Sequential layout mirrors the Win32 vertex passed to GradientFill: a pixel position
        /// followed by four 16-bit colour channels, where 0xFF00 is full intensity.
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

            public TRIVERTEX(int x, int y, ushort red, ushort green, ushort blue, ushort alpha)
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
        /// Names a rectangle by the indexes of its upper-left and lower-right vertices in the
        /// TRIVERTEX array passed alongside it.
        /// </summary>
        public struct GRADIENT_RECT
        {
            public uint UpperLeft;
            public uint LowerRight;

            public GRADIENT_RECT(uint upLeft,
                                 uint lowRight)
            {
                this.UpperLeft = upLeft;
                this.LowerRight = lowRight;
            }
        }
        /// <summary>
        /// GradientFill modes: RECT_H blends left to right, RECT_V blends top to bottom, TRIANGLE
        /// uses triangle meshes, and OP_FLAG masks the mode bits.
        /// </summary>
        public const UInt32 GRADIENT_FILL_RECT_H = 0x00000000;
        public const UInt32 GRADIENT_FILL_RECT_V = 0x00000001;
        public const UInt32 GRADIENT_FILL_TRIANGLE = 0x00000002;
        public const UInt32 GRADIENT_FILL_OP_FLAG = 0x000000ff;
        
        [DllImport("\\flash disk\\CertificationDLL.dll", EntryPoint = "CuwinCertification")] 
        private static extern int CuwinCertification(); 

        /// <summary>
        /// On Windows CE the native gradient fill is exported from coredll.dll as GradientFill; the
        /// desktop counterpart below has the same signature and comes from gdi32.dll as
        /// GdiGradientFill.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "GradientFill")] 
        public static extern bool GradientFillCE( 
         IntPtr hdc,
         TRIVERTEX[] pVertex, 
         uint dwNumVertex, 
         GRADIENT_RECT[] pMesh, 
         uint dwNumMesh, 
         uint dwMode); 

        [DllImport("gdi32.dll", EntryPoint = "GdiGradientFill")] 
        public static extern bool GradientFillWin( 
         IntPtr hdc,
         TRIVERTEX[] pVertex, 
         uint dwNumVertex, 
         GRADIENT_RECT[] pMesh, 
         uint dwNumMesh, 
         uint dwMode); 
 
        /// <summary>
        /// Created by InitializeComponent and disposed with the control when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Releases the cached bitmaps and both ImageAttributes, which are owned only by this
            // control.
            if (disposing)
            {
                if (bmNoClick != null)
                    bmNoClick.Dispose();
                if (bmClick != null)
                    bmClick.Dispose();
                ia.Dispose();
                ia2.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

      
        /// <summary>
        /// Cached renderings sized to the control: bmNoClick holds the normal colours and bmClick
        /// the pressed colours. Both are null until the first OnResize with a non-zero size.
        /// </summary>
        private Bitmap bmNoClick = null;
        private Bitmap bmClick = null;

        /// <summary>
        /// ia makes magenta transparent and is used inside DrawMask; ia2 makes RGB(250,250,0)
        /// transparent and is used when DrawElip stacks the layers.
        /// </summary>
        private ImageAttributes ia = new ImageAttributes();
        private ImageAttributes ia2 = new ImageAttributes();

        /// <summary>
        /// startColor/endColor are the top and bottom of the normal face gradient, the click pair
        /// replaces them while pressed, and the line pair colours the outermost ellipse in both
        /// states.
        /// </summary>
        private Color startColor = Color.White;
        private Color endColor = Color.Black;
        private Color textColor = Color.White;
        private Color clickStartColor = Color.Gray;
        private Color clickEndColor = Color.Black;
        private Color lineStartColor = Color.White;
        private Color lineEndColor = Color.DarkGray;

        #endregion
        /// <summary>
        /// True from mouse down to mouse up; OnPaint uses it to pick which cached bitmap to draw.
        /// </summary>
        private bool bClick = false;
     public EllipseButtonControl()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();

            // With equal low and high keys, only that exact colour becomes transparent when the
            // attributes are used in DrawImage.
            ia.SetColorKey(Color.Magenta, Color.Magenta);
            ia2.SetColorKey(Color.FromArgb(250, 250, 0), Color.FromArgb(250, 250, 0));

        }
     /// <summary>
     /// Each colour setter rebuilds both bitmaps at once, which costs six DrawMask passes, and then
     /// invalidates so the new look is painted.
     /// </summary>
     [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
     public Color LineStartColor
     {
         get { return lineStartColor; }
         set
         {
             lineStartColor = value;
             this.ReBitmapSet();
             this.Invalidate();
         }
     }

     [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
     public Color LineEndColor
     {
         get { return lineEndColor; }
         set
         {
             lineEndColor = value;
             this.ReBitmapSet();
             this.Invalidate();
         }
     }

     [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
     public Color EndColor
     {
         get { return endColor; }
         set
         {
             endColor = value;
             this.ReBitmapSet();
             this.Invalidate();
         }
     }


     [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
     public Color ClickEndColor
     {
         get { return clickEndColor; }
         set
         {
             clickEndColor = value;
             this.ReBitmapSet();
             this.Invalidate();
         }
     }

     [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
     public Color StartColor
     {
         get { return startColor; }
         set
         {
             startColor = value;
             this.ReBitmapSet();
             this.Invalidate();
         }
     }


     [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
     public Color ClickStartColor
     {
         get { return clickStartColor; }
         set
         {
             clickStartColor = value;
             this.ReBitmapSet();
             this.Invalidate();
         }
     }

     private new ContextMenu ContextMenu { set { } }

     private new Color ForeColor { set { } }

     private new DockStyle Dock { set { } }

     private new Boolean Focused { set { } }

     private new String Text { set { } }

     private new Font Font { set { } }

     private new Boolean Enabled { set { } }

     private new event EventHandler DoubleClick; 

     private new event EventHandler EnabledChanged; 

     private new event EventHandler GotFocus; 

     private new event EventHandler HelpRequested; 

     private new event EventHandler KeyDown; 

     private new event EventHandler KeyPress; 

     private new event EventHandler KeyUp;

     private new event EventHandler MouseMove; 

     private new event EventHandler LostFocus; 

     private new event EventHandler Paint; 

     private new event EventHandler ParentChanged; 

     private new event EventHandler Resize;

     private new event EventHandler Validated; 

     private new event EventHandler Validating; 

     private new event EventHandler TextChanged; 

     private new event EventHandler ValueChanged; 
  
        /// <summary>
        /// The bitmaps track the control size, so they are replaced here and redrawn before the
        /// base raises Resize. At a zero width or height no bitmap can be made, so there are none
        /// until the next resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            // The old bitmaps have the old size, so they are released before new ones matching
            // Width and Height replace them.
            if (bmNoClick != null)
                bmNoClick.Dispose();
            if (bmClick != null)
                bmClick.Dispose();
            bool bSize = this.Width > 0 && this.Height > 0;
            bmNoClick = bSize ? new Bitmap(this.Width,this.Height) : null;
            bmClick = bSize ? new Bitmap(this.Width, this.Height) : null;
            ReBitmapSet();
            base.OnResize(e);
        }

        /// <summary>
        /// The clear in DrawElip sets the area outside the ellipses to BackColor, so a change of
        /// it, or of the parent's that it follows, redraws the bitmaps.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            ReBitmapSet();
            base.OnBackColorChanged(e);
        }
        private void DrawMask(Bitmap bmMem, int Gap1, int Gap2, Color startColor, Color endColor)
        {
          
            // The mask starts as the yellow key colour with a magenta ellipse inset by Gap1 at the
            // top-left. Its size shrinks by Gap2, so the right and bottom margin is Gap2 - Gap1.
            Bitmap bmMask = new Bitmap(this.Width,this.Height);
            Graphics gMask = Graphics.FromImage(bmMask);
            SolidBrush sdMask = new SolidBrush(Color.Magenta);
            gMask.Clear(Color.FromArgb(250, 250, 0));      
            sdMask.Color = Color.Magenta;
            // For a 100x40 control with gaps 9 and 18, the ellipse is (9,9,82,22), leaving a
            // 9-pixel margin on every side; with gaps 0 and 1 it is (0,0,99,39), so the edge stays
            // inside the bitmap.
            gMask.FillEllipse(sdMask, new Rectangle(Gap1, Gap1, this.Width - Gap2, this.Height - Gap2));
            sdMask.Dispose();
            gMask.Dispose();

            Graphics g = Graphics.FromImage(bmMem);
            // Colour bytes are shifted into the high byte of the 16-bit channels, for example R =
            // 255 gives 65280 (0xFF00). The two vertices span the whole bitmap from its top-left
            // to its bottom-right corner.
            TRIVERTEX[] vertex = 
            {
                new TRIVERTEX(0,0,
                    Convert.ToUInt16(startColor.R*256),
                    Convert.ToUInt16(startColor.G*256),
                    Convert.ToUInt16(startColor.B*256),
                    0x0000),
                new TRIVERTEX(this.Width,this.Height,
                    Convert.ToUInt16(endColor.R*256),
                    Convert.ToUInt16(endColor.G*256),
                    Convert.ToUInt16(endColor.B*256),
                    0x0000)
            };

            // One rectangle built from vertex 0 as the upper-left and vertex 1 as the lower-right.
            GRADIENT_RECT[] rect = 
            {
                new GRADIENT_RECT(0, 1)
            };

            // The native call draws through a device context. The Graphics must not be used for
            // drawing until ReleaseHdc below, so the mask is drawn only afterwards.
            IntPtr hdc = g.GetHdc();
            // Picks the export that matches the running platform, since each DLL exists only on
            // its own OS family.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                GradientFillCE(
                 hdc,
                 vertex,
                 2,
                 rect,
                 1,
                 GRADIENT_FILL_RECT_V);
            }
            else
            {
              
                GradientFillWin(
                 hdc,
                 vertex,
                 2,
                 rect,
                 1,
                 GRADIENT_FILL_RECT_V);
            }
            g.ReleaseHdc(hdc);
            // The magenta ellipse becomes transparent and lets the gradient show through, while
            // the surround turns into the yellow key colour. The result is a gradient ellipse on
            // RGB(250,250,0).
            g.DrawImage(bmMask, new Rectangle(0, 0, this.Width, this.Height), 0, 0, this.Width, this.Height, GraphicsUnit.Pixel, ia);

            g.Dispose();
            bmMask.Dispose();
            vertex = null;
            rect = null;

            GC.Collect();
        }
        /// <summary>
        /// Builds one state's image by layering three ellipses from the outside in, each later one
        /// smaller and drawn on top. Every layer's yellow surround is keyed out by ia2, so only the
        /// ellipses land on the BackColor fill.
        /// </summary>
        private void DrawElip(Bitmap bmMem,bool bClick)
        {
            Bitmap bmMask1 = new Bitmap(this.Width,this.Height);
            Bitmap bmMask2 = new Bitmap(this.Width,this.Height);
            Bitmap bmMaskline = new Bitmap(this.Width,this.Height);

            // The pressed state swaps in the click colours for the two inner layers; the outline
            // colours are the same in both states.
            Color st = bClick ? clickStartColor : startColor;
            Color ed = bClick ? clickEndColor : endColor;

          
            // The inner face (9-pixel margin) runs st to ed, while the ring under it (margin 7 to
            // 8) runs the reverse way, ed to st. The opposite direction gives a contrasting band
            // around the face.
            DrawMask(bmMask1, 9, 18, st, ed);
            DrawMask(bmMask2, 7, 15, ed, st);
            // The full-size outermost ellipse uses the line colours and forms the border behind
            // both inner layers.
            DrawMask(bmMaskline, 0, 1, lineStartColor, lineEndColor);

            Graphics g = Graphics.FromImage(bmMem);
            // Everything outside the outer ellipse keeps BackColor, because each layer's key
            // colour is transparent when drawn.
            g.Clear(this.BackColor);
            // The order matters: outline first, then the ring, then the face, so each smaller
            // ellipse covers the centre of the one before.
            g.DrawImage(bmMaskline, new Rectangle(0, 0, this.Width, this.Height), 0, 0, this.Width, this.Height, GraphicsUnit.Pixel, ia2);
            g.DrawImage(bmMask2, new Rectangle(0, 0, this.Width, this.Height), 0, 0, this.Width, this.Height, GraphicsUnit.Pixel, ia2);
            g.DrawImage(bmMask1, new Rectangle(0, 0, this.Width, this.Height), 0, 0, this.Width, this.Height, GraphicsUnit.Pixel, ia2);
            g.Dispose();
            bmMask1.Dispose();
            bmMask2.Dispose();
            bmMaskline.Dispose();

            GC.Collect();
        }
        /// <summary>
        /// Bitmaps exist only after the first OnResize, so before that this does nothing. bmNoClick
        /// gets the normal colours and bmClick the pressed colours.
        /// </summary>
        public void ReBitmapSet()
        {
            if (bmNoClick != null)
                DrawElip(bmNoClick, false);
            if (bmClick != null)
                DrawElip(bmClick, true);
        }
        /// <summary>
        /// Nothing is drawn while either bitmap is missing, for example before the first resize or
        /// at zero size.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // When pressed, bmClick is drawn, since it holds the click colours.
                if (bmNoClick != null && bmClick != null)
                    e.Graphics.DrawImage(bClick ? bmClick : bmNoClick, new Point(0,0));
            }
            else
            {
                if (bmNoClick != null && bmClick != null)
                {
                    e.Graphics.DrawImage(bClick ? bmClick : bmNoClick, new Point(0, 0));
                }

            }
            GC.Collect();
        }
      

 
        /// <summary>
        /// Adds to a colour channel and clamps at 255, for example AddColor(200, 100) returns 255.
        /// </summary>
        private int AddColor(int c, int addc)
        {

            if (c + addc > 255)
            {
                return 255;
            }
            else
            {
                return c + addc;
            }
        }
        /// <summary>
        /// Subtracts from a colour channel and clamps at 0, for example MinusColor(30, 50) returns
        /// 0.
        /// </summary>
        private int MinusColor(int c, int minusc)
        {
            if (c - minusc < 0)
            {
                return 0;
            }
            else
            {
                return c - minusc;
            }
        }

        /// <summary>
        /// Left empty so the background is not filled before OnPaint draws a bitmap that covers the
        /// whole control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
           
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The flag is set before Invalidate so that the repaint selects bmClick; the base call
            // then raises MouseDown.
            bClick = true;
            this.Invalidate();
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {

            
            // Clearing the flag and invalidating restores the normal bitmap before the base raises
            // MouseUp.
            bClick = false;
            this.Invalidate();
            base.OnMouseUp(e);
        }
    }
}
