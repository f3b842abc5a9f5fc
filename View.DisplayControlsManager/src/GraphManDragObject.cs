using System;
using System.Windows.Forms;
using DisplayControlsLocalization = qualelia.Client.DisplayControls.Properties.Resources;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// A class to encapsulate dragging various objects to and from forms. This is required
    /// to support drag & drop not only between GraphMan instances, but also from/to the
    /// Workbench, which is heterogeneous.
    /// </summary>
    public class GraphManDragObject : IDisposable
    {
        #region Dispose stuff ...

        /// <summary>
        /// create stand alone drag object for a channel
        /// </summary>
        /// <param name="obj"></param>
        public GraphManDragObject(IDragDropObject obj)
        {
            dragObject = obj;
        }

        /// <summary>
        /// Only a single-channel drag becomes a ChannelRef; null or several ids leave DragObject
        /// null, which callers must check.
        /// </summary>
        private GraphManDragObject(qualelia.Client.View.ChannelDragObject channelDrag)
        {
            if (channelDrag == null) return;

            if (channelDrag.Ids.Length == 1)
            {   // Simple case, one channel dragged into GraphMan: create a ChannelRef
                dragObject = new ChannelRef(channelDrag.Ids[0]);
            }
        }

        private IDragDropObject dragObject;
        public IDragDropObject DragObject
        {
            get { return dragObject; }
            set { dragObject = value; }
        }

        /// <summary>
        /// Extract and if possible convert a GraphManDragObject out of the arguments supplied
        /// by the IDataObject and an extra bool flag indicating whether isGraphMan was the
        /// GraphMan instance involved in the drag operation.
        /// </summary>
        /// <param name="dataObject"></param>
        /// <param name="isGraphMan"></param>
        /// <returns></returns>
        public static GraphManDragObject ExtractDragObjectFromClipboard(IDataObject dataObject, bool isGraphMan)
        {
            GraphManDragObject result = null;

            if (dataObject != null)
            {
                if (dataObject.GetDataPresent(typeof(qualelia.Client.View.ChannelDragObject).ToString()))
                {   // workbench drag object ...
                    var channelDrag = (qualelia.Client.View.ChannelDragObject)dataObject.GetData(typeof(qualelia.Client.View.ChannelDragObject).ToString());
                    result = new GraphManDragObject(channelDrag);
                }
                else
                {   // a TreeNodeData (e.g. analysis files): the host reads its channel id
                    string s = GraphManViewPlugin.Host.GetChannelIdFromClipboard(dataObject);
                    if (s != null && s.Length > 0)
                        result = new GraphManDragObject(new ChannelRef(s));
                }
            }

            return result;
        }

        /// <summary>
        /// return true only if dataObject can be converted into a GraphManDragObject
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        public static bool IsDragObjectSupported(IDataObject dataObject)
        {
            if (dataObject != null)
            {   // if we support GraphManDragOBJECT or ChannelDragOBJECT we're done ...
                if (dataObject.GetDataPresent("qualelia.Client.GraphMan.GraphManDragObject") ||
                    dataObject.GetDataPresent(typeof(qualelia.Client.View.ChannelDragObject).ToString()))
                {
                    return true;
                }
                else
                {   // maybe it's a TreeNodeData (e.g. analysis files), try to extract id
                    // Fallback asks the host to read a channel id; an empty id counts as not
                    // supported.
                    string s = GraphManViewPlugin.Host.GetChannelIdFromClipboard(dataObject);
                    if (s != null && s.Length > 0)
                        return true;
                }
            }

            return false;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposing only drops the reference to the wrapped object; it is not disposed here.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                dragObject = null;
            }
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
