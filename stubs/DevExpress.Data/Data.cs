// Stand-in for the DevExpress.Data library: the sort order of a grid column.
namespace DevExpress.Data
{
	public enum ColumnSortOrder { None, Ascending, Descending }
}
