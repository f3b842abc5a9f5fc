using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using qualelia.Client;
using qualelia.Client.View;

namespace qualelia.Client.GraphMan
{
	#region ScaleTimeScope
	/// <summary>
	/// ScaleTime implementation for a scope view. Overrides several functions to provide different behaviour.
	/// </summary>
	[Serializable]
	class ScaleTimeScope : ScaleTime
	{
		/// <summary>
		/// number of pixels per division on the x-axis. Used to fill the division array.
		/// </summary>
		public int pixelPerDiv = 0;

		/// <summary>
		/// pixel position of the zero division
		/// </summary>
		private long stampZero = 0;

		/// <summary>
		/// pixel position of the zero division
		/// </summary>
		public long StampZero
		{
			// Read by the layout to find where the zero division sits. It is only valid after
			// CreateDivisions has run for the current pixel range.
			get{return stampZero;}
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="span">length of the scope window</param>
		public ScaleTimeScope(TimeSpan span) : base (span)
		{
			// The reference is the right end of the scope window. It starts at tick 0, so the
			// window initially covers negative time, which XTicks clamps to 0.
			reference = new DateTime(0);	//end of the scope. Always here
		}

		/// <summary>
		/// The length of the x-axis is the scope window
		/// </summary>
		public override TimeSpan RequestedSpan
		{
			get{return spanSoll;}
			set
			{
				// Half of the change in span moves the end point, so the window stays centred.
				// Example: growing from 10 s to 20 s gives diff = 10 s, and the reference moves 5
				// s to the right.
				long diff = value.Ticks - spanSoll.Ticks;
				spanSoll = value;
				spanIst = value;
				reference = new DateTime(Math.Max(0, reference.Ticks + diff/2));	//end point shifts
			}
		}

		/// <summary>
		/// the window.
		/// </summary>
		public override long XTicks
		{
			get
			{										
				// calculate the left end
				try
				{
					// DateTime cannot hold negative ticks, so the left end is clamped to 0
					// whenever the window reaches before tick 0.
					if(reference.Ticks > spanIst.Ticks)
						return (reference - spanIst).Ticks;	
					else
						return 0;
				}
				catch(Exception e)
				{
					GraphManager.Log(true, "reference {0} spanIst {1} - Exception: {2}", reference.ToString(), spanIst.ToString(), e.Message);
					return 0;
				}
			}
		}

		/// <summary>
		/// divisions are always: - 0 +
		/// </summary>
		public override Scale.Division[] CreateDivisions(Axis axis, int pixelRange, out int iStart, out double tickPercentage)
		{
			// A zero-width axis gets no divisions and no thinning data. This also keeps the
			// per-division pixel maths away from an empty range.
			if(0 == pixelRange)
			{
				iStart = 0;
				tickPercentage = 0;
				return new Scale.Division[0];
			}
			
			ArrayList divisions = new ArrayList();

			// Ten equal divisions, five on each side of zero, using integer division. Example:
			// pixelRange 405 gives 40 px per division, so the outermost tick lands at 202 + 200 =
			// 402, inside the range.
			pixelPerDiv = pixelRange/2/5;
			string format = "mm:ss";

			if(this.RequestedSpan < TimeSpan.FromSeconds(24))
			{
				// Milliseconds per division, which is one tenth of the span. Example: a 2 s span
				// gives 200 ms per division and the "mm:ss.ff" format. Spans of 24 s or more keep
				// whole seconds.
				int time = (int) ((this.RequestedSpan.TotalMilliseconds/2)/5);
				if(time <= 1)
					format = "mm:ss.ffffff";
				else if(time <= 5)
					format = "mm:ss.fff";
				else if(time <= 10)
					format = "mm:ss.ff";
				else if(time <= 50)
					format = "mm:ss.ff";
				else if(time <= 100)
					format = "mm:ss.f";
				else if(time <= 250)
					format = "mm:ss.ff";				
				else
					format = "mm:ss.f";
			}

			// One division is a tenth of the pixel range. This matches the fixed count of ten
			// divisions and drives the label thinning in OnLayout.
			tickPercentage = 0.1;
			iStart = 0;
			stampZero = pixelRange/2;
			int pixel = 0;
			// Always 11 divisions, from -5 to +5, with division 0 at the centre pixel.
			for(int n = -5; n <= 5; n++)
			{
				pixel = (int) stampZero + n * pixelPerDiv;
				// Example: a 10 s span gives labels at -5 s, -4 s … +5 s.
				TimeSpan stamp = new TimeSpan(spanSoll.Ticks/2 / 5*n);
				// DateTime cannot be negative, so the absolute value is formatted and the "-" is
				// placed in the format string as a literal prefix.
				divisions.Add(new Scale.Division(pixel, new DateTime(Math.Abs(stamp.Ticks)).ToString(((stamp.Ticks<0)?"-":"")+format)));
			}
			return (Scale.Division[])divisions.ToArray(typeof(Scale.Division));
		}

		/// <summary>
		/// DeepCopy
		/// </summary>
		public override object Clone()
		{
			ScaleTimeScope clone = new ScaleTimeScope(this.spanSoll);
			clone.reference = this.reference;
			clone.bReverse = this.bReverse;
			return clone;
		}

		/// <summary>
		/// extends the window to the left
		/// </summary>
		public override bool Drag(int delta, int pixelRange)
		{			
			// Reversed axes move the window the opposite way for the same mouse movement.
			if(bReverse)
				delta *= -1;
			// Converts the pixel drag into time in proportion to the visible span. Example: 40 px
			// on a 400 px axis showing 10 s gives 1 s. pixelRange must be nonzero here.
			TimeSpan shift = new TimeSpan(delta * spanIst.Ticks / pixelRange);
			reference = new DateTime(Math.Max(0, reference.Ticks + shift.Ticks));	//delta time is added to the window length		
			return true;
		}

		/// <summary>
		/// loads from an XML string
		/// </summary>
		/// <param name="axisNode"></param>
		/// <returns></returns>
		public static ScaleTimeScope LoadFromXml(System.Xml.XmlNode axisNode)
		{
			// The Timespan element holds a tick count. Parse throws if the element's text is not a
			// 64-bit integer.
			long timespan = Int64.Parse(axisNode["Timespan"].InnerText);			
			return new ScaleTimeScope(TimeSpan.FromTicks(timespan));
		}
	}

	#endregion

	#region AxisLayout
	/// <summary>
	/// Base for axis label layouts. OnLayout must run after SetDrawingLimits, because it reads
	/// pixelRange, and before OnPaint, because it fills the divisions and font sizes that painting
	/// uses.
	/// </summary>
	abstract class AxisLayout
	{
		protected Axis axis;

		/// for horizontal axes:
		/// true: top axis
		/// false: bottom axis
		/// for vertical axes:
		/// true, left axis
		/// false, right axis 
		protected bool bAlignLeftOrTop;
		protected bool bVertical;
		protected int zoomArrowIndex;
		protected int drawingOffset;
		protected GdiResources gdi;

		/// <summary>
		/// size of "0" in the chosen font.
		/// </summary>
		protected Size sizeFont;
		
		/// <summary>
		/// tick size in pixels	
		/// </summary>
		protected int tickSize;	

		/// <summary>
		/// length of the x-axis in pixels
		/// </summary>
		public int pixelRange;	

		/// <summary>
		/// division objects
		/// </summary>
		public Scale.Division[] divisions;

		public abstract int OnLayout(Graphics gfx, Scale scale);
		public abstract void SetDrawingLimits(Rectangle rectOuter, Rectangle rectInner);
		public abstract void  OnPaint(Graphics gfx, Rectangle rect);
		public abstract bool Drag(Scale scale, Point from, Point to);
		public abstract AxisLayout Clone();

		protected AxisLayout(Axis axis, bool bVertical, bool bAlignLeftOrTop)
		{
			this.axis = axis;
			this.bVertical = bVertical;
			this.bAlignLeftOrTop = bAlignLeftOrTop;
			this.gdi = axis.gdi;	
			// -1 means no zoom arrow is drawn. Values of zero or more index the zoom image list.
			this.zoomArrowIndex = -1;
		}
	
		public bool IsVertical { get { return bVertical; }}

		/// <summary>
		/// Zoom Direction (which zoom arrow to show)
		/// yeah makes no sense in the view, but works at least
		/// </summary>
		public ZoomDirection ZoomDirection
		{
			// The enum value is the image index, so ZoomDirection values must stay in step with
			// the order of the zoom images.
			get{return (ZoomDirection)zoomArrowIndex;}
		}

		/// <summary>
		/// Changes the direction of the zoom arrows
		/// </summary>
		/// <param name="newDirection">new direction</param>
		/// <returns>true if the value has changed otherwise false</returns>
		public bool SetZoomDirection(ZoomDirection newDirection)
		{
			int newIndex = (int)newDirection;

			if(newIndex == zoomArrowIndex)
				return false;

			zoomArrowIndex = newIndex;
			return true;
		}			
	}

	/// <summary>
	/// Horizontal-style layout. Vertical axes reuse it by rotating the drawing by -90 degrees.
	/// </summary>
	class AxisLayoutInLine : AxisLayout
	{
		public AxisLayoutInLine(Axis axis, bool bVertical, bool bAlignLeftOrTop) : base(axis, bVertical, bAlignLeftOrTop)
		{
		}
		
		private void DrawNormalized(Graphics gfx, int width, int height)
		{
			//overall top position
			Point top = new Point(0, bAlignLeftOrTop?tickSize*2/3:height-tickSize*2/3);

			//tip of the tick - only one point is actually referenced
			Point tip = new Point(0, bAlignLeftOrTop?tickSize:height-tickSize);

			//lower bound of the axis
			Point bottom = new Point(0, bAlignLeftOrTop?0:height-1);
			Point text = new Point(0, bAlignLeftOrTop?tickSize:height-sizeFont.Height-tickSize);
			
			StringFormat stringFormat = (StringFormat) StringFormat.GenericDefault.Clone();
			stringFormat.Alignment = StringAlignment.Center;
			Brush brush = gdi.brushText;

			if(axis is YAxis)
			{
				YAxis yAxis = (YAxis)axis;
				if(yAxis.channelRefs.Count > 0)
					brush = gdi.brushChannel[yAxis.channelRefs[0].ColorIndex];
			}

			// Half a tick, rounded. Labels may hang over either end of the axis by this much
			// before they are pinned to that end.
			int pixelOffset = (int)((float)tickSize/2.0+0.5);
			SizeF stringSize;
			foreach(Scale.Division div in this.divisions)
			{
				top.X = tip.X = bottom.X = text.X = div.pos;
				if(div.text.Length > 0)
				{
					gfx.DrawLine(gdi.penAxis, tip, bottom);
					stringSize = gfx.MeasureString(div.text, gdi.fontAxis);
					// Labels that would spill past an axis end are anchored to that end instead of
					// being centred on their tick.
					if(text.X - stringSize.Width/2.0 < -pixelOffset)
					{
						stringFormat.Alignment = StringAlignment.Near;
						text.X = -pixelOffset;
					}
					else if(text.X + stringSize.Width/2.0 > pixelRange + pixelOffset)
					{
						stringFormat.Alignment = StringAlignment.Far;
						text.X = pixelRange + pixelOffset;
					}					
					else
					{
						stringFormat.Alignment = StringAlignment.Center;
					}
					gfx.DrawString(div.text, gdi.fontAxis, brush, text, stringFormat);			

				}
				else
					gfx.DrawLine(gdi.penAxis, top, bottom);
			}

			gfx.DrawLine(gdi.penAxis, 0, bottom.Y, pixelRange, bottom.Y);

			if(zoomArrowIndex >= 0)
				gfx.DrawImageUnscaled(GdiResources.zoom.Images[zoomArrowIndex], pixelRange - (35 + 2), 2);

		}

		public override void SetDrawingLimits(Rectangle rectOuter, Rectangle rectInner) 
		{
			if(bVertical)
			{
				pixelRange = rectInner.Height - 1;
				// Negative offset. After the -90 degree rotation, an axis position x lands on
				// screen row (Height - 1) - x, so position 0 is at the bottom.
				drawingOffset = rectInner.Top - rectInner.Bottom + 1;
			}
			else
			{
				pixelRange = rectInner.Width - 1;
				drawingOffset = 0;
			}
		}

		public override int  OnLayout(Graphics gfx, Scale scale)
		{
			sizeFont = gfx.MeasureString("0", gdi.fontAxis).ToSize();
			// Ticks are half the width of a "0" character, so they scale with the axis font.
			tickSize = sizeFont.Width/2;

			double tickPercentage;
			int iStart;
			divisions = scale.CreateDivisions(axis, pixelRange, out iStart, out tickPercentage);
			
			float textWidth = sizeFont.Width;
			foreach(Scale.Division div in divisions)
				textWidth = Math.Max(textWidth, gfx.MeasureString(div.text, gdi.fontAxis).Width);
			
			// calculate the division offsets
			// divisionCount * tickPercentage * pixelRange/(divisionCount+1) = maximum x
			// only one text at a time is allowed to be printed, hence the multiplication by the textcounter
			if(divisions.Length > 1)
			{
				// Example: pixelRange 400 and tickPercentage 0.1 give 40 px per division, of which
				// 80 % (32 px) is usable for text.
				int pixelRangeOfATick = (int) Math.Abs(pixelRange * tickPercentage * 0.8);
				// Example: a widest label of 70 px needs ceil(70 / 32) = 3 divisions per label, so
				// only every third label is kept.
				int textCounter = (int) Math.Ceiling((double)(textWidth / pixelRangeOfATick));
				if(textCounter > 1)
					foreach(Scale.Division div in divisions)
						if(iStart-- % textCounter != 0)
							div.text = "";
			}

			// The axis height is one and a half font heights: the tick plus the label.
			return sizeFont.Height*3/2;
		}

		public override void OnPaint(Graphics gfx, Rectangle rect)
		{
			gfx.FillRectangle(gdi.brushBackground, 0, 0, rect.Width, rect.Height);			

			if(bVertical)
			{
				// Vertical axes are drawn in the normalized horizontal form and then rotated.
				// width and height are swapped to match.
				gfx.RotateTransform(-90);
				gfx.TranslateTransform(drawingOffset, 0);
				DrawNormalized(gfx, rect.Height, rect.Width);
			}
			else
			{
				gfx.TranslateTransform(drawingOffset, 0);
				DrawNormalized(gfx, rect.Width, rect.Height);
			}

			// The transform is reset so the Graphics object is left untransformed for any later
			// painting.
			gfx.Transform = new System.Drawing.Drawing2D.Matrix();
		}

		public override bool Drag(Scale scale, Point from, Point to)
		{
			//the drag distance in pixels
			int delta = bVertical ? to.Y - from.Y : from.X - to.X;
			// A zero move is ignored so no relayout is triggered.
			return delta != 0 && scale.Drag(delta, pixelRange);
		}

		public override AxisLayout Clone()
		{
			AxisLayoutInLine copy = new AxisLayoutInLine(axis, bVertical, bAlignLeftOrTop);
			copy.drawingOffset = drawingOffset;
			copy.pixelRange = pixelRange;
			copy.zoomArrowIndex = zoomArrowIndex;
			return copy;
		}
	}	

	/// <summary>
	/// Layout with labels beside the axis line. For vertical axes, positions are negated so they
	/// grow upward from the bottom edge.
	/// </summary>
	class AxisLayoutNotInLine : AxisLayout
	{
		public AxisLayoutNotInLine(Axis axis, bool bVertical, bool bAlignLeftOrTop) : base(axis, bVertical, bAlignLeftOrTop)
		{
		}
		
		private void DrawNormalized(Graphics gfx, int width, int height)
		{
			//outer axis limits
			Point top = new Point(bAlignLeftOrTop?tickSize*2/3:width-tickSize*2/3, 0);
			Point tip = new Point(bAlignLeftOrTop?tickSize:width-tickSize, 0);
			Point bottom = new Point(bAlignLeftOrTop?0:width-1, 0);

			//text position
			Point text = new Point(tip.X, 0);
						
			// brush for drawing the text of the division markings			
			Brush brush = gdi.brushText;

			if(axis is YAxis)
			{
				YAxis yAxis = (YAxis)axis;
				if(yAxis.channelRefs.Count > 0)
					brush = gdi.brushChannel[yAxis.channelRefs[0].ColorIndex];
			}

			// perform the string alignment
			StringFormat format = new StringFormat();
			format.Alignment = (bAlignLeftOrTop?StringAlignment.Near:StringAlignment.Far);
			format.LineAlignment = StringAlignment.Center;
			

			
			// FontHeight/2
			// used in evaluating the position of the string (centering it)
			int fontHalfHeight = (int) (gfx.MeasureString("0", gdi.fontAxis).Height/2.0);

			// tickSize/2
			// the division lines are twice as long as the division strings width x 2
			// and thus the string would not be centered but instead start
			// at the start pos of the tick. We need to treat this
			int tickHalfMidSize = (int)((float)tickSize/2.0+0.5);

			foreach(Scale.Division div in this.divisions)
			{
				// Vertical positions are negated because drawingOffset puts position 0 at the
				// bottom row.
				top.Y = tip.Y = bottom.Y = text.Y = bVertical?-div.pos:div.pos;

				if(div.text.Length > 0)
				{			
					// Labels near the ends are pinned with Far or Near alignment so they stay
					// inside the axis.
					if(text.Y + fontHalfHeight > tickHalfMidSize)
					{
						text.Y = tickHalfMidSize;
						format.LineAlignment = StringAlignment.Far;
					}			
					else if (text.Y - fontHalfHeight < -this.pixelRange - tickHalfMidSize)
					{
						text.Y = -pixelRange - tickHalfMidSize;
						format.LineAlignment = StringAlignment.Near;
					}
					else
					{
						format.LineAlignment = StringAlignment.Center;
					}

					gfx.DrawString(div.text, gdi.fontAxis, brush, text, format);	
					gfx.DrawLine(gdi.penAxis, tip, bottom);

				}
				else
				{
					gfx.DrawLine(gdi.penAxis, top, bottom);
				}
			}


			gfx.DrawLine(gdi.penAxis, bottom.X, 0, bottom.X, bVertical ? -pixelRange : pixelRange);

			if(zoomArrowIndex >= 0)
			{
				// rotate -90 degrees for the zoom arrows
				if(bVertical)
					gfx.RotateTransform(-90, System.Drawing.Drawing2D.MatrixOrder.Prepend);

				gfx.DrawImageUnscaled(GdiResources.zoom.Images[zoomArrowIndex], pixelRange - (35 + 2), 2);
			}
		}

		public override void SetDrawingLimits(Rectangle rectOuter, Rectangle rectInner) 
		{
			if(bVertical)
			{
				pixelRange = rectInner.Height - 1;
				// Moves the origin to the bottom row. Combined with the negated positions,
				// position 0 is drawn at the bottom.
				drawingOffset = rectInner.Bottom - rectInner.Top - 1;
			}
			else
			{
				pixelRange = rectInner.Width - 1;
				drawingOffset = rectInner.Left;
			}
		}

		public override int  OnLayout(Graphics gfx, Scale scale)
		{
			sizeFont = gfx.MeasureString("0", gdi.fontAxis).ToSize();
			tickSize = sizeFont.Width/2;

			double tickPercentage;
			int iStart;
			this.divisions = scale.CreateDivisions(axis, pixelRange, out iStart, out tickPercentage);
			
			// margin, sizeFont.Width; fixes a small bug with huge valued graphs
			int maxWidth = sizeFont.Width * 2; 
			foreach (Scale.Division div in divisions)
				maxWidth = (int) Math.Max((float) maxWidth, gfx.MeasureString(div.text, gdi.fontAxis).Width);
		
			// calculate the division lines spacing
			// divisionCount * tickPercentage * pixelRange/(divisionCount+1) = maximum x
			if(divisions.Length > 1)
			{
				int pixelRangeOfATick = (int) Math.Abs(pixelRange * tickPercentage);

				// keep at least 80% of the font height between division strings
				int textCounter = (int) Math.Ceiling(sizeFont.Height * 0.8 / pixelRangeOfATick);
				if(textCounter > 1)
					foreach(Scale.Division div in divisions)
						if(iStart-- % textCounter != 0)
							div.text = "";
			}

			// The returned width is the widest label plus the tick.
			return maxWidth + tickSize;
		}

		public override void OnPaint(Graphics gfx, Rectangle rect)
		{
			gfx.FillRectangle(gdi.brushBackground, 0, 0, rect.Width, rect.Height);			
			gfx.TranslateTransform(0, drawingOffset);
			DrawNormalized(gfx, rect.Width, rect.Height);			
			gfx.Transform = new System.Drawing.Drawing2D.Matrix();
		}

		public override bool Drag(Scale scale, Point from, Point to)
		{
			//the drag distance in pixels
			int delta = bVertical ? to.Y - from.Y : from.X - to.X;
			return delta != 0 && scale.Drag(delta, pixelRange);
		}

		public override AxisLayout Clone()
		{
			AxisLayoutNotInLine copy = new AxisLayoutNotInLine(axis, bVertical, bAlignLeftOrTop);
			copy.drawingOffset = drawingOffset;
			copy.pixelRange = pixelRange;
			copy.zoomArrowIndex = zoomArrowIndex;
			return copy;
		}
	}	

	#endregion
	#region AxisControl
	/// <summary>
	/// Edits made while dragging or zooming go to a copied scale and layout. They are written back
	/// to the axis on mouse up.
	/// </summary>
	class AxisControl : System.Windows.Forms.UserControl, IMouseWheelHandler
	{
		public AxisControl(Axis axis)
		{
			this.axis = axis;
			this.dragging = false;
			this.interactiveScale = null;
			this.interactiveLayout = null;
			this.zoomTimer = new System.Windows.Forms.Timer();
			// While the button is held, the zoom is applied repeatedly at this interval.
			this.zoomTimer.Interval = 50; //50ms per event
			this.zoomTimer.Enabled = false;
			this.zoomTimer.Tick += new EventHandler(zoomTimer_Tick);

			// activate double buffering
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			// Seeds the drag reference. OnMouseDown resets it before any drag uses it.
			this.reference = PointToClient(Cursor.Position);
		}

		protected override void Dispose( bool disposing )
		{
			// Unregisters the control so the manager does not keep sending wheel events to a
			// disposed control.
			if(axis != null && axis.manager != null && axis.manager.MouseWheelHandler == this)
				axis.manager.MouseWheelHandler = null;
			base.Dispose(disposing);
		}

		/// <summary>
		/// Recomputes the layout of one axis. Actually there should be no such function here,
		/// the Layout subordinate classes should really do the computation themselves
		/// </summary>
		private void  RefreshScale()
		{
			// called by any change in the scale of this axis	
			Graphics gfx = CreateGraphics();
			interactiveLayout.OnLayout(gfx, interactiveScale);
			gfx.Dispose();
			Invalidate();
		}

		#region Control Events
		/// <summary>
		/// Event Handler for the Paint Case
		/// </summary>
		protected override void OnPaint (System.Windows.Forms.PaintEventArgs e)
		{			
			// While an interaction is running, the working copy is painted so the committed axis
			// stays unchanged.
			if(dragging || this.zoomTimer.Enabled)
				interactiveLayout.OnPaint(e.Graphics, this.ClientRectangle);
			else
				axis.layout.OnPaint(e.Graphics, this.ClientRectangle);
		}

		/// <summary>
		/// Event Handler for the MouseMove case
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if(((IView)axis.manager).Locked) return;

			// set the zoom arrow to show only when the mouse is inside the zoom area, and hide it when is outside
			if(!dragging && !zoomTimer.Enabled)
			{
				ZoomDirection dir = ZoomDirection.None;
				// Realtime X axes and Y axes without analog channels have no zoom bar. These can
				// only be dragged.
				if((axis is XAxis && ((IView)axis.manager).Realtime) || (axis is YAxis && ((YAxis)axis).NrAnalog == 0))
				{
					if(Cursor != Cursors.Arrow) Cursor = Cursors.Arrow;
				}
				else
				{
					if(Cursor != GdiResources.cursors[(int)CursorIndex.DragChannels]) Cursor = GdiResources.cursors[(int)CursorIndex.DragChannels];
					if(axis.RectZoom.Contains(e.X,e.Y))
						dir = ZoomDirection.Show;
				}
				if(axis.layout.SetZoomDirection(dir))
					Invalidate();
			}

			// perform the drag on the non zoom case
			if (dragging && interactiveLayout.Drag(interactiveScale, reference, new Point(e.X, e.Y)))
				RefreshScale();

			reference.X = e.X;
			reference.Y = e.Y;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			axis.manager.MouseWheelHandler = null;
			ZoomDirection dir = ZoomDirection.None;
			if(axis.layout.SetZoomDirection(dir))
				Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			axis.manager.MouseWheelHandler = this;
			base.OnMouseEnter (e);
		}

		/// <summary>
		/// Event Handler for the MouseReleased case
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Any button release ends both dragging and timed zooming.
			zoomTimer.Enabled = false;
			dragging = false;

			if(e.Button == MouseButtons.Left)
			{
				if(Capture)
				{
					Capture = false;
					// change the scale value if needed
					if(!axis.Zoomed.Equals(interactiveScale))
					{						
						axis.Zoomed = interactiveScale;						
						interactiveScale = null;
						interactiveLayout = null;
					}
				}
			}
			else if(e.Button == MouseButtons.Right && !((IView)axis.manager).Locked)
			{				
				axis.manager.OnShowPopup(axis, PointToScreen(new Point(e.X,e.Y)));
			}

			base.OnMouseUp (e);
		}

		/// <summary>
		/// Event Handler for the MousePressed Case
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			if(e.Button == MouseButtons.Left && !((IView)axis.manager).Locked)
			{
				Capture = true;
				// Working copies: layout is computed on these, so the stored axis layout is not
				// altered until the change is committed.
				interactiveScale = axis.Zoomed;
				interactiveLayout = axis.layout.Clone();
				
				// evaluate the new layout
				Graphics gfx = CreateGraphics();
				interactiveLayout.OnLayout(gfx, interactiveScale);
				gfx.Dispose();					

				//
				// at the x-axis (also x-axes, both normal and the fixed time axis)
				// we can only drag. Furthermore the drag must be locked while in realtime mode
				// we see if we are in realtime mode (check view) and if we are we make dragging impossible
				// yeah i know this language is full of confusing crap
				// same for the y axes, do not drag if there are no channels. 
				if((axis is XAxis && ((IView)axis.manager).Realtime) || (axis is YAxis && ((YAxis)axis).NrAnalog == 0))
				{
					// Axes without a zoom bar always pan.
					dragging = true;
					reference.X = e.X;
					reference.Y = e.Y;
				}
				// not in realtime mode 
				// perform the zoom operation by dragging the mouse over the bar
				else
				{
					Rectangle rectZoom = axis.RectZoom;
					
					if(rectZoom.Contains(e.X, e.Y))
					{
						// The autoscale area lies inside the zoom bar, so it must be tested before
						// the zoom-half split.
						if(axis.RectAutoScale.Contains(e.X, e.Y))
						{
							axis.AutoScale();
							interactiveScale = axis.Zoomed;
							return;
						}
						
						// Vertical Axes: Upper Part zoom down; Lower Part zoom up
						// Horizontal Axes: Left Part zoom down; Right Part zoom up
						if(interactiveLayout.IsVertical)
						{
							// The half of the bar that was clicked picks the zoom direction. On
							// vertical axes, the lower half zooms down.
							interactiveLayout.SetZoomDirection(e.Y > rectZoom.Top+rectZoom.Height/2 ? ZoomDirection.Down : ZoomDirection.Up);
						}
						else
						{
							interactiveLayout.SetZoomDirection(e.X > rectZoom.Left+rectZoom.Width/2 ? ZoomDirection.Up : ZoomDirection.Down);
						}
					
						// zoom up and down by dragging
						zoomTimer.Enabled = true;						
					}
					else
					{
						dragging = true;
						reference.X = e.X;
						reference.Y = e.Y;
					}					
				}			
			}
		}

		private void  zoomTimer_Tick(object sender, EventArgs e)
		{
			// timer elapsed, perform the zooming
			double d = 0;			
			
			// Uses the live cursor position, so the zoom speed follows the mouse while the button
			// is held.
			Point screenPoint = Cursor.Position;
			Rectangle screenRectZoom = RectangleToScreen(axis.RectZoom);

			if(interactiveLayout.ZoomDirection == ZoomDirection.Up)
			{
				// zoom up the axis			
				double zoomDestiny =  (screenPoint.Y - screenRectZoom.Top) * 0.01;
					
				// needed in case the cursor is a bit beyond the zoom bar
				d = Math.Min(-1.0, zoomDestiny);
			}
			else
			{
				// zoom down the axis			
				double zoomDestiny =  (screenPoint.Y - screenRectZoom.Bottom) * 0.01;
					
				// needed in case the cursor is a bit beyond the zoom bar
				d =  Math.Max(1.0, zoomDestiny);			
			}
			this.interactiveScale.Zoom(d);
			RefreshScale();
		}

		#endregion

		#region IMouseWheelHandler

		/// <summary>
		/// mouse wheel events from the form are relayed to here
		/// actual zoom event
		/// </summary>
		/// <param name="e"></param>
		public void HandleMouseWheel(MouseEventArgs e)
		{
			if(!(axis is FixedTimeAxisScope))
				axis.Zoom(e.Delta / 120);
		}

		#endregion

		#region variables
		// the owner axis
		private Axis axis;
	
		// used in zoom, drag operations
		// hold the interactive scale, this allows 
		// us to alter the layout until the operation is done
		private Scale interactiveScale;
		private AxisLayout interactiveLayout;
				
		// unilateral drag
		private Point reference;

		//is this window dragging?
		private bool dragging;	

		/// <summary>
		/// the zoom timer: used to perform the axis zooming while the left mouse button is pressed
		/// </summary>
		private System.Windows.Forms.Timer zoomTimer;
		
		#endregion
	}

	#endregion

}
