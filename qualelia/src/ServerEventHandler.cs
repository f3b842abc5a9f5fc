using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace qualelia
{
    /// <summary>
    /// Delegate for handling of server events from RemoteServerManger.
    /// </summary>
    /// <param name="src">Additional parameter indicating server name.</param>
    public delegate void ServerEventHandler(string src);

    /// <summary>
    /// Delegate for handling of server events in ServerManager.
    /// RemoteServerManager must not use this type of delegate since the
    /// ServerManager addresses it directly, i.e. this delegate type is not
    /// marked with [OneWay] attribute.
    /// </summary>
    /// <param name="src">Additional parameter indicating server name.</param>
    /// <param name="initiator">Additional parameter indicating user, who initiated server start/stop.</param>
    public delegate void ServerInitiatedEventHandler(string src, string initiator);
}
