using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using qualelia.IoConfiguration;

namespace qualelia
{
    /// <summary>
    /// Delegate type for handling new Technostring messages
    /// </summary>
    public delegate void TechnostringReceivedHandler(string serverName, int id, string technostring);
}
