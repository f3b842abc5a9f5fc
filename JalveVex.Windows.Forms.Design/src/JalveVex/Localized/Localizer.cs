/*
 * Groups the texts used by the grid designers and the column dialog. The two nested classes expose
 * static readonly strings. The dialog texts instead live on one shared instance reached through a
 * static field, so their values are read as instance fields of that object.
 */
using System;

namespace JalveVex.Localized
{
	/// <summary>
	/// Texts of the FlyGrid designers.
	/// </summary>
	internal sealed class Localizer
	{
		internal sealed class ColumnDesigner
		{
			public static readonly string VerbAddColumns = "Add columns";
			public static readonly string VerbRemoveColumns = "Remove columns";
			public static readonly string VerbFitColumns = "Fit columns";
			/// <summary>
			/// These are standard .NET numeric format strings. For example, 1234.567 formats as
			/// "1,234.57" under N2 with invariant culture, and G7 keeps at most seven significant
			/// digits.
			/// </summary>
			public static readonly string FormatForDoubleTypes = "N2";
			public static readonly string FormatForSingleTypes = "G7";
		}

		internal sealed class FlyGridDesigner
		{
			/// <summary>{0}: MainPropertyCount or NestedPropertyCount, {1}: the count.</summary>
			public static readonly string DescriptorCount = "{0}: {1}";
			public static readonly string MainPropertyCount = "List properties";
			public static readonly string NestedPropertyCount = "Nested list properties";
			public static readonly string AddingNestedColumn = "Adding a nested column.";
			public static readonly string CreatingNestedColumn = "Creating the nested columns.";
			public static readonly string CreatedNestedColumn = "Nested columns created.";
			public static readonly string OneNestedProperty = "One nested list property.";
			public static readonly string Properties = "Properties: ";
			public static readonly string CreateEnd = "Nested columns filled.";
		}

		/// <summary>
		/// A field, not a nested class: one of its texts has the dialog's own name.
		/// </summary>
		public static readonly ColumnSelectionDlgTexts ColumnSelectionDlg = new ColumnSelectionDlgTexts();

		/// <summary>
		/// ListPickerDialog reads buttonOK from this instance as a control name and OK as its
		/// button text.
		/// </summary>
		internal sealed class ColumnSelectionDlgTexts
		{
			public readonly string columnList = "columnList";
			public readonly string buttonOK = "buttonOK";
			public readonly string OK = "OK";
			public readonly string buttonAdd = "buttonAdd";
			public readonly string Add = "Add";
			public readonly string ColumnSelectionDlg = "ColumnSelectionDlg";
			public readonly string Columns = "Columns";
			public readonly string Column = "Column";
		}
	}
}
