/*
 * Draws a horizontal gauge of a count against a limit: a scale with ticks and numbers along the
 * top, a gradient bar filled in proportion to Position over Max, and the count in bold at the
 * right. CreateBrush, run on resize and when Max is set, works out barRect, which leaves room on
 * the right for that count, and the gradient brush. OnPaint draws everything from barRect, max and
 * val, and returns early while barRect is still empty. In Unlimited mode, setting Position
 * rescales max so the value stays on the scale.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace qualelia.Utility.Controls
{
	public class LicenseProgressBar : System.Windows.Forms.Control
	{
		protected int max;
		protected int val;
		protected bool unlimited;

		protected LinearGradientBrush gradBrush;
		protected Rectangle barRect;
		protected Font boldFont;

		public LicenseProgressBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            
			max = 128;
			val = 0;
			unlimited = false;

			boldFont = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
		}

		public int Max
		{
			get { return max; }
			set
			{
				max = value;
				CreateBrush();
				Invalidate();
			}
		}

		public bool Unlimited
		{
			get {return unlimited; }
			set
			{
				unlimited = value;
                // Reassigning the current value runs the rescaling in the Position setter.
                this.Position = val;
			}
		}

		public int Position
		{
			get { return val; }
			set
			{
				val = value;

				if(unlimited)
				{
					// Doubling grows max past val, e.g. val 300 with max 128 gives 256 then 512;
					// halving runs only while val is under a quarter of max and max exceeds 2048,
					// e.g. val 1000 with max 8192 gives 4096 then 2048.
					while(val >= max)
						max *= 2;
					while(val < 0.25 * max && max > 2048)
						max /= 2;
				}
				Invalidate();
			}
		}

		protected void CreateBrush()
		{
            if (Width == 0 || Height == 0)
                return;
			if(gradBrush != null)
				gradBrush.Dispose();
			gradBrush = null;

			// The label width is measured for ten times max, so the reserved space fits values
			// well above the limit.
			Graphics gr = CreateGraphics();
			SizeF size = gr.MeasureString((max*10).ToString(), boldFont);
			gr.Dispose();

			barRect = this.ClientRectangle;
			barRect.Width -= (int)(size.Width + 10);
			barRect.Height /= 2;

			if(barRect.Width <= 0 || barRect.Height <= 0)
				return;

			gradBrush = new LinearGradientBrush(barRect, Color.Green, Color.Red, 0f);
			ColorBlend cb = new ColorBlend(3);
			cb.Colors[0] = Color.FromArgb(225, Color.Green);
			cb.Colors[1] = Color.FromArgb(225, Color.Yellow);
			cb.Colors[2] = Color.FromArgb(225, Color.Red);
			cb.Positions[0] = 0;
			// Green shades to yellow by 80% of the bar width, then to red at its end.
			cb.Positions[1] = 0.8f;
			cb.Positions[2] = 1.0f;
			gradBrush.InterpolationColors = cb;
		}

		protected override void OnResize(EventArgs e)
		{
			CreateBrush();
			base.OnResize (e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.FillRectangle(SystemBrushes.Control, e.ClipRectangle);

			//Nothing to draw
			if(barRect.Width == 0)
				return;

			Pen pen = Pens.Black;
			Brush brush = Brushes.Black;
			// A clone, so the alignment changes below leave the shared GenericTypographic instance
			// untouched.
			StringFormat format = (StringFormat) StringFormat.GenericTypographic.Clone();

			float scaledMax = max/8.0f/4.0f;
			// Value per tick is max divided by 32, at least 1; with max 128 each tick is worth 4
			// and spans a thirty-second of the bar width.
			int segString = Math.Max(1, (int) scaledMax);

			float lineThickBig = Height/4.0f;
			float lineThickSmall = Height/2.0f;

			e.Graphics.DrawLine(pen, 0,0,barRect.Width, 0);

			float length = (float) (barRect.Width * segString) / (float) max;
			int line = 0;
			float x = 0.0f;

			while(length > 0.0f && x <= barRect.Width)
			{
				// Every fourth tick is long, reaching half the height, and carries its value, e.g.
				// 0, 16, 32 up to 128 for max 128; the others reach a quarter of the height.
				if(line%4 == 0)
				{
					e.Graphics.DrawLine(pen, x,0, x, lineThickSmall);

					string drawString = (line * segString).ToString();
					SizeF size = e.Graphics.MeasureString(drawString, this.Font);

					float textmiddle = x;
					// Labels that would stick out past either end of the bar are aligned to that
					// end instead of centred.
					if(textmiddle - size.Width/2.0f < 0.0f)
					{
						format.Alignment = StringAlignment.Near;
						textmiddle = 0.0f;
					}
					else if(textmiddle + size.Width/2.0f > barRect.Width)
					{
						format.Alignment = StringAlignment.Far;
						textmiddle = barRect.Width;
					} 
					else
						format.Alignment = StringAlignment.Center;
					e.Graphics.DrawString(drawString, this.Font, brush, textmiddle, lineThickSmall+2, format);
				}
				else
					e.Graphics.DrawLine(pen, x,0,x, lineThickBig);
                
				x += length;
				line++;
			}

			if(gradBrush != null)
			{
				// Capped at the bar width, so a value over max fills the whole bar but no further.
				float valLen = Math.Min((float) val / (float) Max * (float)barRect.Width, (float)barRect.Width);
				e.Graphics.FillRectangle(gradBrush, 0, 2, valLen, barRect.Height); 
			}

			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			// Green while val is within max, red once it exceeds it.
			e.Graphics.DrawString(val.ToString(), this.boldFont, val<=max ? Brushes.Green : Brushes.Red, 
                    new RectangleF(barRect.Width + 10, 0, this.Width-barRect.Width-10, this.Height), format);
		}
	}
}
