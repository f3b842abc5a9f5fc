// Stand-in for the PerpetuumSoft.Framework library: the model size value and the fills that
// instrument elements are painted with.
using System.Drawing;

namespace PerpetuumSoft.Framework.Drawing
{
	public struct Vector
	{
		public Vector(double x, double y) { X = x; Y = y; }
		public double X { get; set; }
		public double Y { get; set; }
	}

	public abstract class Fill
	{
		public abstract Brush CreateBrush(RectangleF bounds);
	}

	public class SolidFill : Fill
	{
		public SolidFill(Color color) { Color = color; }
		public Color Color { get; set; }
		public override Brush CreateBrush(RectangleF bounds) { return new SolidBrush(Color); }
	}
}
