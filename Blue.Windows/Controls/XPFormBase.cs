/*
 * Draws a borderless Windows Forms window with its own caption bar, border and close button, and
 * lets the user drag it with the mouse. The constructor builds the caption brushes, OnSizeChanged
 * rebuilds them at the new width, and OnPaint fills the caption gradient, three border strips and
 * the title before drawing the close button. The mouse handlers share the grab point and the
 * left-button flag. A press on the close-button area closes the form; a press elsewhere records
 * the grab point, and MouseMove then moves the form until MouseUp clears the flag. When not
 * dragging, MouseMove draws a red hover face on the close button while the cursor is over it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Blue.Windows.Controls
{
	public partial class XPFormBase : System.Windows.Forms.Form
	{
		#region Consts

		/// <summary>
		/// DrawCaption takes the title font name and size from here.
		/// </summary>
		private class Consts
		{
			public const int DefaultHeight = 20;
			public const string DefaultFontName = "arial";
			public const int DefaultFontSize = 9;
			public const int PosOffset = 4;
		}

		#endregion

		/// <summary>
		/// Light and dark ends of the caption gradient; the dark end also fills the side and bottom
		/// borders.
		/// </summary>
		Color _colorActiveLow = Color.FromArgb(3,55,145);
		Color _colorActiveHigh = Color.FromArgb(90,135,215);

		Color _colorActiveText = Color.White;

		LinearGradientBrush _brushActive;
		SolidBrush _solidBrush;
		SolidBrush _brushActiveText;


		/// <summary>
		/// Text that is displayed in the label.
		/// </summary>
		[Description("Text that is displayed in the label.")]
		[DefaultValue("I LOVE JANE")]
		[Category("Appearance")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Color of the text when active.
		/// </summary>
		[Category("Appearance")]
		[Description("Color of the text when active.")]
		[DefaultValue(typeof(Color), "White")]
		public Color ActiveTextColor
		{
			get { return _colorActiveText; }
			set
			{
				// Color.Empty is replaced by black before the brush is built.
				if (value.Equals(Color.Empty))
				{
					value = Color.Black;
				}

				_colorActiveText = value;
				// The old brush is disposed before it is replaced, so each colour change leaves
				// one live text brush.
				if (_brushActiveText != null)
				{
					_brushActiveText.Dispose();
				}
				_brushActiveText = new SolidBrush(_colorActiveText);
				Invalidate();
			}
		}


		public XPFormBase()
		{
			InitializeComponent();
			CreateGradientBrushes();
			// Passing the field back through the setter creates _brushActiveText; without it
			// TextBrush would be null on the first paint.
			ActiveTextColor = _colorActiveText;		
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (_brushActive != null)
				{
					_brushActive.Dispose();
					_solidBrush.Dispose();
				}
				_brushActiveText.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(400, 152);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "XPFormBase";
			this.Text = "XPFormBase";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.XPFormBase_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.XPFormBase_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.XPFormBase_MouseMove);

		}
		#endregion

		void DrawCloseButton(System.Drawing.Graphics g)
		{
			Brush brush=new SolidBrush(Color.FromArgb(128,144,168));
			// The outer frame spans x from Width-23 to Width-7 and y from 6 to 22, so a
			// 400-pixel-wide form gets x 377 to 393. The 14-pixel face sits one pixel inside it,
			// and the X runs corner to corner.
			g.FillRectangle(brush, this.Width-23, 6,16,16);
			brush.Dispose();

			brush=new LinearGradientBrush(new Rectangle(new Point((this.Width-63),6),new Size(17,17)),Color.FromArgb(199,207,231),Color.FromArgb(248,248,248),LinearGradientMode.Vertical);
			g.FillRectangle(brush, this.Width-22, 7,14,14);
			brush.Dispose();

			Pen pen=new Pen(Color.FromArgb(48,64,120),2);
			g.DrawLine(pen,new Point(this.Width-20,9),new Point(this.Width-11,18));
			g.DrawLine(pen,new Point(this.Width-11,9),new Point(this.Width-20,18));
			pen.Dispose();

		}
		void DrawCloseButtonHover(System.Drawing.Graphics g)
		{			
			Brush brush=new SolidBrush(Color.FromArgb(128,144,168));
			brush.Dispose();

			// Uses the same face and X as DrawCloseButton but with a red-to-snow gradient, and
			// leaves the outer frame as it was last painted.
			brush=new LinearGradientBrush(new Rectangle(new Point((this.Width-63),6),new Size(17,17)),Color.Red,Color.Snow,LinearGradientMode.Vertical);
			g.FillRectangle(brush, this.Width-22, 7,14,14);
			brush.Dispose();

			Pen pen=new Pen(Color.FromArgb(48,64,120),2);
			g.DrawLine(pen,new Point(this.Width-20,9),new Point(this.Width-11,18));
			g.DrawLine(pen,new Point(this.Width-11,9),new Point(this.Width-20,18));
			pen.Dispose();

		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);			
			this.DrawCaption(e.Graphics);
			this.DrawCloseButton(e.Graphics);
			
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			// The caption gradient is sized to the form width, so a resize needs new brushes.
			CreateGradientBrushes();
		}

		private void CreateGradientBrushes()
		{
			// A zero-width or zero-height form keeps its old brushes, since LinearGradientBrush
			// cannot be built on an empty rectangle.
			if( (this.Width > 0) && (this.Height > 0))
			{
				//Active Brushes
				
				if (_brushActive != null)
				{
					_brushActive.Dispose();
				}
				_brushActive = new LinearGradientBrush( new Rectangle(0,0,this.Width,24), _colorActiveHigh, _colorActiveLow, LinearGradientMode.Vertical );

				if (_solidBrush != null)
				{
					_solidBrush.Dispose();
				}
				_solidBrush = new SolidBrush(_colorActiveLow);
			}

		}	

		private LinearGradientBrush BackBrush
		{
			get{return _brushActive;}
		}


		private void DrawCaption(Graphics g)
		{
			//Fill Border - Caption			
			g.FillRectangle(BackBrush,new Rectangle(0,0,this.Width,24));

			//Fill Border - Left
			g.FillRectangle(_solidBrush,new Rectangle(0,24,2,this.Height-24));
			//Fill Border - Right
			g.FillRectangle(_solidBrush,new Rectangle(this.Width-2,24,2,this.Height-24));
			//Fill Border - Bottom
			g.FillRectangle(_solidBrush,new Rectangle(2,this.Height-2,this.Width-4,2));
			
			StringFormat sf = new StringFormat();
			sf.FormatFlags = StringFormatFlags.NoWrap;
			sf.LineAlignment = StringAlignment.Center;
			// Keeps the title on one line, vertically centred in the 24-pixel caption, with an
			// ellipsis when it is too long.
			sf.Trimming = StringTrimming.EllipsisCharacter;

			//calculate the position where the title is drawn.
			RectangleF rectangleF = new RectangleF(4, 0, this.DisplayRectangle.Width - 4, 24);

			Font font = new Font(Consts.DefaultFontName, Consts.DefaultFontSize, FontStyle.Bold);
			g.DrawString(this.Text, font,this.TextBrush,rectangleF,sf);
			font.Dispose();
			sf.Dispose();
		}

		private SolidBrush TextBrush
		{
			get{return _brushActiveText;}
		}
	



		Point _GrabPoint;
		bool _IsLeftDown=false;
		bool _IsInCloseButton=false;

		private void XPFormBase_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			if( _IsLeftDown )
			{
				// e is in client coordinates. For example, a grab point of (50,10), a cursor at
				// screen (300,200) and a border height of 1 give a Location of (250,189).
				Point MousePt = this.PointToScreen( new Point(e.X,e.Y));
				// The form's top-left is placed _GrabPoint, plus the border height, above and to the
				// left of the cursor's screen position.
				MousePt.Offset(-_GrabPoint.X,-_GrabPoint.Y-SystemInformation.BorderSize.Height);
				this.Location = MousePt;
			}
			else if((this.Width-23<e.X) && (e.X<this.Width-7) && (7<e.Y) && ( e.Y<20))
			{
				// This hit test matches the one in MouseDown. The hover face is drawn through
				// CreateGraphics, so the next OnPaint draws the normal button again.
				_IsInCloseButton=true;
				using (Graphics g = this.CreateGraphics())
				{
					this.DrawCloseButtonHover(g);
				}
			}
			else if(_IsInCloseButton)
			{
				// Once the hover flag is set, a move outside the close area repaints the normal
				// button.
				using (Graphics g = this.CreateGraphics())
				{
					this.DrawCloseButton(g);
				}
			}
		}

		private void XPFormBase_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button!=MouseButtons.Left)
			{
				return;
			}
			if((this.Width-23<e.X) && (e.X<this.Width-7) && (7<e.Y) && ( e.Y<20))
			{
				// The form closes on the press itself, not on release.
				this.Close();
			}
			else
			{
				// Grab point in client coordinates; MouseMove subtracts it so the cursor keeps its
				// place on the form while dragging.
				_GrabPoint = new Point(e.X,e.Y);
				_IsLeftDown = true;
			}
		}

		private void XPFormBase_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button==MouseButtons.Left)
			{
				if (_IsLeftDown)
				{
					// Only releasing the left button ends a drag.
					_IsLeftDown = false;
				}
			}			
		}	

		private System.ComponentModel.IContainer components = null;

	}
}
