/*
 * Lets the user edit a multi-stop colour gradient shown as a bar, with one peg beneath it for each
 * stop. The pegs live in an ArrayList kept sorted by Location in 0..1. Blend converts between that
 * list and a ColorBlend, both for painting and for callers. Mouse down selects a peg and starts a
 * drag for any peg not at an end, and mouse move and mouse up reposition it. Double click edits a
 * peg's colour or inserts a new peg, and Delete removes the selected inner peg. A drag released
 * inside the control, a confirmed colour dialog or a deletion raises ValueChanged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace qualelia.Client.GraphMan
{
	internal class GradientEditControl : System.Windows.Forms.Control
	{
		/// <summary>
		/// A gradient stop: Location is its fraction along the bar and Color is its colour, and
		/// CompareTo orders pegs by Location so that pegs.Sort() keeps the list ascending.
		/// </summary>
		private class Peg : IComparable
		{
			#region Class Fields 
			public const int PegWidth = 8;
			public const int PegHeight = 8;
			public const int PegTriangleHeight = 5;
			/// <summary>
			/// Used for hit testing: the 5-pixel triangle, a 2-pixel gap and the 8-pixel colour
			/// square drawn by Paint.
			/// </summary>
			public const int TotalPegHeight = 15;
			#endregion

			public Color Color;
			public float Location;

			public Peg(float location, Color color)
			{
				Location = location;
				Color = color;
			}

			/// <summary>
			/// tipLocation is the top-left of the peg's 8-pixel-wide box and the triangle's apex
			/// sits 4 pixels to its right; the selected peg gets a black triangle instead of a
			/// white one.
			/// </summary>
			public void Paint(Graphics g, Point tipLocation, bool bSelected)
			{
				Brush b = new SolidBrush(Color);
				Point[] pnts = new Point[3];

				pnts[0] = new Point(tipLocation.X + 4, tipLocation.Y);
				pnts[1] = new Point(tipLocation.X, tipLocation.Y + 5);
				pnts[2] = new Point(tipLocation.X + 8, tipLocation.Y + 5);
				if(bSelected)
					g.FillPolygon(Brushes.Black, pnts);
				else
					g.FillPolygon(Brushes.White, pnts);
				g.DrawPolygon(Pens.Black, pnts);

				// The colour square starts 7 pixels below the tip, so the whole peg spans
				// TotalPegHeight (15) pixels.
				Rectangle rt = new Rectangle(tipLocation.X, tipLocation.Y + 7, 8, 8);
				g.FillRectangle(b, rt);
				g.DrawRectangle(Pens.Black, rt);

				b.Dispose();
			}

			#region IComparable Members

			/// <summary>
			/// Called by ArrayList.Sort; comparing with anything other than a Peg throws
			/// NotSupportedException.
			/// </summary>
			public int CompareTo(object obj)
			{
				Peg p = obj as Peg;
				if (p == null)
					throw new NotSupportedException();
				float diff = this.Location - p.Location;
				if (diff == 0f)
					return 0;
				else if (diff > 0f)
					return 1;
				else
					return -1;
			}

			#endregion
		}

		/// <summary>
		/// Drags and Delete skip pegs located exactly at 0 or 1, and a drag only accepts positions
		/// strictly between them, so those end pegs keep their place.
		/// </summary>
		private ArrayList pegs;
		private ColorDialog colorDlg;
		private Peg selectedPeg;
		private Rectangle gradientRect;
		private bool bDragging;

		public GradientEditControl()
		{
			pegs = new ArrayList();
			pegs.Add(new Peg(0f, Color.White));
			pegs.Add(new Peg(1f, Color.White));
			selectedPeg = (Peg) pegs[0];
			colorDlg = new ColorDialog();
			colorDlg.AnyColor = true;
			colorDlg.FullOpen = true;

			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | 
				ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}

		public ColorBlend Blend
		{
			get
			{
				// Copies the stops in list order, so the positions come out ascending because the
				// list is kept sorted, as LinearGradientBrush.InterpolationColors expects when
				// OnPaint and GetColor assign it.
				ColorBlend blend = new ColorBlend(pegs.Count);

				for (int i = 0; i < pegs.Count; i++)
				{
					Peg p = (Peg) pegs[i];
					blend.Colors[i] = p.Color;
					blend.Positions[i] = p.Location;
				}

				return blend;
			}
			set
			{
				ColorBlend blend = value;
				// Rebuilds the stops in the incoming order without sorting, so the caller's
				// positions are used exactly as supplied.
				pegs.Clear();

				for (int i = 0; i < blend.Colors.Length; i++)
				{
					pegs.Add(new Peg(blend.Positions[i], blend.Colors[i]));
				}
				Invalidate();
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// The bar is inset 6 px on the left and 2 px on top, with room below for the pegs. For
			// example, a 200x50 client gives a 188x29 bar whose pegs span y 33 to 48.
			gradientRect = new Rectangle(6, 2, ClientSize.Width - 8 - 4, 
				ClientSize.Height - Peg.TotalPegHeight - 2 - 4);
			base.OnSizeChanged (e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Brush b = new SolidBrush(BackColor);
			e.Graphics.FillRectangle(b, e.ClipRectangle);
			b.Dispose();

			// Both end colours are superseded by InterpolationColors on the next line.
			LinearGradientBrush gradBrush = 
				new LinearGradientBrush(gradientRect, Color.Black, Color.Black, 0f, false);

			gradBrush.InterpolationColors = this.Blend;
			e.Graphics.FillRectangle(gradBrush, gradientRect);
			e.Graphics.DrawRectangle(Pens.Black, gradientRect);
			gradBrush.Dispose();

			Point location = new Point(2, gradientRect.Bottom + 2);
			foreach (Peg p in pegs)
			{
				// Peg boxes start 2 px in so the apex (box X + 4) lands at gradientRect.X + Width
				// * Location. For example, width 188 and Location 0.5 give box X 96 and apex 100,
				// the bar's midpoint.
				location.X = (int) (2 + (float) gradientRect.Width * p.Location);
				p.Paint(e.Graphics, location, p == selectedPeg);
			}
		}

		private Peg HitTest(Point location)
		{
			// Uses the same box geometry as OnPaint, and the first peg in list order whose box
			// contains the point wins, so among overlapping pegs the leftmost is chosen.
			Rectangle rt = new Rectangle(2, gradientRect.Bottom + 2, 
				Peg.PegWidth, Peg.TotalPegHeight);
			foreach (Peg p in pegs)
			{
				rt.X = (int) (2 + (float) gradientRect.Width * p.Location);
				if (rt.Contains(location))
					return p;
			}
			return null;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Point location = new Point(e.X, e.Y);

			Peg hitPeg = HitTest(location);
			if (hitPeg != null)
			{
				selectedPeg = hitPeg;
				// Pegs exactly at 0 or 1 can be selected but not dragged; Capture keeps mouse
				// events arriving while the pointer is outside the control.
				if (selectedPeg.Location != 0f && selectedPeg.Location != 1f)
				{
					bDragging = true;
					Capture = true;
				}
				Invalidate();
			}
			base.OnMouseDown (e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (bDragging)
			{
				bDragging = false;
				Capture = false;

				Point location = new Point(e.X, e.Y);
				// Releasing outside the client area ends the drag but returns early, so no
				// ValueChanged, base handler or Focus call follows.
				if (!ClientRectangle.Contains(location))
					return;

				// Converts the pointer X to a bar fraction; for example, X 100 on a bar at 6 with
				// width 188 gives 0.5. Fractions at or beyond 0 or 1 are ignored, so a dragged peg
				// never reaches an end.
				float pos = (float) (location.X - gradientRect.X) / (float) gradientRect.Width;
				if (pos > 0f && pos < 1f)
				{
					selectedPeg.Location = pos;
					pegs.Sort();
					Invalidate();
				}
				// Raised even when this last position is rejected, because OnMouseMove may already
				// have moved the peg during the drag.
				OnValueChanged();
			}
			base.OnMouseUp (e);
            Focus();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (bDragging)
			{
				Point location = new Point(e.X, e.Y);
				// Leaving the control horizontally cancels the drag without raising ValueChanged,
				// and the peg keeps its last accepted position.
				if (location.X <= ClientRectangle.X || location.X >= ClientRectangle.Right)
				{
					bDragging = false;
					Capture = false;
					return;
				}
				float pos = (float) (location.X - gradientRect.X) / (float) gradientRect.Width;
				if (pos > 0f && pos < 1f)
				{
					selectedPeg.Location = pos;
					// Re-sorting on every move lets a peg pass its neighbours while the list stays
					// ordered.
					pegs.Sort();
					Invalidate();
				}
			}
			base.OnMouseMove (e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			// DoubleClick carries no coordinates, so the cursor position is converted to client
			// space.
			Point location = PointToClient(Cursor.Position);

			Peg hitPeg = HitTest(location);
			if (hitPeg != null)
			{
				colorDlg.Color = hitPeg.Color;
				if (colorDlg.ShowDialog(this) == DialogResult.OK)
				{
					hitPeg.Color = colorDlg.Color;
					Invalidate();
					OnValueChanged();
				}
			}
			else if (location.X > gradientRect.X && location.X < gradientRect.Right)
			{
				float pos = (float) (location.X - gradientRect.X) / (float) gradientRect.Width;
				// The new stop takes the colour the gradient already shows at that point. It is
				// added and sorted before the dialog opens, so cancelling keeps it with that
				// colour and raises no ValueChanged.
				Peg newPeg = new Peg(pos, GetColor(pos));
				pegs.Add(newPeg);
				pegs.Sort();
				Invalidate();
				colorDlg.Color = newPeg.Color;
				if (colorDlg.ShowDialog(this) == DialogResult.OK)
				{
					newPeg.Color = colorDlg.Color;
					Invalidate();
					OnValueChanged();
				}
			}

			base.OnDoubleClick (e);
		}

		private Color GetColor(float location)
		{
			// Renders the current blend across the client width and reads row 0; for example,
			// width 200 and location 0.25 sample pixel 50. Only the relative position matters, so
			// the bar's inset does not affect the result.
			Rectangle rect = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height);
			LinearGradientBrush gradBrush = 
				new LinearGradientBrush(rect, Color.Black, Color.Black, 0f, false);
			gradBrush.InterpolationColors = this.Blend;
			Bitmap bmp = new Bitmap(rect.Width, rect.Height, 
				System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
			Graphics g = Graphics.FromImage(bmp);
			g.FillRectangle(gradBrush, rect);
			g.Dispose();
			Color color = bmp.GetPixel((int) (location * rect.Width), 0);
			bmp.Dispose();
			gradBrush.Dispose();
			return color;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// End pegs cannot be deleted, and after another peg is removed the selection falls
			// back to the first peg in the list.
			if (selectedPeg.Location != 0f && selectedPeg.Location != 1f
				&& e.KeyCode == Keys.Delete)
			{
				pegs.Remove(selectedPeg);
				selectedPeg = (Peg) pegs[0];
				Invalidate();
				OnValueChanged();
			}

			base.OnKeyDown (e);
		}

		protected void OnValueChanged()
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, EventArgs.Empty);
			}
		}

		#region Events

		public event EventHandler ValueChanged;


		#endregion

	}
}
