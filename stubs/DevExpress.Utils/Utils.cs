// Stand-in for the DevExpress.Utils library: display formats, cell appearance and the
// look-and-feel switch of the editors and the grid.
using System;
using System.ComponentModel;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { Default, True, False }
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
	public enum WordWrap { Default, Wrap, NoWrap }

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FormatInfo
	{
		public string FormatString { get; set; } = "";
		public FormatType FormatType { get; set; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AppearanceOptions
	{
		public bool UseTextOptions { get; set; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TextOptions
	{
		public Trimming Trimming { get; set; }
		public WordWrap WordWrap { get; set; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AppearanceObject
	{
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
	}
}

namespace DevExpress.LookAndFeel
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class UserLookAndFeel
	{
		public bool UseWindowsXPTheme { get; set; }
	}
}
