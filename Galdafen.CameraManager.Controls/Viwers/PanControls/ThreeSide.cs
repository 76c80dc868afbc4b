/*
 * Draws a clickable arrow or ellipse shape whose outline follows the Type property: an arrow
 * pointing left, right, up or down, or an ellipse for the centre. Each paint rebuilds the shape
 * region from the current size, fills it with a white-to-colour gradient, and paints the rest of
 * the client area in the parent's background colour so only the shape appears. Entering and
 * leaving with the mouse switches the gradient between ForeColor and HoverColor and repaints only
 * the shape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Galdafen.CameraManager.Controls.Viwers.PanControls
{
	public class ThreeSide : System.Windows.Forms.UserControl
	{
		private Region _WorkRegion;
		private ThreeSideType _Type;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set on mouse enter and cleared on mouse leave; OnPaint reads it to choose the gradient's
		/// end colour.
		/// </summary>
		private bool _IsMouseHover = false;
		private Color _HoverColor = Color.Yellow;
		public System.Drawing.Color HoverColor
		{
			get { return _HoverColor;}
			set	{ _HoverColor = value;}
		}
		private Color _ForeColor = Color.SkyBlue;
        public System.Drawing.Color ForeColor
		{
			get { return _ForeColor;}
			set	
			{ 
				_ForeColor = value;
				Invalidate();
			}
		}
		public ThreeSide()
		{
			InitializeComponent();
			// ResizeRedraw makes every resize repaint, so the shape is rebuilt at the new size.
			SetStyle( ControlStyles.ResizeRedraw, true);
			_Type = ThreeSideType.LEFT;

			this.MouseLeave+=new EventHandler(ThreeSide_MouseLeave);
			this.MouseEnter+=new EventHandler(ThreeSide_MouseEnter);
		}

		protected override void OnPaint(PaintEventArgs e) 
		{
			base.OnPaint (e);
			// The region is rebuilt before filling so it always matches the current Width, Height
			// and Type.
			SetSize();
			LinearGradientBrush fillBrush;
			if(_IsMouseHover)
			{
				fillBrush = new LinearGradientBrush(ClientRectangle, Color.White, _HoverColor, 60f);
			}
			else
			{
				fillBrush = new LinearGradientBrush(ClientRectangle, Color.White, _ForeColor, 60f);
			}
			e.Graphics.FillRegion(fillBrush, _WorkRegion);
			if(Parent!=null)
			{
				// The client rectangle XOR the shape gives the area outside it, which is painted
				// in the parent's colour.
				Region _Region = new Region(this.ClientRectangle);
				_Region.Xor(_WorkRegion);
				SolidBrush solidBrush = new SolidBrush(Parent.BackColor);
				e.Graphics.FillRegion(solidBrush,_Region);
				solidBrush.Dispose();
				_Region.Dispose();
			}
			fillBrush.Dispose();
		}
		public ThreeSideType Type
		{
			get{return _Type;}
			set{_Type=value;Invalidate();}
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(_WorkRegion != null)
				{
					_WorkRegion.Dispose();
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		private void SetSize()
		{
			GraphicsPath path = new GraphicsPath();
			// The previous paint's region is released before it is replaced.
			if(_WorkRegion != null)
			{
				_WorkRegion.Dispose();
			}
			switch(_Type)
			{
				case ThreeSideType.LEFT:
					// The arrow's tip is at the middle of the left edge, and the curve closes it
					// along the right edge, bowing inward; for 32x48 the curve passes through
					// (30,12), (28,24) and (30,36).
					path.AddLine(Width,0,0,Height/2);
					path.AddLine(0,Height/2,Width,Height);
					path.AddCurve(new Point[]{new Point(Width,0),new Point(Width*15/16,Height/4),new Point(Width*7/8,Height/2), new Point(Width*15/16,Height*3/4),new Point(Width,Height)});
					path.CloseAllFigures();
					_WorkRegion = new Region(path);
					break;
				case ThreeSideType.RIGHT:
					path.AddLine(0,0,Width,Height/2);
					path.AddLine(Width,Height/2,0,Height);
					path.AddCurve(new Point[]{new Point(0,Height),new Point(Width/16,Height*3/4),new Point(Width/8,Height/2), new Point(Width/16,Height/4),new Point(0,0)});
					path.CloseAllFigures();
					_WorkRegion = new Region(path);
					break;
				case ThreeSideType.UP:
					// The tip is at the top centre, and the curve along the bottom bows upward to
					// seven eighths of the height.
					path.AddLine(Width/2,0,0,Height);
					path.AddCurve(new Point[]{new Point(0,Height),new Point(Width/4,Height*15/16),new Point(Width/2,Height*7/8),new Point(Width*3/4,Height*15/16),new Point(Width,Height)});
					path.AddLine(Width,Height,Width/2,0);
					path.CloseAllFigures();
					_WorkRegion = new Region(path);
					break;
				case ThreeSideType.BOTTOM:
					path.AddLine(0,0,Width/2,Height);
					path.AddLine(Width/2,Height,Width,0);
					path.AddCurve(new Point[]{new Point(Width,0),new Point(Width*3/4,Height/16),new Point(Width/2,Height/8),new Point(Width/4,Height/16),new Point(0,0)});
					path.CloseAllFigures();
					_WorkRegion = new Region(path);
					break;
				// Any type not handled here leaves the old, already disposed region in
				// _WorkRegion.
				case ThreeSideType.CENTER:
					path.AddEllipse(0,0,Width,Height);
					path.CloseAllFigures();
					_WorkRegion = new Region(path);
					break;
			}
			path.Dispose();
		}

		private void ThreeSide_MouseLeave(object sender, EventArgs e)
		{
			_IsMouseHover = false;
			// Only the shape area is repainted, because only its gradient depends on the hover
			// state.
			Invalidate( _WorkRegion);
		}

		private void ThreeSide_MouseEnter(object sender, EventArgs e)
		{
			_IsMouseHover = true;
			Invalidate( _WorkRegion);
		}

	}
}
