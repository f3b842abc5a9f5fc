// Stand-in for the JalveVex grid's columns (JalveVex.Windows.Forms.Grids): column types, the
// column collection and a grid's column set with its nested columns. The collection and format
// editors are those of the design library (014), named by string.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using JalveVex.Collections;

namespace JalveVex.Windows.Forms.Grids
{
	public enum ColumnFitMode
	{
		None,
		/// <summary>The grid sizes the column to its header and cells.</summary>
		FillContent,
		/// <summary>The column shares the width left by the others, weighted by its Width.</summary>
		PercentToFit
	}

	public enum EditorStyle
	{
		Default,
		Calendar,
		NumberUpDown
	}

	[Flags]
	public enum ColumnsOptions
	{
		None = 0,
		DrawTextEllipse = 1,
		MouseMove = 2
	}

	[Flags]
	public enum GridOptions
	{
		None = 0,
		Activate = 1,
		ShowMenu = 2,
		ShowHeader = 4,
		AllowColumnResize = 8,
		ShowScrollbars = 16
	}

	[DesignTimeVisible(false), ToolboxItem(false)]
	public class Column : Component
	{
		private string caption = "";
		private string fieldName = "";
		private ColumnFitMode fitMode;
		private int width = 100;
		internal ColumnCollection collection;

		public Column() { }

		public Column(string caption, string fieldName)
		{
			this.caption = caption;
			this.fieldName = fieldName;
		}

		public string Caption { get { return caption; } set { caption = value; Changed(); } }
		public string FieldName { get { return fieldName; } set { fieldName = value; Changed(); } }
		public ColumnFitMode FitMode { get { return fitMode; } set { fitMode = value; Changed(); } }
		public int Width { get { return width; } set { width = value; Changed(); } }
		public EditorStyle EditorStyle { get; set; }

		/// <summary>Width the grid measured; it does not count as a change.</summary>
		internal void SetMeasuredWidth(int value) { width = value; }

		internal virtual string Format(object value)
		{
			return value == null ? "" : value.ToString();
		}

		protected void Changed() { collection?.OnChanged(); }

		public override string ToString() { return caption; }
	}

	public class NumberColumn : Column
	{
		private string formatString;

		public NumberColumn() { }
		public NumberColumn(string caption, string fieldName) : base(caption, fieldName) { }

		/// <summary>Bounds for the editor, of the column's number type.</summary>
		public object MaxValue { get; set; }
		public object MinValue { get; set; }
		public TypeCode NumberType { get; set; } = TypeCode.Int32;
		public ContentAlignment TextAlign { get; set; } = ContentAlignment.MiddleLeft;

		[Editor("JalveVex.Windows.Forms.Design.FormatStringEditor, JalveVex.Windows.Forms.Design", typeof(UITypeEditor))]
		public string FormatString { get { return formatString; } set { formatString = value; Changed(); } }

		internal override string Format(object value)
		{
			IFormattable f = value as IFormattable;
			return (f != null && !string.IsNullOrEmpty(formatString)) ? f.ToString(formatString, null) : base.Format(value);
		}
	}

	public class BooleanColumn : Column
	{
		public BooleanColumn() { }
		public BooleanColumn(string caption, string fieldName) : base(caption, fieldName) { }
	}

	public class DateTimeColumn : Column
	{
		public DateTimeColumn() { }
		public DateTimeColumn(string caption, string fieldName) : base(caption, fieldName) { }
	}

	/// <summary>A column that shows the tree: indentation and an expand mark before the value.</summary>
	[DesignTimeVisible(false)]
	public class HierachyColumn : Column
	{
		public static int ButtonSize = 12;
	}

	/// <summary>The expand column of rows that hold nested lists.</summary>
	[DesignTimeVisible(false)]
	public class NestedHierachyColumn : HierachyColumn
	{
	}

	[DesignTimeVisible(false)]
	public class TreeViewColumn : HierachyColumn
	{
		private bool showCheckBoxes;

		public bool ShowCheckBoxes { get { return showCheckBoxes; } set { showCheckBoxes = value; Changed(); } }
	}

	public class ColumnCollection : EventCollection
	{
		public Column this[int index] { get { return (Column)List[index]; } }

		public int Add(Column column) { return List.Add(column); }

		public void AddRange(ICollection columns)
		{
			SuspendEvents();
			try
			{
				foreach (Column c in columns)
					Add(c);
			}
			finally
			{
				ResumeEvents();
			}
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((Column)value).collection = this;
			base.OnInsertComplete(index, value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((Column)value).collection = null;
			base.OnRemoveComplete(index, value);
		}

		protected override void OnClear()
		{
			foreach (Column c in InnerList)
				c.collection = null;
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Columns
	{
		private readonly FlyGrid owner;
		private readonly ColumnCollection items = new ColumnCollection();
		private Columns nested;

		internal Columns(FlyGrid owner)
		{
			this.owner = owner;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor("JalveVex.Windows.Forms.Design.ColumnCollectionEditor, JalveVex.Windows.Forms.Design", typeof(UITypeEditor))]
		public ColumnCollection Items { get { return items; } }

		public FlyGrid GetOwner() { return owner; }

		public int HeadersHeight { get; set; } = 21;

		public ColumnsOptions Options { get; set; }

		/// <summary>Columns of the rows of a nested list; created on first use.</summary>
		public Columns NestedColumns
		{
			get { return nested ?? (nested = new Columns(owner)); }
		}

		public string NestedDataMember { get; set; }
	}
}
