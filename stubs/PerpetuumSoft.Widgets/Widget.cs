// Stand-in for the PerpetuumSoft.Widgets library: the shared base of the widgets (bevel border,
// licence key string) and the enums the widgets use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PerpetuumSoft.Widgets
{
	public enum BevelStyle { None, Flat, Raised, Lowered, Etched, ThreeDimentional }
	public enum Orientation { Horizontal, Vertical }
	public enum ScaleColorMode { FixedColor, DoubleTransition }
	public enum TextScrollStyle { LeftToRight, RightToLeft, OscillatingScroll }

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Bevel
	{
		internal Control owner;
		bool innerBorder;
		BevelStyle style = BevelStyle.Flat;
		public bool InnerBorder { get { return innerBorder; } set { innerBorder = value; Changed(); } }
		public BevelStyle Style { get { return style; } set { style = value; Changed(); } }
		void Changed() { if (owner != null) owner.Invalidate(); }
		internal int Width { get { return (style == BevelStyle.None ? 0 : style == BevelStyle.Flat ? 1 : 2) + (innerBorder ? 1 : 0); } }

		internal void Draw(Graphics g, Rectangle r)
		{
			r.Width--; r.Height--;
			switch (style)
			{
				case BevelStyle.None: break;
				case BevelStyle.Flat: g.DrawRectangle(SystemPens.ControlDark, r); break;
				case BevelStyle.Raised: ControlPaint.DrawBorder3D(g, Rectangle.Inflate(r, 1, 1), Border3DStyle.Raised); break;
				case BevelStyle.Lowered: ControlPaint.DrawBorder3D(g, Rectangle.Inflate(r, 1, 1), Border3DStyle.Sunken); break;
				case BevelStyle.Etched: ControlPaint.DrawBorder3D(g, Rectangle.Inflate(r, 1, 1), Border3DStyle.Etched); break;
				default: ControlPaint.DrawBorder3D(g, Rectangle.Inflate(r, 1, 1), Border3DStyle.RaisedOuter | Border3DStyle.SunkenInner); break;
			}
			if (innerBorder && style != BevelStyle.None)
				g.DrawRectangle(SystemPens.ControlDarkDark, Rectangle.Inflate(r, -Width + 1, -Width + 1));
		}
	}

	/// <summary>Widget base: double buffered control that paints its bevel and then its content.</summary>
	public abstract class Widget : Control
	{
		readonly Bevel bevel = new Bevel();

		protected Widget()
		{
			bevel.owner = this;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Bevel Bevel { get { return bevel; } }
		public string StringRegKey { get; set; }

		/// <summary>The area inside the bevel.</summary>
		protected Rectangle Inner { get { Rectangle r = ClientRectangle; r.Inflate(-bevel.Width, -bevel.Width); return r; } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle r = Inner;
			if (r.Width > 0 && r.Height > 0)
				PaintContent(e.Graphics, r);
			bevel.Draw(e.Graphics, ClientRectangle);
		}

		protected abstract void PaintContent(Graphics g, Rectangle r);

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected static float Ratio(float value, float min, float max)
		{
			return max == min ? 0 : Math.Max(0, Math.Min(1, (value - min) / (max - min)));
		}
	}
}
