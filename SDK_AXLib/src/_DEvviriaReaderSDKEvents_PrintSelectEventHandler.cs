/*
 * Delegate passing a single boolean flag, hidden from COM by ComVisible(false).
 */
using System.Runtime.InteropServices;

namespace SDK_AXLib
{
    [ComVisible(false)]
    public delegate void _DEvviriaReaderSDKEvents_PrintSelectEventHandler(bool bOK);
}
