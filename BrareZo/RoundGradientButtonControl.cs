/*
 * Draws a button with rounded corners and a vertical colour gradient, and shows a second colour
 * scheme while a mouse button is held down on it. Each face is built ahead of time in an
 * off-screen bitmap. RefreshBitmap fills a rounded shape with GDI+, paints four overlapping
 * vertical gradients through the native GradientFill call, then centres the caption on top.
 * Appearance setters, resizes and back colour or font changes rebuild both bitmaps, and OnPaint
 * only copies the face that bClick selects. Mouse down and mouse up flip bClick and trigger a
 * repaint.
 */
namespace BrareZo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;


    #region RoundGradientButtonControl
    public class RoundGradientButtonControl : System.Windows.Forms.Control
    {
        #region properties of win32 api class.
        /// <summary>
        /// Mode values for the last GradientFill argument. Every call here uses the vertical
        /// rectangle mode, where the colour runs from the upper-left vertex's colour at the top to
        /// the lower-right vertex's colour at the bottom.
        /// </summary>
        public const uint GRADIENT_FILL_RECT_H = 0x00000000;
        public const uint GRADIENT_FILL_RECT_V = 0x00000001;
        public const uint GRADIENT_FILL_TRIANGLE = 0x00000002;
        public const uint GRADIENT_FILL_OP_FLAG = 0x000000ff;
        /// <summary>
        /// Marshalled layout of one gradient vertex: a position in device pixels and four 16-bit
        /// colour channels, with full intensity in the high byte. The field order must stay as it
        /// is, since the native call reads the array by position.
        /// </summary>
        public struct TRIVERTEX
        {
            private int x;
            private int y;
            private ushort Red;
            private ushort Green;
            private ushort Blue;
            private ushort Alpha;
            public TRIVERTEX(int x, int y, ushort red, ushort green,ushort blue,ushort alpha)
            {
                this.x = x;
                this.y = y;
                Red = red;
                Green = green;
                Blue = blue;
                Alpha = alpha;
            }
        }
        /// <summary>
        /// Names one rectangle of the gradient mesh by two indices into the vertex array passed
        /// with it.
        /// </summary>
        public struct GRADIENT_RECT
        {
            public uint UpperLeft;
            public uint LowerRight;
            public GRADIENT_RECT(uint upLeft,uint lowRight)
            {
                UpperLeft = upLeft;
                LowerRight = lowRight;
            }
        }
        #endregion

        [System.Runtime.InteropServices.DllImport("\\flash disk\\CertificationDLL.dll", EntryPoint = "EvvivoCertification")]
        private static extern int EvvivoCertification();

        //api function for win.
        [DllImport("coredll.dll", EntryPoint = "GradientFill")]
        public static extern bool GradientFillCE(
            System.IntPtr hdc,//handle of devict context.
            TRIVERTEX[] pVertex,
            uint dwNumVertex,
            GRADIENT_RECT[] pMesh,
            uint dwNumMesh,
            uint dwMode
            );
        /// <summary>
        /// Desktop counterpart of the coredll entry point. RefreshBitmap picks one or the other at
        /// run time from the OS platform and passes identical arguments, so both declarations must
        /// keep the same parameter list.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GdiGradientFill")]
        public static extern bool GradientFillWin(
            System.IntPtr hdc,//handle of devict context.
            TRIVERTEX[] pVertex,
            uint dwNumVertex,
            GRADIENT_RECT[] pMesh,
            uint dwNumMesh,
            uint dwMode
            );
        #region Designer generated code.

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The two cached face bitmaps and the other managed resources are released only on
            // explicit disposal. A finalizer pass goes straight to the base.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
                if(bmMemOff!=null)
                    bmMemOff.Dispose();
                if(bmMemOn!=null)
                    bmMemOn.Dispose();
                ia.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RoundGradientButtonControl
            // 
            this.Name = "RoundGradientButtonControl";
            this.Size = new System.Drawing.Size(141, 42);
            this.ResumeLayout(false);

        }

        private ImageAttributes ia=new ImageAttributes();

        /// <summary>
        /// Top colour of the normal face's gradient, and the fill colour of its rounded outline.
        /// </summary>
        private Color startColor=Color.FromArgb(136,190,211);
        /// <summary>
        /// The default value declared to the designer is the empty string the field starts as. The
        /// setter re-renders both faces before invalidating, so the new text shows on the next
        /// paint.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string TextValue
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                RefreshBitmap();
                this.Invalidate();
            }

        }

        /// <summary>
        /// Bottom colour of the normal face's gradient.
        /// </summary>
        private Color endColor=Color.Black;
        [System.ComponentModel.EditorBrowsable]
        public Color EndColor
        {
            get
            {
                return endColor;
            }
            set
            {
                endColor = value;
                // The rebuild must come before Invalidate, because OnPaint only copies cached
                // bitmaps. Without it, the old colour would stay on screen.
                RefreshBitmap();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Bottom colour of the pressed face's gradient.
        /// </summary>
        private Color clickEndColor=Color.Black;
        [System.ComponentModel.EditorBrowsable]
        public Color ClickEndColor
        {
            get
            {
                return clickEndColor;
            }
            set
            {
                clickEndColor = value;
                RefreshBitmap();
                this.Invalidate();
            }
        }

        [System.ComponentModel.EditorBrowsable]
        public Color StartColor
        {
            get
            {
                return startColor;
            }
            set
            {
                startColor = value;
                RefreshBitmap();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Top colour of the pressed face's gradient, and the fill colour of its rounded outline.
        /// </summary>
        private Color clickStartColor=Color.FromArgb(1, 244, 249);
        [System.ComponentModel.EditorBrowsable]
        public Color ClickStartColor
        {
            get
            {
                return clickStartColor;
            }
            set
            {
                clickStartColor = value;
                RefreshBitmap();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Caption colour, shared by both faces.
        /// </summary>
        private Color textColor=Color.White;
        [System.ComponentModel.EditorBrowsable]
        public Color TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                textColor = value;
                RefreshBitmap();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Inside this class these names bind to the private members below, not the inherited ones,
        /// and their setters discard the value. The caption drawn on the button comes from
        /// TextValue, not Text.
        /// </summary>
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
        private System.Drawing.Color ForeColor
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
        /// <summary>
        /// These private events hide the inherited ones of the same names for code inside this
        /// class. No code here raises them or subscribes to them.
        /// </summary>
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

        #endregion
        //Creating buffer object for drawing animating.
        private  Bitmap bmMemOn;
        /// <summary>
        /// bmMemOff holds the normal face and bmMemOn the pressed face. Both are sized to the
        /// control when built, and each RefreshBitmap replaces them rather than redrawing them.
        /// </summary>
        private  Bitmap bmMemOff;

        /// <summary>
        /// True between a mouse down and the next mouse up. It decides which cached face OnPaint
        /// draws.
        /// </summary>
        private  bool bClick=false;
        private  string text="";

        public RoundGradientButtonControl()
        {
            // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();

            // InitializeComponent has already given the control a non-zero size, so this call
            // builds both faces before the first paint.
            RefreshBitmap();
        }

        protected void RefreshBitmap()
        {
            // A zero width or height makes the Bitmap constructor throw, which can happen during a
            // resize to zero, so the last faces are kept until the next resize.
            if(this.Width==0||this.Height==0)
                return;
            // The old bitmap is disposed before it is replaced, so its GDI memory is freed at once
            // rather than at collection.
            if(bmMemOff!=null)
                bmMemOff.Dispose();
            
            // This method renders both faces once, into off-screen bitmaps: bmMemOff in the
            // normal colours, and bmMemOn in the click colours further down. Any property that
            // changes appearance must call this method again, or the cached faces stay out of
            // date.
            // The bitmap takes the control's current size.
            bmMemOff=new Bitmap(this.Width,this.Height);
            Graphics memOff=Graphics.FromImage(bmMemOff);
            SolidBrush sb=new SolidBrush(startColor);
            // Clearing to BackColor makes the pixels outside the rounded shape match the control
            // background.
            memOff.Clear(this.BackColor);
            // Four 10-by-10 ellipses put a quarter circle in each corner, and the rectangles fill
            // the centre and the edge strips between them, giving a solid rounded shape in
            // startColor. At the default 141 by 42 size, the right-hand ellipses start at x 130
            // and the bottom ones at y 31.
            memOff.FillEllipse(sb,new Rectangle(0,0,10,10));
            memOff.FillEllipse(sb,new Rectangle(this.Width-11,0,10,10));
            memOff.FillEllipse(sb,new Rectangle(0,this.Height-11,10,10));
            memOff.FillEllipse(sb,new Rectangle(this.Width-11,this.Height-11,10,10));
            memOff.FillRectangle(sb,new Rectangle(5,5,this.Width-10,this.Height-10));
            memOff.FillRectangle(sb,new Rectangle(5,0,this.Width-10,5));
            memOff.FillRectangle(sb,new Rectangle(5,this.Height-5,this.Width-10,5));
            memOff.FillRectangle(sb,new Rectangle(0,5,5,this.Height-10));
            memOff.FillRectangle(sb,new Rectangle(this.Width-9,5,this.Width-10,this.Height-10));

            // Each pair gives the top-left and bottom-right corners of one gradient rectangle.
            // Shifting 8 bits left moves the 8-bit channel into the high byte of the 16-bit
            // channel, so 136 becomes 34816 and 255 becomes 65280, which always fits a ushort.
            // Alpha stays zero.
            TRIVERTEX[] tVertex = { 
                                      new TRIVERTEX(7, 3, System.Convert.ToUInt16(startColor.R << 8),System.Convert.ToUInt16(startColor.G<<8),System.Convert.ToUInt16(startColor.B<<8),0x0000),
                                      new TRIVERTEX(this.Width-7, this.Height-2, System.Convert.ToUInt16(endColor.R << 8),System.Convert.ToUInt16(endColor.G<<8),System.Convert.ToUInt16(endColor.B<<8),0x0000)
                                  };
            // The four rectangles grow wider and shorter in turn, so stacked they step in at the
            // ends and approximate the rounded outline. At 141 by 42 they span x 7 to 134 and y 3
            // to 40, then x 5 to 136 and y 4 to 39, then x 4 to 137 and y 6 to 38, and finally x 3
            // to 138 and y 6 to 36.
            TRIVERTEX[] tVertex1 = { 
                                      new TRIVERTEX(5, 4, System.Convert.ToUInt16(startColor.R << 8),System.Convert.ToUInt16(startColor.G<<8),System.Convert.ToUInt16(startColor.B<<8),0x0000),
                                      new TRIVERTEX(this.Width-5, this.Height-3, System.Convert.ToUInt16(endColor.R << 8),System.Convert.ToUInt16(endColor.G<<8),System.Convert.ToUInt16(endColor.B<<8),0x0000)
                                  };
            TRIVERTEX[] tVertex2 = { 
                                      new TRIVERTEX(4, 6, System.Convert.ToUInt16(startColor.R << 8),System.Convert.ToUInt16(startColor.G<<8),System.Convert.ToUInt16(startColor.B<<8),0x0000),
                                      new TRIVERTEX(this.Width-4, this.Height-4, System.Convert.ToUInt16(endColor.R << 8),System.Convert.ToUInt16(endColor.G<<8),System.Convert.ToUInt16(endColor.B<<8),0x0000)
                                  };
            TRIVERTEX[] tVertex3 = { 
                                      new TRIVERTEX(3, 6, System.Convert.ToUInt16(startColor.R << 8),System.Convert.ToUInt16(startColor.G<<8),System.Convert.ToUInt16(startColor.B<<8),0x0000),
                                      new TRIVERTEX(this.Width-3, this.Height-6, System.Convert.ToUInt16(endColor.R << 8),System.Convert.ToUInt16(endColor.G<<8),System.Convert.ToUInt16(endColor.B<<8),0x0000)
                                  };

            // The two values are indices into the two-entry vertex array: vertex 0 is the
            // upper-left corner and vertex 1 is the lower-right.
            GRADIENT_RECT[] myGRect={  new GRADIENT_RECT(0,1)};
#region call api GradientFill.
            // The native call draws through a GDI device context taken from the GDI+ Graphics.
            // GDI+ drawing on memOff must wait until ReleaseHdc, which is why the caption is drawn
            // after this block.
            IntPtr ipDC=memOff.GetHdc();
            // Windows CE exports the fill as GradientFill from coredll.dll, and desktop Windows
            // exports it as GdiGradientFill from gdi32.dll. Each call passes two vertices and one
            // rectangle, and later calls paint over earlier ones.
            if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
            {//WinCE
                GradientFillCE(ipDC,tVertex,2,myGRect,1,GRADIENT_FILL_RECT_V);
                GradientFillCE(ipDC, tVertex1, 2, myGRect, 1, GRADIENT_FILL_RECT_V);
                GradientFillCE(ipDC, tVertex2, 2, myGRect, 1, GRADIENT_FILL_RECT_V);
                GradientFillCE(ipDC, tVertex3, 2, myGRect, 1, GRADIENT_FILL_RECT_V);
                
                
            }
            else//non-WinCE
            {
                GradientFillWin(ipDC,tVertex,2,myGRect,1,GRADIENT_FILL_RECT_V);
                GradientFillWin(ipDC, tVertex1, 2, myGRect, 1, GRADIENT_FILL_RECT_V);
                GradientFillWin(ipDC, tVertex2, 2, myGRect, 1, GRADIENT_FILL_RECT_V);
                GradientFillWin(ipDC, tVertex3, 2, myGRect, 1, GRADIENT_FILL_RECT_V);
            }
            memOff.ReleaseHdc(ipDC);

#endregion
            // The caption box is centred by halving the control and text sizes. With a 141 by 42
            // control and a 40 by 14 measured string, Width/2 is the integer 70, so the box starts
            // at 50, 14.
            SizeF sz=memOff.MeasureString(text,this.Font);
            // The outline brush is reused for the caption, recoloured to textColor.
            sb.Color=textColor;
            memOff.DrawString(text,this.Font,sb,new RectangleF(this.Width/2-sz.Width/2,this.Height/2-sz.Height/2,sz.Width,sz.Height));
            // The Graphics and brush are disposed here, before the pressed face is built with new
            // ones.
            memOff.Dispose();
            sb.Dispose();

            if(bmMemOn!=null)
                bmMemOn.Dispose();
            // The pressed face is built by the same steps, and only the colours differ. Any change
            // to the shape or the gradient rectangles above must be repeated here, or the two
            // faces will not line up when they swap.
            bmMemOn=new Bitmap(this.Width,this.Height);
            Graphics memOn=Graphics.FromImage(bmMemOn);
            SolidBrush sb1=new SolidBrush(clickStartColor);

            memOn.Clear(this.BackColor);
            memOn.FillEllipse(sb1,new Rectangle(0,0,10,10));
            memOn.FillEllipse(sb1,new Rectangle(this.Width-11,0,10,10));
            memOn.FillEllipse(sb1,new Rectangle(0,this.Height-11,10,10));
            memOn.FillEllipse(sb1,new Rectangle(this.Width-11,this.Height-11,10,10));
            memOn.FillRectangle(sb1,new Rectangle(5,5,this.Width-10,this.Height-10));
            memOn.FillRectangle(sb1,new Rectangle(5,0,this.Width-10,5));
            memOn.FillRectangle(sb1,new Rectangle(5,this.Height-5,this.Width-10,5));
            memOn.FillRectangle(sb1,new Rectangle(0,5,5,this.Height-10));
            memOn.FillRectangle(sb1,new Rectangle(this.Width-9,5,this.Width-10,this.Height-10));

            // Same four rectangles as the normal face, coloured from clickStartColor down to
            // clickEndColor.
            TRIVERTEX[] tVertex1_ = { 
                                      new TRIVERTEX(7, 3, System.Convert.ToUInt16(clickStartColor.R << 8),System.Convert.ToUInt16(clickStartColor.G<<8),System.Convert.ToUInt16(clickStartColor.B<<8),0x0000),
                                      new TRIVERTEX(this.Width-7, this.Height-2, System.Convert.ToUInt16(clickEndColor.R << 8),System.Convert.ToUInt16(clickEndColor.G<<8),System.Convert.ToUInt16(clickEndColor.B<<8),0x0000)
                                  };
            TRIVERTEX[] tVertex1_1 = { 
                                      new TRIVERTEX(5, 4, System.Convert.ToUInt16(clickStartColor.R << 8),System.Convert.ToUInt16(clickStartColor.G<<8),System.Convert.ToUInt16(clickStartColor.B<<8),0x0000),
                                      new TRIVERTEX(this.Width-5, this.Height-3, System.Convert.ToUInt16(clickEndColor.R << 8),System.Convert.ToUInt16(clickEndColor.G<<8),System.Convert.ToUInt16(clickEndColor.B<<8),0x0000)
                                  };
            TRIVERTEX[] tVertex1_2 = { 
                                      new TRIVERTEX(4, 6, System.Convert.ToUInt16(clickStartColor.R << 8),System.Convert.ToUInt16(clickStartColor.G<<8),System.Convert.ToUInt16(clickStartColor.B<<8),0x0000),
                                      new TRIVERTEX(this.Width-4, this.Height-4, System.Convert.ToUInt16(clickEndColor.R << 8),System.Convert.ToUInt16(clickEndColor.G<<8),System.Convert.ToUInt16(clickEndColor.B<<8),0x0000)
                                  };
            TRIVERTEX[] tVertex1_3 = { 
                                      new TRIVERTEX(3, 6, System.Convert.ToUInt16(clickStartColor.R << 8),System.Convert.ToUInt16(clickStartColor.G<<8),System.Convert.ToUInt16(clickStartColor.B<<8),0x0000),
                                      new TRIVERTEX(this.Width-3, this.Height-6, System.Convert.ToUInt16(clickEndColor.R << 8),System.Convert.ToUInt16(clickEndColor.G<<8),System.Convert.ToUInt16(clickEndColor.B<<8),0x0000)
                                  };

            GRADIENT_RECT[] myGRect1={  new GRADIENT_RECT(0,1)};
            #region call api GradientFill.
            // The same device-context rule applies: the caption on memOn is drawn only after
            // ReleaseHdc.
            IntPtr ipDC1=memOn.GetHdc();
            if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
            {//WinCE
                GradientFillCE(ipDC1, tVertex1_, 2, myGRect1, 1, GRADIENT_FILL_RECT_V);
                GradientFillCE(ipDC1, tVertex1_1, 2, myGRect1, 1, GRADIENT_FILL_RECT_V);
                GradientFillCE(ipDC1, tVertex1_2, 2, myGRect1, 1, GRADIENT_FILL_RECT_V);
                GradientFillCE(ipDC1, tVertex1_3, 2, myGRect1, 1, GRADIENT_FILL_RECT_V);
                                                                                        
                                                                                        
            }
            else//non-WinCE
            {
                GradientFillWin(ipDC1, tVertex1_, 2, myGRect1, 1, GRADIENT_FILL_RECT_V);
                GradientFillWin(ipDC1, tVertex1_1, 2, myGRect1, 1, GRADIENT_FILL_RECT_V);
                GradientFillWin(ipDC1, tVertex1_2, 2, myGRect1, 1, GRADIENT_FILL_RECT_V);
                GradientFillWin(ipDC1, tVertex1_3, 2, myGRect1, 1, GRADIENT_FILL_RECT_V);
            }
            memOn.ReleaseHdc(ipDC1);

#endregion
            // The caption is centred exactly as on the normal face, so it does not shift when the
            // faces swap.
            SizeF sz1 = memOn.MeasureString(text, this.Font);
            sb1.Color=textColor;
            memOn.DrawString(text,this.Font,sb1,new RectangleF(this.Width/2-sz1.Width/2,this.Height/2-sz1.Height/2,sz1.Width,sz1.Height));
            memOn.Dispose();
            sb1.Dispose();
            // Forces a full collection on every rebuild, which runs on each resize and each
            // appearance change.
            System.GC.Collect();
        }
        protected override void OnResize(EventArgs e)
        {
            // Faces are rebuilt at the new size. Without this, OnPaint would keep drawing bitmaps
            // of the old size.
            RefreshBitmap();
            base.OnResize (e);
        }
        /// <summary>
        /// The faces are cleared to BackColor and carry the caption in Font, so a change of either,
        /// or of the parent's that they follow, rebuilds them.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            RefreshBitmap();
            base.OnBackColorChanged (e);
        }
        protected override void OnFontChanged(EventArgs e)
        {
            RefreshBitmap();
            base.OnFontChanged (e);
        }
        
        /// <summary>
        /// Adds addc to a channel value and clamps the result at 255: 200 plus 80 gives 255, and
        /// 200 plus 40 gives 240.
        /// </summary>
        private int AddColor(int c,int addc)
        {
            return ((c+addc)<=255)?(c+addc):255;
        }
        /// <summary>
        /// Subtracts minusc from a channel value and clamps the result at 0: 30 minus 50 gives 0,
        /// and 90 minus 50 gives 40.
        /// </summary>
        private int MinusColor(int c,int minusc)
        {
            return ((c-minusc)>=0)?(c-minusc):0;
        }
        /// <summary>
        /// Copies the selected face at the origin without scaling. The bitmap already matches the
        /// control size because every resize rebuilds it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if(bClick)
                e.Graphics.DrawImage(bmMemOn,0, 0);
            else
                e.Graphics.DrawImage(bmMemOff,0,0);

        }
        /// <summary>
        /// The face bitmap covers the whole control, so erasing the background first would only
        /// paint the area twice and can flicker.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //Do not paint background.
        }
        /// <summary>
        /// Only sets the flag and repaints, because the pressed face is already prepared and the
        /// switch costs one bitmap copy. Any mouse button triggers it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            bClick=true;
            this.Invalidate();
            base.OnMouseDown (e);
        }
        /// <summary>
        /// The normal face returns on any mouse up, wherever the pointer is at that moment.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            bClick=false;
            this.Invalidate();
            
            base.OnMouseUp (e);
        }
    }
    #endregion
}
