// Stand-in for the PerpetuumSoft.Instrumentation library: the instrument model. An instrument is
// read from chart XML (<Instrument Width= Height=> with <Scale>, <Slider>, <Label> children whose
// attributes name their properties) and draws itself: the scale as a bar from Minimum to Maximum,
// coloured by its colorizer, each slider as a marker on the scale before it. Setting a property of an
// element redraws the viewers of its instrument.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Xml;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Instrumentation.Model.Drawing;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PerpetuumSoft.Charts")]

namespace PerpetuumSoft.Instrumentation.Model
{
	[TypeConverter(typeof(SmartValueConverter))]
	public struct SmartValue
	{
		public SmartValue(double value) { Value = value; }
		public double Value { get; set; }
		public static implicit operator SmartValue(double value) { return new SmartValue(value); }
		public override string ToString() { return Value.ToString(CultureInfo.CurrentCulture); }
	}

	public class SmartValueConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string); }
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) { return new SmartValue(double.Parse((string)value, culture ?? CultureInfo.InvariantCulture)); }
	}

	public abstract class Element
	{
		internal Instrument Owner;

		public string Name { get; set; }

		/// <summary>Stores a property value and tells the instrument's viewers to redraw.</summary>
		protected void Set<T>(ref T field, T value)
		{
			field = value;
			Instrument i = this as Instrument ?? Owner;
			if (i != null && i.Changed != null)
				i.Changed(this, EventArgs.Empty);
		}

		/// <summary>Sets the properties named by the attributes of the XML element.</summary>
		public virtual void ReadXml(XmlElement xml)
		{
			foreach (XmlAttribute a in xml.Attributes)
			{
				PropertyInfo p = GetType().GetProperty(a.Name);
				if (p == null || !p.CanWrite)
					continue;
				object value;
				if (p.PropertyType == typeof(Color))
					value = ColorTranslator.FromHtml(a.Value);
				else if (p.PropertyType == typeof(Fill))
					value = new SolidFill(ColorTranslator.FromHtml(a.Value));
				else
					value = TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString(a.Value);
				p.SetValue(this, value, null);
			}
		}

		public abstract void Draw(Graphics g, RectangleF bounds, Scale scale);

		/// <summary>Creates the element named by an XML tag from the types of this namespace.</summary>
		public static Element Create(XmlElement xml)
		{
			Type t = typeof(Element).Assembly.GetType(typeof(Element).Namespace + "." + xml.LocalName);
			if (t == null || !typeof(Element).IsAssignableFrom(t))
				return null;
			Element e = (Element)Activator.CreateInstance(t);
			e.ReadXml(xml);
			return e;
		}
	}

	public class Instrument : Element
	{
		readonly List<Element> elements = new List<Element>();

		Vector size;
		internal EventHandler Changed;

		public Instrument() { Size = new Vector(200, 100); }

		public Vector Size { get { return size; } set { Set(ref size, value); } }
		public IList<Element> Elements { get { return elements; } }

		public override void ReadXml(XmlElement xml)
		{
			base.ReadXml(xml);
			double w, h;
			if (double.TryParse(xml.GetAttribute("Width"), NumberStyles.Float, CultureInfo.InvariantCulture, out w) &&
				double.TryParse(xml.GetAttribute("Height"), NumberStyles.Float, CultureInfo.InvariantCulture, out h))
				Size = new Vector(w, h);
			foreach (XmlNode n in xml.ChildNodes)
			{
				Element e = n is XmlElement ? Create((XmlElement)n) : null;
				if (e != null)
				{
					e.Owner = this;
					elements.Add(e);
				}
			}
		}

		public object GetByName(string name)
		{
			if (Name == name)
				return this;
			return elements.Find(e => e.Name == name);
		}

		public override void Draw(Graphics g, RectangleF bounds, Scale scale)
		{
			// labels stack from the top; scales and sliders share the whole area
			float top = bounds.Top;
			foreach (Element e in elements)
			{
				if (e is Scale)
					scale = (Scale)e;
				if (e is Label)
				{
					e.Draw(g, new RectangleF(bounds.Left, top, bounds.Width, 14), scale);
					top += 14;
				}
				else
					e.Draw(g, bounds, scale);
			}
		}
	}

	public class Scale : Element
	{
		double minimum, maximum = 100;
		Colorizer colorizer;
		public double Minimum { get { return minimum; } set { Set(ref minimum, value); } }
		public double Maximum { get { return maximum; } set { Set(ref maximum, value); } }
		public Colorizer Colorizer { get { return colorizer; } set { Set(ref colorizer, value); } }

		internal float Position(RectangleF bounds, double value)
		{
			double k = Maximum == Minimum ? 0 : (value - Minimum) / (Maximum - Minimum);
			return bounds.Left + 4 + (float)(Math.Max(0, Math.Min(1, k)) * (bounds.Width - 8));
		}

		public override void Draw(Graphics g, RectangleF bounds, Scale scale)
		{
			float y = bounds.Top + bounds.Height / 2;
			float from = Position(bounds, Minimum), to = Position(bounds, Maximum);
			for (int x = (int)from; x < (int)to; x++)
			{
				double v = Minimum + (x - from) / Math.Max(1, to - from) * (Maximum - Minimum);
				using (Pen p = new Pen(Colorizer != null ? Colorizer.GetColor(v) : Color.Gray, 4))
					g.DrawLine(p, x, y - 2, x + 1, y - 2);
			}
			using (Font f = new Font(FontFamily.GenericSansSerif, 7))
			{
				g.DrawString(Minimum.ToString("0.##", CultureInfo.CurrentUICulture), f, Brushes.Black, from, y + 2);
				string max = Maximum.ToString("0.##", CultureInfo.CurrentUICulture);
				g.DrawString(max, f, Brushes.Black, to - g.MeasureString(max, f).Width, y + 2);
			}
		}
	}

	public class Slider : Element
	{
		SmartValue value;
		Fill fill = new SolidFill(Color.Black);
		public SmartValue Value { get { return value; } set { Set(ref this.value, value); } }
		public Fill Fill { get { return fill; } set { Set(ref fill, value); } }

		public override void Draw(Graphics g, RectangleF bounds, Scale scale)
		{
			if (scale == null || double.IsNaN(Value.Value))
				return;
			float x = scale.Position(bounds, Value.Value), y = bounds.Top + bounds.Height / 2 - 4;
			using (Brush b = Fill.CreateBrush(bounds))
				g.FillPolygon(b, new[] { new PointF(x, y), new PointF(x - 5, y - 8), new PointF(x + 5, y - 8) });
		}
	}

	public class Label : Element
	{
		string text;
		Color color = Color.Black;
		public string Text { get { return text; } set { Set(ref text, value); } }
		public Color Color { get { return color; } set { Set(ref color, value); } }

		public override void Draw(Graphics g, RectangleF bounds, Scale scale)
		{
			using (Font f = new Font(FontFamily.GenericSansSerif, 8))
			using (Brush b = new SolidBrush(Color))
				g.DrawString(Text ?? "", f, b, bounds.Left + 2, bounds.Top);
		}
	}
}

namespace PerpetuumSoft.Instrumentation.Model.Drawing
{
	public abstract class Colorizer
	{
		public abstract Color GetColor(double value);
	}

	public class SingleColorColorizer : Colorizer
	{
		public Color Color { get; set; }
		public override Color GetColor(double value) { return Color; }
	}

	/// <summary>Colour sections of the scale: a value takes the colour of the section it lies in.</summary>
	public class SectionsColorizer : Colorizer
	{
		readonly List<KeyValuePair<double, Color>> sections = new List<KeyValuePair<double, Color>>();

		/// <summary>Adds a section that reaches up to the given value.</summary>
		public void AddSection(double upTo, Color color)
		{
			sections.Add(new KeyValuePair<double, Color>(upTo, color));
			sections.Sort((a, b) => a.Key.CompareTo(b.Key));
		}

		public override Color GetColor(double value)
		{
			foreach (KeyValuePair<double, Color> s in sections)
				if (value <= s.Key)
					return s.Value;
			return sections.Count > 0 ? sections[sections.Count - 1].Value : Color.Gray;
		}
	}
}
