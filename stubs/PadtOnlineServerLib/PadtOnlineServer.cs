// Stand-in for the PadtOnlineServerLib COM interop assembly (the local logic runtime's online
// server): the members the client's logic server calls. Without the runtime on this machine the
// server object reports that its class is not registered, as COM would.
using System;
using System.Runtime.InteropServices;

namespace PadtOnlineServerLib
{
    public struct tPADT_VarTab_Entry
    {
        public short wType;
        public string bstrInstancePath;
        public short wPgmNr;
    }

    public class PadtOnlineServerClass
    {
        public PadtOnlineServerClass()
        {
            throw new COMException("Class not registered: jalvolio.PadtOnlineServer.1", unchecked((int)0x80040154));
        }
        public string GetFirstConnectionName() { return null; }
        public string GetNextConnectionName() { return null; }
        public object GetOnlineSession(string name, string user, string password, int flags) { return null; }
    }

    public class PadtOnlineSession
    {
        public object GetVariableStatusSession(int flags) { return null; }
        public object GetHistStatusSession(int flags) { return null; }
        public void SetNotifyWindow(int hwnd) { }
        public void UploadVarTab(int flags) { }
        public int GetVarTab(out Array varTab) { varTab = null; return 0; }
    }

    public class PadtOnlineVariableStatusSession
    {
        public string SetRange(string variables) { return null; }
    }

    public class PadtOnlineHistStatusSession
    {
        public int AddRange(string variable) { return -1; }
        public int DeleteRange(string variable) { return -1; }
        public void ClearRange() { }
        public int GetRange(int transactionId, string variables) { return -1; }
        public int GetData(int transactionId, out object data) { data = null; return -1; }
    }
}
