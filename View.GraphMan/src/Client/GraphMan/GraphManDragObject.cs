/*
 * Wraps one drag-and-drop item and rebuilds it from clipboard or drag data.
 * ExtractDragObjectFromClipboard tries three formats in a fixed order: a stored
 * GraphManDragObject, then channel drag data, then a channel id string read through the plugin
 * host. IsDragObjectSupported runs the same three checks without building anything.
 * CurrentGraphManager reports the manager that owns the wrapped item, if it has one.
 */
using System.Windows.Forms;

using qualelia.Client.GraphMan.Interfaces;

using qualelia.Client.GraphMan.Utility;

namespace qualelia.Client.GraphMan
{
	/// <summary>
	/// This is a wrapper class containing general IDragDropObjects.
	/// </summary>
    internal class GraphManDragObject
	{
		/// <summary>
		/// The wrapped item, set only by the constructors; it stays null if the public constructor
		/// is given null.
		/// </summary>
		public IDragDropObject DragObject = null; 

		public GraphManDragObject(IDragDropObject obj)
		{
			DragObject = obj;
		}

        /// <summary>
        /// A single id becomes one ChannelRef, and any other count becomes a SignalIdDragList in id
        /// order. For example, three ids give a list of three, and zero ids give an empty list.
        /// </summary>
        private GraphManDragObject(qualelia.Client.View.ChannelDragObject channelDrag, bool isGraphMan)
        {
            if (channelDrag.Ids.Length == 1)
            {
                DragObject = new ChannelRef(channelDrag.Ids[0], isGraphMan);
            }
            else
            {
                SignalIdDragList list = new SignalIdDragList(isGraphMan);
                for (int i = 0; i < channelDrag.Ids.Length; ++i)
                    list.Add(channelDrag.Ids[i]);

                DragObject = list;
            }
        }

        /// <summary>
        /// Extracts an IDragDropObject from the Clipboard IDataObject
        /// Returns null if no such GraphMan object is there
        /// </summary>
        /// <param name="dataObject">Clipboard</param>
        /// <param name="isGraphMan">true, if it is for GraphMan; false, if for ToolMan</param>
        /// <returns>GraphMan drag object</returns>
        public static GraphManDragObject ExtractDragObjectFromClipboard(IDataObject dataObject, bool isGraphMan)
        {
            GraphManDragObject dragObject = null;
            // Native GraphManDragObject data wins over channel drag data, which wins over the
            // string fallback. If none is found, the method returns null.
            if (dataObject.GetDataPresent(typeof(GraphManDragObject).FullName))
            {
                dragObject = (GraphManDragObject)dataObject.GetData(typeof(GraphManDragObject).FullName);
            }
            else if (dataObject.GetDataPresent(typeof(qualelia.Client.View.ChannelDragObject).FullName))
            {
                qualelia.Client.View.ChannelDragObject objs = (qualelia.Client.View.ChannelDragObject)
                    dataObject.GetData(typeof(qualelia.Client.View.ChannelDragObject).FullName);

                dragObject = new GraphManDragObject(objs, isGraphMan);
            }
            else
            {
                //try channel string
                string channelId = GraphManViewPlugin.Host.GetChannelIdFromClipboard(dataObject);
                // A null or empty id leaves dragObject null, so the caller gets null.
                if (channelId != null && channelId.Length > 0)
                {
                    dragObject = new GraphManDragObject(new ChannelRef(channelId, isGraphMan));

                }
            }
            return dragObject;
        }

        public static bool IsDragObjectSupported(IDataObject dataObject)
        {
            // These checks match the extraction order, but no object is deserialized or built.
            if (dataObject.GetDataPresent(typeof(GraphManDragObject).FullName)
                || dataObject.GetDataPresent(typeof(qualelia.Client.View.ChannelDragObject).FullName))
            {
                return true;
            }
            //try channel string
            string channelId = GraphManViewPlugin.Host.GetChannelIdFromClipboard(dataObject);
            return (channelId != null && channelId.Length > 0);
        }

        public IBaseManager CurrentGraphManager
        {
            get
            {
                // A ChannelRef with no y axis yields null, and any type other than ChannelRef,
                // YAxis or Graph also yields null.
                if (DragObject is ChannelRef)
                {
                    ChannelRef channel = (ChannelRef)DragObject;
                    if (channel.yAxis != null)
                    {
                        return channel.yAxis.manager;
                    }
                    else
                        return null;
                }
                if (DragObject is YAxis)
                {
                    YAxis axis = (YAxis)DragObject;
                    return axis.manager;
                }
                else if (DragObject is Graph)
                {
                    Graph graph = (Graph)DragObject;
                    return graph.manager;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
