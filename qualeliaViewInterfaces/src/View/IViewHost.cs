using System.Windows.Forms;
using qualelia.Client.Data;

namespace qualelia.Client.View
{
    public interface IViewHost
    {
        IDataProvider DataProvider { get; }
        ImageList GetChannelImageList();

        /// <summary>
        /// Converts dropped or pasted data, such as a ChannelDragObject, to a channel id.
        /// </summary>
        string GetChannelIdFromClipboard(IDataObject dataObject);

        /// <summary>
        /// Style the given control so its size is compatible with a possible
        /// reduced font size.
        /// </summary>
        /// <param name="control"></param>
        void Style(object control);

        string HelpNamespace { get; }
    }

    /// <summary>
    /// Extended host that can make channel trees for views and settings pages.
    /// </summary>
    public interface IViewHost2 : IViewHost
    {
        IChannelTree CreateChannelTree();
    }
}
