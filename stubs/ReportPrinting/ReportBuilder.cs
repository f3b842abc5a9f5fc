// Stand-in for the report printing library's ReportBuilder, TextStyle and the sections it adds
// (text blocks and tables from a DataView). Sizes are in inches, font sizes in points, pen widths
// in the page's hundredths of an inch.
using System;
using System.Collections;
using System.Data;
using System.Drawing;

namespace Jalvolio.PowerMap.ReportPrinting
{
	public enum Direction
	{
		Vertical,
		Horizontal
	}

	public enum HorizontalAlignment
	{
		Left,
		Center,
		Right
	}

	public class ReportBuilder
	{
		private ReportDocument document;
		private Pen defaultTablePen = new Pen(Color.Black, 1f);
		private Section currentSection;
		private Table table;
		private Column currentColumn;

		public ReportBuilder(ReportDocument document)
		{
			this.document = document;
		}

		public Pen DefaultTablePen
		{
			get { return defaultTablePen; }
			set { defaultTablePen = value; }
		}

		public Section CurrentSection
		{
			get { return currentSection; }
		}

		public Table Table
		{
			get { return table; }
		}

		public Column CurrentColumn
		{
			get { return currentColumn; }
		}

		public void AddPageHeader(string left, string center, string right)
		{
			document.header = new string[] { left, center, right };
		}

		public void AddPageFooter(string left, string center, string right)
		{
			document.footer = new string[] { left, center, right };
		}

		public void AddPageHeaderLine()
		{
			document.headerLine = true;
		}

		public void AddPageFooterLine()
		{
			document.footerLine = true;
		}

		/// <summary>
		/// Sections always flow down the page, one after the other.
		/// </summary>
		public void StartLinearLayout(Direction direction)
		{
		}

		/// <summary>
		/// Like StartLinearLayout, this does nothing in this stub, unlike the library, where the
		/// sections added between the two calls form one layout and a horizontal direction places
		/// them side by side.
		/// </summary>
		public void FinishLinearLayout()
		{
		}

		public void AddText(string text)
		{
			AddText(text, TextStyle.Normal);
		}

		public void AddText(string text, TextStyle style)
		{
			Add(new TextSection(text, style));
		}

		public void AddTable(DataView dataView, bool showHeaderRow)
		{
			AddTable(dataView, showHeaderRow, 0f);
		}

		/// <summary>
		/// With a percentage the column widths are weights that share that part of the width;
		/// without one they are widths in inches.
		/// </summary>
		public void AddTable(DataView dataView, bool showHeaderRow, float percentWidth)
		{
			table = new Table(dataView, percentWidth, defaultTablePen);
			table.SuppressHeaderRow = !showHeaderRow;
			Add(table);
		}

		/// <summary>
		/// autoSizeWidth is ignored in this stub, so the column always keeps the given width,
		/// unlike the library, where true lets the column size itself to its contents.
		/// </summary>
		public void AddColumn(string field, string headerText, float width, bool autoSizeWidth, bool wrapText, HorizontalAlignment alignment)
		{
			currentColumn = new Column(field, headerText, width, wrapText, alignment);
			table.columns.Add(currentColumn);
		}

		private void Add(Section section)
		{
			currentSection = section;
			document.sections.Add(section);
		}
	}

	public abstract class Section
	{
		private float marginLeft;

		public float MarginLeft
		{
			get { return marginLeft; }
			set { marginLeft = value; }
		}

		/// <summary>
		/// Draws from y on and moves y down. Returns false when the rest has to go on the next page;
		/// row tells how far the section got.
		/// </summary>
		internal abstract bool Print(Graphics g, float x, ref float y, float width, float bottom, bool pageTop, ref int row);
	}

	internal class TextSection : Section
	{
		private string text;
		private TextStyle style;

		internal TextSection(string text, TextStyle style)
		{
			this.text = text;
			this.style = style;
		}

		internal override bool Print(Graphics g, float x, ref float y, float width, float bottom, bool pageTop, ref int row)
		{
			Font font = style.GetFont();
			// A trailing line break ends the last line, so "\n" is one empty line.
			string body = text.EndsWith("\n") ? text.Substring(0, text.Length - 1) : text;
			StringFormat sf = style.GetFormat();
			float w = Math.Max(10f, width - (style.MarginNear + style.MarginFar) * ReportDocument.Unit);
			float h = Math.Max(font.GetHeight(g), g.MeasureString(body.Length == 0 ? " " : body, font, new SizeF(w, 1000f), sf).Height);
			if (y + h > bottom && !pageTop)
				return false;
			g.DrawString(body, font, Brushes.Black, new RectangleF(x + style.MarginNear * ReportDocument.Unit, y, w, h), sf);
			y += h;
			return true;
		}
	}

	public class Column
	{
		internal string field, headerText;
		internal float width;
		internal bool wrapText;
		internal HorizontalAlignment alignment;
		private TextStyle headerTextStyle;

		internal Column(string field, string headerText, float width, bool wrapText, HorizontalAlignment alignment)
		{
			this.field = field;
			this.headerText = headerText;
			this.width = width;
			this.wrapText = wrapText;
			this.alignment = alignment;
		}

		public TextStyle HeaderTextStyle
		{
			get { return headerTextStyle; }
			set { headerTextStyle = value; }
		}
	}

	public class Table : Section
	{
		internal ArrayList columns = new ArrayList();
		private DataView dataView;
		private float percentWidth;
		private Pen pen;
		private bool suppressHeaderRow;
		private Pen innerPenHeaderBottom;

		internal Table(DataView dataView, float percentWidth, Pen pen)
		{
			this.dataView = dataView;
			this.percentWidth = percentWidth;
			this.pen = pen;
		}

		public bool SuppressHeaderRow
		{
			get { return suppressHeaderRow; }
			set { suppressHeaderRow = value; }
		}

		public Pen InnerPenHeaderBottom
		{
			get { return innerPenHeaderBottom; }
			set { innerPenHeaderBottom = value; }
		}

		/// <summary>
		/// The header row is repeated on each page the table covers.
		/// </summary>
		internal override bool Print(Graphics g, float x, ref float y, float width, float bottom, bool pageTop, ref int row)
		{
			float[] widths = new float[columns.Count];
			float sum = 0;
			foreach (Column c in columns)
				sum += c.width;
			for (int i = 0; i < widths.Length; i++)
			{
				Column c = (Column)columns[i];
				widths[i] = percentWidth > 0 && sum > 0 ? c.width / sum * width * percentWidth / 100f : c.width * ReportDocument.Unit;
			}
			float top = y;
			bool first = true;
			if (!suppressHeaderRow)
			{
				string[] cells = new string[columns.Count];
				TextStyle[] styles = new TextStyle[columns.Count];
				for (int i = 0; i < cells.Length; i++)
				{
					cells[i] = ((Column)columns[i]).headerText;
					styles[i] = ((Column)columns[i]).HeaderTextStyle;
				}
				if (!PrintRow(g, x, ref y, widths, bottom, pageTop, cells, styles))
					return false;
				first = false;
				if (innerPenHeaderBottom != null)
					g.DrawLine(innerPenHeaderBottom, x, y, x + Total(widths), y);
			}
			for (; row < dataView.Count; row++)
			{
				string[] cells = new string[columns.Count];
				for (int i = 0; i < cells.Length; i++)
				{
					object v = dataView[row][((Column)columns[i]).field];
					cells[i] = v == null || v == DBNull.Value ? "" : v.ToString();
				}
				if (!PrintRow(g, x, ref y, widths, bottom, pageTop && first, cells, new TextStyle[cells.Length]))
				{
					Frame(g, x, top, widths, y);
					return false;
				}
				first = false;
			}
			Frame(g, x, top, widths, y);
			return true;
		}

		private bool PrintRow(Graphics g, float x, ref float y, float[] widths, float bottom, bool pageTop, string[] cells, TextStyle[] styles)
		{
			float h = 0;
			Font[] fonts = new Font[cells.Length];
			StringFormat[] formats = new StringFormat[cells.Length];
			float[] near = new float[cells.Length], inner = new float[cells.Length];
			for (int i = 0; i < cells.Length; i++)
			{
				Column c = (Column)columns[i];
				TextStyle style = styles[i] != null ? styles[i] : TextStyle.Normal;
				fonts[i] = style.GetFont();
				formats[i] = style.GetFormat();
				near[i] = style.MarginNear * ReportDocument.Unit;
				inner[i] = Math.Max(5f, widths[i] - (style.MarginNear + style.MarginFar) * ReportDocument.Unit);
				if (styles[i] == null)
					formats[i].Alignment = c.alignment == HorizontalAlignment.Left ? StringAlignment.Near
						: c.alignment == HorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Far;
				if (!c.wrapText)
					formats[i].FormatFlags |= StringFormatFlags.NoWrap;
				h = Math.Max(h, g.MeasureString(cells[i].Length == 0 ? " " : cells[i], fonts[i], new SizeF(inner[i], 1000f), formats[i]).Height);
			}
			if (y + h > bottom && !pageTop)
				return false;
			float cx = x;
			for (int i = 0; i < cells.Length; i++)
			{
				g.DrawString(cells[i], fonts[i], Brushes.Black, new RectangleF(cx + near[i], y, inner[i], h), formats[i]);
				cx += widths[i];
			}
			y += h;
			if (pen != null)
				g.DrawLine(pen, x, y, x + Total(widths), y);
			return true;
		}

		private void Frame(Graphics g, float x, float top, float[] widths, float y)
		{
			if (pen == null || y <= top)
				return;
			g.DrawLine(pen, x, top, x + Total(widths), top);
			float cx = x;
			g.DrawLine(pen, cx, top, cx, y);
			foreach (float w in widths)
			{
				cx += w;
				g.DrawLine(pen, cx, top, cx, y);
			}
		}

		private static float Total(float[] widths)
		{
			float t = 0;
			foreach (float w in widths)
				t += w;
			return t;
		}
	}

	/// <summary>
	/// A style takes every value it does not set from the style it was made from. Normal and
	/// Heading1 are shared; ResetStyles puts them back to their defaults.
	/// </summary>
	public class TextStyle
	{
		private static TextStyle normal, heading1;
		private TextStyle baseStyle;
		private float? size, marginNear, marginFar;
		private float sizeDelta;
		private FontFamily fontFamily;
		private bool? bold;
		private StringAlignment? stringAlignment;

		static TextStyle()
		{
			ResetStyles();
		}

		public TextStyle(TextStyle baseStyle)
		{
			this.baseStyle = baseStyle;
		}

		public static void ResetStyles()
		{
			normal = new TextStyle(null);
			heading1 = new TextStyle(normal);
			heading1.Bold = true;
			heading1.SizeDelta = 4;
		}

		public static TextStyle Normal
		{
			get { return normal; }
		}

		public static TextStyle Heading1
		{
			get { return heading1; }
		}

		public float Size
		{
			get { return (size ?? (baseStyle != null ? baseStyle.Size : 10f)) + sizeDelta; }
			set { size = value; sizeDelta = 0; }
		}

		public float SizeDelta
		{
			get { return sizeDelta; }
			set { sizeDelta = value; }
		}

		public FontFamily FontFamily
		{
			get { return fontFamily ?? (baseStyle != null ? baseStyle.FontFamily : FontFamily.GenericSansSerif); }
			set { fontFamily = value; }
		}

		public bool Bold
		{
			get { return bold ?? (baseStyle != null && baseStyle.Bold); }
			set { bold = value; }
		}

		public float MarginNear
		{
			get { return marginNear ?? (baseStyle != null ? baseStyle.MarginNear : 0f); }
			set { marginNear = value; }
		}

		public float MarginFar
		{
			get { return marginFar ?? (baseStyle != null ? baseStyle.MarginFar : 0f); }
			set { marginFar = value; }
		}

		public StringAlignment StringAlignment
		{
			get { return stringAlignment ?? (baseStyle != null ? baseStyle.StringAlignment : StringAlignment.Near); }
			set { stringAlignment = value; }
		}

		internal Font GetFont()
		{
			return new Font(FontFamily, Size, Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
		}

		internal StringFormat GetFormat()
		{
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment;
			return sf;
		}
	}
}
