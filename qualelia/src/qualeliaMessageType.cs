using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Windows.Forms;

namespace qualelia
{
    /// <summary>
    /// Message Type
    /// </summary>
    public enum qualeliaMessageType
    {
        /// <summary>Debug Message</summary>
        Debug,
        /// <summary>Info Message</summary>
        Info,
        /// <summary>Warning</summary>
        Warning,
        /// <summary>Error</summary>
        Error,
        Undefined,
    }

}
