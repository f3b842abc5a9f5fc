using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using qualelia.IoConfiguration;

namespace qualelia
{
    /// <summary>
    /// Delegate type for handling new IO data message
    /// </summary>
    public delegate void NewIoDataEventHandler(string servername, IoDataMessage newData);
}
