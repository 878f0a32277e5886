/*
 * Draws a slider bar control, horizontal or vertical, and lets a mouse press set its value. Each
 * paint draws a gradient background, a gradient fill up to Value, optional division ticks and a
 * marker at the fill edge. All of this goes into the back-buffer bitmap bmMem, which OnResize
 * recreates at every nonzero size, and the finished bitmap is copied to the screen in one step.
 * Gradients come from the native GradientFill, through coredll on Windows CE and GdiGradientFill
 * in gdi32 elsewhere, chosen at each call by Environment.OSVersion.Platform. Setting MaxValue
 * rebuilds a divisor list that the Divide setter snaps to, and OnMouseDown rounds presses to those
 * segments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;

namespace BrareZo
{
	public class SliderBarControl : System.Windows.Forms.Control
	{

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Modes for the native gradient call: RECT_H blends colours from left to right and RECT_V
		/// from top to bottom; only these two are passed below.
		/// </summary>
		public const uint GRADIENT_FILL_RECT_H = 0x00000000;
		public const uint GRADIENT_FILL_RECT_V = 0x00000001;
		public const uint GRADIENT_FILL_TRIANGLE = 0x00000002;
		public const uint GRADIENT_FILL_OP_FLAG = 0x000000ff;

		[DllImport(@"\flash disk\CertificationDLL.dll")]
		private static extern int CuwinCertification();


		/// <summary>
		/// Matches the native TRIVERTEX layout, so field order and sequential layout must stay as
		/// they are. Each colour channel is 16 bits, which is why callers shift 8-bit channels left
		/// by 8, e.g. 255 becomes 65280.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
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
				Red = red;
				Green = green;
				Blue = blue;
				Alpha = alpha;
			}
		}

		/// <summary>
		/// Names one rectangle by two indices into the vertex array; every call here passes (0, 1),
		/// the first and second vertex.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
			public struct GRADIENT_RECT
		{
			public uint UpperLeft;
			public uint LowerRight;

			public GRADIENT_RECT(uint upLeft, uint lowRight)
			{
				UpperLeft = upLeft;
				LowerRight = lowRight;
			}
		}

		/// <summary>
		/// Both imports share one signature and differ only in library and entry point; OnPaint
		/// picks one at each call.
		/// </summary>
		[DllImport("coredll.dll", EntryPoint = "GradientFill")]
		public static extern bool GradientFillCE(
			IntPtr hdc,
			TRIVERTEX[] pVertex,
			uint dwNumVertex,
			GRADIENT_RECT[] pMesh,
			uint dwNumMesh,
			uint dwMode
			);

		[DllImport("gdi32.dll", EntryPoint = "GdiGradientFill")]
		public static extern bool GradientFillWin(
			IntPtr hdc,
			TRIVERTEX[] pVertex,
			uint dwNumVertex,
			GRADIENT_RECT[] pMesh,
			uint dwNumMesh,
			uint dwMode
			);



		/// <summary>
		/// Also frees the back-buffer bitmap, which this control creates itself in OnResize.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
				if(bmMem!=null)
					bmMem.Dispose();
			}
			base.Dispose( disposing );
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
			// SliderBarControl
			// 
			this.Size = new System.Drawing.Size(211, 27);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Private set-only members with empty setters that shadow same-named base members inside
		/// this class, so assigning one of them from this class does nothing.
		/// </summary>
		private bool AutoScroll 
		{ 
			set {} 
		}

		private System.Windows.Forms.ContextMenu ContextMenu 
		{ 
			set {} 
		}

		private System.Windows.Forms.DockStyle Dock 
		{ 
			set {} 
		}

		private bool Focused 
		{ 
			set {} 
		}

		private string Text 
		{ 
			set {} 
		}

		private Color ForeColor 
		{ 
			set {} 
		}

		/// <summary>
		/// Private events that shadow the base events of the same names inside this class;
		/// painting, resizing and mouse input are handled by the overrides below.
		/// </summary>
		private event System.EventHandler DoubleClick;

		private event System.EventHandler EnabledChanged;

		private event System.EventHandler GotFocus;

		private event System.EventHandler HelpRequested;

		private event System.EventHandler KeyDown;

		private event System.EventHandler KeyPress;

		private event System.EventHandler KeyUp;

		private event System.EventHandler MouseDown;

		private event System.EventHandler MouseMove;

		private event System.EventHandler MouseUp;

		private event System.EventHandler LostFocus;

		private event System.EventHandler Paint;

		private event System.EventHandler ParentChanged;

		private event System.EventHandler Resize;

		private event System.EventHandler Validated;

		private event System.EventHandler Validating;

		private event System.EventHandler TextChanged;
		#endregion

		/// <summary>
		/// Number of equal segments the bar is split into. The setter snaps it to the nearest
		/// divisor of MaxValue, keeping the smaller one on a tie, then maps 0 to 1 and caps it at
		/// MaxValue and at 50. With MaxValue 100 the divisors are 1, 2, 4, 5, 10, 20, 25, 50, 100:
		/// 30 becomes 25, 7 becomes 5, and 80 becomes 100 and is then capped to 50. Until MaxValue
		/// is first set the list is empty and only the caps apply.
		/// </summary>
		[EditorBrowsable]
		public new Int32 Divide
		{ 
			get
			{
				return nDivide; 
			}	
			set
			{
				nDivide = value;
				if(alDivisor.Count > 0) 
				{
					int d = Math.Abs((int)alDivisor[0] - nDivide);
					int index = 0;
					for(int i = 1; i < alDivisor.Count; i++)
						if(Math.Abs(Convert.ToInt32(alDivisor[i]) - nDivide) < d)
						{
							d = Math.Abs(Convert.ToInt32(alDivisor[i]) - nDivide);
							index = i;
						}
					nDivide = (int)alDivisor[index];
				}
				if(nDivide == 0)
					nDivide = 1;
				if(nDivide > nMaxValue)
					nDivide = nMaxValue;
				if(nDivide > 50)
					nDivide = 50;
				Invalidate();
			}
		}


		
		/// <summary>
		/// Colour of the 2-pixel inner frame. Like the other colour setters, it stores the value
		/// and invalidates so the next paint uses it.
		/// </summary>
		[EditorBrowsable]
		public new Color LineColor 
		{ 
			get 
			{ 
				return lineColor; 
			} 
			set 
			{ 
				lineColor = value; 
				Invalidate();
			}
		}
		/// <summary>
		/// Colour of the marker's 1-pixel outline.
		/// </summary>
		[EditorBrowsable]
		public new Color PointLineColor
		{ 
			get 
			{ 
				return plineColor; 
			} 
			set 
			{ 
				plineColor = value; 
				Invalidate();
			}
		}

		/// <summary>
		/// HORIZON fills from left to right; VERTICAL fills from the bottom up.
		/// </summary>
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
				Invalidate();
			}
		}

		/// <summary>
		/// Colour the marker gradient ends at; it starts 80 lighter per channel, capped at 255.
		/// </summary>
		[EditorBrowsable]
		public new Color PointFillColor
		{ 
			get 
			{ 
				return pFillColor; 
			} 
			set 
			{ 
				pFillColor = value; 
				Invalidate();
			}
		}


		/// <summary>
		/// Colour of the filled part; its gradient starts 80 lighter per channel, and the division
		/// ticks use it 20 darker.
		/// </summary>
		[EditorBrowsable]
		public new Color FillColor 
		{ 
			get 
			{ 
				return fillColor; 
			} 
			set 
			{ 
				fillColor = value; 
				Invalidate();
			}
		}
		/// <summary>
		/// Colour of the unfilled background; its gradient starts 80 darker per channel, floored at
		/// 0.
		/// </summary>
		[EditorBrowsable]
		public new Color EmptyColor 
		{ 
			get 
			{ 
				return emptyColor; 
			} 
			set 
			{ 
				emptyColor = value; 
				Invalidate();
			}
		}
		/// <summary>
		/// Stored as given without clamping; only OnMouseDown clamps to 0..MaxValue before
		/// assigning, and painting scales the fill by Value / MaxValue.
		/// </summary>
		[EditorBrowsable]
		public new Int32 Value 
		{ 
			get 
			{ 
				return nValue; 
			} 
			set 
			{ 
				nValue = value; 
				Invalidate();
			}
		}
		/// <summary>
		/// At zero or below no divisors are added, so the Divide setter applies only its caps.
		/// Value is not adjusted here.
		/// </summary>
		[EditorBrowsable]
		public new Int32 MaxValue 
		{ 
			get 
			{ 
				return nMaxValue; 
			} 
			set 
			{ 
				nMaxValue = value; 
				// Rebuilds the list of every divisor of MaxValue that Divide chooses from. The
				// current Divide value is then snapped again to the new list.
				alDivisor.Clear();
				for(int i = 1; i<=nMaxValue; i++)
					if(nMaxValue % i == 0) 
						alDivisor.Add(i);
				Divide = nDivide;
				Invalidate();
			}
		}



		private Mode eMode = Mode.HORIZON;

		public enum Mode
		{
			VERTICAL = 0,
			HORIZON = 1
		}
		private Color lineColor = Color.White;
		private Color plineColor = Color.Firebrick;
		private Color emptyColor = Color.Gray;
		private Color pFillColor = Color.OrangeRed;
		private Color fillColor = Color.Orange;
		private Int32 nValue = 0;

		/// <summary>
		/// Divisors of MaxValue in ascending order, filled by the MaxValue setter and searched by
		/// the Divide setter.
		/// </summary>
		private System.Collections.ArrayList alDivisor = new ArrayList();
		private Int32 nDivide = 1;

		private Int32 nMaxValue = 100;

		/// <summary>
		/// Back buffer that OnPaint draws into; owned by this control, replaced in OnResize and
		/// disposed in Dispose.
		/// </summary>
		private Bitmap bmMem;



		/// <summary>
		/// InitializeComponent sets the size, which raises OnResize and so creates bmMem before the
		/// first paint.
		/// </summary>
		public SliderBarControl()
			:base()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Builds the picture in layers on bmMem: background gradient, fill gradient, division
		/// ticks, 2-pixel frame, marker, then a 1-pixel black border. Each native gradient call
		/// runs between GetHdc and ReleaseHdc, and drawing through g resumes only after the handle
		/// is released.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = Graphics.FromImage(bmMem);
			Pen pen = new Pen(lineColor,2);
			pen.Width = 2;
			if(eMode == Mode.HORIZON) 
			{

				// Fill length in pixels across the Width - 6 interior, e.g. Width 206, MaxValue
				// 100, Value 50 gives 100.
				double GradHorzW = Convert.ToDouble((Width - 6))/ (Convert.ToDouble(nMaxValue)) * Convert.ToDouble(nValue);
				// Background spans the whole control, blending top to bottom from 80 darker than
				// EmptyColor to EmptyColor.
				TRIVERTEX[] vertex1= {
										 new TRIVERTEX(0,0, Convert.ToUInt16(MinusColor(emptyColor.R,80) << 8),Convert.ToUInt16(MinusColor(emptyColor.G,80) << 8),Convert.ToUInt16((MinusColor(emptyColor.B,80))<< 8), 0x0000),
										 new TRIVERTEX(this.Width, this.Height, Convert.ToUInt16(emptyColor.R << 8), Convert.ToUInt16(emptyColor.G << 8), Convert.ToUInt16(emptyColor.B << 8), 0x0000)
									 };

				// Fill runs from x = 3 to the floored fill length plus 3, blending from 80 lighter
				// than FillColor at the top to FillColor at the bottom.
				TRIVERTEX[] vertex2 = {
										  new TRIVERTEX(3,0,Convert.ToUInt16(AddColor(fillColor.R,80) << 8),Convert.ToUInt16(AddColor(fillColor.G,80) << 8),Convert.ToUInt16(AddColor(fillColor.B,80) << 8), 0x0000), 		
										  new TRIVERTEX(Convert.ToInt32(Math.Floor(GradHorzW))+3, this.Height, Convert.ToUInt16(fillColor.R << 8), Convert.ToUInt16(fillColor.G << 8), Convert.ToUInt16(fillColor.B << 8), 0x0000)
									  };


				GRADIENT_RECT[] gRect = {new GRADIENT_RECT(0, 1)};
				GRADIENT_RECT[] gRect2 = {new GRADIENT_RECT(0, 1)};

				IntPtr hdc = g.GetHdc();


				if(Environment.OSVersion.Platform == PlatformID.WinCE)
				{
					GradientFillCE(hdc, vertex1, 2, gRect, 1, GRADIENT_FILL_RECT_V);
					GradientFillCE(hdc, vertex2, 2, gRect2, 1, GRADIENT_FILL_RECT_V);

				}
				else
				{
					GradientFillWin(hdc, vertex1, 2, gRect, 1, GRADIENT_FILL_RECT_V);
					GradientFillWin(hdc, vertex2, 2, gRect2, 1, GRADIENT_FILL_RECT_V);
				}
				g.ReleaseHdc(hdc);
				// Ticks sit at multiples of MaxValue / Divide, scaled to pixels and offset by 2,
				// between y = 6 and Height - 7. Width 206, MaxValue 100, Divide 4 gives 2 pixels
				// per value and ticks at x = 52, 102 and 152.
				if(nDivide > 1)
				{
					//Divide
					double divideV = Convert.ToDouble(nMaxValue) / Convert.ToDouble(nDivide);
					double divideP = Convert.ToDouble(Width - 6) / Convert.ToDouble(nMaxValue);

					pen.Width = 2;
					pen.Color = Color.FromArgb(MinusColor(FillColor.R,20),MinusColor(FillColor.G,20),MinusColor(FillColor.B,20));
					for(int i = 1; i < nDivide; i++)
						g.DrawLine(pen, Convert.ToInt32(divideP * (divideV * i)) + 2, 6, Convert.ToInt32(divideP * (divideV * i)) + 2, Height - 7);
				}

			} 
			else 
			{

				// Fill height over the Height - 6 interior; the fill rises from the bottom edge to
				// Height - 3 minus this length.
				double GradHorzH = Convert.ToDouble((Height - 6))/ (Convert.ToDouble(nMaxValue)) * Convert.ToDouble(nValue);

				// Here the background blends left to right, from 80 darker than EmptyColor to
				// EmptyColor.
				TRIVERTEX[] vertex1 = {
										  new TRIVERTEX(0,0, Convert.ToUInt16(MinusColor(emptyColor.R,80) << 8),Convert.ToUInt16(MinusColor(emptyColor.G,80) << 8),Convert.ToUInt16((MinusColor(emptyColor.B,80))<< 8), 0x0000),
										  new TRIVERTEX(this.Width, this.Height, Convert.ToUInt16(emptyColor.R << 8), Convert.ToUInt16(emptyColor.G << 8), Convert.ToUInt16(emptyColor.B << 8), 0x0000)
									  };

				TRIVERTEX[] vertex2 = {
										  new TRIVERTEX(0,Height - 3 - Convert.ToInt32(Math.Floor(GradHorzH)),Convert.ToUInt16(AddColor(fillColor.R,80) << 8),Convert.ToUInt16(AddColor(fillColor.G,80) << 8),Convert.ToUInt16(AddColor(fillColor.B,80) << 8), 0x0000), 		
										  new TRIVERTEX(this.Width, this.Height, Convert.ToUInt16(fillColor.R << 8), Convert.ToUInt16(fillColor.G << 8), Convert.ToUInt16(fillColor.B << 8), 0x0000)
									  };



				GRADIENT_RECT[] gRect = {new GRADIENT_RECT(0, 1)};
				GRADIENT_RECT[] gRect2 = {new GRADIENT_RECT(0, 1)};

				IntPtr hdc = g.GetHdc();
				if(Environment.OSVersion.Platform == PlatformID.WinCE)
				{
					GradientFillCE(hdc, vertex1, 2, gRect, 1, GRADIENT_FILL_RECT_H);
					GradientFillCE(hdc, vertex2, 2, gRect2, 1, GRADIENT_FILL_RECT_H);
				}
				else
				{
					GradientFillWin(hdc, vertex1, 2, gRect, 1, GRADIENT_FILL_RECT_H);
					GradientFillWin(hdc, vertex2, 2, gRect2, 1, GRADIENT_FILL_RECT_H);
				}
				g.ReleaseHdc(hdc);


				// Ticks are horizontal lines between x = 6 and Width - 7, spaced as in the
				// horizontal case but measured down from the top.
				if(nDivide > 1)
				{
					//Divide
					double divideV = Convert.ToDouble(nMaxValue) / Convert.ToDouble(nDivide);
					double divideP = Convert.ToDouble(this.Height - 6) / Convert.ToDouble(nMaxValue);

					pen.Width = 2;
					pen.Color = Color.FromArgb(MinusColor(FillColor.R,20),MinusColor(FillColor.G,20),MinusColor(FillColor.B,20));
					for(int i = 1; i < nDivide; i++)
						g.DrawLine(pen, 6, Convert.ToInt32(divideP * (divideV * i)) + 2, Width - 7, Convert.ToInt32(divideP * (divideV * i)) + 2);
				}

			}
			// Inner frame in LineColor; the CE branch draws it one pixel narrower and shorter than
			// the desktop branch.
			pen.Width = 2;
			pen.Color = lineColor;
			if(Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				g.DrawRectangle(pen, new Rectangle(2, 2, Width - 5,Height-5));
			} 
			else
			{
				g.DrawRectangle(pen, new Rectangle(2, 2, Width - 4,Height-4));
			}
			// The marker is 6 pixels wide and scaled over Width - 12, so at Value 0 it spans x 3
			// to 9 and at MaxValue it ends at Width - 3, inside the frame.
			if(eMode == Mode.HORIZON) 
			{
				// 마크 위치 설정을 위한 계산
				double GradHorzW = Convert.ToDouble((Width - 12))/ (Convert.ToDouble(nMaxValue)) * Convert.ToDouble(nValue);

				double ykm;
				ykm = 0;

				// Between the ends, the offset cancels the narrower scaling and leaves GradHorzW
				// equal to the fill length minus 3, which centres the marker on the fill edge.
				// Width 206, MaxValue 100, Value 50 gives GradHorzW 97, fill length 100 and ykm 0,
				// so the marker spans x 100 to 106 around the fill edge at 103.
				if(nValue != 0 & nValue != nMaxValue) 
				{
					double ykm2 = Convert.ToDouble((Width - 6))/ (Convert.ToDouble(nMaxValue)) * Convert.ToDouble(nValue);
					ykm = 3 -(ykm2 - GradHorzW);
					GradHorzW -= ykm;

				}


				// Marker body from y = 3 to Height - 3, blending top to bottom from 80 lighter
				// than PointFillColor to PointFillColor.
				TRIVERTEX[] vertex2 = {
										  new TRIVERTEX(Convert.ToInt32(Math.Floor(GradHorzW)) + 3, 3, Convert.ToUInt16(AddColor(pFillColor.R,80) << 8),Convert.ToUInt16(AddColor(pFillColor.G,80) << 8),Convert.ToUInt16(AddColor(pFillColor.B,80) << 8), 0x0000),
										  new TRIVERTEX(Convert.ToInt32(Math.Floor(GradHorzW)) + 6 + 3, this.Height - 3, Convert.ToUInt16(pFillColor.R << 8), Convert.ToUInt16(pFillColor.G << 8), Convert.ToUInt16(pFillColor.B << 8), 0x0000)
									  };

				GRADIENT_RECT[] gRect2 = {new GRADIENT_RECT(0, 1)};

				IntPtr hdc = g.GetHdc();
				if(Environment.OSVersion.Platform == PlatformID.WinCE)
				{
					GradientFillCE(hdc, vertex2, 2, gRect2, 1, GRADIENT_FILL_RECT_V);
				}
				else
				{
					GradientFillWin(hdc, vertex2, 2, gRect2, 1, GRADIENT_FILL_RECT_V);
				}
				g.ReleaseHdc(hdc);

				// The outline is an octagon: sides at markX + 2 and markX + 9, top and bottom
				// edges at y = 2 and Height - 3, and four diagonals cutting the corners.
				int markX = Convert.ToInt32(Math.Floor(GradHorzW));
				pen.Width = 1;
				pen.Color = plineColor;
				g.DrawLine(pen, markX + 2, 4, markX + 2, Height - 5);
				g.DrawLine(pen, markX + 9, 4, markX + 9, Height - 5);
				g.DrawLine(pen, markX + 4, 2, markX + 7, 2);
				g.DrawLine(pen, markX + 4, Height - 3, markX + 7, Height - 3);
				g.DrawLine(pen, markX + 2, 4, markX + 4, 2);
				g.DrawLine(pen, markX + 9, 4, markX + 7, 2);
				g.DrawLine(pen, markX + 4, Height - 3, markX + 2, Height - 5);
				g.DrawLine(pen, markX + 7, Height - 3, markX + 9, Height - 5);
			} 
			else 
			{
				// 마크 위치 설정을 위한 계산
				double GradHorzH = Convert.ToDouble((Height - 12))/ (Convert.ToDouble(nMaxValue)) * Convert.ToDouble(nValue);

				double ykm;
				ykm = 0;

				// As in the horizontal case, this leaves GradHorzH equal to the fill length minus
				// 3; at Value 0 the marker spans y Height - 9 to Height - 3.
				if(nValue != 0 & nValue != nMaxValue) 
				{
					double ykm2 = Convert.ToDouble((Height - 6))/ (Convert.ToDouble(nMaxValue)) * Convert.ToDouble(nValue);
					ykm = 3 - (ykm2 - GradHorzH);
					GradHorzH -= ykm;
				}
				// Marker body is 6 pixels tall ending at Height - 3 minus floor(GradHorzH), spans
				// x 3 to Width - 3, and blends left to right from 80 lighter than PointFillColor.
				TRIVERTEX[] vertex2 = {
										  new TRIVERTEX(3, Height - 3 - Convert.ToInt32(Math.Floor(GradHorzH)) - 6, Convert.ToUInt16(AddColor(pFillColor.R,80) << 8),Convert.ToUInt16(AddColor(pFillColor.G,80) << 8),Convert.ToUInt16(AddColor(pFillColor.B,80) << 8), 0x0000),
										  new TRIVERTEX(Width - 3, Height - 3 - Convert.ToInt32(Math.Floor(GradHorzH)), Convert.ToUInt16(pFillColor.R << 8), Convert.ToUInt16(pFillColor.G << 8), Convert.ToUInt16(pFillColor.B << 8), 0x0000)
									  };

				GRADIENT_RECT[] gRect2 = {new GRADIENT_RECT(0, 1)};

				IntPtr hdc = g.GetHdc();
				if(Environment.OSVersion.Platform == PlatformID.WinCE)
				{
					GradientFillCE(hdc, vertex2, 2, gRect2, 1, GRADIENT_FILL_RECT_H);
				}
				else
				{
					GradientFillWin(hdc, vertex2, 2, gRect2, 1, GRADIENT_FILL_RECT_H);
				}
				g.ReleaseHdc(hdc);

				// markY is the bottom of the marker body; the octagon outline lies between markY -
				// 7 and markY - 1.
				int markY = Height - 3 - Convert.ToInt32(Math.Floor(GradHorzH));
				pen.Width = 1;
				pen.Color = plineColor;
				g.DrawLine(pen, 2, markY - 5, 2, markY - 3);
				g.DrawLine(pen, Width - 3, markY - 5, Width - 3, markY - 3);
				g.DrawLine(pen, 4, markY - 7, Width - 5, markY - 7);
				g.DrawLine(pen, 4, markY - 1, Width - 5, markY - 1);
				g.DrawLine(pen, 2, markY - 5, 4, markY - 7);
				g.DrawLine(pen, 4, markY - 1, 2, markY - 3);
				g.DrawLine(pen, Width - 3, markY - 5, Width - 5, markY - 7);
				g.DrawLine(pen, Width - 5, markY - 1, Width - 3, markY - 3);

			}
			// Drawn last so it covers the outer edge pixels of the gradients.
			pen.Width = 1;
			pen.Color = Color.Black;
			g.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height -1));

			// Copies the finished bitmap to the screen at the origin in one step.
			if(Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				e.Graphics.DrawImage(bmMem, 0, 0);
			} 
			else
			{
				e.Graphics.DrawImage(bmMem, 0, 0);
			}
			// g and pen are created on each paint and released here.
			g.Dispose();
			pen.Dispose();
		}

		/// <summary>
		/// Left empty so the background is not erased before OnPaint; the background gradient
		/// already covers the whole bitmap.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		/// <summary>
		/// Adds to a colour channel, capping at 255; AddColor(200, 80) is 255.
		/// </summary>
		private int AddColor(int c, int addc)
		{
			if(c + addc <= 255)
				return c + addc;
			return 255;
		}

		/// <summary>
		/// Subtracts from a colour channel, flooring at 0; MinusColor(50, 80) is 0.
		/// </summary>
		private int MinusColor(int c, int minusc)
		{
			if(c - minusc >= 0)
				return c - minusc;
			return 0;
		}


		/// <summary>
		/// Recreates the back buffer at the new size so painting never draws into a bitmap of stale
		/// dimensions. The old bitmap is disposed first. At a zero width or height, where no bitmap
		/// can be made and nothing is painted, the old one is kept until the next resize.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			if(Width > 0 && Height > 0)
			{
				if(bmMem!=null)
					bmMem.Dispose();
				bmMem = new System.Drawing.Bitmap(Width, Height);
			}

			base.OnResize(e);
		}

		/// <summary>
		/// Converts the press position to a value by dividing by pixels per value, then floors it.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(eMode == Mode.HORIZON) 
			{
				double v;
				v = e.X / ((Convert.ToDouble(Width - 6))/ (Convert.ToDouble(nMaxValue)));
				// This local shadows the field; the field changes only through the Value setter at
				// the end, which also invalidates.
				int nValue = Convert.ToInt32(Math.Floor(v));
				// When Divide is not 1, rounds to a multiple of the step MaxValue / Divide
				// (integer division), rounding down when the remainder is at most half the step.
				// With MaxValue 100 and Divide 4 the step is 25: 35 becomes 25 and 40 becomes 50.
				if(nDivide != 1) 
				{
					int k = nValue % (nMaxValue / nDivide);
					if(k > (nMaxValue / nDivide) / 2)
						nValue = (nMaxValue / nDivide) - k+ nValue ;
					else nValue -= k;
				}

				// The scale uses only Width - 6 pixels, so a press in the last few pixels maps
				// past MaxValue; clamping keeps the result in 0..MaxValue.
				if(nValue > MaxValue)
					nValue = MaxValue;
				else if(nValue < 0)
					nValue = 0;
				Value = nValue;
			}
			else 
			{
				double v;
				// Height - e.Y counts up from the bottom edge, so a higher press gives a larger
				// value.
				v = (Height - e.Y) / ((Convert.ToDouble(Height - 6))/ (Convert.ToDouble(nMaxValue)));
				int nValue = Convert.ToInt32(Math.Floor(v));
				if(nDivide != 1) 
				{
					int k = nValue % (nMaxValue / nDivide);
					if(k > (nMaxValue / nDivide) / 2)
						nValue = (nMaxValue / nDivide) - k+ nValue ;
					else nValue -= k;
				}

				if(nValue > MaxValue)
					nValue = MaxValue;
				else if(nValue < 0)
					nValue = 0;
				Value = nValue;
			}
			// Calls the base handler after Value has been set.
			base.OnMouseDown (e);
		}


	}
}
