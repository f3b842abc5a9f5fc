using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;

using qualelia.Client.Data;
using qualelia.Client.GraphMan.Interfaces;

namespace qualelia.Client.GraphMan
{
	/// <summary>
	/// Overview strip for one graph: draws the whole recorded range of the trigger channel, hatches
	/// the part the graph's x axis shows and lets the user drag a marker that recentres the graph.
	/// </summary>
	internal class ScopeNavigator : System.Windows.Forms.UserControl, qualelia.Client.GraphMan.Interfaces.IBaseNavigator
	{
		private System.Windows.Forms.Timer updateTimer;

		#region fields

		// field to save last pixel position
		private int pixMarker = -1;
		private float pixBegin, pixEnd;
		// fields to check if navigator has to be redrawn
		TimeRange oldRange = new TimeRange(0, 0);
		TimeRange oldAxisRange = new TimeRange(0, 0);

        private IBaseGraph graph;
		private long _triggerTime;
		private int oldUpdateMarker = -1;
		bool isVisible;
		bool dragging;

		/// <summary>
		/// Hides Control.Visible so the cached flag and the control state change together;
		/// OnVisibleChanged also resyncs the flag when the base property is set directly.
		/// </summary>
		public bool Visible
		{
			get { return isVisible; }
			set
			{ 
				isVisible = value;
				base.Visible = value;
			}
		}

		public long triggerTime
		{
			get { return _triggerTime; }
			set { _triggerTime = value; }
		}

		#endregion 

		#region methods

		#region constructor

        public ScopeNavigator(IBaseGraph graph)
		{
			this.graph = graph;

			this.Visible = false;

			// Opaque plus UserPaint means no background is erased, so OnPaint must fill the whole
			// client area itself, which it does first.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.Opaque | ControlStyles.UserPaint, true);
			this.BorderStyle = BorderStyle.FixedSingle;
			// cache some values for easier operation when dragging marker
			pixBegin = pixEnd = -1;

			// The graph is not moved from the mouse handlers; the timer applies marker changes at
			// most every 75 ms to keep dragging responsive.
			updateTimer = new Timer();
			updateTimer.Interval = 75;
			updateTimer.Tick += new EventHandler(updateTimer_Tick);
		}

		#endregion 

		#region calculations

		/// <summary>
		/// calculates the pixel y coordinates of 0-line for all channels
		/// per channel the y pixel offset added (1/2 of total channel height)
		/// </summary>
		private float GetZeroPixel()
		{
			Rectangle rect = DisplayRectangle;
			return (rect.Height / 2 + DisplayRectangle.Top);
		}

		/// <summary>
		/// Calculate Timestamp based on the pixel position of the mouse
		/// Resolution: 1 pixel = 1 sample
		/// </summary>
		private long GetTimeStampOnPixel(float pixel)
		{
			
			if (TriggerChannel != null && TriggerChannel.GetData() != null && pixel >= 0 && pixel <= Width)
			{
				IChannelData chanData = TriggerChannel.GetData();
				TimeRange availableTime = new TimeRange(0, 0);
				PointF minMax;
				float yPixelZero = 0, yPixelPerStep = 0, xPixelPerBase = 0;
				CalculateData(TriggerChannel, chanData, out availableTime, out minMax, out yPixelZero, out yPixelPerStep, out xPixelPerBase);
				// Inverse of the x mapping used in OnPaint: pixel / xPixelPerBase gives samples,
				// times Timebase gives ticks. Returns -1 when there is no data, the pixel is
				// outside 0..Width or the time lies past the recorded end.
				long timestamp = availableTime.Begin + (long)(pixel/xPixelPerBase*chanData.Timebase);
				if (timestamp <= availableTime.End)
					return timestamp;
			}
			return -1;
		}

		/// <summary>
		/// calculates the pixel position where the trigger is
		/// </summary>
		private float GetTriggerPixel()
		{
			// calculate the timestamp pixel relative to the xStart timestamp and the xStop timestamp
			if (TriggerChannel != null && TriggerChannel.GetData() != null)
			{
				IChannelData chanData = TriggerChannel.GetData();
				TimeRange availableTime = new TimeRange(0, 0);
				PointF minMax;
				float yPixelZero = 0, yPixelPerStep = 0, xPixelPerBase = 0;
				CalculateData(TriggerChannel, chanData, out availableTime, out minMax, out yPixelZero, out yPixelPerStep, out xPixelPerBase);

				if (triggerTime < availableTime.Begin)
					return float.NaN;
				// Pixel = samples from the recorded start times pixels per sample. With Timebase
				// 10 and xPixelPerBase 0.5, a trigger 1000 ticks after Begin lands at pixel 50.
				return (triggerTime - availableTime.Begin) / chanData.Timebase * xPixelPerBase;
			}
			return float.NaN;
		}

		/// <summary>
		/// calculates the data needed to paint the channel
		/// </summary>
		private bool CalculateData(ChannelRef channel, IChannelData chanData, out TimeRange availableTime, out PointF minMax, out float yPixelZero, out float yPixelPerStep, out float xPixelPerBase)
		{
			minMax = new PointF(float.NaN, float.NaN);
			yPixelZero = float.NaN;
			yPixelPerStep = float.NaN;
			xPixelPerBase = float.NaN;
			availableTime = new TimeRange(0, 0);

			// get min and max value from data
			if (chanData != null)
			{
				// Always true here because availableTime was just reset to 0, so the channel's
				// full available range is always used.
				if (availableTime.Begin == 0)
					availableTime = chanData.AvailableTimeRange;
				minMax = channel.GetMinMax(availableTime, true);

				// Makes the scale symmetric around zero with 10% headroom; the 0.001 floor keeps
				// the height from being zero for a flat or empty signal. Example: min -2, max 5
				// gives X 5.5 and Y -5.5.
				minMax.X = Math.Max(0.001f, Math.Max(Math.Abs(minMax.X), Math.Abs(minMax.Y)))*1.1f;
				minMax.Y = -1.0f*minMax.X;

				yPixelZero = GetZeroPixel();
				yPixelPerStep = ((float)DisplayRectangle.Height) / (minMax.X - minMax.Y);
				// The tick span is divided by Timebase before the conversion to float, so the
				// width is shared out per sample, not per tick.
				xPixelPerBase = ((float)DisplayRectangle.Width) / (float)((availableTime.Range.Ticks / chanData.Timebase));
				return true;
			}
			return false;
		}

		/// <summary>
		/// returns the channel of the trigger
		/// if no Channel is there, then the function returns null
		/// </summary>
		private ChannelRef TriggerChannel
		{
			get
			{
				ChannelRef refChannel = null;

				if (((ScopeManager)graph.manager).Trigger != null)
					refChannel = ((ScopeManager)graph.manager).Trigger.Channel;

				return refChannel;
			}
		}

		/// <summary>
		/// Check whether the Timerange and the xAxis have changed
		/// </summary>
		private bool TimeRangeIsEqual()
		{
			if (TriggerChannel != null)
			{
				IChannelData chanData = TriggerChannel.GetData();
				if (chanData != null)
				{
					// Compares against the ranges stored by the last successful paint; false also
					// when there is no trigger channel or data, which forces a repaint.
					return (chanData.AvailableTimeRange == oldRange && graph.xAxis.Range == oldAxisRange);
				}
			}

			return false;
		}

		#endregion

		#region GUI handling

		/// <summary>
		/// Visible property has changed
		/// Start/Stop timer
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			isVisible = base.Visible;
			if (updateTimer == null) return;
			// On hiding, run one tick while hidden so the graph is centred on the trigger, then
			// drop the marker so the next show starts at the trigger.
			if (!Visible)
			{
				updateTimer.Stop();
				updateTimer_Tick(updateTimer, null);
				pixMarker = -1;
			}
			else
				updateTimer.Start();
		}

		/// <summary>
		/// Update graph and cursor line
		/// </summary>
		void updateTimer_Tick(object sender, EventArgs e)
		{
			if (graph.manager == null) return;

			// if navigator is hidden, center view on trigger time 
			if (!Visible && graph != null && graph.xAxis != null)
			{
				// Skips the move when centring would put the view start before DateTime.MinValue,
				// which the DateTime constructor rejects.
				if ((triggerTime - graph.xAxis.Range.Range.Ticks / 2) >= DateTime.MinValue.Ticks)
				{
					((FixedTimeAxis)graph.xAxis).AdvanceTime(new DateTime(triggerTime - (graph.xAxis.Range.Range.Ticks / 2)), true);
					if (graph.legend != null)
						graph.legend.UpdateLegend(triggerTime, false);

					UpdateNavigator(-1);
				}
				// While hidden the timer only needs this single centring pass.
				updateTimer.Stop();
				return;
			}

			// update graph if cursor has changed
			if (oldUpdateMarker != pixMarker)
			{
				int pix = pixMarker;
				// Without a dragged marker the view follows the trigger position.
				if (pix == -1 && !float.IsNaN(GetTriggerPixel()))
					pix = (int)GetTriggerPixel();

				// No marker and no trigger pixel: oldUpdateMarker stays unchanged, so this check
				// repeats on every tick.
				if (pix == -1) return;

				if (GetTimeStampOnPixel(pix) != -1)
				{
					((FixedTimeAxis)graph.xAxis).AdvanceTime(new DateTime(GetTimeStampOnPixel(pix) - (graph.xAxis.Range.Range.Ticks / 2)), true);

					if (graph.legend != null)
					   graph.legend.UpdateLegend(GetTimeStampOnPixel(pix), true);
				}
				oldUpdateMarker = pixMarker;
			}

			//update nav panel cursor
			UpdateNavigator(-1);
		}

		/// <summary>
		/// updates the navigator panel with the current data
		/// </summary>
		public void UpdateNavigator(long timestamp)
		{
			// While dragging, always repaint so the marker follows the mouse even when the ranges
			// are unchanged.
			if (!TimeRangeIsEqual() || dragging)
				Invalidate();
		}

		/// <summary>
		/// called, when the layout of the Owner is performed
		/// the view must be arranged yet
		/// </summary>
		public void OnLayout(Rectangle rectNavigator)
		{
			// A zero-sized slot hides the navigator, which also stops the timer through
			// OnVisibleChanged.
			if (rectNavigator.Width == 0 || rectNavigator.Height == 0)
			{
				Visible = false;
				return;
			}
			else
				BackColor = Color.White;

			Bounds = rectNavigator;
		}

		/// <summary>
		/// Get Area of cursor
		/// </summary>
		Rectangle GetMarkerArea()
		{
			Rectangle r = new Rectangle();
			// No trigger pixel: returns an empty rectangle to the right of the control, so no
			// point hits it and dragging cannot start.
			if (float.IsNaN(GetTriggerPixel()))
				return new Rectangle(Right + 1, 0, 0, 0);

			if (pixMarker != -1)
				r = new Rectangle(pixMarker, 0, 1, Height);
			else 
				r = new Rectangle((int)GetTriggerPixel(), 0, 1, Height);

			// Widens the 1 px marker to 5 px so it can be grabbed.
			r.Inflate(2, 0);
			return r;
		}

		#endregion

		#region mouse handling

		/// <summary>
		/// Mouse click
		/// Set cursor or start dragging
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			if (e.Button == MouseButtons.Left)
			{
				if (GetMarkerArea().Contains(e.Location))
				{
					dragging = true;
					return;
				}
			}

			// right-click -> adjust cursor to trigger
			if (e.Button == MouseButtons.Right)
			{
				pixMarker = -1;
				return;
			}
		}

		/// <summary>
		/// Mouse up
		/// Cancel dragging
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			// Releasing the left button ends dragging.
			if (e.Button == MouseButtons.Left)
				dragging = false;
		}

		/// <summary>
		/// Mouse left the window
		/// Stop dragging
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			dragging = false;
		}

		/// <summary>
		/// Mouse moved
		/// Change cursor shape
		/// Move view without updating the graph yet
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// change cursor if we are over the marker
			if (e.Button == MouseButtons.None)
			{
				if (GetMarkerArea().Contains(e.Location))
					Cursor = Cursors.VSplit;
				else
					Cursor = Cursors.Default;
			}
			// change marker position if we are dragging
			else if (e.Button == MouseButtons.Left && dragging)
			{
				Rectangle rect = ClientRectangle;
				// Keeps the marker 2 px from each edge while dragging.
				rect.Inflate(-2, 0);
				if (rect.Contains(e.Location))
				{
					// Dropping exactly on the trigger pixel clears the marker, so the view follows
					// the trigger again.
					if (e.Location.X == (int)GetTriggerPixel())
						pixMarker = -1;
					else
						pixMarker = e.Location.X;
				}

				return;
			}
			else
				Cursor = Cursors.Default;
		}

		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			TimeRange availableTime = new TimeRange(0, 0);
			ChannelRef channel = TriggerChannel;
			using (SolidBrush solidBK = new SolidBrush(BackColor))
				e.Graphics.FillRectangle(solidBK, ClientRectangle);

			e.Graphics.DrawLine(graph.gdi.penGrid, e.ClipRectangle.Left, GetZeroPixel(), e.ClipRectangle.Right, GetZeroPixel());
			if (channel != null)
			{
				IChannelData chanData = channel.GetData();
				if (chanData != null)
				{
					PointF minMax;
					float yPixelZero, yPixelPerStep, xPixelPerBase;
					CalculateData(channel, chanData, out availableTime, out minMax, out yPixelZero, out yPixelPerStep, out xPixelPerBase);
                    
					// Begin is 0 for default or empty data, in which case nothing but the zero
					// line is drawn.
					if (availableTime.Begin != 0)
					{

						// paint channel in channels color

						long oldX = long.MinValue;
						float oldValue = 0;
						Pen pen = graph.gdi.penChannel[channel.ColorIndex];

						// Visible section of the graph's x axis clipped to the recorded range, in
						// pixels; also cached for the marker logic.
						pixBegin = (Math.Max(0, graph.xAxis.Range.Begin - availableTime.Begin) / chanData.Timebase) * xPixelPerBase;
						pixEnd = (((Math.Min(graph.xAxis.Range.End, availableTime.End) - availableTime.Begin)) / chanData.Timebase) * xPixelPerBase;

						if (pixEnd >= 0 && pixBegin >= 0)
						{
							HatchBrush brush = new HatchBrush(HatchStyle.LightHorizontal, Color.LightGray, Color.Silver);
							e.Graphics.FillRectangle(brush, pixBegin, ClientRectangle.Top, pixEnd - pixBegin, ClientRectangle.Height);
							brush.Dispose();
						}

						IChannelDataIterator it = chanData.Read(ref availableTime);
						if (it != null)
						{
							// The ranges are stored only when data was read, so a failed read
							// keeps TimeRangeIsEqual false and the strip is repainted.
							oldRange = availableTime;
							oldAxisRange = graph.xAxis.Range;
							oldX = it.CurrentX;
							oldValue = it.CurrentValue;
							it.NextPoint();
							while (!it.IsEob())
							{
								// draw line from previous point to current point
								if (oldX != long.MinValue && !float.IsNaN(oldValue) && !float.IsNaN(it.CurrentValue))
								{
									PointF p1 = new PointF((oldX - availableTime.Begin) / chanData.Timebase * xPixelPerBase,
										yPixelZero - oldValue * yPixelPerStep);
									// The end point is moved one sample further so consecutive
									// samples join as steps with no gap.
									PointF p2 = new PointF((it.CurrentX - availableTime.Begin + chanData.Timebase) / chanData.Timebase * xPixelPerBase,
										yPixelZero - it.CurrentValue * yPixelPerStep);
									e.Graphics.DrawLine(pen, p1, p2);
								}
								oldX = it.CurrentX;
								oldValue = it.CurrentValue;
								it.NextPoint();
							}

							// draw cursor line
							if (triggerTime > availableTime.Begin && !float.IsNaN(GetTriggerPixel()))
							{
								Pen penCursor = new Pen(Color.Red);
								Point p1 = new Point(), p2 = new Point();
								penCursor.DashPattern = new float[] { 4, 2 };
								p1.X = (int)GetTriggerPixel();
								p1.Y = 0;
								p2.X = p1.X;
								p2.Y = Height;

								e.Graphics.DrawLine(penCursor, p1, p2);
								penCursor.Dispose();
							}
							// The orange marker is drawn only when it differs from the trigger
							// line.
							if (pixMarker != -1 && pixMarker != (int)GetTriggerPixel())
							{
								Pen penMarker = new Pen(Color.Orange);
								penMarker.DashPattern = new float[] { 4, 2 };
								e.Graphics.DrawLine(penMarker, new Point(pixMarker, 0), new Point(pixMarker, Height));
								penMarker.Dispose();
							}

							return;
						}
					}
					else
					{
						pixBegin = pixEnd = -1;
						return;
					}
				}
				else
				{
					pixBegin = pixEnd = -1;
					return;
				}
			}
			else
				pixBegin = pixEnd = -1;
		}
		#endregion 
	}
}
