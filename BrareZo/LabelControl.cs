/*
 * A user control that shows one line of text in an inner Label over a panel with rounded corners
 * and bevelled edges, filled in the label's background colour. The constructor and OnResize size
 * and place the label inside the control, and the Font setter calls OnResize to fit it again.
 * LabelColor, TextColor and LeftRectMode store values that OnPaint reads, and their setters call
 * Invalidate so the panel is repainted. OnPaint draws the whole face into an off-screen bitmap,
 * taking the edge shades from labelColor through the clamping helpers AddColor and MinusColor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BrareZo{
	public class LabelControl : System.Windows.Forms.UserControl{

		private System.Windows.Forms.Label label;

		[DllImport("\\flash disk\\CertificationDLL.dll")]
		static extern int CuwinCertification();

		System.Drawing.Imaging.ImageAttributes ia=new System.Drawing.Imaging.ImageAttributes();

		private string text="test";
		private bool bLeftRectMode=false;
		private Color textColor=Color.Black; 
		private Color labelColor=Color.LightGray;
		private System.ComponentModel.IContainer components;
			
		/// <summary>
		/// InitializeComponent must run first because it creates the label and sets the 100x36
		/// size. The label is then inset 5 px on each side, so with that size it becomes 90x26 at
		/// (5,5).
		/// </summary>
		public LabelControl(){
			InitializeComponent();
			label.Location = new Point(5,5);
			label.Size=new Size(this.Width-10,this.Height-10);
			label.BackColor=labelColor;
			label.ForeColor=textColor;
			label.Text=text;
		}

		/// <summary>
		/// The label spans the width minus 10 and is as tall as its measured text, centred
		/// vertically. For example, with a height of 36 and a text height of 13, y = 18 - 13/2 = 18
		/// - 6 = 12. TextValue does not call this method, so the height is fitted again only on a
		/// resize or a Font change.
		/// </summary>
		protected override void OnResize(EventArgs e){
			Graphics g=this.CreateGraphics();
			SizeF stringSize = g.MeasureString(label.Text,label.Font);
			g.Dispose();
			label.Size=new Size(this.Width-10,Convert.ToInt32(stringSize.Height));
			label.Location = new Point(5,(this.Height/2) - Convert.ToInt32(stringSize.Height)/2);
			base.OnResize(e);
		}

		public override System.Drawing.Font Font{
			get{ 
				return base.Font;
			}
			set{ 
				// The font is set on the inner label as well, because OnResize measures and draws
				// the text with the label's font, and OnResize fits the label to it again.
				label.Font = value;
				base.Font =value;
				OnResize(EventArgs.Empty);
			}
			
		}


		//conceal
		bool AutoScroll{ 
			set{}
		}
		//conceal
		ContextMenu ContextMenu{ 
			set{}
		}
		//conceal
		DockStyle Dock{ 
			set{}
		}
		//conceal
		bool Focused{ 
			set{}
		}

		//conceal
		string Text{ 
			set{
			}
		}

		//conceal
		Color ForeColor{ 
			set{}
		}

		//conceal
		Size AutoScrollMargin{ 
			set{}
		}

		//conceal
		BorderStyle  BorderStyle  { 
			set{}
		}
		/// <summary>
		/// The same colour fills the painted panel and the label background, so the label blends
		/// into the panel. It is also the base from which OnPaint derives every bevel shade.
		/// </summary>
		[EditorBrowsable()]
		public Color LabelColor{
			set{
				labelColor =value;
				label.BackColor=value;
				this.Invalidate();
			} 
			get{
				return labelColor  ;
			}
		}		
		/// <summary>
		/// When true, the top and bottom edge lines start at x=0, the left edge lines run nearly
		/// the full height, and the diagonal corner strokes are skipped. This squares off the left
		/// corners.
		/// </summary>
		[EditorBrowsable()]
		public bool LeftRectMode{
			set{
				bLeftRectMode =value;
				this.Invalidate();
			} 
			get{
				return bLeftRectMode;
			}
		}		
		/// <summary>
		/// Sets the label text directly. The default "test" matches the field initialiser.
		/// </summary>
		[DefaultValue("test")]  
		public string     TextValue{
			set{
				label.Text = value;
				text =value;
			}
			get{
				return text;
			}
		}

		[EditorBrowsable()]
		public Color TextColor{
			set{
				textColor =value;
				label.ForeColor=value;
				this.Invalidate();
			}
			get{
				return textColor;
			}
		}

		//conceal
		event EventHandler Click;
		//conceal
		event EventHandler DoubleClick;

		//conceal
		event EventHandler EnabledChanged;

		//conceal
		event EventHandler GotFocus;

		//conceal
		event EventHandler HelpRequested;

		//conceal
		event EventHandler KeyDown;
		//conceal
		event EventHandler KeyPress;
		//conceal
		event EventHandler KeyUp;

		//conceal
		event EventHandler MouseDown;

		//conceal
		event EventHandler MouseMove;
		//conceal
		event EventHandler MouseUp;

		//conceal
		event EventHandler LostFocus;

		//conceal
		event EventHandler Paint;

		//conceal
		event EventHandler ParentChanged;

		//conceal
		event EventHandler Resize;
		//conceal
		event EventHandler Validated;
		//conceal
		event EventHandler Validating;
		//conceal
		event EventHandler TextChanged;

		/// <summary>
		/// Every shape is drawn on a bitmap the size of the control, which is then copied onto the
		/// screen in one DrawImage call. Four 10x10 ellipses round the corners, and the rectangles
		/// fill the body and the 5-px bands between the corners.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e){
			Bitmap bmp=new Bitmap(this.Width,this.Height);
			Graphics bg=Graphics.FromImage(bmp);

			SolidBrush sbrush=new SolidBrush(labelColor);
			Pen pen1=new Pen(Color.Black);
			bg.Clear(this.BackColor);
			bg.FillEllipse(sbrush,new Rectangle(0,0,10,10));
			bg.FillEllipse(sbrush,new Rectangle(this.Width-11,0,10,10));
			bg.FillEllipse(sbrush,new Rectangle(0,this.Height-11,10,10));
			bg.FillEllipse(sbrush,new Rectangle(this.Width-11,this.Height-11,10,10));
			bg.FillRectangle(sbrush,new Rectangle(5,5,this.Width-10,this.Height-10));
			bg.FillRectangle(sbrush,new Rectangle(5,0,this.Width-10,5));
			bg.FillRectangle(sbrush,new Rectangle(5,this.Height-5,this.Width-10,5));
			bg.FillRectangle(sbrush,new Rectangle(0,5,5,this.Height-10));
			bg.FillRectangle(sbrush,new Rectangle(this.Width-9,5,this.Width-10,this.Height-10));

			// The top and left edges get four lines that are darker by 120, 105, 70 and 25, from
			// the outermost line inward. The bottom and right edges get lines lighter by 50, 40,
			// 30 and 20. With LightGray (211,211,211), the outer top line is 91 and the outer
			// bottom line is 261, clamped to 255.
			int r=labelColor.R;int g=labelColor.G;int b=labelColor.B;
			pen1.Color=System.Drawing.Color.FromArgb(MinusColor(r,120),MinusColor(g,120),MinusColor(b,120));
			// In the default mode the lines start at x = 4, 2, 1 and 0 and grow longer inward,
			// following the rounded corner.
			bg.DrawLine(pen1,(bLeftRectMode==false?4:0),0,this.Width-6,0);
			pen1.Color=System.Drawing.Color.FromArgb(MinusColor(r,105),MinusColor(g,105),MinusColor(b,105));
			bg.DrawLine(pen1,(bLeftRectMode==false?2:0),1,this.Width-4,1);
			pen1.Color=System.Drawing.Color.FromArgb(MinusColor(r,70),MinusColor(g,70),MinusColor(b,70));
			bg.DrawLine(pen1,(bLeftRectMode==false?1:0),2,this.Width-3,2);
			pen1.Color=System.Drawing.Color.FromArgb(MinusColor(r,25),MinusColor(g,25),MinusColor(b,25));
			bg.DrawLine(pen1,(bLeftRectMode==false?0:0),3,this.Width-2,3);
			pen1.Color=System.Drawing.Color.FromArgb(AddColor(r,50),AddColor(g,50),AddColor(b,50));
			bg.DrawLine(pen1,(bLeftRectMode==false?4:0),this.Height-1,this.Width-6,this.Height-1);
			pen1.Color=System.Drawing.Color.FromArgb(AddColor(r,40),AddColor(g,40),AddColor(b,40));
			bg.DrawLine(pen1,(bLeftRectMode==false?2:0),this.Height-2,this.Width-4,this.Height-2);
			pen1.Color=System.Drawing.Color.FromArgb(AddColor(r,30),AddColor(g,30),AddColor(b,30));
			bg.DrawLine(pen1,(bLeftRectMode==false?1:0),this.Height-3,this.Width-3,this.Height-3);
			pen1.Color=System.Drawing.Color.FromArgb(AddColor(r,20),AddColor(g,20),AddColor(b,20));
			bg.DrawLine(pen1,(bLeftRectMode==false?0:0),this.Height-4,this.Width-2,this.Height-4);
			pen1.Color=System.Drawing.Color.FromArgb(AddColor(r,50),AddColor(g,50),AddColor(b,50));
			// The right edge lines use the same lighter shades in both modes.
			bg.DrawLine(pen1,this.Width-1,4,this.Width-1,this.Height-5);
			pen1.Color=System.Drawing.Color.FromArgb(AddColor(r,40),AddColor(g,40),AddColor(b,40));
			bg.DrawLine(pen1,this.Width-2,5,this.Width-2,this.Height-4);
			pen1.Color=System.Drawing.Color.FromArgb(AddColor(r,30),AddColor(g,30),AddColor(b,30));
			bg.DrawLine(pen1,this.Width-3,6,this.Width-3,this.Height-4);
			pen1.Color=System.Drawing.Color.FromArgb(AddColor(r,20),AddColor(g,20),AddColor(b,20));
			bg.DrawLine(pen1,this.Width-4,7,this.Width-4,this.Height-5);
			pen1.Color=System.Drawing.Color.FromArgb(MinusColor(r,120),MinusColor(g,120),MinusColor(b,120));
			// In the default mode the left edge lines stop short at each end to leave room for the
			// rounded corners. In LeftRectMode they reach from y=0 to near the bottom.
			bg.DrawLine(pen1,0,(bLeftRectMode==false?5:0),0,(bLeftRectMode==false?this.Height-5:this.Height-1));
			pen1.Color=System.Drawing.Color.FromArgb(MinusColor(r,105),MinusColor(g,105),MinusColor(b,105));
			bg.DrawLine(pen1,1,(bLeftRectMode==false?3:1),1,(bLeftRectMode==false?this.Height-6:this.Height-2));
			pen1.Color=System.Drawing.Color.FromArgb(MinusColor(r,70),MinusColor(g,70),MinusColor(b,70));
			bg.DrawLine(pen1,2,(bLeftRectMode==false?2:2),2,(bLeftRectMode==false?this.Height-7:this.Height-3));
			pen1.Color=System.Drawing.Color.FromArgb(MinusColor(r,25),MinusColor(g,25),MinusColor(b,25));
			bg.DrawLine(pen1,3,(bLeftRectMode==false?3:3),3,(bLeftRectMode==false?this.Height-8:this.Height-4));

			// Two pairs of short diagonals fill the stepped gaps at the top-left (dark) and
			// bottom-right (light) corners.
			if(bLeftRectMode==false){
				pen1.Color=System.Drawing.Color.FromArgb(MinusColor(r,120),MinusColor(g,120),MinusColor(b,120));
				bg.DrawLine(pen1,1,3,3,1);
				bg.DrawLine(pen1,1,4,4,1);
				pen1.Color=System.Drawing.Color.FromArgb(MinusColor(r,105),MinusColor(g,105),MinusColor(b,105));
				bg.DrawLine(pen1,2,4,4,2);
				bg.DrawLine(pen1,2,5,5,2);
				pen1.Color=System.Drawing.Color.FromArgb(AddColor(r,50),AddColor(g,50),AddColor(b,50));
				bg.DrawLine(pen1,this.Width-2,this.Height-4,this.Width-4,this.Height-2);
				bg.DrawLine(pen1,this.Width-2,this.Height-5,this.Width-5,this.Height-2);
				pen1.Color=System.Drawing.Color.FromArgb(AddColor(r,40),AddColor(g,40),AddColor(b,40));
				bg.DrawLine(pen1,this.Width-3,this.Height-5,this.Width-5,this.Height-3);
				bg.DrawLine(pen1,this.Width-3,this.Height-6,this.Width-6,this.Height-3);
			}

			bg.Dispose();
			sbrush.Dispose();
			pen1.Dispose();
			
			if(System.Environment.OSVersion.Platform == PlatformID.Win32NT){
				e.Graphics.DrawImage(bmp,0,0);
			} 
			else {
				e.Graphics.DrawImage(bmp,0,0);
			}
			bmp.Dispose();
			bmp=null;
			bg=null;
			pen1=null;
			sbrush=null;
			GC.Collect();
		}

		/// <summary>
		/// Clamps the sum to 255, so 230 + 50 gives 255.
		/// </summary>
		private int AddColor(int c,int addc){
			if((c+addc)<=255)
				return(c+addc);
			else
				return(255);
		}

		/// <summary>
		/// Clamps the difference to 0, so 100 - 120 gives 0.
		/// </summary>
		private int MinusColor(int c,int minusc){
			if((c-minusc)>=0)
				return(c-minusc);
			else
				return(0);
		}

		/// <summary>
		/// OnPaint clears its bitmap with BackColor and draws over the whole control area, so no
		/// separate background pass is made.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e){
			//do not execute original OnPaintBackground
		}

	/// <summary>
	/// Only the components container is disposed here. The base class disposes child controls such
	/// as the label.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if( components != null )
				components.Dispose();
		}
		base.Dispose( disposing );
	}
	/// <summary>
	/// The label's location, size and text set here are overwritten by the constructor. The 100x36
	/// control size is what the constructor's 5-px inset is based on.
	/// </summary>
	private void InitializeComponent()
	{
		this.label = new System.Windows.Forms.Label();
		this.SuspendLayout();
		// 
		// label
		// 
		this.label.Location = new System.Drawing.Point(12, 10);
		this.label.Name = "label";
		this.label.Size = new System.Drawing.Size(75, 20);
		this.label.Text = "label1";
		this.label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// LabelControl
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		this.Controls.Add(this.label);
		this.Name = "LabelControl";
		this.Size = new System.Drawing.Size(100, 36);
		this.ResumeLayout(false);

	}
	}
}
