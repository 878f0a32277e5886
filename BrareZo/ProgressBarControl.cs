/*
 * Draws a progress bar by combining two cached bitmaps. RefreshInitControl renders one bitmap with
 * the bar full and one with it empty. Each is drawn with the native GradientFill call on the
 * bitmap's device context, then framed. It reruns on every resize and whenever a color or the mode
 * changes. OnPaintBackground starts from the empty bitmap and copies over a slice of the full one,
 * sized by Value against MaxValue, so a new Value only costs a copy. The control owns the shared
 * pen and both bitmaps and releases them in Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BrareZo
{
    public class ProgressBarControl : Control
    {
        /// <summary>
        /// Sets the axis the bar grows along: HORIZON fills from the left edge rightwards, VERTICAL
        /// fills from the bottom edge upwards.
        /// </summary>
        public enum Mode
        {
            VERTICAL = 0,
            HORIZON = 1
        }
        #region WinAPI Gradient
        /// <summary>
        /// The mode values passed to the gradient calls below.
        /// </summary>
        public const uint GRADIENT_FILL_RECT_H = 0x00000000;
        public const uint GRADIENT_FILL_RECT_V = 0x00000001;
        public const uint GRADIENT_FILL_TRIANGLE = 0x00000002;
        public const uint GRADIENT_FILL_OP_FLAG = 0x000000ff;
        [DllImport(@"\flash disk\CertificationDLL.dll", EntryPoint = "CuwinCertification")]
        private static extern int CuwinCertification();
        /// <summary>
        /// Windows CE entry point from coredll.dll, called only when Environment.OSVersion.Platform
        /// reports WinCE.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "GradientFill")]
        public static extern bool GradientFillCE(
            IntPtr hdc,
            TRIVERTEX[] pVertex,
            uint dwNumVertex,
            GRADIENT_RECT[] pMesh,
            uint dwNumMesh,
            uint dwMode);
        /// <summary>
        /// Desktop counterpart, exported by gdi32.dll as GdiGradientFill with the same parameters;
        /// used on every platform other than WinCE.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GdiGradientFill")]
        public static extern bool GradientFillWin(
            IntPtr hdc,
            TRIVERTEX[] pVertex,
            uint dwNumVertex,
            GRADIENT_RECT[] pMesh,
            uint dwNumMesh,
            uint dwMode);
        [DllImport("coredll.dll", EntryPoint = "GetTickCount")]
        private static extern uint GetTickCount();
        /// <summary>
        /// Managed mirror of the Win32 TRIVERTEX, a corner point plus 16-bit color channels.
        /// GradientFill reads only their high byte, hence the &lt;&lt;8 wherever one is built.
        /// Field order matters because the struct goes to native code as laid out.
        /// </summary>
        public struct TRIVERTEX
        {
            public TRIVERTEX(int x, int y, ushort red, ushort green, ushort blue, ushort alpha)
            {
                this.x = x;
                this.y = y;
                this.Red = red;
                this.Green = green;
                this.Blue = blue;
                this.Alpha = alpha;
            }
            private int x;
            private int y;
            private ushort Red;
            private ushort Green;
            private ushort Blue;
            private ushort Alpha;
        }

        /// <summary>
        /// Names the two corners of a gradient rectangle by their index in the vertex array; every
        /// call here passes (0, 1), the only two vertices supplied.
        /// </summary>
        public struct GRADIENT_RECT
        {
            public GRADIENT_RECT(uint upLeft, uint lowRight)
            {
                UpperLeft = upLeft;
                LowerRight = lowRight;
            }
            public uint UpperLeft;
            public uint LowerRight;
        }
        #endregion


        #region Private variable
        /// <summary>
        /// Layout and colors: a change to any of these invalidates both cached bitmaps, so their
        /// setters rebuild them.
        /// </summary>
        private Mode eMode = Mode.HORIZON;
        private Color lineColor = Color.White;
        private Color emptyColor = Color.Gray;
        private Color fillColor = Color.Orange;
        /// <summary>
        /// Current and maximum progress; only their ratio is used, at paint time, to size the
        /// copied slice of the full bitmap.
        /// </summary>
        private int nValue = 0;
        private int nMaxValue = 100;
        /// <summary>
        /// bmMemF holds the bar drawn at full length and bmMemE the bar drawn empty; both are Width
        /// by Height and are always replaced together.
        /// </summary>
        private Bitmap bmMemF;
        private Bitmap bmMemE;
        /// <summary>
        /// One pen shared by all frame drawing: RefreshInitControl sets it to lineColor at width 2
        /// for the inner frame, then to black at width 1 for the outer edge, once per bitmap.
        /// </summary>
        Pen p = new Pen(Color.Black, 2f);
        private System.ComponentModel.IContainer components;
        #endregion

        #region It's not member!!!
        /// <summary>
        /// Each of these private declarations shadows the Control member of the same name only
        /// inside this class; the setters discard what they are given.
        /// </summary>
        private bool AutoScroll { set { } }
        new private ContextMenu ContextMenu { set { } }
        new private DockStyle Dock { set { } }
        new private bool Focused { set { } }
        private string Text { set { } }
        new private Color ForeColor { set { } }

        private event EventHandler Click;
        private event EventHandler DoubleClick;
        private event EventHandler EnabledChanged;
        private event EventHandler GotFocus;
        private event EventHandler HelpRequested;
        private event EventHandler KeyDown;
        private event EventHandler KeyPress;
        private event EventHandler KeyUp;
        private event EventHandler MouseDown;
        private event EventHandler MouseMove;
        private event EventHandler MouseUp;
        private event EventHandler LostFocus;
        private event EventHandler Paint;
        private event EventHandler ParentChanged;
        private event EventHandler Resize;
        private event EventHandler Validated;
        private event EventHandler Validating;
        private event EventHandler TextChanged;
        #endregion

        #region Property
        /// <summary>
        /// Changing a color or the mode rebuilds both caches first, since every cached pixel
        /// depends on them, then invalidates so the next paint copies from the new bitmaps.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Color LineColor { get { return lineColor; } set { lineColor = value; RefreshInitControl(); Invalidate(); } }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Mode ViewMode { get { return eMode; } set { eMode = value; RefreshInitControl(); Invalidate(); } }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Color FillColor { get { return fillColor; } set { fillColor = value; RefreshInitControl(); Invalidate(); } }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Color EmptyColor { get { return emptyColor; } set { emptyColor = value; RefreshInitControl(); Invalidate(); } }
        /// <summary>
        /// Value and MaxValue only invalidate: the caches are drawn at full and zero length, and
        /// the slice length is worked out in OnPaintBackground. Neither value is range-checked
        /// here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int Value { get { return nValue; } set { nValue = value; Invalidate(); } }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int MaxValue { get { return nMaxValue; } set { nMaxValue = value; Invalidate(); } }
        #endregion


        /// <summary>
        /// InitializeComponent's size change reaches OnResize, so both caches exist once
        /// construction ends.
        /// </summary>
        public ProgressBarControl()
        {
            InitializeComponent();
        }

        #region Cache drawing
        /// <summary>
        /// This rebuilds both cached bitmaps, the full bar and the empty bar, at the current size.
        /// Painting only copies from them, so they must exist and match Width and Height before any
        /// paint. At a zero width or height, where no bitmap can be made and nothing is painted,
        /// the last ones are kept until the next resize.
        /// </summary>
        private void RefreshInitControl()
        {
            if (Width == 0 || Height == 0) return;
            // The previous bitmaps are disposed before being replaced, so repeated resizes and
            // color changes do not leave GDI bitmaps waiting for finalization.
            if (bmMemF != null) bmMemF.Dispose();
            if (bmMemE != null) bmMemE.Dispose();
            bmMemF = new Bitmap(Width, Height);
            bmMemE = new Bitmap(Width, Height);
            Graphics g;
            g = Graphics.FromImage(bmMemF);
            // The pen is reset here because the previous pass left it black at width 1.
            p.Color = lineColor;
            p.Width = 2;
            // Draw fill data
            if (eMode == Mode.HORIZON)
            {
                // Dividing by nMaxValue and multiplying back cancels, so the full bitmap's fill
                // spans Width-6 pixels starting at x=3. With Width 170 that is 164, so the right
                // vertex sits at x=167, three pixels inside the edge.
                double dwCurrentX = Convert.ToDouble(Width - 6) / nMaxValue * Convert.ToDouble(nMaxValue);
                // Empty-track gradient over the whole bitmap: the first vertex holds emptyColor
                // darkened by 80 per channel, the second emptyColor itself. Gray 128 thus runs
                // from 48<<8 at the top to 128<<8 at the bottom.
                TRIVERTEX[] tvrt = new TRIVERTEX[2] 
                { 
                    new TRIVERTEX(0,0,
                        Convert.ToUInt16(MinusColor(emptyColor.R,80)<<8),
                        Convert.ToUInt16(MinusColor(emptyColor.G,80)<<8),
                        Convert.ToUInt16(MinusColor(emptyColor.B,80)<<8),0), 
                    new TRIVERTEX(Width,Height,
                        Convert.ToUInt16(emptyColor.R<<8),
                        Convert.ToUInt16(emptyColor.G<<8),
                        Convert.ToUInt16(emptyColor.B<<8),0) 
                };
                // Fill gradient from x=3 to the computed end, full height, running from fillColor
                // lightened by 80 to fillColor. For Orange that is (255,245,80) at the top and
                // (255,165,0) at the bottom.
                TRIVERTEX[] tvrt2 = new TRIVERTEX[2] 
                { 
                    new TRIVERTEX(3,0,
                        Convert.ToUInt16(AddColor(fillColor.R,80)<<8),
                        Convert.ToUInt16(AddColor(fillColor.G,80)<<8),
                        Convert.ToUInt16(AddColor(fillColor.B,80)<<8),0), 
                    new TRIVERTEX(Convert.ToInt32(Math.Floor(dwCurrentX))+3,Height,
                        Convert.ToUInt16(fillColor.R<<8),
                        Convert.ToUInt16(fillColor.G<<8),
                        Convert.ToUInt16(fillColor.B<<8),0) 
                };
                GRADIENT_RECT[] gt = { new GRADIENT_RECT(0, 1) };
                GRADIENT_RECT[] gt2 = { new GRADIENT_RECT(0, 1) };
                // While the HDC is held, the Graphics object must not be used. Both native fills
                // therefore happen between GetHdc and ReleaseHdc, and the frames are drawn only
                // after release.
                IntPtr hdc = g.GetHdc();
                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    // GRADIENT_FILL_RECT_V shades the horizontal bar from top to bottom. The empty
                    // gradient goes first so the fill paints over it.
                    ProgressBarControl.GradientFillCE(hdc, tvrt, 2, gt, 1, GRADIENT_FILL_RECT_V);
                    ProgressBarControl.GradientFillCE(hdc, tvrt2, 2, gt2, 1, GRADIENT_FILL_RECT_V);
                }
                else
                {
                    ProgressBarControl.GradientFillWin(hdc, tvrt, 2, gt, 1, GRADIENT_FILL_RECT_V);
                    ProgressBarControl.GradientFillWin(hdc, tvrt2, 2, gt2, 1, GRADIENT_FILL_RECT_V);
                }
                g.ReleaseHdc(hdc);
                tvrt = null;
                tvrt2 = null;
                gt = null;
                gt2 = null;
            }
            else
            {             
                // Same cancellation on the vertical axis: the fill covers Height-6 rows. Its top
                // vertex lands at Height-3-(Height-6) = 3, and it runs to the bottom edge across
                // the full width.
                double dwCurrentY = Convert.ToDouble(Height - 6) / nMaxValue * Convert.ToDouble(nMaxValue);
                TRIVERTEX[] tvrt = new TRIVERTEX[2] 
                { 
                    new TRIVERTEX(0,0,
                        Convert.ToUInt16(MinusColor(emptyColor.R,80)<<8),
                        Convert.ToUInt16(MinusColor(emptyColor.G,80)<<8),
                        Convert.ToUInt16(MinusColor(emptyColor.B,80)<<8),0), 
                    new TRIVERTEX(Width,Height,
                        Convert.ToUInt16(emptyColor.R<<8),
                        Convert.ToUInt16(emptyColor.G<<8),
                        Convert.ToUInt16(emptyColor.B<<8),0) 
                };
                // Fill rectangle from the computed top row down to (Width, Height), shaded from
                // lightened fillColor on the left to fillColor on the right.
                TRIVERTEX[] tvrt2 = new TRIVERTEX[2] 
                { 
                    new TRIVERTEX(0,Height-3-Convert.ToInt32(Math.Floor(dwCurrentY)),
                        Convert.ToUInt16(AddColor(fillColor.R,80)<<8),
                        Convert.ToUInt16(AddColor(fillColor.G,80)<<8),
                        Convert.ToUInt16(AddColor(fillColor.B,80)<<8),0), 
                    new TRIVERTEX(Width,Height,
                        Convert.ToUInt16(fillColor.R<<8),
                        Convert.ToUInt16(fillColor.G<<8),
                        Convert.ToUInt16(fillColor.B<<8),0) 
                };
                GRADIENT_RECT[] gt = { new GRADIENT_RECT(0, 1) };
                GRADIENT_RECT[] gt2 = { new GRADIENT_RECT(0, 1) };
                IntPtr hdc = g.GetHdc();
                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    // GRADIENT_FILL_RECT_H shades the vertical bar from left to right.
                    ProgressBarControl.GradientFillCE(hdc, tvrt, 2, gt, 1, GRADIENT_FILL_RECT_H);
                    ProgressBarControl.GradientFillCE(hdc, tvrt2, 2, gt2, 1, GRADIENT_FILL_RECT_H);
                }
                else
                {
                    ProgressBarControl.GradientFillWin(hdc, tvrt, 2, gt, 1, GRADIENT_FILL_RECT_H);
                    ProgressBarControl.GradientFillWin(hdc, tvrt2, 2, gt2, 1, GRADIENT_FILL_RECT_H);
                }
                g.ReleaseHdc(hdc);
                tvrt = null;
                tvrt2 = null;
                gt = null;
                gt2 = null;
            }
            // A 2-pixel frame in lineColor inset by 2 pixels. WinCE uses one pixel less width and
            // height than the desktop for this frame.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
                g.DrawRectangle(p, 2, 2, Width - 5, Height - 5);
            else
                g.DrawRectangle(p, 2, 2, Width - 4, Height - 4);
            // A 1-pixel black outline on the outermost pixels, drawn last so it sits on top of
            // both gradients and the inner frame.
            p.Width = 1;
            p.Color = Color.Black;
            g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            g.Dispose();

            // The empty bitmap is built with the same steps as the full one; only the fill length
            // differs.
            g = Graphics.FromImage(bmMemE);
            p.Color = lineColor;
            p.Width = 2;
            // Draw empty data
            if (eMode == Mode.HORIZON)
            {
                // Multiplying by 0 gives a zero-length fill, from x=3 to x=3, so this bitmap shows
                // only the empty track and the frames.
                double dwCurrentX = Convert.ToDouble(Width - 6) / nMaxValue * Convert.ToDouble(0);
                TRIVERTEX[] tvrt = new TRIVERTEX[2] 
                { 
                    new TRIVERTEX(0,0,
                        Convert.ToUInt16(MinusColor(emptyColor.R,80)<<8),
                        Convert.ToUInt16(MinusColor(emptyColor.G,80)<<8),
                        Convert.ToUInt16(MinusColor(emptyColor.B,80)<<8),0), 
                    new TRIVERTEX(Width,Height,
                        Convert.ToUInt16(emptyColor.R<<8),
                        Convert.ToUInt16(emptyColor.G<<8),
                        Convert.ToUInt16(emptyColor.B<<8),0) 
                };
                TRIVERTEX[] tvrt2 = new TRIVERTEX[2] 
                { 
                    new TRIVERTEX(3,0,
                        Convert.ToUInt16(AddColor(fillColor.R,80)<<8),
                        Convert.ToUInt16(AddColor(fillColor.G,80)<<8),
                        Convert.ToUInt16(AddColor(fillColor.B,80)<<8),0), 
                    new TRIVERTEX(Convert.ToInt32(Math.Floor(dwCurrentX))+3,Height,
                        Convert.ToUInt16(fillColor.R<<8),
                        Convert.ToUInt16(fillColor.G<<8),
                        Convert.ToUInt16(fillColor.B<<8),0) 
                };
                GRADIENT_RECT[] gt = { new GRADIENT_RECT(0, 1) };
                GRADIENT_RECT[] gt2 = { new GRADIENT_RECT(0, 1) };
                IntPtr hdc = g.GetHdc();
                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    ProgressBarControl.GradientFillCE(hdc, tvrt, 2, gt, 1, GRADIENT_FILL_RECT_V);
                    ProgressBarControl.GradientFillCE(hdc, tvrt2, 2, gt2, 1, GRADIENT_FILL_RECT_V);
                }
                else
                {
                    ProgressBarControl.GradientFillWin(hdc, tvrt, 2, gt, 1, GRADIENT_FILL_RECT_V);
                    ProgressBarControl.GradientFillWin(hdc, tvrt2, 2, gt2, 1, GRADIENT_FILL_RECT_V);
                }
                g.ReleaseHdc(hdc);
                tvrt = null;
                tvrt2 = null;
                gt = null;
                gt2 = null;
            }
            else
            {
                // Here the fill vertex lands at Height-3 rather than collapsing, so a 3-pixel fill
                // strip remains along the bottom, under the frames drawn next.
                double dwCurrentY = Convert.ToDouble(Height - 6) / nMaxValue * Convert.ToDouble(0);
                TRIVERTEX[] tvrt = new TRIVERTEX[2] 
                { 
                    new TRIVERTEX(0,0,
                        Convert.ToUInt16(MinusColor(emptyColor.R,80)<<8),
                        Convert.ToUInt16(MinusColor(emptyColor.G,80)<<8),
                        Convert.ToUInt16(MinusColor(emptyColor.B,80)<<8),0), 
                    new TRIVERTEX(Width,Height,
                        Convert.ToUInt16(emptyColor.R<<8),
                        Convert.ToUInt16(emptyColor.G<<8),
                        Convert.ToUInt16(emptyColor.B<<8),0) 
                };
                TRIVERTEX[] tvrt2 = new TRIVERTEX[2] 
                { 
                    new TRIVERTEX(0,Height-3-Convert.ToInt32(Math.Floor(dwCurrentY)),
                        Convert.ToUInt16(AddColor(fillColor.R,80)<<8),
                        Convert.ToUInt16(AddColor(fillColor.G,80)<<8),
                        Convert.ToUInt16(AddColor(fillColor.B,80)<<8),0), 
                    new TRIVERTEX(Width,Height,
                        Convert.ToUInt16(fillColor.R<<8),
                        Convert.ToUInt16(fillColor.G<<8),
                        Convert.ToUInt16(fillColor.B<<8),0) 
                };
                GRADIENT_RECT[] gt = { new GRADIENT_RECT(0, 1) };
                GRADIENT_RECT[] gt2 = { new GRADIENT_RECT(0, 1) };
                IntPtr hdc = g.GetHdc();
                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    ProgressBarControl.GradientFillCE(hdc, tvrt, 2, gt, 1, GRADIENT_FILL_RECT_H);
                    ProgressBarControl.GradientFillCE(hdc, tvrt2, 2, gt2, 1, GRADIENT_FILL_RECT_H);
                }
                else
                {
                    ProgressBarControl.GradientFillWin(hdc, tvrt, 2, gt, 1, GRADIENT_FILL_RECT_H);
                    ProgressBarControl.GradientFillWin(hdc, tvrt2, 2, gt2, 1, GRADIENT_FILL_RECT_H);
                }
                g.ReleaseHdc(hdc);
                tvrt = null;
                tvrt2 = null;
                gt = null;
                gt2 = null;
            }
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
                g.DrawRectangle(p, 2, 2, Width - 5, Height - 5);
            else
                g.DrawRectangle(p, 2, 2, Width - 4, Height - 4);
            p.Width = 1;
            p.Color = Color.Black;
            g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            g.Dispose();
        }
        /// <summary>
        /// The caches are rebuilt before base.OnResize, so they already match the new size when
        /// Resize handlers run or the next paint copies from them.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            RefreshInitControl();
            base.OnResize(e);
        }
        #endregion

        #region Paint( DrawForeground , DrawBackground )
        /// <summary>
        /// All drawing happens here and OnPaint adds nothing. The whole control is composed
        /// off-screen and drawn in one call, so the screen never shows the empty bar before the
        /// fill is laid over it.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

            // A fresh Width by Height scratch bitmap on every paint, disposed before returning.
            Bitmap bmMem = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(bmMem);
            // The empty bar goes down first; the full bitmap's slice is then laid over the part
            // that counts as done.
            g.DrawImage(bmMemE, 0, 0);
            if (eMode == Mode.HORIZON)
            {
                // The slice width is (Width-6)*Value/MaxValue, floored. With Width 170, MaxValue
                // 100 and Value 50 that is 82, so columns 3 to 84 come from the full bitmap. Value
                // 0 gives a zero-width rectangle and copies nothing.
                double dwCurrentX = Convert.ToDouble(Width - 6) / nMaxValue * Convert.ToDouble(nValue);
                g.DrawImage(bmMemF, new Rectangle(3, 0, Convert.ToInt32(Math.Floor(dwCurrentX)), Height), new Rectangle(3, 0, Convert.ToInt32(Math.Floor(dwCurrentX)), Height), GraphicsUnit.Pixel);
            }
            else
            {
                // The slice height is (Height-6)*Value/MaxValue, floored. With Height 100,
                // MaxValue 100 and Value 25, 23.5 floors to 23, so copying starts at row 100-3-23
                // = 74 and runs down to the bottom.
                double dwCurrentY = Convert.ToDouble(Height - 6) / nMaxValue * Convert.ToDouble(nValue);
                // Source and destination rectangles are identical, so pixels are copied in place
                // without scaling.
                g.DrawImage(bmMemF, new Rectangle(0, Height - 3 - Convert.ToInt32(Math.Floor(dwCurrentY)), Width, Height), new Rectangle(0, Height - 3 - Convert.ToInt32(Math.Floor(dwCurrentY)), Width, Height), GraphicsUnit.Pixel);
            }
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
                e.Graphics.DrawImage(bmMem, 0, 0);
            else
                e.Graphics.DrawImage(bmMem, 0, 0);
            g.Dispose();
            g = null;
            bmMem.Dispose();
            bmMem = null;
            GC.Collect();
        }
        /// <summary>
        /// Adds no drawing of its own; the full image has already been drawn in OnPaintBackground.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        #endregion
        #region More Fn
        /// <summary>
        /// Lightens one 0-255 channel, capping at 255. Orange's G of 165 plus 80 gives 245, while
        /// its R of 255 stays 255.
        /// </summary>
        private int AddColor(int c, int addc)
        {
            if ((c + addc) <= 255)
                return (c + addc);
            return 255;
        }
        /// <summary>
        /// Darkens one channel, stopping at 0. Gray's 128 minus 80 gives 48; a channel of 50 would
        /// give 0.
        /// </summary>
        private int MinusColor(int c, int minusc)
        {
            if ((c - minusc) >= 0)
                return (c - minusc);
            return 0;
        }
        #endregion

        #region On dispose : )
        /// <summary>
        /// On an explicit Dispose this releases the designer container, both cached bitmaps and the
        /// shared pen. base.Dispose always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (bmMemF != null) bmMemF.Dispose();
                if (bmMemE != null) bmMemE.Dispose();
                p.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region   (Windows   窗体设计器生成的代码)

        /// <summary>
        /// Setting Size here moves the control off its empty default size to 170 by 20. That change
        /// goes through OnResize and so builds both caches before the first paint.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProgressBarControl
            // 
            this.Name = "ProgressBarControl";
            this.Size = new System.Drawing.Size(170, 20);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
