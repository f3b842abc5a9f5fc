/*
 * A thin draggable control laid over a graph's content that marks either a value on the first Y
 * axis (horizontal marker) or a time offset on the X axis (vertical marker). The xPixel property
 * holds the marker's pixel position in the graph manager's client coordinates, clamps it to the
 * content bounds and moves the control there. CalculateValue turns that pixel into curValue, and
 * PositionMarker does the reverse. curValue uses NaN to mean "not yet known", and the CurValue
 * getter, PositionMarker and the hover and move handlers compute it on demand. A drag in
 * OnMouseMove also moves the markers of other GraphScope graphs, repaints every graph's content
 * and updates the tooltip text at a throttled rate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace qualelia.Client.GraphMan
{
  class ScopeMarker : Control
  {
    protected Interfaces.IBaseGraph graph;
    /// <summary>
    /// Marker position along its moving axis in graph-manager client coordinates: a Y pixel for
    /// horizontal markers and an X pixel for vertical ones.
    /// </summary>
    protected int xpixel;
    protected Pen linePen;
    protected Brush blockBrush;
    protected bool forceLayout;
    /// <summary>
    /// Y-axis scale value for horizontal markers, or for vertical markers a tick offset from the
    /// centre of the time range. NaN means it must be recalculated.
    /// </summary>
    protected float curValue;
    protected bool bDragging;
    /// <summary>
    /// Counts mouse-move events since the last press or release, so that tooltip and legend updates
    /// can be throttled to every fifth event.
    /// </summary>
    private int movecall = 0;

    /// <summary>
    /// Unless forceLayout is set, the handlers reset this from the manager's layout each time, as
    /// the opposite of isLayoutHorizontal.
    /// </summary>
    protected bool horizontalMarker = true;

    protected ToolTip tip = new ToolTip();

    /// <summary>
    /// The getter computes the value from the current pixel when it is NaN. The setter stores the
    /// value and moves the control to match it.
    /// </summary>
    public float CurValue
    {
      get
      {
        if (float.IsNaN(curValue))
        {
          CalculateValue();
        }
        return curValue;
      }
      set
      {
        curValue = value;
        PositionMarker();
      }
    }

    public static readonly Color TransparentColor = Color.Lavender;
    private string title = String.Empty;
    private Point lastMovePos = new Point();

    public ScopeMarker(Interfaces.IBaseGraph graph) : this(graph, false, false, null)
    {
    }

    /// <summary>
    /// The marker adds itself to the content's control collection if the content exists. Its
    /// starting xpixel is half the manager's height or width, minus 5, with the choice made by the
    /// horizontalMarker argument.
    /// </summary>
    public ScopeMarker(Interfaces.IBaseGraph graph, bool forceLayout, bool horizontalMarker, String myTitle)
    {
      title = myTitle;

      tip.UseFading = true;
      tip.ShowAlways = true;

      this.graph = graph;

      if (graph.content != null)
        ((Control)graph.content).Controls.Add(this);

      this.forceLayout = forceLayout;
      if (!forceLayout)
        this.horizontalMarker = !graph.manager.isLayoutHorizontal;
      else
        this.horizontalMarker = horizontalMarker;

      xpixel = horizontalMarker ? ((Control)graph.manager).Height / 2 - 5 : ((Control)graph.manager).Width / 2 - 5;

      // Transparent-background support together with user painting lets only the dashed line and
      // the end blocks show over the graph. The marker stays hidden until a caller sets Visible.
      SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
      base.Visible = false;
      BackColor = Color.Transparent;
      BringToFront();
      linePen = new Pen(Color.Red, 1);
      linePen.DashPattern = new float[] { 4, 2 };
      blockBrush = new SolidBrush(Color.Red);
    }

    /// <summary>
    /// Hides the base property so that showing or hiding the marker also brings it in front of the
    /// graph content drawn with it.
    /// </summary>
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
    

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        linePen.Dispose();
        blockBrush.Dispose();
      }
      tip.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Keeps the marker 3 pixels thick across its line. PositionMarker sets the length along the
    /// line.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      if (!forceLayout)
        horizontalMarker = !graph.manager.isLayoutHorizontal;

      if (!horizontalMarker) Width = 3;
      else Height = 3;
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      PositionMarker();
    }

    /// <summary>
    /// For a vertical marker, the axis gives milliseconds, which are turned into ticks and moved by
    /// half the range so that the centre reads 0. With a 10 s range (half = 50,000,000 ticks), a
    /// pixel that maps to 5,000 ms gives 50,000,000 − 50,000,000 = 0. With no content or axis, the
    /// value is NaN.
    /// </summary>
    internal void CalculateValue()
    {
      if (graph.content != null)
      {
        if (horizontalMarker)
        {
          if (graph.yAxises.Count > 0)
            curValue = (float)((YAxis)graph.yAxises[0]).PixelToScale(graph.rectInner.Bottom - xpixel);
          else
            curValue = Single.NaN;
        }
        else
        {
          if (graph.xAxis != null)
          {
            long halfRange = (((TimeAxis)graph.xAxis).Range).Range.Ticks / 2;
            curValue = (float)(graph.xAxis.PixelToScale(xPixel - graph.rectInner.Left) * TimeSpan.TicksPerMillisecond) - halfRange;
          }
          else
          {
            curValue = Single.NaN;
          }
        }
      }
      else
      {
        curValue = Single.NaN;
      }
    }

    /// <summary>
    /// The setter does nothing, not even store the value, while the control has no parent or its
    /// parent form is minimized. In every other case it clamps the value to the content's edges and
    /// places the control so that its centre line sits on the pixel. The parent's offset is removed
    /// and the result is floored at 0.
    /// </summary>
    public int xPixel
    {
      get { return xpixel; }
      set
      {
        if (Parent == null || ((Parent is Form) && ((Form)Parent).WindowState == FormWindowState.Minimized)) //no need to draw
          return;

        xpixel = value;
        if (!forceLayout)
          horizontalMarker = !graph.manager.isLayoutHorizontal;

        if (graph.content != null)
        {
          if (!horizontalMarker)
          {
            if (xpixel < ((Control)graph.content).Left)
              xpixel = ((Control)graph.content).Left;
            else if (xpixel > ((Control)graph.content).Right)
              xpixel = ((Control)graph.content).Right - Width / 2;
          }
          else
          {
            if (xpixel < ((Control)graph.content).Top)
              xpixel = ((Control)graph.content).Top + Height;
            else if (xpixel > ((Control)graph.content).Bottom)
              xpixel = ((Control)graph.content).Bottom - Height;
          }
        }
        Point p;
        if (!horizontalMarker)
        {
          p = new Point(Math.Max(0, xpixel - (Parent != null ? Parent.Left : 0) - Width / 2), 0);
        }
        else
        {
          p = new Point(0, Math.Max(0, xpixel - (Parent != null ? Parent.Top : 0) - Height / 2));
        }
        Location = p;
      }
    }

    /// <summary>
    /// Makes the marker span the parent's full height (vertical) or width (horizontal), fills in
    /// curValue if it is missing, and sets xPixel from the value. It returns early when the graph
    /// has no Y axis.
    /// </summary>
    public void PositionMarker()
    {
      if (!forceLayout)
        horizontalMarker = !graph.manager.isLayoutHorizontal;
      if (graph.yAxises.Count == 0)
        return;

      if (!horizontalMarker)
      {
        if (Parent != null)
          Height = Parent.Height;
        else
          Height = 0;
      }
      else
      {
        if (Parent != null)
          Width = Parent.Width;
        else
          Width = 0;
      }

      if (Single.IsNaN(curValue))
        CalculateValue();

      if (!Single.IsNaN(curValue))
      {
        if (horizontalMarker)
        {
          try
          {
            xPixel = graph.rectInner.Bottom - (int)((YAxis)graph.yAxises[0]).ScaleToPixel(curValue);
          }
          catch { }
        }
        else
        {
          long halfRange = (((TimeAxis)graph.xAxis).Range).Range.Ticks / 2;
          // This is the inverse of CalculateValue: ticks are shifted back by half the range,
          // turned into milliseconds, mapped to an axis pixel, offset by rectInner.Left and
          // rounded up.
          xPixel = (int)Math.Ceiling(graph.rectInner.Left + graph.xAxis.ScaleToPixel((curValue + halfRange) / TimeSpan.TicksPerMillisecond));
        }
      }

      // The legend is refreshed so any displayed marker value follows the new position.
      if (graph.legend != null)
        ((Control)graph.legend).Refresh();
    }

    

    /// <summary>
    /// Draws a dashed line through the centre of the marker's length with a solid 10-pixel block at
    /// each end. Nothing is drawn while the graph is hidden or has no content.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      if (null == graph || null == graph.manager)
        return; //do not draw, we are in destructor

      if(!forceLayout)
        horizontalMarker = !graph.manager.isLayoutHorizontal;
      if (!horizontalMarker)
      {
        if (graph.Visible && graph.content != null)
        {
          // midden
          Point p1 = new Point(Width / 2, 0);
          Point p2 = new Point(Width / 2, Height);
          g.DrawLine(linePen, p1, p2);

          //x naar boven
          g.FillRectangle(
            blockBrush,
            0,
            0,
            Width,
            10);

          g.FillRectangle(
            blockBrush,
            0,
            Height - 10,
            Width,
            10);
        }
      }
      else
      {
        if (graph.Visible && graph.content != null)
        {
          // midden
          Point p1 = new Point(0, Height / 2);
          Point p2 = new Point(Width, Height / 2);
          g.DrawLine(linePen, p1, p2);

          g.FillRectangle(
            blockBrush,
            0,
            0,
            10,
            Height);

          g.FillRectangle(
            blockBrush,
            Width-10,
            0,
            10,
            Height);
        }
      }
      if (graph.legend != null)
        ((Control)graph.legend).Refresh();
    }

    /// <summary>
    /// Only the left button starts a drag. Any press resets the move throttle so the next moves
    /// start counting again.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        bDragging = true;
      }
      BringToFront();
      movecall = 0;
      lastMovePos = new Point();
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      movecall = 0;
      lastMovePos = new Point();
      bDragging = false;

      ((Control)graph.manager).Focus();
    }

    /// <summary>
    /// Vertical markers show a tooltip only on a FixedTimeScope axis. The tick offset is shown as
    /// its absolute value formatted as a time, with a leading minus sign for negative offsets. For
    /// example, −15,000,000 ticks shows as "-00:00:01.50", and GraphScope adds a second line from
    /// GetMarkerTimeDiff.
    /// </summary>
    protected override void OnMouseHover(EventArgs e)
    {
      if (!horizontalMarker && graph.xAxis.AxisType != AxisType.FixedTimeScope)
        return;

      if (Single.IsNaN(curValue))
        CalculateValue();
      if (Single.IsNaN(curValue))
        return;

      if (horizontalMarker)
        Text = String.Format("{0} [{1}]", title, curValue.ToString("F2"));
      else
        if (this.graph is GraphScope && !horizontalMarker)
          Text = String.Format("{0} [{1}]\r\n{2}", title, graph.xAxis.AxisType == AxisType.FixedTimeScope ? (CurValue < 0 ? "-" : "") + new DateTime((long)Math.Abs(this.CurValue)).ToString("HH:mm:ss.ff") : "-", ((GraphScope)graph).GetMarkerTimeDiff());
        else
          Text = String.Format("{0} [{1}]", title, graph.xAxis.AxisType == AxisType.FixedTimeScope ? (CurValue < 0 ? "-" : "") + new DateTime((long)Math.Abs(this.CurValue)).ToString("HH:mm:ss.ff") : "-");

      tip.SetToolTip(this, Text);

      base.OnMouseHover(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      int delta = 0;
      if (bDragging)
      {
        // The pointer goes through screen coordinates into the manager's client space, which is
        // the coordinate space that xPixel uses.
        Point sp = PointToScreen(new Point(e.X, e.Y));

        if (!forceLayout)
          horizontalMarker = !graph.manager.isLayoutHorizontal;
        if (!horizontalMarker)
        {
          Point cpos = ((Control)graph.manager).PointToClient(sp);
          delta = cpos.X;
        }
        else
        {
          delta = ((Control)graph.manager).PointToClient(sp).Y;
        }
        xPixel = delta;
        // Other GraphScope graphs have their marker moved to the same pixel so all scopes stay
        // aligned. Every graph's content is invalidated and updated right away so the move paints
        // at once.
        foreach (Interfaces.IBaseGraph g in graph.manager.graphs)
        {
          if (g is GraphScope)
          {
            if (g != graph)
              ((GraphScope)g).getMarker(null).xPixel = delta;
            ((Control)g.content).Invalidate();
            ((Control)g.content).Update();
          }
          else
          {
            ((Control)g.content).Invalidate();
            ((Control)g.content).Update();
          }
        }
        CalculateValue();
      }

      base.OnMouseMove(e);

      movecall++;
      // Tooltip and legend work runs on every fifth move, or after more than 10 pixels of travel
      // since the last refresh position. A return here also skips the content Refresh at the end
      // of the method.
      if ((movecall % 5 == 0) || (horizontalMarker && Math.Abs(lastMovePos.X - e.X) > 10) || (!horizontalMarker && Math.Abs(lastMovePos.Y - e.Y) > 10))
      {
        if (!horizontalMarker && graph.xAxis.AxisType != AxisType.FixedTimeScope)
          return; // don't process in xy mode
        Refresh();

        if (Single.IsNaN(curValue))
          CalculateValue();

        if (!Single.IsNaN(curValue))
        {
          if (horizontalMarker)
            Text = String.Format("{0} [{1}]", title, curValue.ToString("F2"));
          else
            if (this.graph is GraphScope && !horizontalMarker)
              Text = String.Format("{0} [{1}]\r\n{2}", title, graph.xAxis.AxisType == AxisType.FixedTimeScope ? (CurValue < 0 ? "-" : "") + new DateTime((long)Math.Abs(this.CurValue)).ToString("HH:mm:ss.ff") : "-", ((GraphScope)graph).GetMarkerTimeDiff());
            else
              Text = String.Format("{0} [{1}]", title, graph.xAxis.AxisType == AxisType.FixedTimeScope ? (CurValue < 0 ? "-" : "") + new DateTime((long)Math.Abs(this.CurValue)).ToString("HH:mm:ss.ff") : "-");
        }
        else
        {
          Text = title;
        }
        tip.SetToolTip(this, Text);
        
        lastMovePos = e.Location;

        if (e.Button == MouseButtons.Left)
        {
          graph.legend.UpdateLegend(0, true);
        }
      }

      ((Control)graph.content).Refresh();
    }
    /// <summary>
    /// Writes an element named after the title, holding the layout flags and the current value. The
    /// value is formatted with GraphManager.NI so that LoadFromXml can parse it back the same way.
    /// </summary>
    public void SaveToXml(XmlTextWriter xmlOut)
    {
      xmlOut.WriteStartElement(title);
      xmlOut.WriteAttributeString("ForceLayout", forceLayout ? "1" : "0");
      xmlOut.WriteAttributeString("Horizontal", horizontalMarker ? "1" : "0");
      xmlOut.WriteAttributeString("Position", curValue.ToString(GraphManager.NI));
      xmlOut.WriteEndElement();
    }

    /// <summary>
    /// The element name becomes the marker's title and its registry key in the graph. The
    /// ForceLayout, Horizontal and Position attributes must all be present. The marker is
    /// registered and made visible before CurValue is set, so that setting the value places the
    /// control right away.
    /// </summary>
    public static ScopeMarker LoadFromXml(GraphScope graph, XmlNode markerNode)
    {
      ScopeMarker m = new ScopeMarker(graph, markerNode.Attributes["ForceLayout"].Value == "1", markerNode.Attributes["Horizontal"].Value == "1", markerNode.Name);
      graph.setMarker(markerNode.Name, m);
      m.Visible = true;
      m.CurValue = float.Parse(markerNode.Attributes["Position"].Value, GraphManager.NI);
      return m;
    }
  }
}
