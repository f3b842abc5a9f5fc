/*
 * Small red square, placed on a scope graph's inner area, that marks the trigger level and lets
 * the user drag it. The constructor adds it to the graph's content control and resets the trigger
 * value to 0 when it disagrees with the stored preference. It then positions the square from the
 * trigger channel's y-axis. Setting yPixel clamps the position to the inner rectangle, moves the
 * control, forces digital trigger values into 0..1 and invalidates the legend. A left-button drag
 * turns the mouse position back into a trigger value through PixelToScale, and a tooltip shows the
 * current value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using qualelia.Client.GraphMan.Interfaces;
using System.Globalization;

namespace qualelia.Client.GraphMan
{
	/// <summary>
	/// Summary description for TriggerFixedMarker.
	/// </summary>
	internal class TriggerFixedMarker : Control
	{
		public static readonly Color TransparentColor = Color.Lavender;

		private System.Windows.Forms.ToolTip tip;


		private IBaseGraph graph;
		private int xpixel;
		private int ypixel;
		private Pen linePen;
		private Brush blockBrush;
		private Point lastMovePos = new Point();
		protected bool bDragging;
		private int movecall = 0;
		/// <summary>
		/// Fixed 4x4 pixel size of the marker; it is applied in PositionTriggerMarker and used to
		/// centre the control on its pixel position.
		/// </summary>
		private readonly int internalWidth = 4;
		private readonly int internalHeight = 4;

		internal TriggerFixedMarker(IBaseGraph graph)
		{
			this.graph = graph;
			if (graph.content != null) ((Control)graph.content).Controls.Add(this);
			this.xpixel = graph.manager.isLayoutHorizontal ? graph.rectInner.Width / 2 - this.internalWidth / 2 : graph.rectInner.Height / 2 - this.internalHeight / 2;
			if (((ScopeManager)this.graph.manager).Trigger != null && ((ScopeManager)this.graph.manager).Trigger.Channel != null)
			{
				// The trigger value is reset to 0 in three cases: no Value preference exists, an
				// analog value differs from the preference, or a digital value's on/off state
				// (greater than 0) differs from the preference's.
				if ((!Preferences.Trigger.Properties.ContainsKey("Value")) || (((((ScopeManager)this.graph.manager).Trigger.Channel.Digital == false) && (((ScopeManager)this.graph.manager).Trigger.Value != (int)Preferences.Trigger.Properties["Value"]))
					|| ((((ScopeManager)this.graph.manager).Trigger.Channel.Digital == true) && ((((ScopeManager)this.graph.manager).Trigger.Value > 0) != ((int)Preferences.Trigger.Properties["Value"] > 0)))))
					((ScopeManager)this.graph.manager).Trigger.Value = 0;		
				// Pixel rows grow downward, so the scaled value is measured up from the inner
				// rectangle's bottom.
				this.ypixel = this.graph.rectInner.Bottom - (int)((ScopeManager)this.graph.manager).Trigger.Channel.yAxis.ScaleToPixel(((ScopeManager)this.graph.manager).Trigger.Value);
			}
			else this.ypixel = graph.manager.isLayoutHorizontal ? graph.rectInner.Height / 2 - this.internalHeight / 2 : graph.rectInner.Width /2 - this.internalWidth / 2;
			this.xpixel = graph.rectInner.Width / 2;

			SetStyle(ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.AllPaintingInWmPaint, true);

			// The marker starts hidden; the new Visible property below brings it to the front each
			// time it is set.
			base.Visible = false;
			this.BackColor = Color.Transparent;
			this.tip               = new System.Windows.Forms.ToolTip();
			this.tip.ShowAlways    = true;
			this.tip.UseFading     = true;

			BringToFront();

			this.linePen = new Pen(Color.Red, 0.0f);
			this.linePen.DashPattern = new float[] { 4.0f, 2.0f };
			this.blockBrush = new SolidBrush(Color.Red);

			this.Left = xpixel;
		
			// Assigning through the properties also sets Left and Top, not only the fields.
			this.xPixel = xpixel;
			this.yPixel = ypixel;
		}

		
		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
				BringToFront();
			}
		}

		#region Cleanup

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				this.linePen.Dispose();
				this.blockBrush.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Resize

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
		}
		#endregion

		#region CreateControl

		protected override void OnCreateControl()
		{
			base.OnCreateControl ();
			PositionTriggerMarker();
		}
		#endregion

		#region Xtrigger
		public int xPixel
		{
			get
			{
				return xpixel;
			}
			set
			{
				xpixel = value;
				// Left is shifted by half the width so the square is centred on xpixel, e.g.
				// xpixel 100 gives Left 98.
				this.Left = xpixel - this.internalWidth / 2;
			}
		}
		#endregion

		#region Ytrigger
		public int yPixel
		{
			get
			{
				return ypixel;
			}
			set
			{
				ypixel = value;
				if (graph.content != null)
				{
					// The position is clamped only while the graph has content: above Top snaps to
					// Top, below Bottom snaps to Bottom minus half the height.
					if (ypixel < graph.rectInner.Top)
						ypixel = graph.rectInner.Top;
					else if (ypixel > graph.rectInner.Bottom)
						ypixel = graph.rectInner.Bottom - this.internalHeight / 2;
				}
				// Top is made relative to the parent and centred on ypixel by subtracting half the
				// height.
				Top = ypixel - (Parent != null ? Parent.Top : 0) - Height / 2;
				if ( (((ScopeManager)this.graph.manager).Trigger != null) && (((ScopeManager)this.graph.manager).Trigger.Channel != null))
				{
					// Digital triggers stay within 0 and 1. A negative value becomes 0. A value
					// above 1 is placed one pixel above the 0 position and then set to 1.
					if ((((ScopeManager)this.graph.manager).Trigger.Channel.Digital == true) && (((ScopeManager)this.graph.manager).Trigger.Value < 0))
					{
						((ScopeManager)this.graph.manager).Trigger.Value = 0;
						this.ypixel = this.graph.rectInner.Bottom - (int)((ScopeManager)this.graph.manager).Trigger.Channel.yAxis.ScaleToPixel(((ScopeManager)this.graph.manager).Trigger.Value);
						Top = ypixel - (Parent != null ? Parent.Top : 0) - Height / 2;
					}
					else if ((((ScopeManager)this.graph.manager).Trigger.Channel.Digital == true) && (((ScopeManager)this.graph.manager).Trigger.Value > 1))
					{
						((ScopeManager)this.graph.manager).Trigger.Value = 0;
						this.ypixel = this.graph.rectInner.Bottom - (int)((ScopeManager)this.graph.manager).Trigger.Channel.yAxis.ScaleToPixel(((ScopeManager)this.graph.manager).Trigger.Value) - 1;
						((ScopeManager)this.graph.manager).Trigger.Value = 1;
						Top = ypixel - (Parent != null ? Parent.Top : 0) - Height / 2;
					}
				}	
				((Control)graph.legend).Invalidate();
			}
		}

		#endregion

		#region PositionTriggerMarker

		//Only called after initialize.
		public void PositionTriggerMarker()
		{
			Graphics cg = this.CreateGraphics();
			Graphics g = cg;
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Near;

			// The size is set before yPixel is assigned, so the Height / 2 used for centring there
			// sees the final height.
			this.Width  = this.internalWidth;
			this.Height = this.internalHeight;

			if ( (((ScopeManager)this.graph.manager).Trigger != null) && (((ScopeManager)this.graph.manager).Trigger.Channel != null))
				this.yPixel = this.graph.rectInner.Bottom - (int)((ScopeManager)this.graph.manager).Trigger.Channel.yAxis.ScaleToPixel(((ScopeManager)this.graph.manager).Trigger.Value);
		}
		#endregion

		#region OnPaint
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			
			// Nothing is drawn if the graph or its manager is missing, if the graph is hidden, or
			// if it has no content.
			if (graph == null || graph.manager == null) return;
			if (graph.Visible == true)
			{
				if (graph.content != null)
				{
					g.FillRectangle(blockBrush, 0, 0, this.internalWidth, this.internalHeight);
				}
			}
		}
		#endregion

		#region MouseEvents
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) this.bDragging = true;
			// Resetting lastMovePos to (0,0) makes the next move pass the 10-pixel jump test and
			// refresh the tooltip, unless the pointer is within 10 pixels of the top.
			lastMovePos = new Point();
			((Control)graph.manager).Focus();
		}
		
		protected override void OnMouseUp(MouseEventArgs e)
		{
			this.bDragging = false;
			this.movecall = 0;
			((Control)graph.manager).Focus();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			Rectangle area = new Rectangle(this.Location, this.Size);

			if (this.bDragging == true)
			{
				// The point is converted from this control's coordinates through screen
				// coordinates into the manager's client coordinates. yPixel clamps it, and the
				// trigger value is then read back from the clamped ypixel.
				Point p = PointToScreen(new Point(e.X, e.Y));

				this.yPixel = ((Control)graph.manager).PointToClient(p).Y;

				((ScopeManager)graph.manager).Trigger.Value = (float)((ScopeManager)graph.manager).Trigger.Channel.yAxis.PixelToScale(graph.rectInner.Bottom - this.ypixel);
			}
			// The tooltip text is refreshed only on every fifth move event (the 5th, 10th, 15th …)
			// or after a vertical jump of more than 10 pixels since the last refresh.
			movecall++;
			if (movecall % 5 == 0 || Math.Abs(lastMovePos.Y - e.Y) > 10 )
			{
				tip.SetToolTip(this, ((ScopeManager)graph.manager).Trigger.Value.ToString(CultureInfo.CurrentUICulture.NumberFormat));
				lastMovePos = e.Location;
			}
			base.OnMouseMove(e);
		}

		
		protected override void OnMouseHover(EventArgs e)
		{
			tip.SetToolTip(this, ((ScopeManager)graph.manager).Trigger.Value.ToString(CultureInfo.CurrentUICulture.NumberFormat));
			base.OnMouseHover (e);
		}
		#endregion
	}
}
