using System;
using System.Collections.Generic;
using qualelia.Client.Data;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;

namespace qualelia.Client.View
{
    /// <summary>
    /// Host that the view plugins see while the client shows a PDA server's live data.
    /// </summary>
    internal class qualeliaPdaViewHost : IViewHost2
    {
        private GlobalDataStore dataStore;

        public qualeliaPdaViewHost(GlobalDataStore gds)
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
            return new qualeliaPdaViewChannelTree();
        }
    }
}
