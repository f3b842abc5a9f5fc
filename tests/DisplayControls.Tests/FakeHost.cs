using System.Collections.Generic;
using System.Windows.Forms;
using qualelia.Client.Data;
using qualelia.Client.View;

// The plugin keeps its host in a static field, so the tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DisplayControls.Tests
{
    /// <summary>Test double for the client: a host whose data provider knows every id.</summary>
    class FakeHost : IViewHost, IDataProvider
    {
        public readonly List<string> References = new List<string>();
        public IDataProvider DataProvider { get { return this; } }
        public ImageList GetChannelImageList() { return new ImageList(); }
        public string GetChannelIdFromClipboard(IDataObject dataObject) { return null; }
        public void Style(object control) { }
        public string HelpNamespace { get { return null; } }

        public IChannelInfo[] AddReferences(string[] ids)
        {
            References.AddRange(ids);
            IChannelInfo[] infos = new IChannelInfo[ids.Length];
            for (int i = 0; i < ids.Length; i++)
                infos[i] = new Info(ids[i]);
            return infos;
        }
        public void RemoveReferences(string[] ids) { foreach (string id in ids) References.Remove(id); }
        public bool IsDigital(string id) { return false; }

        class Info : IChannelInfo
        {
            public Info(string id) { Id = id; }
            public string Id { get; private set; }
            public IChannel Channel { get { return null; } }
            public bool Valid { get; set; } = true;
            public IChannelData Data { get { return null; } }
            public IChannelData CloneData() { return null; }
        }
    }
}
