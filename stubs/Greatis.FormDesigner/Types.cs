// Stand-in for the Greatis.FormDesigner library: the delegates, event data and enums that the
// display controls view uses with its design surface.
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Greatis.FormDesigner
{
	public enum AlignType { Left, Center, Right, Top, Middle, Bottom }

	public enum ResizeType { Width, Height, Both }

	/// <summary>Properties offered for a component; handlers remove entries from data.</summary>
	public struct FilterEventArgs
	{
		public IDictionary data;
		public bool caching;
	}

	public delegate void FilterEventHandler(IComponent component, ref FilterEventArgs args);

	public delegate IComponent[] CreateComponentsCallback(string format, object serializedData, IDesignerHost host);

	public interface IDesignEvents
	{
		event FilterEventHandler FilterProperties;
	}

	/// <summary>Keeps the designed components of a form; the view only sets its properties.</summary>
	public class Treasury : Component
	{
		public IDesignerHost DesignerHost { get; set; }
		public string LogFile { get; set; }
	}
}
