using qualelia.Client.Data;

namespace qualelia.Client.View
{
    /// <summary>
    /// Host that the view plugins see while the client shows a PDA server's live data. It is the
    /// data file host with the PDA server's channel tree; IViewHost2 is named again so that the
    /// plugins reach the CreateChannelTree below.
    /// </summary>
    internal class qualeliaPdaViewHost : qualeliaFilesViewHost, IViewHost2
    {
        public qualeliaPdaViewHost(GlobalDataStore gds)
            : base(gds)
        {
        }

        public new IChannelTree CreateChannelTree()
        {
            return new qualeliaPdaViewChannelTree();
        }
    }
}
