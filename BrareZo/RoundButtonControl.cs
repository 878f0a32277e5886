/*
 * Draws a rounded, bevelled push button from two off-screen bitmaps: one face for the pressed
 * state and one for the released state. Every appearance setter (caption, the three colours, the
 * mode and ForeColor) and every resize, back colour or font change calls RefreshBitmap to rebuild
 * both faces. OnPaint only copies one finished face, chosen by a press flag that OnMouseDown sets
 * and OnMouseUp clears. The control owns both bitmaps and disposes each one when it is replaced
 * and again in Dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace BrareZo
{
	public class RoundButtonControl : System.Windows.Forms.Control
	{
		[DllImport("\\flash disk\\CertificationDLL.dll")]
		private static extern int CuwinCertification();
		
		private ImageAttributes ia = new ImageAttributes();
		/// <summary>
		/// When true, the bevel lines on the right end run to the last column and row, and the
		/// bottom-right corner diagonals are skipped.
		/// </summary>
		bool bRightRectMode = false;

		private Color textColor = Color.White;
		private Color clickForeColor = Color.Gray;
		/// <summary>
		/// The caption is kept here and set through TextValue, apart from the inherited Text, and
		/// RefreshBitmap draws it into both faces.
		/// </summary>
		private string text = "";
		/// <summary>
		/// Set between mouse-down and mouse-up; it picks which face OnPaint copies.
		/// </summary>
		bool bClick = false;


		/// <summary>
		/// bmMemOn holds the pressed face and bmMemOff the released face; both are sized to the
		/// control at the moment they were built.
		/// </summary>
		Bitmap bmMemOn;
		Bitmap bmMemOff;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Each setter stores the value, rebuilds both faces, then invalidates, because the caption
		/// is baked into the bitmaps; invalidating alone would repaint the old faces.
		/// </summary>
		[DefaultValue ("")]
		public string TextValue
		{
			get			{ return this.text;	}
			set			{
							this.text = value;
							RefreshBitmap();
							this.Invalidate();
						}
		}

		/// <summary>
		/// Fill colour of the pressed face; its bevel shades are derived from its red, green and
		/// blue.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Always)]
		public Color ClickForeColor
		{
			get			{ return this.clickForeColor; }
			set			{
							this.clickForeColor = value;
							RefreshBitmap();
							this.Invalidate();
						}
		}

		/// <summary>
		/// Changing the mode changes which bevel lines are drawn, so both faces are rebuilt.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Always)]
		public bool RightRectMode
		{
			get			{ return this.bRightRectMode; }
			set			{
							this.bRightRectMode = value;
							RefreshBitmap();
							this.Invalidate();
						}
		}

		/// <summary>
		/// Used for the caption on both faces; the brush is recoloured to it only after the body
		/// and bevel are filled.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Always)]
		public Color TextColor
		{
			get			{ return textColor;	}
			set			{ textColor = value;
							RefreshBitmap();
							this.Invalidate();}
		}
		/// <summary>
		/// Renders both faces at the current Width and Height. The pressed face (bmMemOn) is filled
		/// with clickForeColor and the released face (bmMemOff) with ForeColor. Order matters:
		/// clear, fill the body, draw the bevel lines, then the caption last so it stays on top.
		/// The previous bitmap is disposed before it is replaced. At a zero width or height, where
		/// no bitmap can be made, the last faces are kept until the next resize.
		/// </summary>
		protected void RefreshBitmap()
		{
			// Returning early matters because a Bitmap of zero width or height cannot be
			// constructed.
			if(this.Width == 0 || this.Height == 0)	return;
			if(bmMemOn != null )		bmMemOn.Dispose();

			bmMemOn = new Bitmap(this.Width,this.Height);
			Graphics gMemOn = Graphics.FromImage(bmMemOn);
			SolidBrush sbMemOn = new SolidBrush(clickForeColor);
			Pen pp = new Pen(Color.Black);
			
			// Clearing to BackColor first leaves the four corners outside the rounding in the
			// background colour.
			gMemOn.Clear(this.BackColor);
			// Rounded corners: 10 by 10 ellipses sit in each corner. For the default 158 by 56
			// size they sit at x 0 and 147 and at y 0 and 45.
			gMemOn.FillEllipse(sbMemOn,new Rectangle(0,0,10,10));
			gMemOn.FillEllipse(sbMemOn,new Rectangle(this.Width-11,0,10,10));
			gMemOn.FillEllipse(sbMemOn,new Rectangle(0,this.Height-11,10,10));
			gMemOn.FillEllipse(sbMemOn,new Rectangle(this.Width-11,this.Height-11,10,10));

			// The centre rectangle and the edge strips fill the body between the corner ellipses,
			// five pixels in from each side.
			gMemOn.FillRectangle(sbMemOn,new Rectangle(5,5,this.Width-10,this.Height-10));
			gMemOn.FillRectangle(sbMemOn,new Rectangle(5,0,this.Width-10,5));
			gMemOn.FillRectangle(sbMemOn,new Rectangle(5,this.Height-5,this.Width-10,5));
			gMemOn.FillRectangle(sbMemOn,new Rectangle(0,5,5,this.Height-10));
			gMemOn.FillRectangle(sbMemOn,new Rectangle(this.Width-9,5,this.Width-10,this.Height-10));

			// The red, green and blue of the fill are read once, and every bevel shade below is
			// offset from them.
			int c1,c2,c3;
			c1 = clickForeColor.R;
			c2 = clickForeColor.G;
			c3 = clickForeColor.B;
			// Top edge highlight: four rows, from the outer row to the inner one, are lightened by
			// 120, 105, 70 and 25. The rows start at x 5, 3, 2 and 1, following the corner curve.
			// For a channel of 200, AddColor(200,120) gives 255.
			pp.Color = Color.FromArgb(AddColor(c1,120),AddColor(c2,120),AddColor(c3,120));
			gMemOn.DrawLine(pp,5,0,(!bRightRectMode) ? this.Width-6 : this.Width-1 ,0);
			pp.Color = Color.FromArgb(AddColor(c1,105),AddColor(c2,105),AddColor(c3,105));
			gMemOn.DrawLine(pp,3,1,(!bRightRectMode) ? this.Width-4 : this.Width-1,1);
			pp.Color = Color.FromArgb(AddColor(c1,70),AddColor(c2,70),AddColor(c3,70));
			gMemOn.DrawLine(pp,2,2,(!bRightRectMode) ? this.Width-3 : this.Width-1,2);
			pp.Color = Color.FromArgb(AddColor(c1,25),AddColor(c2,25),AddColor(c3,25));
			gMemOn.DrawLine(pp,1,3,(!bRightRectMode) ? this.Width-2 : this.Width-1,3);

			// Left edge highlight in the same four shades, in columns 0 to 3, so light falls from
			// the top-left.
			pp.Color = Color.FromArgb(AddColor(c1,120),AddColor(c2,120),AddColor(c3,120));
			gMemOn.DrawLine(pp,0,5,0,this.Height-5);
			pp.Color = Color.FromArgb(AddColor(c1,105),AddColor(c2,105),AddColor(c3,105));
			gMemOn.DrawLine(pp,1,3,1,this.Height-6);
			pp.Color = Color.FromArgb(AddColor(c1,70),AddColor(c2,70),AddColor(c3,70));
			gMemOn.DrawLine(pp,2,2,2,this.Height-7);
			pp.Color = Color.FromArgb(AddColor(c1,25),AddColor(c2,25),AddColor(c3,25));
			gMemOn.DrawLine(pp,3,3,3,this.Height-8);

			// Bottom edge shadow: the same offsets are subtracted, and MinusColor holds each
			// channel at zero or above. MinusColor(50,120) gives 0.
			pp.Color = Color.FromArgb(MinusColor(c1,120),MinusColor(c2,120),MinusColor(c3,120));
			gMemOn.DrawLine(pp,5,this.Height-1,(!bRightRectMode) ? this.Width-6 : this.Width-1,this.Height-1);
			pp.Color = Color.FromArgb(MinusColor(c1,105),MinusColor(c2,105),MinusColor(c3,105));
			gMemOn.DrawLine(pp,3,this.Height-2,(!bRightRectMode) ? this.Width-4 : this.Width-1,this.Height-2);
			pp.Color = Color.FromArgb(MinusColor(c1,70),MinusColor(c2,70),MinusColor(c3,70));
			gMemOn.DrawLine(pp,2,this.Height-3,(!bRightRectMode) ? this.Width-3 : this.Width-1,this.Height-3);
			pp.Color = Color.FromArgb(MinusColor(c1,25),MinusColor(c2,25),MinusColor(c3,25));
			gMemOn.DrawLine(pp,1,this.Height-4,(!bRightRectMode) ? this.Width-2 : this.Width-1,this.Height-4);

			// Right edge shadow columns; in RightRectMode they run from row 0 to the last row.
			pp.Color = Color.FromArgb(MinusColor(c1,120),MinusColor(c2,120),MinusColor(c3,120));
			gMemOn.DrawLine(pp,this.Width-1,(!bRightRectMode) ? 4 : 0,this.Width-1,(!bRightRectMode) ? this.Height-5 : this.Height-1);
			pp.Color = Color.FromArgb(MinusColor(c1,105),MinusColor(c2,105),MinusColor(c3,105));
			gMemOn.DrawLine(pp,this.Width-2,(!bRightRectMode) ? 5 : 1,this.Width-2,(!bRightRectMode) ? this.Height-4 : this.Height-1);
			pp.Color = Color.FromArgb(MinusColor(c1,70),MinusColor(c2,70),MinusColor(c3,70));
			gMemOn.DrawLine(pp,this.Width-3,(!bRightRectMode) ? 6 : 2,this.Width-3,(!bRightRectMode) ? this.Height-4 : this.Height-1);
			if(!bRightRectMode)	{
			pp.Color = Color.FromArgb(MinusColor(c1,25),MinusColor(c2,25),MinusColor(c3,25));
			gMemOn.DrawLine(pp,this.Width-4,(!bRightRectMode) ? 7 : 3,this.Width-4,(!bRightRectMode) ? this.Height-5 : this.Height-1);
			pp.Color = Color.FromArgb(MinusColor(c1,25),MinusColor(c2,25),MinusColor(c3,25));
			gMemOn.DrawLine(pp,this.Width-4,(!bRightRectMode) ? 7 : 3,this.Width-4,(!bRightRectMode) ? this.Height-5 : this.Height-1);
			}

			// Short diagonals in the highlight shades fill the top-left corner curve between the
			// top and left bevels.
			pp.Color = Color.FromArgb(AddColor(c1,120),AddColor(c2,120),AddColor(c3,120));
			gMemOn.DrawLine(pp,1,3,3,1);gMemOn.DrawLine(pp,1,4,4,1);
			pp.Color = Color.FromArgb(AddColor(c1,105),AddColor(c2,105),AddColor(c3,105));
			gMemOn.DrawLine(pp,2,4,4,2);gMemOn.DrawLine(pp,2,5,5,2);
			// Shadow diagonals for the bottom-right corner, drawn only when the right end is
			// rounded.
			if(!bRightRectMode)	{
			pp.Color = Color.FromArgb(MinusColor(c1,120),MinusColor(c2,120),MinusColor(c3,120));
			gMemOn.DrawLine(pp,this.Width-2,this.Height-4,this.Width-4,this.Height-2);gMemOn.DrawLine(pp,this.Width-2,this.Height-5,this.Width-5,this.Height-2);
			pp.Color = Color.FromArgb(MinusColor(c1,70),MinusColor(c2,70),MinusColor(c3,70));
			gMemOn.DrawLine(pp,this.Width-3,this.Height-5,this.Width-5,this.Height-3);gMemOn.DrawLine(pp,this.Width-3,this.Height-6,this.Width-6,this.Height-3);
			}
			// The caption is measured with the control's Font and centred. For a width of 158,
			// Width/2 is 79, so a caption 40 wide starts at x 59. It is drawn last so the bevel
			// never covers it.
			SizeF sizeText = gMemOn.MeasureString(text,this.Font);
			sbMemOn.Color = textColor;
			gMemOn.DrawString(text,this.Font,sbMemOn,new RectangleF(this.Width/2-sizeText.Width/2,this.Height/2-sizeText.Height/2,sizeText.Width,sizeText.Height));

			// Each Graphics, brush and pen made for this face is disposed here; only the bitmap is
			// kept.
			gMemOn.Dispose();
			sbMemOn.Dispose();
			pp.Dispose();









			// The released face follows the same steps and the same coordinates, but it is filled
			// with ForeColor.
			if(bmMemOff != null )		bmMemOff.Dispose();
			
			bmMemOff = new Bitmap(this.Width,this.Height);
			Graphics gMemOff = Graphics.FromImage(bmMemOff);
			// ForeColor is the released fill, and the ForeColor override rebuilds the faces when
			// it changes.
			SolidBrush sbMemOff = new SolidBrush(this.ForeColor);
			Pen pp2 = new Pen(Color.Black);
			
			gMemOff.Clear(this.BackColor);
			gMemOff.FillEllipse(sbMemOff,new Rectangle(0,0,10,10));
			gMemOff.FillEllipse(sbMemOff,new Rectangle(this.Width-11,0,10,10));
			gMemOff.FillEllipse(sbMemOff,new Rectangle(0,this.Height-11,10,10));
			gMemOff.FillEllipse(sbMemOff,new Rectangle(this.Width-11,this.Height-11,10,10));

			gMemOff.FillRectangle(sbMemOff,new Rectangle(5,5,this.Width-10,this.Height-10));
			gMemOff.FillRectangle(sbMemOff,new Rectangle(5,0,this.Width-10,5));
			gMemOff.FillRectangle(sbMemOff,new Rectangle(5,this.Height-5,this.Width-10,5));
			gMemOff.FillRectangle(sbMemOff,new Rectangle(0,5,5,this.Height-10));
			gMemOff.FillRectangle(sbMemOff,new Rectangle(this.Width-9,5,this.Width-10,this.Height-10));

			// Bevel shades for the released face come from ForeColor, using the same offsets as
			// the pressed face.
			int c4,c5,c6;
			c4 = this.ForeColor.R;
			c5 = this.ForeColor.G;
			c6 = this.ForeColor.B;
			pp2.Color = Color.FromArgb(AddColor(c4,120),AddColor(c5,120),AddColor(c6,120));
			gMemOff.DrawLine(pp2,5,0,(!bRightRectMode) ? this.Width-6 : this.Width-1 ,0);
			pp2.Color = Color.FromArgb(AddColor(c4,105),AddColor(c5,105),AddColor(c6,105));
			gMemOff.DrawLine(pp2,3,1,(!bRightRectMode) ? this.Width-4 : this.Width-1,1);
			pp2.Color = Color.FromArgb(AddColor(c4,70),AddColor(c5,70),AddColor(c6,70));
			gMemOff.DrawLine(pp2,2,2,(!bRightRectMode) ? this.Width-3 : this.Width-1,2);
			pp2.Color = Color.FromArgb(AddColor(c4,25),AddColor(c5,25),AddColor(c6,25));
			gMemOff.DrawLine(pp2,1,3,(!bRightRectMode) ? this.Width-2 : this.Width-1,3);

			pp2.Color = Color.FromArgb(AddColor(c4,120),AddColor(c5,120),AddColor(c6,120));
			gMemOff.DrawLine(pp2,0,5,0,this.Height-5);
			pp2.Color = Color.FromArgb(AddColor(c4,105),AddColor(c5,105),AddColor(c6,105));
			gMemOff.DrawLine(pp2,1,3,1,this.Height-6);
			pp2.Color = Color.FromArgb(AddColor(c4,70),AddColor(c5,70),AddColor(c6,70));
			gMemOff.DrawLine(pp2,2,2,2,this.Height-7);
			pp2.Color = Color.FromArgb(AddColor(c4,25),AddColor(c5,25),AddColor(c6,25));
			gMemOff.DrawLine(pp2,3,3,3,this.Height-8);

			pp2.Color = Color.FromArgb(MinusColor(c4,120),MinusColor(c5,120),MinusColor(c6,120));
			gMemOff.DrawLine(pp2,5,this.Height-1,(!bRightRectMode) ? this.Width-6 : this.Width-1,this.Height-1);
			pp2.Color = Color.FromArgb(MinusColor(c4,105),MinusColor(c5,105),MinusColor(c6,105));
			gMemOff.DrawLine(pp2,3,this.Height-2,(!bRightRectMode) ? this.Width-4 : this.Width-1,this.Height-2);
			pp2.Color = Color.FromArgb(MinusColor(c4,70),MinusColor(c5,70),MinusColor(c6,70));
			gMemOff.DrawLine(pp2,2,this.Height-3,(!bRightRectMode) ? this.Width-3 : this.Width-1,this.Height-3);
			pp2.Color = Color.FromArgb(MinusColor(c4,25),MinusColor(c5,25),MinusColor(c6,25));
			gMemOff.DrawLine(pp2,1,this.Height-4,(!bRightRectMode) ? this.Width-2 : this.Width-1,this.Height-4);

			pp2.Color = Color.FromArgb(MinusColor(c4,120),MinusColor(c5,120),MinusColor(c6,120));
			gMemOff.DrawLine(pp2,this.Width-1,(!bRightRectMode) ? 4 : 0,this.Width-1,(!bRightRectMode) ? this.Height-5 : this.Height-1);
			pp2.Color = Color.FromArgb(MinusColor(c4,105),MinusColor(c5,105),MinusColor(c6,105));
			gMemOff.DrawLine(pp2,this.Width-2,(!bRightRectMode) ? 5 : 1,this.Width-2,(!bRightRectMode) ? this.Height-4 : this.Height-1);
			pp2.Color = Color.FromArgb(MinusColor(c4,70),MinusColor(c5,70),MinusColor(c6,70));
			gMemOff.DrawLine(pp2,this.Width-3,(!bRightRectMode) ? 6 : 2,this.Width-3,(!bRightRectMode) ? this.Height-4 : this.Height-1);
			if(!bRightRectMode)	{
			pp2.Color = Color.FromArgb(MinusColor(c4,25),MinusColor(c5,25),MinusColor(c6,25));
			gMemOff.DrawLine(pp2,this.Width-4,(!bRightRectMode) ? 7 : 3,this.Width-4,(!bRightRectMode) ? this.Height-5 : this.Height-1);
			pp2.Color = Color.FromArgb(MinusColor(c4,25),MinusColor(c5,25),MinusColor(c6,25));
			gMemOff.DrawLine(pp2,this.Width-4,(!bRightRectMode) ? 7 : 3,this.Width-4,(!bRightRectMode) ? this.Height-5 : this.Height-1);
			}

			// Corner diagonals for the released face, with the bottom-right ones again only when
			// the right end is rounded.
			pp2.Color = Color.FromArgb(AddColor(c4,120),AddColor(c5,120),AddColor(c6,120));
			gMemOff.DrawLine(pp2,1,3,3,1);gMemOff.DrawLine(pp2,1,4,4,1);
			pp2.Color = Color.FromArgb(AddColor(c4,105),AddColor(c5,105),AddColor(c6,105));
			gMemOff.DrawLine(pp2,2,4,4,2);gMemOff.DrawLine(pp2,2,5,5,2);
			if(!bRightRectMode)	{
			pp2.Color = Color.FromArgb(MinusColor(c4,120),MinusColor(c5,120),MinusColor(c6,120));
			gMemOff.DrawLine(pp2,this.Width-2,this.Height-4,this.Width-4,this.Height-2);gMemOff.DrawLine(pp2,this.Width-2,this.Height-5,this.Width-5,this.Height-2);
			pp2.Color = Color.FromArgb(MinusColor(c4,70),MinusColor(c5,70),MinusColor(c6,70));
			gMemOff.DrawLine(pp2,this.Width-3,this.Height-5,this.Width-5,this.Height-3);gMemOff.DrawLine(pp2,this.Width-3,this.Height-6,this.Width-6,this.Height-3);
			}
			// The caption is centred with the same arithmetic, so it does not move between the
			// pressed and released faces.
			SizeF sizeText2 = gMemOff.MeasureString(text,this.Font);
			sbMemOff.Color = textColor;
			gMemOff.DrawString(text,this.Font,sbMemOff,new RectangleF(this.Width/2-sizeText2.Width/2,this.Height/2-sizeText2.Height/2,sizeText2.Width,sizeText2.Height));

			gMemOff.Dispose();
			sbMemOff.Dispose();
			pp2.Dispose();
			GC.Collect();
		}


		/// <summary>
		/// Painting is only a copy of a prebuilt face at the origin; every drawing step happens in
		/// RefreshBitmap.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			if(bClick)
				e.Graphics.DrawImage(bmMemOn,0,0);
			else
				e.Graphics.DrawImage(bmMemOff,0,0);
		}
		/// <summary>
		/// Adds an offset to a colour channel and caps the sum at 255, so Color.FromArgb gets a
		/// valid byte. AddColor(100,70) returns 170.
		/// </summary>
		int AddColor(int c,int addc)
		{
			if((c + addc)<=255)
				return (c + addc);
			else
				return 255;
		}
		
		/// <summary>
		/// Subtracts an offset from a channel and floors the result at 0. MinusColor(200,105)
		/// returns 95.
		/// </summary>
		int MinusColor(int c,int minusc)
		{
			if((c - minusc)>=0)
				return (c - minusc);
			else
				return 0;
		}
		/// <summary>
		/// The face bitmap already clears to BackColor over the whole client area, so the base
		/// background erase is skipped.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{/*do nothing*/}
		/// <summary>
		/// The flag is set before Invalidate so the queued repaint copies the pressed face; the
		/// base call then raises MouseDown to subscribers.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			bClick = true;
			Invalidate();
			base.OnMouseDown (e);
		}
		/// <summary>
		/// Clearing the flag restores the released face on the next repaint.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			bClick = false;
			Invalidate();
			base.OnMouseUp (e);
		}

		/// <summary>
		/// InitializeComponent sets the 158 by 56 default size before RefreshBitmap, so both faces
		/// exist before the first paint.
		/// </summary>
		public RoundButtonControl()
		{
		
			InitializeComponent();
			RefreshBitmap();
		}
		/// <summary>
		/// The faces are rebuilt at the new size before the base raises Resize.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			RefreshBitmap();
			base.OnResize (e);
		}
		/// <summary>
		/// On disposing, the container, both face bitmaps and the ImageAttributes are released; the
		/// null checks cover a control that never got a non-zero size.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			if(disposing)
			{
				if(bmMemOn != null )		bmMemOn.Dispose();
				if(bmMemOff != null )		bmMemOff.Dispose();
				ia.Dispose();
			}
			base.Dispose(disposing);
		}
		//Do not change this code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			
			this.Name = "RoundButtonControl";
			this.Size = new System.Drawing.Size(158, 56);

			this.ResumeLayout(false);
		}
		
		#region Hidden Properies & Events
		/// <summary>
		/// Inside this class, these private members shadow the inherited ones of the same names.
		/// </summary>
		private new System.Windows.Forms.ContextMenu ContextMenu
		{
			set	{}
		}
		private new System.Windows.Forms.DockStyle Dock
		{
			set	{}
		}
		private new bool Focused
		{
			set	{}
		}

		private new string Text
		{
			set	{}
		}
		/// <summary>
		/// The released face is filled with ForeColor, so setting it rebuilds both faces before
		/// repainting.
		/// </summary>
		public override System.Drawing.Color ForeColor
		{
			get			{ return base.ForeColor;}
			set			{	base.ForeColor = value;
				RefreshBitmap();
				this.Invalidate();}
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
		/// Private event declarations that, inside this class, shadow the inherited events of the
		/// same names.
		/// </summary>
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
		private event EventHandler ValueChanged;
		#endregion


	}
}
