// Stand-in for the PerpetuumSoft.Charts library: the viewer controls that open a chart from a file
// or from its XML text and show its instrument; RunDesigner edits the elements in a property grid.
using System;
using System.IO;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;

namespace PerpetuumSoft.Charts.Windows.Forms
{
	public class ChartViewer : InstrumentViewer
	{
		Chart chart;
		string chartStream = "";

		public ChartViewer() { Chart = new Chart(); }

		public Chart Chart
		{
			get { return chart; }
			private set
			{
				if (chart != null)
					chart.Invalidated -= ChartInvalidated;
				chart = value;
				chart.Invalidated += ChartInvalidated;
				Invalidate();
			}
		}

		/// <summary>The chart as XML text.</summary>
		public string ChartStream
		{
			get { return chartStream; }
			set { chartStream = value ?? ""; Chart = Chart.Load(chartStream); }
		}

		public string StringRegKey { get; set; }

		protected override Instrument ShownInstrument { get { return chart.Instrument; } }

		public void OpenChart(string fileName)
		{
			ChartStream = File.ReadAllText(fileName);
		}

		void ChartInvalidated(object sender, EventArgs e) { Invalidate(); }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			chart.OnMouseDown(e);
		}

		public void RunDesigner()
		{
			using (Form f = new Form())
			{
				ListBox list = new ListBox { Dock = DockStyle.Left };
				PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
				foreach (Element e in chart.Instrument.Elements)
					list.Items.Add(e.Name ?? e.GetType().Name);
				list.SelectedIndexChanged += delegate { grid.SelectedObject = list.SelectedIndex < 0 ? null : chart.Instrument.Elements[list.SelectedIndex]; };
				grid.PropertyValueChanged += delegate { Invalidate(); };
				f.Controls.Add(grid);
				f.Controls.Add(list);
				f.Text = "Chart";
				f.ShowDialog(this);
			}
		}
	}

	public class DashboardViewer : ChartViewer
	{
		public bool ToolBarVisible { get; set; }
	}
}
