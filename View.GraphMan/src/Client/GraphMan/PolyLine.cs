using System;
using System.Drawing;
using System.Windows.Forms;
#if REMOTECONTROLAPP
using qualelia.Client.Win32;
#endif

namespace qualelia.Client.GraphMan
{
	/// <summary>
	/// Summary description for PolyLine.
	/// </summary>
	/// 
	internal class PolyLine
	{
		protected PointFList points;
		protected float zeroValue;
		protected bool bFilled;
		protected bool bHorizontal;

		public PolyLine(int expectedNrPoints, bool bHorizontal)
		{
			zeroValue = 0.0f;
			bFilled = false;
			this.bHorizontal = bHorizontal;

			points = new PointFList(expectedNrPoints);
		}

		public float ZeroValue
		{
			get
			{
				return zeroValue;
			}
			set
			{
				zeroValue = value;
				if(zeroValue < Int32.MinValue + 65536)
					zeroValue = Int32.MinValue + 65536;
				else if(zeroValue > Int32.MaxValue - 65536)
					zeroValue = Int32.MaxValue - 65536;
			}
		}

		public bool Filled
		{
			get
			{
				return bFilled;
			}
			set
			{
				bFilled = value;
			}
		}

		public bool HasData
		{
			get
			{
				return (points.Count > 0);
			}
		}

		public void AddX(float x, float y)
		{
			points.Add(new PointF(x,y));
		}

		public void AddX(float x, float y1, float y2)
		{
			points.Add(new PointF(x,y1),
				new PointF(x,y2));
		}

		public void AddX(float x, float y1, float y2, float y3)
		{
			points.Add(new PointF(x,y1),
				new PointF(x,y2),
				new PointF(x,y3));
		}

		public void AddX(float x, float y1, float y2, float y3, float y4)
		{
			points.Add(new PointF(x,y1),
				new PointF(x,y2),
				new PointF(x,y3),
				new PointF(x,y4));
		}

		public void AddY(float y, float x)
		{
			points.Add(new PointF(x,y));
		}

		public void AddY(float y, float x1, float x2)
		{
			points.Add(new PointF(x1,y),
				new PointF(x2,y));
		}

		public void AddY(float y, float x1, float x2, float x3)
		{
			points.Add(new PointF(x1,y),
				new PointF(x2,y),
				new PointF(x3,y));
		}

		public void AddY(float y, float x1, float x2, float x3, float x4)
		{
			points.Add(new PointF(x1,y),
				new PointF(x2,y),
				new PointF(x3,y),
				new PointF(x4,y));
		}

		public void Clear()
		{
			points.Clear();
		}

		public void EndLine(System.Drawing.Graphics g, System.Drawing.Pen pen, Brush brush)
		{
			if (bFilled) 
			{
				EndFilledLine( g, pen, brush );
			} 
			else
			{
				EndNonFilledLine( g, pen );
			}
		}

		protected void EndNonFilledLine(System.Drawing.Graphics g, System.Drawing.Pen pen)
		{
			if (points.Count > 1)
			{
				try 
				{
					PointF[] npoints = points.ToArray();
					// for performance reasons, for everything but high quality, use GDI
					if(!(g.SmoothingMode == GraphManager.HighQuality) && Environment.OSVersion.Platform == PlatformID.Win32NT)
					{
						Win32.POINT[] wpoints = new Win32.POINT[npoints.Length];
						for(int i = 0; i < wpoints.Length; i++)
							wpoints[i] = (Win32.POINT)npoints[i];
						IntPtr dc = g.GetHdc();
						Color c = pen.Color;
						int col = c.R | (c.G << 8) | (c.B << 16);
						IntPtr penp = Win32.Gdi32.CreatePen(0, (int)pen.Width, col);
						IntPtr oldp = Win32.Gdi32.SelectObject(dc, penp);
						Win32.Gdi32.Polyline(dc, wpoints, wpoints.Length);
						Win32.Gdi32.SelectObject(dc, oldp);
						Win32.Gdi32.DeleteObject(penp);
						g.ReleaseHdc(dc);
					}
					else
						g.DrawLines(pen, npoints);
				}
				catch (Exception exc)
				{
					GraphManager.Log(true, "Error drawing points : {0}", exc.ToString() );
				}
			}
			else if (points.Count == 1)
			{
				try 
				{
					g.DrawEllipse(pen, points[0].X, points[0].Y, 1, 1);
				}
				catch (Exception exc)
				{
					GraphManager.Log( true, "Error drawing ellipse : {0}", exc.ToString() );
				}
			}
			Clear();
		}

		public void EndFilledLine(System.Drawing.Graphics g, System.Drawing.Pen pen, Brush brush)
		{
			if (points.Count > 1)
			{
				try 
				{
					if (bHorizontal)
					{
						points.Add(new PointF(points[points.Count-1].X, zeroValue));
						points.Add(new PointF(points[0].X, zeroValue));  //for horizontal
					}
					else
					{
						points.Add(new PointF(zeroValue, points[points.Count-1].Y));
						points.Add(new PointF(zeroValue, points[0].Y));  //for vertical
					}					PointF[] p = points.ToArray();
					{
						g.FillPolygon(brush, p);
						PointF[] p2 = new PointF[p.Length - 2];
						Array.Copy(p, 0, p2, 0, p2.Length);
						g.DrawLines(pen, p2);

						Pen pen2 = new Pen(brush, 0);	//closing connections with filled polygons must be antialiased too when graph is antialiased
						g.DrawLine(pen2, p[p.Length - 2], p[p.Length - 1]);
						pen2.Dispose();
					}
				}
				catch (Exception exc)
				{
					GraphManager.Log(true, "Error drawing points : {0}", exc.ToString() );
				}
			}
			else if (points.Count == 1)
			{
				try 
				{
					g.DrawEllipse(pen, points[0].X, points[0].Y, 1, 1);
				}
				catch (Exception exc)
				{
					GraphManager.Log( true, "Error drawing ellipse : {0}", exc.ToString() );
				}
			}
			points.Clear();
		}
	}
}
