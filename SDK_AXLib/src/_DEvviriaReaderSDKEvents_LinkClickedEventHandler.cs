/*
 * Delegate taking a BSTR link; handlers report back by setting the ref cancel flag.
 */
using System.Runtime.InteropServices;

namespace SDK_AXLib
{
    [ComVisible(false)]
    public delegate void _DEvviriaReaderSDKEvents_LinkClickedEventHandler(
        [MarshalAs(UnmanagedType.BStr)] string link, ref bool cancel);
}
