/*
 * Serves view code from in-memory functions of time instead of a server, acting as both the view
 * host and its data provider. AddReferences wraps each id in an Info, which is at once the channel
 * description, the scaled channel and its data. Read aligns the requested range to the timebase
 * and hands it to an Iterator, which asks GetValue for each sample. Now and Timebase are public
 * fields that every Info reads live, so changing them in a test changes what existing channels
 * report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using qualelia.Client.Data;
using qualelia.Client.View;

namespace GraphMan.Tests
{
    // A host whose channels are functions of time: "sine" (analog, 0.1 ms timebase) and "bit" (digital).
    class FakeHost : IViewHost, IDataProvider
    {
        /// <summary>
        /// Keyed by channel id, and each function maps a time in ticks (100 ns) to a value. An id
        /// missing here yields an Info with Valid false, whose values are all NaN.
        /// </summary>
        public Dictionary<string, Func<long, float>> Signals = new Dictionary<string, Func<long, float>>();
        /// <summary>
        /// 100 s is 1,000,000,000 ticks, so the available range starts at tick 0.
        /// </summary>
        public long Now = TimeSpan.FromSeconds(100).Ticks;
        /// <summary>
        /// Sample spacing in ticks (1000 ticks is 0.1 ms). GetValue and the iterator snap times
        /// down to multiples of it.
        /// </summary>
        public long Timebase = 1000;

        public FakeHost()
        {
            // Dividing by 1e7 gives seconds, so the period is 2π s and the value swings between 1
            // and 9, inside the 0..10 span that Min and Max report.
            Signals["sine"] = t => (float)(5 + 4 * Math.Sin(t / 1e7));
            // Integer division gives whole seconds, so the bit is 0 in even seconds and 1 in odd
            // ones. For example, t = 15,000,000 (1.5 s) gives 1.
            Signals["bit"] = t => (t / 10000000) % 2;
        }

        public IDataProvider DataProvider { get { return this; } }
        public ImageList GetChannelImageList() { return new ImageList(); }
        public string GetChannelIdFromClipboard(IDataObject dataObject) { return null; }
        public void Style(object control) { }
        public string HelpNamespace { get { return ""; } }

        public IChannelInfo[] AddReferences(string[] ids)
        {
            // A fresh Info is built on every call and nothing is cached, so RemoveReferences has
            // nothing to release.
            return Array.ConvertAll(ids, id => (IChannelInfo)new Info(this, id));
        }
        public void RemoveReferences(string[] ids) { }
        public bool IsDigital(string id) { return id == "bit"; }

        class Info : IChannelInfo, IScaledChannel, IChannelData
        {
            FakeHost host; string id; Func<long, float> f;
            /// <summary>
            /// Valid follows TryGetValue, and f stays null for an unknown id, which GetValue checks
            /// before calling it.
            /// </summary>
            public Info(FakeHost host, string id) { this.host = host; this.id = id; Valid = host.Signals.TryGetValue(id, out f); }
            public string Id { get { return id; } }
            public IChannel Channel { get { return this; } }
            public bool Valid { get; set; }
            public IChannelData Data { get { return this; } }
            /// <summary>
            /// Returns the same object, since all its data comes from host and its signal function.
            /// </summary>
            public IChannelData CloneData() { return this; }
            public string IdString { get { return id; } }
            public string Name { get { return id; } }
            public string Unit { get { return "V"; } }
            public bool Digital { get { return id == "bit"; } }
            public int ImageIndex { get { return 0; } }
            public int Timebase { get { return (int)host.Timebase; } }
            public string Comment1 { get { return ""; } }
            public string Comment2 { get { return ""; } }
            public int DataType { get { return 0; } }
            public double Min { get { return 0; } }
            public double Max { get { return 10; } }
            // The last 100 s up to Now, as a server keeps them.
            public TimeRange AvailableTimeRange { get { return new TimeRange(host.Now - TimeSpan.FromSeconds(100).Ticks, host.Now); } }
            /// <summary>
            /// Outside [AvailableTimeRange.Begin, Now), or with no function, this gives NaN.
            /// Inside, the value is taken at the start of the timebase step: with Timebase 1000, t
            /// = 12,345 evaluates f(12,000).
            /// </summary>
            public float GetValue(long t) { return f != null && t >= AvailableTimeRange.Begin && t < host.Now ? f(t - t % host.Timebase) : float.NaN; }
            public IChannelDataIterator Read(ref TimeRange range)
            {
                range.Intersect(AvailableTimeRange);
                // Because range is passed by ref, the caller sees the start moved down to a
                // timebase multiple: Begin 5,500 becomes 5,000.
                range.Begin -= range.Begin % host.Timebase;
                return new Iterator(this, range);
            }
            class Iterator : IChannelDataIterator
            {
                Info info; long end;
                /// <summary>
                /// Starts at the already aligned Begin and stops before End.
                /// </summary>
                public Iterator(Info info, TimeRange r) { this.info = info; CurrentX = r.Begin; end = r.End; }
                public int Timebase { get { return info.Timebase; } }
                public long CurrentX { get; private set; }
                public float CurrentValue { get { return info.GetValue(CurrentX); } }
                public bool CurrentBool { get { return CurrentValue != 0; } }
                /// <summary>
                /// Snaps down to the grid: x = 2,999 with Timebase 1000 goes to 2,000.
                /// </summary>
                public void GotoX(long x) { CurrentX = x - x % Timebase; }
                /// <summary>
                /// Always advances at least one step: from 2,000, x = 1,500 goes to 3,000, while x
                /// = 7,400 goes to 7,000.
                /// </summary>
                public void NextX(long x) { GotoX(Math.Max(x, CurrentX + Timebase)); }
                public void Next() { CurrentX += Timebase; }
                public void NextPoint() { Next(); }
                /// <summary>
                /// End is exclusive, so a sample exactly at End is not read.
                /// </summary>
                public bool IsEob() { return CurrentX >= end; }
            }
        }
    }
}
