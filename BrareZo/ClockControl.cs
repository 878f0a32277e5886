/*
 * A Windows Forms control that draws a clock face. While a one-second timer runs it redraws the
 * face, showing the date and weekday in the top-left corner and the time centered. OnPaint renders
 * everything into an off-screen bitmap: native GradientFill calls (coredll on Windows CE, gdi32
 * elsewhere) fill the upper and lower halves, then borders and text are drawn and the bitmap is
 * copied to the screen. Start and Stop only enable or disable the timer, and every appearance
 * property setter calls Invalidate, so a change shows on the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BrareZo
{
    /// <summary>
    /// Summary description for ClockControl.
    /// </summary>
    public class ClockControl : Control
    {
        /// <summary>
        /// Sequential layout so the struct matches the Win32 TRIVERTEX: two 32-bit coordinates
        /// followed by four 16-bit color channels, in which the high byte carries an 8-bit color.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
        public struct TRIVERTEX
        {
            private int x;
            private int y;
            private ushort Red;
            private ushort Green;
            private ushort Blue;
            private ushort Alpha;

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
        /// Names a rectangle by two indexes into the TRIVERTEX array passed alongside it: the
        /// upper-left vertex and the lower-right vertex.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
        public struct GRADIENT_RECT
        {
            public uint UpperLeft;
            public uint LowerRight;

            public GRADIENT_RECT(uint upLeft, uint lowRight)
            {
                this.UpperLeft = upLeft;
                this.LowerRight = lowRight;
            }
        }

        /// <summary>
        /// Win32 GradientFill mode values. OnPaint uses only GRADIENT_FILL_RECT_V, which blends
        /// from the top vertex color to the bottom vertex color.
        /// </summary>
        public const uint GRADIENT_FILL_RECT_H = 0x00000000;
        public const uint GRADIENT_FILL_RECT_V = 0x00000001;
        public const uint GRADIENT_FILL_TRIANGLE = 0x00000002;
        public const uint GRADIENT_FILL_OP_FLAG = 0x000000ff;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [DllImport("\\flash disk\\CertificationDLL.dll", EntryPoint = "CuwinCertification")]
        private static extern int CuwinCertification();

        [DllImport("coredll.dll", EntryPoint = "GradientFill")]
        public static extern bool GradientFillCE(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

        [DllImport("gdi32.dll", EntryPoint = "GdiGradientFill")]
        public static extern bool GradientFillWin(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

        /// <summary>
        /// The timer is disposed only on the disposing path, together with any designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ClockControl
            // 
            this.Name = "ClockControl";
            this.Size = new System.Drawing.Size(150, 62);
            this.ResumeLayout(false);
        }
        #endregion

        #region Association with CHB

        /// <summary>
        /// Selects the weekday table in OnPaint. The field lMode defaults to 0, so a new control
        /// shows Korean until DisplayLanguage is set.
        /// </summary>
        public enum Language
        {
            Korean = 0,
            English = 1
        }

        private System.Drawing.Color textColor = Color.White;
        private System.Drawing.Color lineColor = Color.White;

        /// <summary>
        /// The upper half blends from upStartColor at the top to upEndColor at mid-height. The
        /// lower half does the same with the down colors.
        /// </summary>
        private System.Drawing.Color upStartColor = Color.FromArgb(171, 226, 255);
        private System.Drawing.Color upEndColor = Color.FromArgb(102, 155, 213);

        private System.Drawing.Color downStartColor = Color.FromArgb(80, 132, 195);
        private System.Drawing.Color downEndColor = Color.FromArgb(28, 77, 143);

        private Language lMode;
        private Font dateFont = new Font("Tahoma", 9, FontStyle.Regular);
        private Font timeFont = new Font("Tahoma", 20, FontStyle.Regular);

        /// <summary>
        /// Both tables start on Sunday, so indexing with (int)DayOfWeek (Sunday = 0) picks the
        /// matching name.
        /// </summary>
        private string[] strDayOfWeekHan = {"일", "월", "화", "수", "목", "금", "토"};
        private string[] strDayOfWeekEng = {"Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat"};

        /// <summary>
        /// The timer is created disabled and set to a 1000 ms interval. Each tick only invalidates,
        /// so the shown time comes from DateTime.Now at paint time.
        /// </summary>
        Timer timer = new Timer();

        public ClockControl()
        {
            InitializeComponent();

            this.timer.Interval = 1000;
            this.timer.Enabled = false;

            this.timer.Tick += new EventHandler(timer_Tick);
        }

        private void timer_Tick(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public Font DateFont
        {
            set 
            {
                this.dateFont = value;
                this.Invalidate();
            }

            get 
            {
                return this.dateFont;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public Font TimeFont
        {
            set 
            {
                this.timeFont = value;
                this.Invalidate();
            }

            get
            {
                return this.timeFont;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public Language DisplayLanguage
        {
            get
            {
                return this.lMode;
            }

            set
            {
                this.lMode = value;
                this.Invalidate();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public System.Drawing.Color LineColor
        {
            get
            {
                return this.lineColor;
            }

            set
            {
                this.lineColor = value;
                this.Invalidate();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public System.Drawing.Color UpStartColor
        {
            get
            {
                return this.upStartColor;
            }

            set
            {
                this.upStartColor = value;
                this.Invalidate();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public System.Drawing.Color UpEndColor
        {
            get
            {
                return this.upEndColor;
            }

            set
            {
                this.upEndColor = value;
                this.Invalidate();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public System.Drawing.Color DownStartColor
        {
            get
            {
                return this.downStartColor;
            }

            set
            {
                this.downStartColor = value;
                this.Invalidate();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public System.Drawing.Color DownEndColor
        {
            get
            {
                return this.downEndColor;
            }

            set
            {
                this.downEndColor = value;
                this.Invalidate();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public System.Drawing.Color TextColor
        {
            get
            {
                return this.textColor;
            }

            set
            {
                this.textColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Each of these members is private and declared with new, so inside this class the name
        /// refers to a setter that discards its value, or to an event that is never raised.
        /// </summary>
        private new ContextMenu ContextMenu
        {
            set {}
        }

        private new DockStyle Dock
        {
            set {}
        }

        private new Color ForeColor
        {
            set {}
        }

        private new bool Focused
        {
            set {}
        }

        private new string Text
        {
            set {}
        }

        private new string Font
        {
            set {}
        }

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
        private new event EventHandler ValueChanged; 

        #endregion Association with CHB

        public void Start()
        {
            this.timer.Enabled = true;
        }

        public void Stop()
        {
            this.timer.Enabled = false;
        }

        /// <summary>
        /// Runs on every timer tick and after any property change. It allocates a bitmap, pen and
        /// brush each time and disposes them before returning.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Image buffer    = new Bitmap(this.Width, this.Height);             // define drawing buffer  
            Graphics g      = Graphics.FromImage(buffer);                      // define Graphics from Buffer

            Pen lp = new Pen(this.lineColor, 2);                                    // define pen
            DateTime dt = DateTime.Now;

            lp.Width = 2;

            TRIVERTEX[] upMeshes = new TRIVERTEX[2];
            // Shifting an 8-bit channel left by 8 fills the 16-bit TRIVERTEX field. For example, R
            // = 171 becomes 43776. The maximum of 255 << 8 = 65280 still fits a ushort, so
            // ToUInt16 cannot overflow. Alpha is passed as 0.
            upMeshes[0] = new TRIVERTEX(0, 0, System.Convert.ToUInt16(upStartColor.R<<8), System.Convert.ToUInt16(upStartColor.G<<8), System.Convert.ToUInt16(upStartColor.B<<8), 0);
            // The upper band ends at Height/2 with integer division. For a height of 62, the band
            // covers rows 0 to 31 and the lower band starts at 31.
            upMeshes[1] = new TRIVERTEX(this.Width, this.Height/2, System.Convert.ToUInt16(upEndColor.R<<8), System.Convert.ToUInt16(upEndColor.G<<8), System.Convert.ToUInt16(upEndColor.B<<8), 0); 

            TRIVERTEX[] downMeshes = new TRIVERTEX[2];
            downMeshes[0] = new TRIVERTEX(0, this.Height/2, System.Convert.ToUInt16(downStartColor.R<<8), System.Convert.ToUInt16(downStartColor.G<<8), System.Convert.ToUInt16(downStartColor.B<<8), 0);
            downMeshes[1] = new TRIVERTEX(this.Width, this.Height, System.Convert.ToUInt16(downEndColor.R<<8), System.Convert.ToUInt16(downEndColor.G<<8), System.Convert.ToUInt16(downEndColor.B<<8), 0); 

            GRADIENT_RECT[] gRects = new GRADIENT_RECT[1];
            // Both fills reuse this single rectangle, which names vertex 0 as the upper-left
            // corner and vertex 1 as the lower-right corner of whichever two-element array is
            // passed.
            gRects[0] = new GRADIENT_RECT(0, 1);

            // The raw device context belongs to the off-screen bitmap, not to the screen. The
            // native gradients therefore land in the buffer under the later managed drawing.
            IntPtr hdc = g.GetHdc();

            if (Environment.OSVersion.Platform == PlatformID.WinCE) 
            {
                GradientFillCE(hdc, upMeshes, 2, gRects, 1, GRADIENT_FILL_RECT_V);
                GradientFillCE(hdc, downMeshes, 2, gRects, 1, GRADIENT_FILL_RECT_V);
            }
            else 
            {
                GradientFillWin(hdc, upMeshes, 2, gRects, 1, GRADIENT_FILL_RECT_V);
                GradientFillWin(hdc, downMeshes, 2, gRects, 1, GRADIENT_FILL_RECT_V);                
            }

            // The HDC must be released before any further drawing through g. GDI+ calls on a
            // Graphics fail while its HDC is held.
            g.ReleaseHdc(hdc);
     
            if (Environment.OSVersion.Platform == PlatformID.WinCE) 
            {
                // A two-pixel pen at (2,2) draws a 145-pixel-wide frame on Windows CE, given a
                // width of 150. Elsewhere the frame is 146 pixels wide.
                g.DrawRectangle(lp, 2, 2, this.Width-5, this.Height-5);     // draw outer border  
            }
            else 
            {
                g.DrawRectangle(lp, 2, 2, this.Width-4, this.Height-4);     // draw outer border  
            }

            #region Display Clock
            StringBuilder sb = new StringBuilder();

            sb.Append(dt.Year);
            sb.Append("."); 

            // Pads the month and day to two digits. For example, March 5 produces "…03.05",
            // followed by three spaces and the weekday name.
            if (dt.Month < 10) sb.Append("0");
            sb.Append(dt.Month);
            sb.Append(".");

            if (dt.Day < 10) sb.Append("0");
            sb.Append(dt.Day);
            sb.Append("   ");
            sb.Append((this.lMode == Language.Korean) ? strDayOfWeekHan[(int)dt.DayOfWeek] : strDayOfWeekEng[(int)dt.DayOfWeek]);

            // ToString("00") zero-pads each part, and Hour is 0–23. For example, 9:05:07 renders
            // as "09:05:07".
            string strTime = dt.Hour.ToString("00") + ":" + dt.Minute.ToString("00") + ":" + dt.Second.ToString("00");

            lp.Width = 1;

            lp.Color = Color.Black;
            // DrawRectangle covers width + 1 pixels, so Width-1 puts this black one-pixel outline
            // on the outermost row and column.
            g.DrawRectangle(lp, 0, 0, this.Width-1, this.Height-1);

            lp.Color = this.downEndColor;
            // An inner one-pixel frame at (3,3) in downEndColor. With Width 150 it is 143 pixels
            // wide.
            g.DrawRectangle(lp, 4-1, 3, this.Width-(4+3), this.Height-(4+3)); 

            lp.Color = lineColor;
            // The date measurement is not used for placement. Only the time size sF positions text
            // below.
            SizeF   dF  = g.MeasureString(sb.ToString(), this.dateFont);            // measure width of date string
            SizeF   sF  = g.MeasureString(strTime, this.timeFont);                  // measure width of time string

            SolidBrush sBrush = new SolidBrush(Color.Black);                        //  text color
            sBrush.Color = this.textColor;
       
            g.DrawString(sb.ToString(), this.dateFont, sBrush, 4, 3);               // draw date string
            // Centers the time string and then shifts it 3 pixels down. For Width 150 and a
            // measured width of 100, x = 75 − 50 = 25.
            g.DrawString(strTime, this.timeFont, sBrush,                            // draw time string
                (this.Width/2) - (sF.Width/2), (this.Height/2) - (sF.Height/2) + 3);
            #endregion Display Clock

            lp.Dispose();
            sBrush.Dispose();
            // g is disposed before the bitmap is copied, so every drawing call on the buffer has
            // finished when DrawImage reads it.
            g.Dispose();                                                            // Clear Functions!!

            e.Graphics.DrawImage(buffer, 0, 0);                                 // draw buffer

            buffer.Dispose();

            buffer = null;
            lp = null;
            sBrush = null;
            g = null;
            
            upMeshes = null;
            downMeshes = null;

            gRects = null;

            // Forces a full garbage collection on every paint, which is once per second while the
            // clock runs.
            GC.Collect();
        }

        /// <summary>
        /// Adds to a channel and clamps at 255. For example, 200 + 100 gives 255.
        /// </summary>
        private int AddColor(int c, int addc)
        {
            int nColor = c + addc;
            if (nColor <= 255) return nColor;
            return 255;
        }

        /// <summary>
        /// Subtracts from a channel and clamps at 0. For example, 30 − 50 gives 0.
        /// </summary>
        private int MinusColor(int c, int minusc)
        {
            int nColor = c - minusc;
            if (nColor >= 0) return nColor;
            return 0;
        }

        /// <summary>
        /// Left empty so the background is not erased before OnPaint. The buffered image covers the
        /// whole client area, so nothing is left unpainted.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
        }
    }
}
