/*
 * Renders a 150-pixel round dial whose marker sits on a 42-pixel circle around the centre and
 * animates toward a target angle. Setting Angle, directly or by clicking the dial, stores the
 * target and starts a timer; each tick moves the displayed angle part of the way there and redraws
 * only the marker's old and new 13-pixel squares. When the displayed angle reaches the target, the
 * timer stops, ChangingValue and ChangedValue fire, and the whole control is repainted through an
 * off-screen bitmap in OnPaint. Angles are degrees measured clockwise from the top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace BrareZo
{
	public class WhirlControl : System.Windows.Forms.Control
	{
        /// <summary>
        /// Every resize is forced back to 150x150 because all drawing below places the dial centre
        /// at the fixed point (75, 75).
        /// </summary>
        protected override void OnResize(EventArgs e)
        {

            Size = new System.Drawing.Size(150, 150);
        }
        /// <summary>
        /// Marker offset from the dial centre, in pixels, at the currently displayed angle; the
        /// Prev pair holds the offset drawn on the tick before, so its square can be erased.
        /// </summary>
        private int nCurX;
        private int nCurY;
        private int nPrevCurX;
        private int nPrevCurY;

        
        private Bitmap bmWhirlBG = new Bitmap(BrareZo.Properties.Resources.WhirlElip);
        private Bitmap bmWhirlPoint = new Bitmap(BrareZo.Properties.Resources.whirlpoint);

        /// <summary>
        /// ia keys out white, so the background bitmap's white pixels are not drawn; ia2 keys out
        /// magenta in the marker bitmap.
        /// </summary>
        ImageAttributes ia = new ImageAttributes();
        ImageAttributes ia2 = new ImageAttributes();

        /// <summary>
        /// angle is the target set through Angle; prevAngle is the angle currently displayed and
        /// steps toward angle on each tick.
        /// </summary>
        int angle=0;
        int prevAngle = 0;
        /// <summary>
        /// Radius of the marker's circle; angle 0 gives offset (0, -42), the top, and angle 90
        /// gives (42, 0), the right.
        /// </summary>
        int rad = 42;
        
        bool bDir = true;

        System.Windows.Forms.Timer timer1 = new Timer();
        private int nTimerInterval = 10;

        [DllImport("\\flash disk\\CertificationDLL.dll", EntryPoint = "CuwinCertification")]
        private static extern int CuwinCertification();

		public WhirlControl()
		{
			// 이 호출은 컨트롤 디자이너에 필요합니다.
			InitializeComponent();

            // Places the marker at the starting angle and copies it into the Prev pair, so the
            // first tick erases the square the marker actually occupies.
            nCurX = (int)(Math.Cos((Angle - 90) * 3.14 / 180) * rad);
            nCurY = (int)(Math.Sin((Angle - 90) * 3.14 / 180) * rad);
            nPrevCurX = nCurX;
            nPrevCurY = nCurY;

            timer1.Interval = nTimerInterval;
            timer1.Enabled = false;
            timer1.Tick+=new EventHandler(timer1_Tick);

            Size = new System.Drawing.Size(bmWhirlBG.Width, bmWhirlBG.Height);
            ia.SetColorKey(Color.White, Color.White);
            ia2.SetColorKey(Color.Magenta, Color.Magenta);
		}


        private void timer1_Tick(object sender, EventArgs e)
        {
            if (angle != prevAngle)
            {
                // Moves a tenth of the remaining gap, truncated, and at least one degree; from 0
                // toward 90 the displayed angle goes 9, 17, 24 and so on, then steps by 1 once the
                // gap is under 10, and a gap of -5 steps by -1.
                prevAngle += ((angle - prevAngle) / 10 == 0 ? (angle - prevAngle) > 0 ? 1 : -1 : (angle - prevAngle) / 10);

                nPrevCurX = nCurX;
                nPrevCurY = nCurY;

                nCurX = (int)(Math.Cos((prevAngle - 90) * 3.14 / 180) * rad);
                nCurY = (int)(Math.Sin((prevAngle - 90) * 3.14 / 180) * rad);
                
                // The corners of the box that spans the old and new marker positions.
                int nMinX = nPrevCurX > nCurX ? nCurX : nPrevCurX;
                int nMinY = nPrevCurY > nCurY ? nCurY : nPrevCurY;

                int nMaxX = nPrevCurX < nCurX ? nCurX : nPrevCurX;
                int nMaxY = nPrevCurY < nCurY ? nCurY : nPrevCurY;

                bool bOverlap = false;

                // Two 13-pixel squares overlap when their corners are at most 12 pixels apart on
                // both axes.
                if ((nMinX <= nMaxX && ((nMinX + 12) >= nMaxX)) && (nMinY <= nMaxY && ((nMinY + 12) >= nMaxY)))
                {
                    bOverlap = true;
                }

                Graphics gr = this.CreateGraphics();

                if (bOverlap)
                {
                    // One buffer covering both squares is composed and blitted at once, so the
                    // erased background and the new marker reach the screen together.
                    Bitmap bmBuffer = new Bitmap((nMaxX - nMinX) + 13, (nMaxY - nMinY) + 13);
                    Graphics grBuffer = Graphics.FromImage(bmBuffer);

                    // The source rectangle converts control coordinates to bitmap coordinates by
                    // subtracting the offset at which OnPaint centres the background.
                    grBuffer.DrawImage(bmWhirlBG, new Rectangle(0, 0, bmBuffer.Width, bmBuffer.Height),
                    new Rectangle(75 + nMinX - 6 - (this.Height / 2 - bmWhirlBG.Width / 2), 75 + nMinY - 6 - (this.Height / 2 - bmWhirlBG.Height / 2), bmBuffer.Width, bmBuffer.Height),
                    GraphicsUnit.Pixel);

                    // The marker's place inside the buffer is its offset from the buffer's minimum
                    // corner, which is nCurX - nPrevCurX when positive and 0 otherwise.
                    grBuffer.DrawImage(bmWhirlPoint, new Rectangle(nCurX - nPrevCurX < 0 ? 0 : nCurX - nPrevCurX, nCurY - nPrevCurY< 0 ? 0 : nCurY - nPrevCurY, 13, 13),
                       0, 0, 13, 13, GraphicsUnit.Pixel, ia2);
                    

                    grBuffer.Dispose();
                    gr.DrawImage(bmBuffer, 75 + nMinX - 6, 75 + nMinY - 6);
                    bmBuffer.Dispose();

                }
                else
                {
            
                   
                    // The squares are apart, so the background is copied over the old marker
                    // square and the new marker is drawn straight onto the screen.
                    gr.DrawImage(bmWhirlBG, new Rectangle(75 + nPrevCurX - 6, 75 + nPrevCurY - 6, 13, 13), 
                        new Rectangle(75 + nPrevCurX - 6 - (this.Height / 2 - bmWhirlBG.Width / 2), 75 + nPrevCurY - 6 - (this.Height / 2 - bmWhirlBG.Height / 2), 13, 13), 
                        GraphicsUnit.Pixel);

                    gr.DrawImage(bmWhirlPoint, new Rectangle(75 + nCurX - 6, 75 + nCurY - 6, 13, 13),
                       0, 0, 13, 13, GraphicsUnit.Pixel, ia2);
                }
                

                gr.Dispose();

                if (ChangingValue != null)
                    ChangingValue(this, null);
            }
            else
            {

                // The target is reached: the timer stops, both events fire, and Invalidate
                // repaints the whole dial through OnPaint.
                timer1.Enabled = false;
                if (ChangingValue != null)
                    ChangingValue(this, null);
                if (ChangedValue != null)
                    ChangedValue(this, null);
                this.Invalidate();
            }
            
            


            GC.Collect();
        }

        private int AddColor(int c, int addc)
        {
            if (c + addc <= 255)   // 100 + 60 <= 255
                return c + addc;
            else
                return 255;
        }

        private int MinusColor(int c, int minusc)
        {
            if (c - minusc >= 0) // 100 - 80 >= 0
                return c - minusc;
            else
                return 0;
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {

            // Composes the full frame off-screen and copies it in one draw call; OnPaintBackground
            // is empty, so no separate erase happens before this.
            Bitmap bm = new Bitmap(this.Width, this.Height);
            Graphics gfx = Graphics.FromImage(bm);
            
            gfx.Clear(this.BackColor);
            
            // Uses the target angle, not prevAngle, so a full repaint shows the marker at its
            // final position.
            int nCurX = (int)(Math.Cos((angle - 90) * 3.14 / 180) * rad);
            int nCurY = (int)(Math.Sin((angle - 90) * 3.14 / 180) * rad);

                 gfx.DrawImage(bmWhirlBG, new Rectangle(this.Height / 2 - bmWhirlBG.Width / 2, this.Height / 2 - bmWhirlBG.Height / 2, bmWhirlBG.Width, bmWhirlBG.Height), 0, 0, bmWhirlBG.Width, bmWhirlBG.Height, GraphicsUnit.Pixel, ia);
            
                

                gfx.DrawImage(bmWhirlPoint, new Rectangle(75 + nCurX - 6, 75 + nCurY - 6, 13, 13), 
                    0, 0, 13, 13, GraphicsUnit.Pixel, ia2);


            gfx.Dispose();
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
                e.Graphics.DrawImage(bm, 0, 0);
            else
                e.Graphics.DrawImage(bm, 0, 0);
            
            bm.Dispose();

            GC.Collect();
            
        }


        protected override void OnPaintBackground(PaintEventArgs e)
        {
            	       
        }



        /// <summary>
        /// Milliseconds between animation ticks, written to the timer at once.
        /// </summary>
        public int TimerInterval
        {
            get
            {
                return nTimerInterval;
            }
            set
            {
                nTimerInterval = value;
                timer1.Interval = value;
            }
        }

        public int Angle
        {
            get
            {
                return angle;
            }
            set
            {

                // bDir records whether the new target is above the old one.
                if (value > angle)
                    bDir = true;
                else bDir = false;

                // The animation restarts from the previous target, not from the displayed angle;
                // nCurX and nCurY still hold the displayed position, so the first tick erases the
                // right square.
                prevAngle = angle;
                angle = value;

                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    timer1.Enabled = true;
                }
                else
                    timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the angle currently on screen, which differs from Angle while the animation
        /// runs.
        /// </summary>
        public int ChangeAngle
        {
            get
            {
                return prevAngle;
            }
        }


		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// WhirlControl
			// 
			this.ResumeLayout(false);

		}

        private bool AutoScroll { set { } }
        private ContextMenu ContextMenu { set { } }
        private DockStyle Dock { set { } }
        private bool Focused { set { } }
        private string Text { set { } }
        private Font Font { set { } }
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
        /// <summary>
        /// Clicks are ignored while an animation runs; otherwise the click angle is found by the
        /// law of cosines in the triangle formed by the centre (75, 75), the top reference point
        /// (75, 36) 39 pixels above it, and the click.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!timer1.Enabled)
            {
                int tX1 = 75;
                int tY1 = 75;
                int tX2 = 75;
                int tY2 = 36;
                int mX = e.X;
                int mY = e.Y;
                double r1 = 39;
                double r2 = Math.Pow(Math.Abs(tX2 - mX), 2) + Convert.ToInt32(Math.Pow(Math.Abs(tY2 - mY), 2));
                r2 = Convert.ToInt32(Math.Sqrt(r2));
                double r3 = Math.Pow(Math.Abs(tX1 - mX), 2) + Convert.ToInt32(Math.Pow(Math.Abs(tY1 - mY), 2));
                r3 = Convert.ToInt32(Math.Sqrt(r3));
                // A click exactly at the centre has no defined angle.
                if (r3 == 0)
                    return;
                // Example: a click at (114, 75) gives r3 = 39 and r2 = 55, so the cosine is
                // 17/3042, Acos is about 89.7 degrees and Angle becomes 90; the clamp keeps
                // distances rounded to whole pixels from pushing the cosine outside Acos's range.
                double AngleH = (r1 * r1 + r3 * r3 - r2 * r2) / (2 * r1 * r3);
                AngleH = Math.Max(-1.0, Math.Min(1.0, AngleH));

                // Acos only yields 0 to 180, so clicks on or left of the centre line are mirrored
                // to 360 minus that value.
                Angle = (mX > tX1 ? Convert.ToInt32(Math.Acos(AngleH) * 180 / Math.PI) : (360 - Convert.ToInt32(Math.Acos(AngleH) * 180 / Math.PI)));
            }
        }
        public event EventHandler ChangedValue;
        public event EventHandler ChangingValue;

        /// <summary>
        /// Releases the timer, both bitmaps and both ImageAttributes, which the constructor and
        /// field initializers created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                timer1.Dispose();
                bmWhirlBG.Dispose();
                bmWhirlPoint.Dispose();
                ia.Dispose();
                ia2.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
       
}
