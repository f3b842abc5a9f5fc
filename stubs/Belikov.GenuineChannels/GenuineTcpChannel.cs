// Stand-in for the GenuineChannels TCP channel: gtcp:// URLs are handed on to
// System.Runtime.Remoting's TCP channel, which also listens for the server's callbacks.
using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels.GenuineTcp
{
    public class GenuineTcpChannel : IChannelSender, IChannelReceiver, ITransportContext
    {
        private readonly TcpChannel inner;
        private readonly KnownHosts knownHosts = new KnownHosts();
        private readonly ConnectionManager connectionManager = new ConnectionManager();

        internal static GenuineTcpChannel Current;

        public GenuineTcpChannel(IDictionary properties, IClientChannelSinkProvider clientSinkProvider, IServerChannelSinkProvider serverSinkProvider)
        {
            Hashtable props = new Hashtable();
            props["name"] = properties != null && properties["name"] != null ? properties["name"] : "gtcp";
            props["port"] = properties != null && properties["port"] != null ? properties["port"] : 0;
            props["bindTo"] = "127.0.0.1";
            props["machineName"] = "127.0.0.1";
            props["typeFilterLevel"] = "Full";
            BinaryServerFormatterSinkProvider server = new BinaryServerFormatterSinkProvider();
            server.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
            inner = new TcpChannel(props, new BinaryClientFormatterSinkProvider(), server);
            ChannelName = (string)props["name"];
            Current = this;
        }

        public ITransportContext ITransportContext { get { return this; } }
        public KnownHosts KnownHosts { get { return knownHosts; } }
        public ConnectionManager ConnectionManager { get { return connectionManager; } }

        private static string ToTcp(string url)
        {
            return url != null && url.StartsWith("gtcp://", StringComparison.OrdinalIgnoreCase) ? "tcp://" + url.Substring(7) : url;
        }

        public string ChannelName { get; private set; }
        public int ChannelPriority { get { return inner.ChannelPriority; } }

        public string Parse(string url, out string objectURI)
        {
            return inner.Parse(ToTcp(url), out objectURI);
        }

        public IMessageSink CreateMessageSink(string url, object remoteChannelData, out string objectURI)
        {
            return inner.CreateMessageSink(ToTcp(url), remoteChannelData, out objectURI);
        }

        public object ChannelData { get { return inner.ChannelData; } }
        public string[] GetUrlsForUri(string objectURI) { return inner.GetUrlsForUri(objectURI); }
        public void StartListening(object data) { inner.StartListening(data); }
        public void StopListening(object data) { inner.StopListening(data); }
    }
}
