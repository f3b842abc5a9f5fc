/*
 * Supplies the view layer's services for a files-type server. It exposes the shared
 * GlobalDataStore as the data provider, uses the common signal-tree image list, creates the
 * matching channel tree and styles tab controls through Mainfrm; it returns no help namespace.
 */
using System;
using System.Collections.Generic;
using qualelia.Client.Data;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;

namespace qualelia.Client.View
{
    internal class qualeliaFilesViewHost : IViewHost2
    {
        private GlobalDataStore dataStore;

        public qualeliaFilesViewHost(GlobalDataStore gds)
        {
            dataStore = gds;
        }

        public qualelia.Client.Data.IDataProvider DataProvider
        {
            get { return dataStore; }
        }

        public ImageList GetChannelImageList()
        {
            return qualelia.IoConfiguration.SignalTreeImageList.List;
        }

        public string GetChannelIdFromClipboard(IDataObject dataObject)
        {
            // A drag may carry several ids, but only the first is returned; the result is null
            // when the format is missing or the id array is empty.
            if (dataObject.GetDataPresent("qualelia.Client.View.ChannelDragObject"))
            {
                ChannelDragObject data = (ChannelDragObject)dataObject.GetData("qualelia.Client.View.ChannelDragObject");
                if (data.Ids.Length > 0)
                {
                    return data.Ids[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Controls that are not DotNetMagic TabControls are ignored.
        /// </summary>
        public void Style(Object control)
        {
            Crownwood.DotNetMagic.Controls.TabControl tc = control as Crownwood.DotNetMagic.Controls.TabControl;
            if (tc != null) Mainfrm.Style(tc);
        }

        public string HelpNamespace
        {
            get
            {
                return null;
            }
        }

        public IChannelTree CreateChannelTree()
        {
            return new qualeliaFilesViewChannelTree();
        }
    }
}
