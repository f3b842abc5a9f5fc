/*
 * Custom-painted bar that fills itself with a horizontal gradient from BackColor to the system
 * highlight colour, mirrored on each repeat. A timer shifts the gradient on every tick so it
 * appears to slide, and it runs only while the control is visible.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace qualelia.Utility.Controls
{
    /// <summary>
    /// A bar with a gradient that moves while something is awaited. Every Interval ms the
    /// gradient moves Speed pixels.
    /// </summary>
    public class GradientWaitingBar : Control
    {
        private Timer timer = new Timer();
        /// <summary>
        /// Horizontal shift in pixels, kept between 0 and 2*Width-1 by the tick handler.
        /// </summary>
        private int offset;
        private int speed = 4;

        public GradientWaitingBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            timer.Interval = 50;
            // The shift wraps at twice the width because the mirrored tiling repeats every two
            // widths. With Width 100 and speed 4 it goes 0, 4, …, 196 and then back to 0. Math.Max
            // keeps the divisor at 1 when Width is 0.
            timer.Tick += delegate { offset = (offset + speed) % Math.Max(1, 2 * Width); Invalidate(); };
        }

        public int Interval
        {
            get { return timer.Interval; }
            set { timer.Interval = value; }
        }

        public int Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Tying the timer to visibility stops a hidden bar from repainting.
            timer.Enabled = Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0)
                return;
            // The brush rectangle starts one width left of offset, and TileFlipX repeats it across
            // the whole client area.
            Rectangle r = new Rectangle(offset - Width, 0, Width, Height);
            using (LinearGradientBrush b = new LinearGradientBrush(r, BackColor, SystemColors.Highlight, LinearGradientMode.Horizontal))
            {
                b.WrapMode = WrapMode.TileFlipX;
                e.Graphics.FillRectangle(b, ClientRectangle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
