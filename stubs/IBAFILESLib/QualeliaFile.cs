// Stand-in for the IBAFILESLib COM data file reader: the file and channel reader members the
// client's file playback calls. Bodies come with the file playback work.
using System;

namespace IBAFILESLib
{
    public class QualeliaFileClass
    {
        public void Open(string fileName) { throw new NotImplementedException(); }
        public void Close() { }
        public string QueryInfoByName(string name) { throw new NotImplementedException(); }
        public string MakeAnalogId(int module, int signal) { throw new NotImplementedException(); }
        public string MakeDigitalId(int module, int signal) { throw new NotImplementedException(); }
        public void QueryChannelById(string id, ref QualeliaChannelReader reader) { throw new NotImplementedException(); }
    }

    public class QualeliaChannelReader
    {
        public string QueryInfoByName(string name) { throw new NotImplementedException(); }
        public int IsDigital() { throw new NotImplementedException(); }
        public void QueryTimebasedData(ref float timebase, ref float startTime, ref object data) { throw new NotImplementedException(); }
    }
}
