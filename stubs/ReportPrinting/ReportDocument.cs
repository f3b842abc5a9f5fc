// Stand-in for the report printing library that PowerMap's network report is built with
// (ReportDocument, IReportMaker). The document asks its maker for the content at BeginPrint and
// lays the sections out page by page on the PrintDocument, with page header and footer.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;

namespace Jalvolio.PowerMap.ReportPrinting
{
	public interface IReportMaker
	{
		void MakeDocument(ReportDocument reportDocument);
	}

	public class ReportDocument : PrintDocument
	{
		private IReportMaker reportMaker;
		internal string[] header, footer;
		internal bool headerLine, footerLine;
		internal ArrayList sections = new ArrayList();
		private int section, row, page;
		internal const float Unit = 100f;

		public IReportMaker ReportMaker
		{
			get { return reportMaker; }
			set { reportMaker = value; }
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			header = footer = null;
			headerLine = footerLine = false;
			sections.Clear();
			section = row = page = 0;
			if (reportMaker != null)
			{
				reportMaker.MakeDocument(this);
			}
		}

		/// <summary>
		/// Sizes set by the maker are in inches; the page is drawn in the printer's hundredths of an
		/// inch (Unit per inch). Sections flow down the page; a table that does not fit goes on over the
		/// next pages row by row, a text block that does not fit starts a new page.
		/// </summary>
		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			Graphics g = e.Graphics;
			page++;
			RectangleF area = new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top,
				e.MarginBounds.Width, e.MarginBounds.Height);
			Font font = TextStyle.Normal.GetFont();
			float top = area.Top, bottom = area.Bottom;
			if (header != null)
			{
				top += DrawBand(g, header, area.Left, area.Top, area.Width, font) + 5f;
				if (headerLine)
					g.DrawLine(Pens.Black, area.Left, top, area.Right, top);
				top += 10f;
			}
			if (footer != null)
			{
				float h = font.GetHeight(g);
				bottom -= h;
				DrawBand(g, footer, area.Left, bottom, area.Width, font);
				bottom -= 5f;
				if (footerLine)
					g.DrawLine(Pens.Black, area.Left, bottom, area.Right, bottom);
				bottom -= 10f;
			}
			float y = top;
			while (section < sections.Count)
			{
				Section s = (Section)sections[section];
				float x = area.Left + s.MarginLeft * Unit;
				float width = area.Width - s.MarginLeft * Unit;
				bool done = s.Print(g, x, ref y, width, bottom, y == top, ref row);
				if (!done)
				{
					e.HasMorePages = true;
					return;
				}
				section++;
				row = 0;
			}
			e.HasMorePages = false;
		}

		private float DrawBand(Graphics g, string[] texts, float x, float y, float width, Font font)
		{
			StringAlignment[] align = { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
			float h = font.GetHeight(g);
			for (int i = 0; i < 3; i++)
			{
				if (texts[i] == null || texts[i].Length == 0)
					continue;
				StringFormat sf = new StringFormat();
				sf.Alignment = align[i];
				sf.FormatFlags = StringFormatFlags.NoClip;
				g.DrawString(texts[i].Replace("%p", page.ToString()), font, Brushes.Black, new RectangleF(x, y, width, h), sf);
			}
			return h;
		}
	}
}
