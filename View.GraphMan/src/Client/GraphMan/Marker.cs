using System;
using System.Drawing;
using System.Windows.Forms;
using qualelia.Client.GraphMan.Interfaces;

namespace qualelia.Client.GraphMan
{
	/// <summary>
	/// The trend cursor shown while paused: a dashed line with two end blocks across all graphs of
	/// the manager, dragged along the time direction. xPixel is the position in the graphs' content
	/// pixels (what Graph.GetTimestampAt takes); the legends show the values at that time.
	/// </summary>
	internal class Marker : Control
	{
		protected GraphManager manager;
		protected int xpixel = -1;
		protected Pen linePen;
		protected Brush blockBrush;
		protected bool bDragging;

		public Marker(GraphManager manager)
		{
			this.manager = manager;
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
			base.Visible = false;
			linePen = new Pen(Color.Red, 1);
			linePen.DashPattern = new float[] { 4, 2 };
			blockBrush = new SolidBrush(Color.Red);
			manager.Controls.Add(this);
			BringToFront();
		}

		public new bool Visible
		{
			get { return base.Visible; }
			set
			{
				base.Visible = value;
				BringToFront();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				linePen.Dispose();
				blockBrush.Dispose();
			}
			base.Dispose(disposing);
		}

		protected bool Horizontal
		{
			get { return manager.isLayoutHorizontal; }
		}

		/// <summary>
		/// The first graph's content, which all graphs line up with along the time direction.
		/// </summary>
		protected Control Content
		{
			get
			{
				foreach (IBaseGraph g in manager.graphs)
					if (g.content != null)
						return (Control)g.content;
				return null;
			}
		}

		public int xPixel
		{
			get { return xpixel; }
			set
			{
				Control c = Content;
				if (c == null)
					return;
				int length = Horizontal ? c.Width : c.Height;
				xpixel = Math.Max(0, Math.Min(length - 1, value));
				if (Horizontal)
					Location = new Point(c.Left + xpixel - Width / 2, Top);
				else
					Location = new Point(Left, c.Top + xpixel - Height / 2);
			}
		}

		/// <summary>
		/// Spans the marker over the contents of all graphs and keeps its pixel (the middle at
		/// first) inside them.
		/// </summary>
		public void PositionMarker()
		{
			Control c = Content;
			if (c == null)
				return;
			int from = int.MaxValue, to = int.MinValue;
			foreach (IBaseGraph g in manager.graphs)
			{
				if (g.content == null)
					continue;
				Control gc = (Control)g.content;
				from = Math.Min(from, Horizontal ? gc.Top : gc.Left);
				to = Math.Max(to, Horizontal ? gc.Bottom : gc.Right);
			}
			int thickness = Math.Max(Width, 10);
			if (Horizontal)
				Bounds = new Rectangle(Left, from, Math.Min(thickness, Width), to - from);
			else
				Bounds = new Rectangle(from, Top, to - from, thickness);
			if (xpixel < 0)
				xpixel = (Horizontal ? c.Width : c.Height) / 2;
			xPixel = xpixel;
			UpdateRegion();
		}

		/// <summary>
		/// Only the line and the end blocks belong to the control, so the curves stay visible
		/// beside the line.
		/// </summary>
		protected void UpdateRegion()
		{
			Region r = new Region(Rectangle.Empty);
			if (Horizontal)
			{
				r.Union(new Rectangle(Width / 2, 0, 1, Height));
				r.Union(new Rectangle(0, 0, Width, 10));
				r.Union(new Rectangle(0, Height - 10, Width, 10));
			}
			else
			{
				r.Union(new Rectangle(0, Height / 2, Width, 1));
				r.Union(new Rectangle(0, 0, 10, Height));
				r.Union(new Rectangle(Width - 10, 0, 10, Height));
			}
			Region = r;
		}

		/// <summary>
		/// Outside Windows the window region does not cut the control, so the graphs under it are
		/// painted into it first.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				return;
			foreach (IBaseGraph g in manager.graphs)
			{
				Control c = g.content as Control;
				Rectangle r = c == null ? Rectangle.Empty : Rectangle.Intersect(c.Bounds, Bounds);
				if (r.IsEmpty)
					continue;
				System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
				e.Graphics.TranslateTransform(c.Left - Left, c.Top - Top);
				r.Offset(-c.Left, -c.Top);
				InvokePaintBackground(c, new PaintEventArgs(e.Graphics, r));
				InvokePaint(c, new PaintEventArgs(e.Graphics, r));
				e.Graphics.Restore(state);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			if (Horizontal)
			{
				g.DrawLine(linePen, Width / 2, 0, Width / 2, Height);
				g.FillRectangle(blockBrush, 0, 0, Width, 10);
				g.FillRectangle(blockBrush, 0, Height - 10, Width, 10);
			}
			else
			{
				g.DrawLine(linePen, 0, Height / 2, Width, Height / 2);
				g.FillRectangle(blockBrush, 0, 0, 10, Height);
				g.FillRectangle(blockBrush, Width - 10, 0, 10, Height);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				bDragging = true;
			BringToFront();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			bDragging = false;
			manager.Focus();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!bDragging)
				return;
			Control c = Content;
			if (c == null)
				return;
			Point p = c.PointToClient(PointToScreen(e.Location));
			xPixel = Horizontal ? p.X : p.Y;
			manager.UpdateLegends(xpixel);
		}
	}
}
