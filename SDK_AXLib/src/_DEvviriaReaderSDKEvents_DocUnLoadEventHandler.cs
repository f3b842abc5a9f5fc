/*
 * Delegate signature that receives a file path marshaled as a COM BSTR string.
 */
using System.Runtime.InteropServices;

namespace SDK_AXLib
{
    [ComVisible(false)]
    public delegate void _DEvviriaReaderSDKEvents_DocUnLoadEventHandler(
        [MarshalAs(UnmanagedType.BStr)] string FilePath);
}
