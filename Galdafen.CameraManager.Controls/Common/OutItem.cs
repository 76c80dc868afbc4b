/*
 * A custom-drawn bar control: setting CapText or IsActive, or the mouse entering or leaving, calls
 * Invalidate, and OnPaint then picks the fill. Hover wins over active, so a hovered bar shows the
 * flat HoverColor whatever IsActive is. The six colour properties do not invalidate, so changes to
 * them appear only at the next repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Galdafen.CameraManager.Controls.Common
{
	/// <summary>
	/// A clickable bar: CapText on a vertical gradient, the active colours while IsActive, and
	/// HoverColor while the mouse is over it.
	/// </summary>
	public class OutItem : System.Windows.Forms.Control
	{
		private string _CapText = "";
		private bool _IsActive;
		private bool _IsHover;

		public OutItem()
		{
			// Double buffering with all painting in WM_PAINT avoids flicker, and ResizeRedraw
			// repaints the whole gradient when the size changes.
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			TextColor = Color.Black;
			HoverColor = Color.Silver;
			ColorActiveHigh = ColorInactiveHigh = Color.White;
			ColorActiveLow = ColorInactiveLow = Color.Gray;
		}

		public string CapText
		{
			get { return _CapText; }
			set
			{
				_CapText = value;
				Invalidate();
			}
		}

		public bool IsActive
		{
			get { return _IsActive; }
			set
			{
				_IsActive = value;
				Invalidate();
			}
		}

		public Color TextColor { get; set; }
		public Color HoverColor { get; set; }
		public Color ColorActiveHigh { get; set; }
		public Color ColorActiveLow { get; set; }
		public Color ColorInactiveHigh { get; set; }
		public Color ColorInactiveLow { get; set; }

		protected override void OnMouseEnter(EventArgs e)
		{
			_IsHover = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			_IsHover = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle r = ClientRectangle;
			// A zero-width or zero-height bar skips drawing, because a LinearGradientBrush cannot
			// be built on an empty rectangle.
			if (r.Width > 0 && r.Height > 0)
			{
				Color high = _IsActive ? ColorActiveHigh : ColorInactiveHigh;
				Color low = _IsActive ? ColorActiveLow : ColorInactiveLow;
				using (Brush back = _IsHover ? (Brush)new SolidBrush(HoverColor) : new LinearGradientBrush(r, high, low, LinearGradientMode.Vertical))
				using (Brush text = new SolidBrush(TextColor))
				using (Font font = new Font("arial", 9, FontStyle.Bold))
				{
					e.Graphics.FillRectangle(back, r);
					StringFormat sf = new StringFormat();
					sf.LineAlignment = StringAlignment.Center;
					// The text starts 8 pixels in from the left and is centred vertically; on a
					// 100 by 24 bar the layout box is 92 by 24.
					e.Graphics.DrawString(_CapText, font, text, new RectangleF(8, 0, r.Width - 8, r.Height), sf);
				}
			}
			base.OnPaint(e);
		}
	}
}
