using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace qualelia
{
    /// <summary>
    /// Delegate for handling occurence of logged messages during Server work.
    /// </summary>
    /// <param name="src">Additional parameter indicating server name.</param>
    /// <param name="e">Event arguments holding logged message.</param>
    public delegate void MessageLoggedHandler(string src, MessageLoggedEventArgs e);
}
