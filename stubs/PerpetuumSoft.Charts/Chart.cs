// Stand-in for the PerpetuumSoft.Charts library: a chart read from XML. The root <Chart> holds
// <Parameter ElementName= Name= PropertyName=/> entries, an <Instrument> and optional <ChartArea>
// elements; an attribute MeasureUnitK gives the model units per pixel.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using PerpetuumSoft.Instrumentation.Model;

namespace PerpetuumSoft.Charts
{
	public class Parameter
	{
		public string ElementName { get; set; }
		public string Name { get; set; }
		public string PropertyName { get; set; }
	}

	public class MeasureUnit
	{
		public MeasureUnit(double k) { K = k; }
		public double K { get; private set; }
	}

	/// <summary>Plot area of a data chart.</summary>
	public class ChartArea
	{
		public string Name { get; set; }
	}

	public struct SeriesValue
	{
		public SeriesValue(double x, double y) { X = x; Y = y; }
		public double X { get; set; }
		public double Y { get; set; }
	}

	public class SeriesValueCollection : Collection<SeriesValue>
	{
	}

	public class Chart
	{
		readonly List<object> elements = new List<object>();
		readonly List<Parameter> parameters = new List<Parameter>();

		public Chart()
		{
			Instrument = new Instrument();
			MeasureUnit = new MeasureUnit(1);
		}

		public List<object> Elements { get { return elements; } }
		public List<Parameter> Parameters { get { return parameters; } }
		Instrument instrument;
		public Instrument Instrument
		{
			get { return instrument; }
			private set
			{
				instrument = value;
				instrument.Changed += delegate { Invalidate(); };
			}
		}
		public MeasureUnit MeasureUnit { get; private set; }
		public event PerpetuumSoft.Framework.Model.MouseEventHandler MouseDown;
		internal event EventHandler Invalidated;

		public static Chart Load(string xml)
		{
			Chart chart = new Chart();
			if (string.IsNullOrEmpty(xml))
				return chart;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			double k;
			if (double.TryParse(doc.DocumentElement.GetAttribute("MeasureUnitK"), NumberStyles.Float, CultureInfo.InvariantCulture, out k))
				chart.MeasureUnit = new MeasureUnit(k);
			foreach (XmlNode n in doc.DocumentElement.ChildNodes)
			{
				XmlElement e = n as XmlElement;
				if (e == null)
					continue;
				if (e.LocalName == "Parameter")
					chart.parameters.Add(new Parameter { ElementName = e.GetAttribute("ElementName"), Name = e.GetAttribute("Name"), PropertyName = e.GetAttribute("PropertyName") });
				else if (e.LocalName == "ChartArea")
					chart.elements.Add(new ChartArea { Name = e.GetAttribute("Name") });
				else if (e.LocalName == "Instrument")
				{
					chart.Instrument = new Instrument();
					chart.Instrument.ReadXml(e);
					chart.elements.Add(chart.Instrument);
				}
			}
			return chart;
		}

		/// <summary>An element of the chart or of its instrument by name; null when there is none.</summary>
		public object GetByName(string name)
		{
			foreach (object o in elements)
				if (o is ChartArea && ((ChartArea)o).Name == name)
					return o;
			return Instrument.GetByName(name);
		}

		public void Invalidate()
		{
			if (Invalidated != null)
				Invalidated(this, EventArgs.Empty);
		}

		internal void OnMouseDown(MouseEventArgs e)
		{
			if (MouseDown != null)
				MouseDown(this, new PerpetuumSoft.Framework.Model.MouseArguments(e.Button, e.Clicks, e.Delta));
		}
	}
}
