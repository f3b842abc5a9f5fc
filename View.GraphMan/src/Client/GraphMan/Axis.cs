/*
 * Axes for a graph view keep a stack of scales in which index 0 holds the unzoomed scale and the
 * last entry holds the scale currently shown, so each zoom step pushes a copy and each zoom-out
 * pops one. OnLayout builds an AxisLayout, sizes a child AxisControl placed inside the manager
 * control, and refreshes the transforms of attached graphs. Any change of scale goes through
 * OnChange, which repeats the layout, tells each graph to rebuild, and notifies the manager. Time
 * axes also follow a moving reference time: the scrolling kind shifts its window on every tick,
 * while the fixed kind keeps its window and only moves a cursor until time leaves it. Axes are
 * written to XML with a numeric type attribute and rebuilt by type in LoadFromXml.
 */
using System;
using System.Drawing;
using System.Collections;
using qualelia.Client.GraphMan.Interfaces;
using System.Windows.Forms;
using System.Xml;
using qualelia.Client.Data;
using qualelia.Client.View;
using Matrix = qualelia.Utility.Matrix;

namespace qualelia.Client.GraphMan
{
	internal abstract class Axis
	{
		internal AxisLayout layout;
		internal AxisControl control;
		protected ArrayList scaleStack = new ArrayList();
		protected Rectangle rectAll;
		public abstract IBaseManager manager { get; }

		public Rectangle RectAll
		{
			get
			{
				return rectAll;
			}
			set
			{
				// The control's bounds are kept in scrolled coordinates by offsetting the stored
				// rectangle by the manager's AutoScrollPosition.
				rectAll = value;
				if (control != null)
				{
					Rectangle r = rectAll;
					r.Offset(manager.AutoScrollPosition);
					control.Bounds = r;
				}
			}
		}
		/// <summary>
		/// The zoom button is 17x35 at the top left on a vertical axis; on a horizontal axis it is
		/// 35x17 and sits 2 pixels in from the right edge.
		/// </summary>
		public virtual Rectangle RectZoom
		{
			get
			{
				if (layout.IsVertical)
					return new Rectangle(2,2,17,35);
				return new Rectangle(rectAll.Width - 2 - 35, 2, 35, 17);
			}
		}
		public virtual Rectangle RectAutoScale
		{
			get
			{
				Rectangle r = RectZoom;
				if (layout.IsVertical)
					return new Rectangle(r.X + 5, r.Y + 14, 8, 8);
				else
					return new Rectangle(r.X + 14, r.Y + 5, 8, 8);
			}
		}
		public GdiResources gdi
		{
			get { return manager.gdi; }
		}
		public abstract Matrix.Matrix Transform {get;}
		public virtual ScientificMode DisplayMode
		{
			get { return ScientificMode.Auto; }
			set { }
		}
		public double X
		{
			get { return ZoomedScale.X; }
		}
		public double Y
		{
			get { return ZoomedScale.Y; }
		}
		public bool Reverse
		{
			get { return ZoomedScale.bReverse; }
		}
		/// <summary>
		/// A layout that does not exist yet yields 1, so divisions by pixelRange in the transforms
		/// never divide by zero.
		/// </summary>
		public int pixelRange
		{
			get { return layout!=null ? layout.pixelRange : 1; }
		}
		public abstract AxisType AxisType {get;}
		public virtual bool Visible
		{
			get { return true; }
		}
		
		public Axis(Scale scale)
		{
			scaleStack.Add(scale.Clone());
		}

		public abstract int OnLayout(Graphics g, Rectangle rectOuter, Rectangle rectInner);
		public virtual void OnEndLayout()
		{
			if (control != null)
				control.Visible = true;
		}
		public virtual void OnRemove()
		{
			if (control != null)
			{
				((Control)manager).SuspendLayout();
				((Control)manager).Controls.Remove(control);
				control.Dispose();
				control = null;
				((Control)manager).ResumeLayout(false);
			}
		}
		/// <summary>
		/// The control is created once and then hidden on every layout pass; OnEndLayout shows it
		/// again after layout has finished.
		/// </summary>
		protected virtual void CreateControl()
		{
			if (control == null)
			{
				((Control)manager).SuspendLayout();
				control = new AxisControl(this);
				((Control)manager).Controls.Add(control);
				((Control)manager).ResumeLayout(false);
			}
			control.Visible = false;
		}


		public virtual void OnPaint(Graphics g, Rectangle rect)
		{
			if (layout != null)
				layout.OnPaint(g, rect);
		}
		public virtual double ScaleToPixel(double val)
		{
			return val;
		}
		public virtual double PixelToScale(double val)
		{
			return val;
		}

		public abstract void OnChange();

		public virtual bool IsEqual(Axis axis)
		{
			return ZoomedScale.IsEqual(axis.Zoomed);
		}

		#region zooming
		public Scale Unzoomed
		{
			// A clone is returned so that callers cannot change the stored base scale directly.
			get { return (Scale)((Scale)scaleStack[0]).Clone(); }
			set
			{
                // When the base scale is unchanged and no zoom is active, nothing happens;
                // otherwise the zoom stack is collapsed first and the new base is stored as a
                // clone.
                bool zoomed = IsZoomed || !scaleStack[0].Equals(value);
				if (zoomed)
				{
					ZoomLevel = 0;
					scaleStack[0] = value.Clone();
					OnChange();
				}
			}
		}
		public Scale Zoomed
		{
			get { return (Scale)((Scale)scaleStack[ZoomLevel]).Clone();}
			set
			{
				if (value == null) return;
				if (!scaleStack[ZoomLevel].Equals(value))
				{
					scaleStack[ZoomLevel] = value.Clone();
					OnChange();
				}
			}
		}
		protected Scale ZoomedScale
		{
			// Unlike Zoomed, this returns the stored instance itself, so changes made through it
			// act on the live scale.
			get { return (Scale)scaleStack[ZoomLevel];}
		}
		public virtual int ZoomLevel
		{
			get { return scaleStack.Count -1;}
			set
			{
				// Negative levels are clamped to 0. Raising the level pushes clones of the current
				// top, and lowering it pops entries; for example, going from level 2 to 0 removes
				// index 2 and then index 1.
				value = Math.Max(0, value);
				if (value != ZoomLevel)
				{
					while (value > ZoomLevel)
						scaleStack.Add(Zoomed);
					while (value < ZoomLevel)
						scaleStack.RemoveAt(ZoomLevel);
					OnChange();
				}
			}
		}
		public bool IsZoomed
		{
			get { return ZoomLevel>0; }
		}
		public void ZoomOut()
		{
			if (IsZoomed)
				ZoomLevel--;
		}
		public void ZoomOutAll()
		{
			ZoomLevel = 0;
		}
		public virtual void ZoomIn(double xFrom, double xTo)
		{
			scaleStack.Add(Zoomed.Zoom(xFrom, xTo));
			OnChange();
		}
		/// <summary>
		/// The wheel zoom changes the top scale in place, so it adds no zoom level and ZoomOut
		/// cannot undo it.
		/// </summary>
		public virtual Scale Zoom(int mouseWheel)
		{
			Scale s = ZoomedScale;
			s.Zoom((double)mouseWheel);
			OnChange();
			return s;
		}
		public virtual void AutoScale()
		{}
		#endregion

		#region load/save
		public void SaveToXml(XmlTextWriter xmlOut)
		{
			xmlOut.WriteStartElement("Axis");//axis
			// The type is written as an integer, which LoadFromXml reads back for version 4 and
			// above.
			xmlOut.WriteAttributeString("Type", ((int)AxisType).ToString());
			ZoomedScale.SaveToXml(xmlOut);
			InternalSaveToXml(xmlOut);
			xmlOut.WriteEndElement();//axis
		}
		protected virtual void InternalSaveToXml(XmlTextWriter xmlOut)
		{
			//nothing to save here
		}
		public static Axis LoadFromXml(XmlNode axisNode, IBaseManager manager, IBaseGraph graph, int version)
		{
			string strType = axisNode.Attributes["Type"].Value;
			AxisType axisType;
			// Files older than version 4 store the enum name; newer ones store its integer value.
			if (version < 4) // old enum as string
				axisType = (AxisType)Enum.Parse(typeof(AxisType), strType);
			else
				axisType = (AxisType)int.Parse(strType);
			Axis axis = null;
			// Y axes are built around the graph, and time axes around the manager; any other type
			// throws.
			switch (axisType)
			{
				case AxisType.Y:
				{
					ScaleDouble scale = ScaleDouble.LoadFromXml(axisNode);
					axis = new YAxis(graph, scale);
				}
					break;
				case AxisType.Time:
				{
					ScaleTime scale = ScaleTime.LoadFromXml(axisNode);
					axis = new TimeAxis(manager, scale);
				}
					break;
				case AxisType.FixedTime:
				{
					ScaleTime scale = ScaleTime.LoadFromXml(axisNode);
					axis = new FixedTimeAxis(manager, scale);
				}
					break;
				case AxisType.FixedTimeScope:
				{
					ScaleTimeScope scale = ScaleTimeScope.LoadFromXml(axisNode);
					axis = new FixedTimeAxisScope(manager, scale);
				}
					break;
				case AxisType.YScope:
				{
					ScaleDoubleScope scale = ScaleDoubleScope.LoadFromXml(axisNode);
					axis = new YAxisScope(graph, scale);
				}
					break;
				default:
					throw new Exception();
			}
			axis.InternalLoadFromXml(axisNode, version);
			return axis;
		}
		protected virtual void InternalLoadFromXml(XmlNode axisNode, int version)
		{
			//nothing to recover here
		}
		#endregion
	}

	internal abstract class XAxis : Axis, ICloneable
	{
		private IBaseManager _manager;
		public override IBaseManager manager
		{
			get
			{
				return _manager;
			}
		}

		public System.Collections.ArrayList graphs;

		public XAxis(Scale scale) : this(null, scale) {}
		public XAxis(IBaseManager manager, Scale scale)
			: base(scale)
		{
			_manager = manager;
			graphs = new System.Collections.ArrayList(4);
		}
		public virtual void SetManager(IBaseManager manager)
		{
			_manager = manager;
		}

		/// <summary>
		/// Each layout type fixes both the orientation of the layout and the Reverse flag of the
		/// current scale, so changing the manager's layout type flips the direction of the axis.
		/// </summary>
		public override int OnLayout(Graphics g, Rectangle rectOuter, Rectangle rectInner)
		{
			switch(manager.layoutType)
			{
				case LayoutType.LeftToRight:
					layout = new AxisLayoutInLine(this, false, true);
					ZoomedScale.bReverse = true;
					break;
				case LayoutType.RightToLeft:
					layout = new AxisLayoutInLine(this, false, true);
					ZoomedScale.bReverse = false;
					break;
				case LayoutType.TopToBottom:
					layout = new AxisLayoutInLine(this, true, false);
					ZoomedScale.bReverse = false;
					break;
				case LayoutType.BottomToTop:
					layout = new AxisLayoutInLine(this, true, false);
					ZoomedScale.bReverse = true;
					break;
				case LayoutType.Scope:
					layout = new AxisLayoutInLine(this, false, true);
					ZoomedScale.bReverse = false;
					break;
			}
			layout.SetDrawingLimits(rectOuter, rectInner);
			int nRange = layout.OnLayout(g, ZoomedScale);
			
			// Graph transforms depend on pixelRange, which is only known after layout.OnLayout has
			// run, so they are updated after it.
			foreach (IBaseGraph g2 in graphs)
				g2.UpdateTransform();

			CreateControl();

			Rectangle r = rectAll;
			r.Offset(manager.AutoScrollPosition);
			control.Bounds = r;
			return nRange;
		}

		public override Matrix.Matrix Transform
		{
			get
			{
				double a,b;
				// Values from X to Y are mapped onto 0 to pixelRange, or the other way round when
				// Reverse is set. For example, with X=0, Y=100 and pixelRange=200, m is 2, so the
				// value 25 maps to 50, or to -50+200=150 when reversed.
				double m = pixelRange / (Y - X);
				if (!Reverse)
				{
					a = m;
					b = -X * m;
				}
				else
				{
					a = -m;
					b = Y * m;
				}
				return new Matrix.Matrix(a, 0, 0, 1, b, 0);
			}
		}

		public void AddGraph(IBaseGraph graph)
		{
			graphs.Add(graph);
			graph.xAxis = this;
		}

		/// <summary>
		/// Removing the last graph also removes and disposes the axis control and drops the
		/// manager.
		/// </summary>
		public void RemoveGraph(IBaseGraph graph)
		{
			graph.xAxis = null;
			graphs.Remove(graph);
			if (graphs.Count == 0)
				OnRemove();
		}

		public virtual void AdvanceTime(DateTime timeRef)
		{}
		public override void OnChange()
		{
			// A temporary Graphics from the manager control is used only so the layout can
			// measure, and it is disposed at once.
			Graphics g = ((Control)manager).CreateGraphics();
			layout.OnLayout(g, ZoomedScale);
			g.Dispose();

			foreach (IBaseGraph graph in graphs)
			{
				graph.UpdateTransform();
				// Passing -1, rather than the shift count that AdvanceTime passes, asks each graph
				// for a full content update.
				graph.UpdateContent(-1);
			}
			if (control != null)
				control.Invalidate();
			manager.OnChanged();
		}

		public override void OnRemove()
		{
			base.OnRemove();
			_manager = null;
		}

		public virtual TimeRange Range
		{
			get
			{
				// The bounds are truncated to long when converted to a TimeRange.
				return new TimeRange((long)ZoomedScale.X, (long)ZoomedScale.Y);
			}
		}
		public virtual long LastPosition
		{
			get
			{
				return (long)ZoomedScale.Y;
			}
		}
		public override void AutoScale()
		{
			ZoomLevel = 0;
		}

		public virtual bool IsSameXAxis(XAxis axis)
		{
			return IsEqual(axis); 
		}
		public virtual object Clone()
		{
			return null;
		}

	}

	internal class TimeAxis : XAxis
	{
		public TimeAxis(ScaleTime scale) : this(null, scale) {}
		public TimeAxis(IBaseManager manager, ScaleTime scale) : base(manager, scale) {}
		public override AxisType AxisType
		{
			get	{ return AxisType.Time; }
		}
		public long XTicks
		{
			get { return ((ScaleTime)ZoomedScale).XTicks; }
		}
		public long YTicks
		{
			get { return ((ScaleTime)ZoomedScale).YTicks; }
		}
		public long UsecPerPixel
		{
			// Ticks are 100 ns each, so dividing by 10 gives microseconds; the integer division
			// truncates.
			get { return ((ScaleTime)ZoomedScale).ticksPerPixel / 10; }
		}
		public double UsecRange
		{
			get { return (((ScaleTime)ZoomedScale).YTicks - ((ScaleTime)ZoomedScale).XTicks)/10d; }
		}
		public override TimeRange Range
		{
			get
			{
				return new TimeRange(XTicks, YTicks);
			}
		}
		public override long LastPosition
		{
			get
			{
				return YTicks;
			}
		}
		public override Matrix.Matrix Transform
		{
			get
			{
				double a,b;
				// Values here are microsecond offsets measured from the window start, so the
				// offset is 0 for the normal direction and pixelRange when reversed.
				double m = pixelRange / UsecRange;
				if (!Reverse)
				{
					a = m;
					b = 0;
				}
				else
				{
					a = -m;
					b = pixelRange;
				}
				return new Matrix.Matrix(a, 0, 0, 1, b, 0);
			}
		}

		private DateTime prevScaleRef = new DateTime(0);
		public override void AdvanceTime(DateTime timeRef)
		{
			ScaleTime z = (ScaleTime)ZoomedScale;
			// SetReference returns how far the window moved; a return of 0 skips the relayout and
			// the redraw.
			int nShift = z.SetReference(timeRef);
			if (nShift != 0 && layout != null)
			{
				Graphics g = ((Control)manager).CreateGraphics();
				layout.OnLayout(g, ZoomedScale);
				g.Dispose();
				foreach (IBaseGraph graph in graphs)
				{
					if (graph.Visible)
						graph.UpdateContent(nShift);
				}
				control.Invalidate();
				UpdateDynamicScales(timeRef);
			}
		}
		/// <summary>
		/// Dynamic scale updates are limited to reference jumps of more than a quarter second
		/// (2,500,000 ticks), in either direction, since the last update. A graph reporting true
		/// marks the manager as needing a relayout.
		/// </summary>
		protected void UpdateDynamicScales(DateTime timeRef)
		{
			TimeSpan span = timeRef - prevScaleRef;
			long ticks = Math.Abs(span.Ticks);
			if (ticks > TimeSpan.TicksPerSecond / 4)
			{
				foreach (IBaseGraph graph in graphs)
				{
					if(graph.Visible)
						manager.RelayoutNeeded |= graph.UpdateDynamicScales();
				}
				prevScaleRef = timeRef;
			}
		}
		public override double ScaleToPixel(double val)
		{
			double m = pixelRange / UsecRange;
			// The direction is direct when the horizontal flag and Reverse differ, and mirrored
			// otherwise. For example, with pixelRange=500 and UsecRange=1000, m is 0.5, so 200
			// maps to 100, or to -100+500=400 when mirrored.
			if (manager.isLayoutHorizontal != Reverse)
				return m * val;
			else
				return -m * val + pixelRange;			
		}
		public override double PixelToScale(double val)
		{
			double m = UsecRange / pixelRange;
			if (manager.isLayoutHorizontal != Reverse)
				return m * val;
			else
				return -m * val + UsecRange;			
		}

		public override object Clone()
		{
			return new TimeAxis(manager, Zoomed as ScaleTime);
		}

		/// <summary>
		/// Changing the requested span edits the base scale and discards every zoom level above it
		/// without calling OnChange.
		/// </summary>
		public void SetTimeRange(TimeSpan newRange)
		{
			ScaleTime z = (ScaleTime)scaleStack[0];
			if (z.RequestedSpan != newRange)
			{
				z.RequestedSpan = newRange;

				scaleStack.RemoveRange(1, scaleStack.Count - 1);
				if (manager is ScopeManager)
				{
					// In a scope view the window is re-centred on the last start position, half a
					// span before it, provided that time does not fall before DateTime.MinValue.
					long startTime = ((ScopeManager)manager).lastStartPos - z.RequestedSpan.Ticks / 2;
					if (startTime >= DateTime.MinValue.Ticks)
						AdvanceTime(new DateTime(((ScopeManager)manager).lastStartPos - z.RequestedSpan.Ticks / 2));
					((IView)manager).DoLayout();
				}
				Graphics g = ((Control)manager).CreateGraphics();
				layout.OnLayout(g, z);
				g.Dispose();
			}
		}

		/// <summary>
		/// Only the requested spans are compared, so two axes at different positions with equal
		/// spans count as the same.
		/// </summary>
		public override bool IsSameXAxis(XAxis axis)
		{
			ScaleTime z = (ScaleTime)ZoomedScale;
			ScaleTime z2 = axis.Zoomed as ScaleTime;
			if (z2 == null)
				return false;
			return z.RequestedSpan == z2.RequestedSpan;
		}

		#region scrolling mode
		/// <summary>
		/// When the axis is already in the requested mode, the same instance is returned; otherwise
		/// a new axis of the other kind is built from the unzoomed scale, so the zoom is lost.
		/// </summary>
		public static TimeAxis SetScrollingMode(TimeAxis axis, bool bScrolling)
		{
			bool oldMode = !(axis is FixedTimeAxis);
			if (oldMode == bScrolling)
				return axis;

			TimeAxis n;
			if (bScrolling)
				n = new TimeAxis(axis.manager, axis.Unzoomed as ScaleTime);
			else
				n = new FixedTimeAxis(axis.manager, axis.Unzoomed as ScaleTime, false);
				foreach (IBaseGraph graph in axis.graphs)
					n.AddGraph(graph);
			// The graphs were re-attached to the new axis first, and the old list is cleared
			// before OnRemove removes the old control.
			axis.graphs.Clear();
			axis.OnRemove();

			return n;
		}
		#endregion
	}
	internal class FixedTimeAxis : TimeAxis
	{
		/// <summary>
		/// The cursor is the last time reported to graphs; increments run from it to each new time.
		/// </summary>
		protected long cursorPos;

		public FixedTimeAxis(ScaleTime scale) : this(null, scale) {}
		public FixedTimeAxis(IBaseManager manager, ScaleTime scale) : this(manager, scale, true) {}
		public FixedTimeAxis(IBaseManager manager, ScaleTime scale, bool adjustScale) : base(manager, scale)
		{
			// The cursor starts at the original reference. With adjustScale, the window is shifted
			// so it begins at that reference and extends RequestedSpan forward.
			cursorPos = scale.Reference.Ticks;
			if (adjustScale)
			{
				scaleStack.Clear();
				scale.SetReference(scale.Reference + scale.RequestedSpan);
				scaleStack.Add(scale);
			}
		}
		public override long LastPosition
		{
			get
			{
				return cursorPos;
			}
		}

		public override AxisType AxisType
		{
			get	{ return AxisType.FixedTime; }
		}

		public override void AdvanceTime(DateTime timeRef)
		{
			AdvanceTime(timeRef, false);
		}
		public virtual void AdvanceTime(DateTime timeRef, bool forceReset)
		{
			long newTick = timeRef.Ticks;
			// When a new time falls outside the window, or a reset is forced, the window is moved
			// to start at that time and every visible graph is fully refreshed.
			if (forceReset || newTick > YTicks || newTick < XTicks)
			{
				ScaleTime z = (ScaleTime)ZoomedScale;
				z.SetReference(timeRef + z.RequestedSpan);
				if (layout != null)
				{
					Graphics g = ((Control)manager).CreateGraphics();
					layout.OnLayout(g, ZoomedScale);
					g.Dispose();
					foreach (IBaseGraph graph in graphs)
					{
						if (graph.Visible)
							graph.UpdateContent(-1);
					}
					control.Invalidate();
				}
			}
			else
			{
				// Inside the window, only the span from the previous cursor to the new time is
				// passed to the graphs; for example, a cursor at 1000 and a new time of 1500 give
				// the range 1000 to 1500.
				TimeRange range = new TimeRange(cursorPos, newTick);
				cursorPos = newTick;

				foreach (IBaseGraph graph in graphs)
				{
					if (graph.Visible)
						graph.UpdateRange(range);
				}
			}
			// Dynamic scales are checked in both branches, subject to the quarter-second limit.
			UpdateDynamicScales(timeRef);
		}		

		public override object Clone()
		{
			return new FixedTimeAxis(manager, Zoomed as ScaleTime);
		}
	}
}
