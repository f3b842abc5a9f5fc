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
        /// <summary>The newest sample of every channel; NaN: the channels have no data.</summary>
        public float Value = float.NaN;
        public IDataProvider DataProvider { get { return this; } }
        public ImageList GetChannelImageList() { return new ImageList(); }
        /// <summary>A tree node's drag data carries its channel id as text here.</summary>
        public string GetChannelIdFromClipboard(IDataObject dataObject) { return dataObject.GetData(DataFormats.Text) as string; }
        public void Style(object control) { }
        public string HelpNamespace { get { return null; } }

        public IChannelInfo[] AddReferences(string[] ids)
        {
            References.AddRange(ids);
            IChannelInfo[] infos = new IChannelInfo[ids.Length];
            for (int i = 0; i < ids.Length; i++)
                infos[i] = new Info(ids[i], this);
            return infos;
        }
        public void RemoveReferences(string[] ids) { foreach (string id in ids) References.Remove(id); }
        public bool IsDigital(string id) { return false; }

        class Info : IChannelInfo, IChannelData
        {
            readonly FakeHost host;
            public Info(string id, FakeHost host) { Id = id; this.host = host; }
            public string Id { get; private set; }
            public IChannel Channel { get { return null; } }
            public bool Valid { get; set; } = true;
            public IChannelData Data { get { return float.IsNaN(host.Value) ? null : this; } }
            public IChannelData CloneData() { return Data; }
            public int Timebase { get { return 1; } }
            public TimeRange AvailableTimeRange { get { return new TimeRange(0, 100); } }
            public float GetValue(long timestamp) { return host.Value; }
            public IChannelDataIterator Read(ref TimeRange requestedRange) { return null; }
        }
    }
}
