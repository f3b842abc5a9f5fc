/*
 * Bit flags that choose I/O manager events; All is 3, and IOConfigChanged and
 * TechnostringValueChanged are aliases for 1 and 2.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using qualelia.IoConfiguration;

namespace qualelia
{
    [Flags]
    public enum IoManagerEventFlag
    {
        None = 0,
        IoConfigChanged = 1,
        TechnostringReceived = 2,
        All = IoConfigChanged | TechnostringReceived,
        IOConfigChanged = IoConfigChanged,
        TechnostringValueChanged = TechnostringReceived,
    }
}
