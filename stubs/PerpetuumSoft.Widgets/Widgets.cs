// Stand-in for the PerpetuumSoft.Widgets library: the instrument widgets of the display controls
// view (LED digits, dot matrix text, level bar, odometer, oscilloscope, sliding gauge, switch),
// each drawn with GDI+ from its properties.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace PerpetuumSoft.Widgets
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Digits
	{
		internal Control owner;
		Color active = Color.Red, inactive = Color.FromArgb(40, 40, 40);
		bool antiAlias;
		int height = 36, width = 18, space = 5, segSpace = 1, thickness = 3;
		public Color ActiveColor { get { return active; } set { active = value; Changed(); } }
		public Color InactiveColor { get { return inactive; } set { inactive = value; Changed(); } }
		public bool AntiAlias { get { return antiAlias; } set { antiAlias = value; Changed(); } }
		public int DigitHeight { get { return height; } set { height = value; Changed(); } }
		public int DigitWidth { get { return width; } set { width = value; Changed(); } }
		public int DigitSpace { get { return space; } set { space = value; Changed(); } }
		public int SegmentSpace { get { return segSpace; } set { segSpace = value; Changed(); } }
		public int SegmentThickness { get { return thickness; } set { thickness = value; Changed(); } }
		void Changed() { if (owner != null) owner.Invalidate(); }
	}

	/// <summary>Seven segment display of its Text, right aligned; a point takes a narrow cell.</summary>
	public class DigitalLED : Widget
	{
		// segment bits: a top, b top right, c bottom right, d bottom, e bottom left, f top left, g middle
		static readonly Dictionary<char, int> segments = new Dictionary<char, int>
		{
			{'0', 0x3F}, {'1', 0x06}, {'2', 0x5B}, {'3', 0x4F}, {'4', 0x66}, {'5', 0x6D}, {'6', 0x7D}, {'7', 0x07},
			{'8', 0x7F}, {'9', 0x6F}, {'-', 0x40}, {'E', 0x79}, {'r', 0x50}, {' ', 0}
		};
		readonly Digits digits = new Digits();

		public DigitalLED() { digits.owner = this; BackColor = Color.Black; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Digits Digits { get { return digits; } }

		protected override void PaintContent(Graphics g, Rectangle r)
		{
			g.SmoothingMode = digits.AntiAlias ? SmoothingMode.AntiAlias : SmoothingMode.None;
			string text = Text ?? "";
			int x = r.Right - digits.DigitSpace;
			int y = r.Top + (r.Height - digits.DigitHeight) / 2;
			int t = Math.Max(1, digits.SegmentThickness), s = digits.SegmentSpace;
			for (int i = text.Length - 1; i >= 0 && x > r.Left; i--)
			{
				char c = text[i];
				if (c == '.' || c == ',')
				{
					x -= t + 2 * s;
					using (Brush b = new SolidBrush(digits.ActiveColor))
						g.FillRectangle(b, x + s, y + digits.DigitHeight - t, t, t);
					x -= digits.DigitSpace;
					continue;
				}
				int bits;
				if (!segments.TryGetValue(char.ToUpperInvariant(c) == 'E' ? 'E' : c, out bits))
					bits = 0;
				x -= digits.DigitWidth;
				int w = digits.DigitWidth, h = digits.DigitHeight, m = y + h / 2;
				Point[][] lines =
				{
					new[] { new Point(x + s + t, y + t / 2), new Point(x + w - s - t, y + t / 2) },
					new[] { new Point(x + w - t / 2 - 1, y + s + t), new Point(x + w - t / 2 - 1, m - s) },
					new[] { new Point(x + w - t / 2 - 1, m + s), new Point(x + w - t / 2 - 1, y + h - s - t) },
					new[] { new Point(x + s + t, y + h - t / 2 - 1), new Point(x + w - s - t, y + h - t / 2 - 1) },
					new[] { new Point(x + t / 2, m + s), new Point(x + t / 2, y + h - s - t) },
					new[] { new Point(x + t / 2, y + s + t), new Point(x + t / 2, m - s) },
					new[] { new Point(x + s + t, m), new Point(x + w - s - t, m) },
				};
				for (int k = 0; k < 7; k++)
					using (Pen p = new Pen((bits & (1 << k)) != 0 ? digits.ActiveColor : digits.InactiveColor, t))
						g.DrawLine(p, lines[k][0], lines[k][1]);
				x -= digits.DigitSpace;
			}
		}
	}

	/// <summary>Dot matrix text display that can scroll its Text.</summary>
	public class Matrix : Widget
	{
		readonly Timer timer = new Timer();
		TextScrollStyle scrollStyle = TextScrollStyle.RightToLeft;
		int offset, direction = -1;

		public Matrix()
		{
			BackColor = Color.Black;
			ForeColor = Color.Lime;
			timer.Interval = 100;
			timer.Tick += delegate { Step(); };
		}

		public int ScrollInterval { get { return timer.Interval; } set { timer.Interval = Math.Max(1, value); } }
		public TextScrollStyle ScrollStyle { get { return scrollStyle; } set { scrollStyle = value; direction = value == TextScrollStyle.LeftToRight ? 1 : -1; } }
		public bool ScrollText { get { return timer.Enabled; } set { timer.Enabled = value; offset = 0; Invalidate(); } }

		void Step()
		{
			int textWidth = TextRenderer.MeasureText(Text ?? "", Font).Width;
			offset += 2 * direction;
			Rectangle r = Inner;
			if (scrollStyle == TextScrollStyle.OscillatingScroll)
			{
				if (offset < Math.Min(0, r.Width - textWidth) || offset > Math.Max(0, r.Width - textWidth))
					direction = -direction;
			}
			else if (offset < -textWidth)
				offset = r.Width;
			else if (offset > r.Width)
				offset = -textWidth;
			Invalidate();
		}

		protected override void PaintContent(Graphics g, Rectangle r)
		{
			using (Brush b = new SolidBrush(ForeColor))
				g.DrawString(Text ?? "", Font, b, r.Left + offset, r.Top + (r.Height - Font.Height) / 2f);
			// the dot raster
			using (Pen p = new Pen(BackColor))
				for (int y = r.Top; y < r.Bottom; y += 3)
					g.DrawLine(p, r.Left, y, r.Right, y);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>Level bar with scale ticks, labels and warning/danger colouring.</summary>
	public class AdvancedLevel : Widget
	{
		public int BarIndent { get; set; }
		public int BarWidth { get; set; } = 20;
		public int IndicatorWidth { get; set; } = 25;
		public int LabelsCount { get; set; } = 2;
		public int TicksCount { get; set; } = 10;
		public int TicksLenght { get; set; } = 5;
		public int TicksSubDivisionsCount { get; set; }
		public string[] Labels { get; set; }
		public float Minimum { get; set; }
		public float Maximum { get; set; } = 100;
		public float Value { get { return value; } set { this.value = value; Invalidate(); } }
		float value;
		public float WarningValue { get; set; } = 60;
		public float DangerValue { get; set; } = 80;
		public Color StartColor { get; set; } = Color.Lime;
		public Color MiddleColor { get; set; } = Color.Yellow;
		public Color EndColor { get; set; } = Color.Red;
		public Color WarningColor { get; set; } = Color.Yellow;
		public Color DangerColor { get; set; } = Color.Red;
		public Color ScaleColor { get; set; } = Color.Black;
		public Orientation Orientation { get; set; } = Orientation.Vertical;
		public ScaleColorMode ScaleColorMode { get; set; }

		protected override void PaintContent(Graphics g, Rectangle r)
		{
			bool vertical = Orientation == Orientation.Vertical;
			int length = (vertical ? r.Height : r.Width) - 2 * BarIndent;
			if (length <= 0)
				return;
			// bar rectangle from the start (minimum) to the end (maximum)
			Rectangle bar = vertical ? new Rectangle(r.Left + BarIndent, r.Top + BarIndent, BarWidth, length)
				: new Rectangle(r.Left + BarIndent, r.Top + BarIndent, length, BarWidth);
			g.FillRectangle(SystemBrushes.ControlDark, bar);
			int filled = (int)(length * Ratio(Value, Minimum, Maximum));
			Rectangle fill = vertical ? new Rectangle(bar.Left, bar.Bottom - filled, bar.Width, filled) : new Rectangle(bar.Left, bar.Top, filled, bar.Height);
			if (filled > 0)
			{
				if (ScaleColorMode == ScaleColorMode.DoubleTransition)
					using (LinearGradientBrush b = new LinearGradientBrush(bar, StartColor, EndColor, vertical ? 270f : 0f))
					{
						ColorBlend blend = new ColorBlend();
						blend.Colors = new[] { StartColor, MiddleColor, EndColor };
						blend.Positions = new[] { 0f, 0.5f, 1f };
						b.InterpolationColors = blend;
						g.FillRectangle(b, fill);
					}
				else
					using (Brush b = new SolidBrush(Value > DangerValue ? DangerColor : Value > WarningValue ? WarningColor : StartColor))
						g.FillRectangle(b, fill);
			}
			// ticks and labels beside the bar
			using (Pen p = new Pen(ScaleColor))
			using (Brush tb = new SolidBrush(ScaleColor))
			{
				int ticks = Math.Max(1, TicksCount) * Math.Max(1, TicksSubDivisionsCount + 1);
				for (int i = 0; i <= ticks; i++)
				{
					float pos = length * i / (float)ticks;
					int len = i % Math.Max(1, TicksSubDivisionsCount + 1) == 0 ? TicksLenght : TicksLenght / 2;
					if (vertical)
						g.DrawLine(p, bar.Right + 2, bar.Bottom - pos, bar.Right + 2 + len, bar.Bottom - pos);
					else
						g.DrawLine(p, bar.Left + pos, bar.Bottom + 2, bar.Left + pos, bar.Bottom + 2 + len);
				}
				int count = Labels != null && Labels.Length > 0 ? Labels.Length : LabelsCount;
				for (int i = 0; i < count; i++)
				{
					float k = count > 1 ? i / (float)(count - 1) : 0;
					string text = Labels != null && i < Labels.Length ? Labels[i] : (Minimum + k * (Maximum - Minimum)).ToString("0.##", CultureInfo.CurrentUICulture);
					if (vertical)
						g.DrawString(text, Font, tb, bar.Right + 4 + TicksLenght, bar.Bottom - k * length - Font.Height / 2f);
					else
						g.DrawString(text, Font, tb, bar.Left + k * length, bar.Bottom + 4 + TicksLenght);
				}
			}
		}
	}

	/// <summary>Counter wheel display of the whole part of Value; the last wheel has its own colours.</summary>
	public class Odometer : Widget
	{
		float value;
		public Color FirstDigitBackColor { get; set; } = Color.White;
		public Color FirstDigitForeColor { get; set; } = Color.Black;
		public bool ShowGradient { get; set; }
		public event EventHandler ValueChanged;

		public Odometer() { BackColor = Color.Black; ForeColor = Color.White; }

		public float Value
		{
			get { return value; }
			set
			{
				if (this.value == value)
					return;
				this.value = value;
				Invalidate();
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		protected override void PaintContent(Graphics g, Rectangle r)
		{
			int cell = Math.Max(1, r.Height * 2 / 3);
			int count = Math.Max(1, r.Width / cell);
			string text = ((long)Math.Floor(Math.Abs(value))).ToString(CultureInfo.InvariantCulture).PadLeft(count, '0');
			text = text.Substring(text.Length - count);
			using (Font f = new Font(Font.FontFamily, cell * 0.6f, FontStyle.Bold, GraphicsUnit.Pixel))
			using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				for (int i = 0; i < count; i++)
				{
					Rectangle c = new Rectangle(r.Right - (count - i) * cell, r.Top, cell - 1, r.Height);
					bool first = i == count - 1;
					using (Brush back = ShowGradient
						? (Brush)new LinearGradientBrush(c, ControlPaint.Dark(first ? FirstDigitBackColor : BackColor), first ? FirstDigitBackColor : BackColor, LinearGradientMode.Vertical)
						: new SolidBrush(first ? FirstDigitBackColor : BackColor))
					using (Brush fore = new SolidBrush(first ? FirstDigitForeColor : ForeColor))
					{
						g.FillRectangle(back, c);
						g.DrawString(text[i].ToString(), f, fore, c, sf);
					}
				}
		}
	}

	/// <summary>Scrolling oscilloscope screen with one or two rays; MoveRays appends a sample.</summary>
	public class Oscilloscope : Widget
	{
		readonly List<int> ray1 = new List<int>(), ray2 = new List<int>();
		public bool EnableSecondRay { get; set; }
		public int GridStepX { get; set; } = 10;
		public int GridStepY { get; set; } = 10;
		public int Minimum { get; set; }
		public int Maximum { get; set; } = 100;
		public Color RayColor1 { get; set; } = Color.Lime;
		public Color RayColor2 { get; set; } = Color.Yellow;

		public Oscilloscope() { BackColor = Color.Black; }

		public void MoveRays(int value1) { Push(ray1, value1); Invalidate(); }
		public void MoveRays(int value1, int value2) { Push(ray1, value1); Push(ray2, value2); Invalidate(); }

		void Push(List<int> ray, int value)
		{
			ray.Add(value);
			if (ray.Count > Math.Max(2, Width))
				ray.RemoveAt(0);
		}

		protected override void PaintContent(Graphics g, Rectangle r)
		{
			using (Pen grid = new Pen(Color.FromArgb(0, 80, 0)))
			{
				for (int x = r.Left; GridStepX > 0 && x < r.Right; x += GridStepX)
					g.DrawLine(grid, x, r.Top, x, r.Bottom);
				for (int y = r.Top; GridStepY > 0 && y < r.Bottom; y += GridStepY)
					g.DrawLine(grid, r.Left, y, r.Right, y);
			}
			DrawRay(g, r, ray1, RayColor1);
			if (EnableSecondRay)
				DrawRay(g, r, ray2, RayColor2);
		}

		void DrawRay(Graphics g, Rectangle r, List<int> ray, Color color)
		{
			if (ray.Count < 2)
				return;
			PointF[] points = new PointF[Math.Min(ray.Count, r.Width)];
			for (int i = 0; i < points.Length; i++)
				points[i] = new PointF(r.Right - points.Length + i, r.Bottom - r.Height * Ratio(ray[ray.Count - points.Length + i], Minimum, Maximum));
			if (points.Length > 1)
				using (Pen p = new Pen(color))
					g.DrawLines(p, points);
		}
	}

	/// <summary>Horizontal scale that slides under a fixed centre pointer.</summary>
	public class SlidingGauge : Widget
	{
		float value;
		public float Minimum { get; set; }
		public float Maximum { get; set; } = 100;
		public Color PointerColor { get; set; } = Color.Red;
		public bool ShowGradient { get; set; }
		public event EventHandler ValueChanged;

		public float Value
		{
			get { return value; }
			set
			{
				if (this.value == value)
					return;
				this.value = value;
				Invalidate();
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		protected override void PaintContent(Graphics g, Rectangle r)
		{
			if (ShowGradient)
				using (LinearGradientBrush b = new LinearGradientBrush(r, ControlPaint.Dark(BackColor), BackColor, LinearGradientMode.Vertical))
				{
					b.SetBlendTriangularShape(0.5f);
					g.FillRectangle(b, r);
				}
			// the visible part of the scale is half the range, centred on Value
			float span = Math.Max(1e-6f, (Maximum - Minimum) / 2);
			float step = span / 10, pixels = r.Width / span, mid = r.Left + r.Width / 2f;
			using (Pen p = new Pen(ForeColor))
			using (Brush b = new SolidBrush(ForeColor))
				for (int i = (int)Math.Ceiling((value - span / 2) / step); i * step <= value + span / 2; i++)
				{
					float x = mid + (i * step - value) * pixels;
					bool major = i % 5 == 0;
					g.DrawLine(p, x, r.Top, x, r.Top + (major ? r.Height / 3f : r.Height / 6f));
					if (major)
						g.DrawString((i * step).ToString("0.##", CultureInfo.CurrentUICulture), Font, b, x - 8, r.Top + r.Height / 3f);
				}
			using (Pen p = new Pen(PointerColor, 2))
				g.DrawLine(p, mid, r.Top, mid, r.Bottom);
		}
	}

	/// <summary>Rotary switch: the pointer points at the case of Value, the cases sit around the dial.</summary>
	public class MultiPositionSwitch : Widget
	{
		string[] cases = new string[0];
		int value;
		public string[] Cases { get { return cases; } set { cases = value ?? new string[0]; Invalidate(); } }
		public Color DialColor { get; set; } = Color.Gray;
		public Color PointerColor { get; set; } = Color.Black;
		public int DialRadius { get; set; } = 30;
		public int PointerRadius { get; set; } = 25;
		public int TotalAngle { get; set; } = 300;
		public int Minimum { get; set; }
		public int Maximum { get; set; } = 1;
		public int Value { get { return value; } set { this.value = value; Invalidate(); } }

		PointF At(PointF c, float radius, float ratio)
		{
			double a = (-90 - TotalAngle / 2.0 + TotalAngle * ratio) * Math.PI / 180;
			return new PointF(c.X + (float)(radius * Math.Cos(a)), c.Y + (float)(radius * Math.Sin(a)));
		}

		protected override void PaintContent(Graphics g, Rectangle r)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			PointF c = new PointF(r.Left + r.Width / 2f, r.Top + r.Height / 2f);
			using (Brush b = new SolidBrush(DialColor))
				g.FillEllipse(b, c.X - DialRadius, c.Y - DialRadius, 2 * DialRadius, 2 * DialRadius);
			int positions = Math.Max(1, Maximum - Minimum);
			using (Brush tb = new SolidBrush(ForeColor))
				for (int i = 0; i < cases.Length; i++)
				{
					PointF p = At(c, DialRadius + 8, i / (float)Math.Max(1, cases.Length - 1));
					SizeF s = g.MeasureString(cases[i], Font);
					g.DrawString(cases[i], Font, tb, p.X - s.Width / 2, p.Y - s.Height / 2);
				}
			using (Pen p = new Pen(PointerColor, 3))
				g.DrawLine(p, c, At(c, PointerRadius, Ratio(value, Minimum, Minimum + positions)));
		}
	}
}
