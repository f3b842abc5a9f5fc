// Stand-in for the GenuineChannels remoting library: exceptions, thread pool settings, global
// events, the known hosts (each watched for a failing connection) and security session
// parameters the client uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels
{
    [Serializable]
    public class OperationException : Exception
    {
        public OperationException(string message) : base(message) { }
        public OperationException(string message, Exception inner) : base(message, inner) { }
        protected OperationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    public interface IGenuineExceptionLocalizer
    {
        string Localize(string errorId, params object[] messageParameters);
    }

    public static class GenuineExceptions
    {
        public static IGenuineExceptionLocalizer IGenuineExceptionLocalizer { get; set; }

        public static OperationException Get_Receive_ConnectionClosed(string reason)
        {
            string text = IGenuineExceptionLocalizer == null ? null : IGenuineExceptionLocalizer.Localize("GenuineChannels.Exception.Receive.ConnectionClosed", reason);
            return new OperationException(string.IsNullOrEmpty(text) ? "The connection has been closed: " + reason : text);
        }
    }

    public enum GenuineThreadPoolStrategy { AlwaysNative, AlwaysThreads, SwitchAfterExhaustion, OnlyLongTimeOperations }

    public static class GenuineThreadPool
    {
        /// <summary>
        /// Both values are only stored here. In GenuineChannels they choose how the pool queues
        /// work, but this stub raises its failure events through ThreadPool.QueueUserWorkItem
        /// whatever they hold.
        /// </summary>
        public static GenuineThreadPoolStrategy GenuineThreadPoolStrategy { get; set; }
        public static bool UnsafeQueuing { get; set; }
    }

    public static class GenuineUtility
    {
        /// <summary>Gives the channel URI (gtcp://host:port) of a proxy's host and the channel's transport context.</summary>
        public static void FetchChannelUriFromMbr(MarshalByRefObject mbr, out string uri, out ITransportContext transportContext)
        {
            uri = null;
            ObjRef objRef = RemotingServices.IsTransparentProxy(mbr) ? RemotingServices.GetObjRefForProxy(mbr) : null;
            if (objRef != null && objRef.ChannelInfo != null)
                foreach (object data in objRef.ChannelInfo.ChannelData)
                {
                    System.Runtime.Remoting.Channels.ChannelDataStore store = data as System.Runtime.Remoting.Channels.ChannelDataStore;
                    if (uri == null && store != null && store.ChannelUris != null && store.ChannelUris.Length > 0)
                        uri = GenuineTcp.GenuineTcpChannel.HostUri(store.ChannelUris[0]);
                }
            if (uri == null)
                uri = GenuineTcp.GenuineTcpChannel.HostUri(RemotingServices.GetObjectUri(mbr)) ?? RemotingServices.GetObjectUri(mbr);
            transportContext = GenuineTcp.GenuineTcpChannel.Current == null ? null : GenuineTcp.GenuineTcpChannel.Current.ITransportContext;
        }
    }
}

namespace Belikov.GenuineChannels.Connection
{
    public enum GenuineConnectionType { None = 0, Persistent = 1, Named = 2, Invocation = 4, All = 7 }
}

namespace Belikov.GenuineChannels.TransportContext
{
    public class HostInformation
    {
        private readonly Hashtable properties = Hashtable.Synchronized(new Hashtable());
        public HostInformation(string uri) { Uri = uri; }
        public string Uri { get; private set; }
        public object this[string key]
        {
            get { return properties[key]; }
            set { properties[key] = value; }
        }
    }

    /// <summary>
    /// The hosts this side talks to; each gtcp://host:port host is watched from its first use on
    /// until its connections are released.
    /// </summary>
    public class KnownHosts
    {
        private readonly Dictionary<string, HostInformation> hosts = new Dictionary<string, HostInformation>();
        private readonly Dictionary<string, GenuineTcp.HostWatch> watches = new Dictionary<string, GenuineTcp.HostWatch>();

        internal KnownHosts() { }

        public HostInformation this[string uri]
        {
            get
            {
                lock (hosts)
                {
                    HostInformation h;
                    if (!hosts.TryGetValue(uri, out h))
                        hosts[uri] = h = new HostInformation(uri);
                    if (!watches.ContainsKey(uri) && uri.StartsWith("gtcp://", StringComparison.OrdinalIgnoreCase))
                        watches[uri] = new GenuineTcp.HostWatch(uri);
                    return h;
                }
            }
        }

        internal HostInformation Find(string uri)
        {
            lock (hosts)
            {
                HostInformation h;
                return uri != null && hosts.TryGetValue(uri, out h) ? h : null;
            }
        }

        /// <summary>Forgets the host (all hosts for null) and stops watching it.</summary>
        internal void Release(HostInformation host)
        {
            lock (hosts)
                foreach (string uri in new List<string>(hosts.Keys))
                    if (host == null || hosts[uri] == host)
                    {
                        GenuineTcp.HostWatch w;
                        if (watches.TryGetValue(uri, out w))
                            w.Stop();
                        watches.Remove(uri);
                        hosts.Remove(uri);
                    }
        }
    }

    public class ConnectionManager
    {
        private readonly KnownHosts knownHosts;

        internal ConnectionManager(KnownHosts knownHosts) { this.knownHosts = knownHosts; }

        /// <summary>Drops what is known of the given host (all hosts for null).</summary>
        public void ReleaseConnections(HostInformation hostInformation, Connection.GenuineConnectionType type, Exception reason)
        {
            // The connection type and the reason are ignored. GenuineChannels closes the host's
            // connections of the given types, while this stub only forgets the host and stops the
            // watch on it, so nothing here closes a remoting connection or raises an event.
            knownHosts.Release(hostInformation);
        }
    }

    public interface ITransportContext
    {
        KnownHosts KnownHosts { get; }
        ConnectionManager ConnectionManager { get; }
    }
}

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    public enum GenuineEventType { GeneralConnectionEstablished, GeneralConnectionReestablishing, GeneralConnectionClosed, ConnectionFailure }

    public class GenuineEventArgs : EventArgs
    {
        public GenuineEventArgs(GenuineEventType type, Exception source, HostInformation host) { EventType = type; SourceException = source; HostInformation = host; }
        public GenuineEventType EventType { get; private set; }
        public Exception SourceException { get; private set; }
        public HostInformation HostInformation { get; private set; }
    }

    public delegate void GenuineChannelsGlobalEventHandler(object sender, GenuineEventArgs e);

    public static class GenuineGlobalEventProvider
    {
        public static event GenuineChannelsGlobalEventHandler GenuineChannelsGlobalEvent;

        internal static void Fire(object sender, GenuineEventArgs e)
        {
            GenuineChannelsGlobalEventHandler h = GenuineChannelsGlobalEvent;
            if (h != null)
                h(sender, e);
        }
    }
}

namespace Belikov.GenuineChannels.Security
{
    [Flags]
    public enum SecuritySessionAttributes { None = 0 }

    public class SecuritySessionServices
    {
        public static readonly SecuritySessionServices DefaultContext = new SecuritySessionServices("/BuiltIn/Default");
        private SecuritySessionServices(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public class SecuritySessionParameters
    {
        public SecuritySessionParameters(string name, SecuritySessionAttributes attributes, TimeSpan timeout)
            : this(name, attributes, timeout, Connection.GenuineConnectionType.Persistent, null, TimeSpan.MinValue, null) { }

        public SecuritySessionParameters(string name, SecuritySessionAttributes attributes, TimeSpan timeout,
            Connection.GenuineConnectionType connectionType, string connectionName, TimeSpan closeAfterInactivity, string remoteTransportUser)
        {
            // The GenuineChannels class exposes closeAfterInactivity and remoteTransportUser as
            // properties; this stub takes both arguments but does not keep them.
            Name = name; Attributes = attributes; Timeout = timeout;
            GenuineConnectionType = connectionType; ConnectionName = connectionName;
        }

        public string Name { get; private set; }
        public SecuritySessionAttributes Attributes { get; private set; }
        public TimeSpan Timeout { get; private set; }
        public Connection.GenuineConnectionType GenuineConnectionType { get; private set; }
        public string ConnectionName { get; private set; }
    }

    /// <summary>Makes the given parameters current for the calls made on this thread inside its scope.</summary>
    public class SecurityContextKeeper : IDisposable
    {
        [ThreadStatic] private static SecuritySessionParameters current;
        private readonly SecuritySessionParameters previous;

        public SecurityContextKeeper(SecuritySessionParameters parameters)
        {
            previous = current;
            current = parameters;
        }

        public static SecuritySessionParameters Current { get { return current; } }

        public void Dispose() { current = previous; }
    }
}
