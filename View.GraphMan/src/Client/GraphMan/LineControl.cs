/*
 * A transparent control that highlights a rectangle by drawing it line by line straight onto the
 * screen with reversible lines, so drawing the same lines again restores what was underneath.
 * Setting LineRect, MoveToX or MoveToY first invalidates and updates the old area, then stores the
 * new position and repaints, so the erase finishes before the redraw.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace qualelia.Client.GraphMan
{
	/// <summary>
	/// Summary description for LineControl.
	/// </summary>
	/// 
	internal class LineControl : Control
	{
		protected Rectangle lineRect;

		public LineControl()
		{
			lineRect = new Rectangle(0, 0, 0, 0);
		}

		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// WS_EX_TRANSPARENT lets sibling windows underneath paint first, so the reversible
				// lines end up on top of them.
				cp.ExStyle |= 0x20;// WS_EX_TRANSPARENT
				return cp;
			}
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			if(e.ClipRectangle.IsEmpty) return; 

			if(!lineRect.IsEmpty) PaintRect(e.Graphics, lineRect);
		}

		protected void PaintRect(Graphics g, Rectangle r)
		{
			// DrawReversibleLine works in screen coordinates, so both ends are converted; one
			// horizontal line is then drawn per pixel row, e.g. Height 3 gives rows Y, Y+1 and
			// Y+2.
			Point start = PointToScreen(new Point(r.X, r.Y));
			Point end = PointToScreen(new Point(r.Right, r.Y));
			int startY = start.Y;

			for (int i=0; i < r.Height; i++)
			{
				start.Y = end.Y = startY + i;
				ControlPaint.DrawReversibleLine(start, end, System.Drawing.Color.Black);
			}
		}

		public Rectangle LineRect
		{
			get
			{
				return lineRect;
			}
			set
			{
				Invalidate(lineRect);
				Update();
				lineRect = value;
				Invalidate();
				Update();
			}
		}

		public void MoveToY(int y)
		{
			Invalidate(lineRect);
			Update();
			lineRect.Y = y;
			Invalidate(lineRect);
			Update();
		}

		public void MoveToX(int x)
		{
			Invalidate(lineRect);
			Update();
			lineRect.X = x;
			Invalidate(lineRect);
			Update();
		}
	}
}
