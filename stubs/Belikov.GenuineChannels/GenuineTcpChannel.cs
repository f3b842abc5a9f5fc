// Stand-in for the GenuineChannels TCP channel: gtcp:// URLs are handed on to
// System.Runtime.Remoting's TCP channel, which also listens for the server's callbacks.
// Transport failures become OperationException and, like the watch kept on each known host,
// raise ConnectionFailure through GenuineGlobalEventProvider.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels.GenuineTcp
{
    public class GenuineTcpChannel : IChannelSender, IChannelReceiver, ITransportContext
    {
        private readonly TcpChannel inner;
        private readonly KnownHosts knownHosts;
        private readonly ConnectionManager connectionManager;
        private bool listening = true;

        internal static GenuineTcpChannel Current;

        public GenuineTcpChannel(IDictionary properties, IClientChannelSinkProvider clientSinkProvider, IServerChannelSinkProvider serverSinkProvider)
        {
            Hashtable props = new Hashtable();
            props["name"] = Property(properties, "name", "gtcp");
            props["port"] = Property(properties, "port", 0);
            // This machine unless the properties name another address.
            props["bindTo"] = Property(properties, "bindTo", "127.0.0.1");
            props["machineName"] = Property(properties, "machineName", props["bindTo"]);
            BinaryServerFormatterSinkProvider server = new BinaryServerFormatterSinkProvider();
            server.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
            // The wire format is that of the .NET Remoting TCP channel with the binary formatter,
            // not the GenuineChannels protocol, so this stub talks to a server on a plain TCP
            // remoting channel rather than to a GenuineChannels host.
            inner = new TcpChannel(props, new BinaryClientFormatterSinkProvider(), server);
            ChannelName = (string)props["name"];
            knownHosts = new KnownHosts();
            connectionManager = new ConnectionManager(knownHosts);
            Current = this;
        }

        private static object Property(IDictionary properties, string key, object otherwise)
        {
            return properties != null && properties[key] != null ? properties[key] : otherwise;
        }

        public ITransportContext ITransportContext { get { return this; } }
        public KnownHosts KnownHosts { get { return knownHosts; } }
        public ConnectionManager ConnectionManager { get { return connectionManager; } }

        internal static string ToTcp(string url)
        {
            return url != null && url.StartsWith("gtcp://", StringComparison.OrdinalIgnoreCase) ? "tcp://" + url.Substring(7) : url;
        }

        /// <summary>"gtcp://host:port" of a gtcp:// or tcp:// URL, or null.</summary>
        internal static string HostUri(string url)
        {
            url = ToTcp(url);
            if (url == null || !url.StartsWith("tcp://", StringComparison.OrdinalIgnoreCase))
                return null;
            int slash = url.IndexOf('/', 6);
            return "g" + (slash < 0 ? url : url.Substring(0, slash));
        }

        public string ChannelName { get; private set; }
        public int ChannelPriority { get { return inner.ChannelPriority; } }

        public string Parse(string url, out string objectURI)
        {
            return inner.Parse(ToTcp(url), out objectURI);
        }

        /// <summary>
        /// The server calls back over the same channel, so talking out starts listening again
        /// after StopListening.
        /// </summary>
        public IMessageSink CreateMessageSink(string url, object remoteChannelData, out string objectURI)
        {
            IMessageSink sink = inner.CreateMessageSink(ToTcp(url), remoteChannelData, out objectURI);
            if (sink == null)
                return null;
            string host = HostUri(url);
            ChannelDataStore data = remoteChannelData as ChannelDataStore;
            if (host == null && data != null && data.ChannelUris != null && data.ChannelUris.Length > 0)
                host = HostUri(data.ChannelUris[0]);
            lock (this)
            {
                if (!listening)
                {
                    inner.StartListening(null);
                    listening = true;
                }
            }
            return new GenuineMessageSink(sink, host);
        }

        public object ChannelData { get { return inner.ChannelData; } }
        public string[] GetUrlsForUri(string objectURI) { return inner.GetUrlsForUri(objectURI); }

        public void StartListening(object data)
        {
            lock (this)
            {
                inner.StartListening(data);
                listening = true;
            }
        }

        public void StopListening(object data)
        {
            lock (this)
            {
                inner.StopListening(data);
                listening = false;
            }
        }

        internal void OnFailure(string host, Exception reason)
        {
            HostInformation info = knownHosts.Find(host);
            ThreadPool.QueueUserWorkItem(delegate
            {
                GenuineGlobalEventProvider.Fire(this, new GenuineEventArgs(GenuineEventType.ConnectionFailure, reason, info));
            });
        }
    }

    /// <summary>
    /// Puts the tcp:// URL in the call and turns socket failures into OperationException.
    /// </summary>
    internal class GenuineMessageSink : IMessageSink
    {
        private readonly IMessageSink next;
        private readonly string host;

        public GenuineMessageSink(IMessageSink next, string host)
        {
            this.next = next;
            this.host = host;
        }

        public IMessageSink NextSink { get { return next; } }

        private static void Prepare(IMessage msg)
        {
            string uri = msg.Properties["__Uri"] as string;
            if (uri != null && uri.StartsWith("gtcp://", StringComparison.OrdinalIgnoreCase))
                msg.Properties["__Uri"] = GenuineTcpChannel.ToTcp(uri);
        }

        private IMessage Check(IMessage call, IMessage reply)
        {
            IMethodReturnMessage ret = reply as IMethodReturnMessage;
            Exception ex = ret == null ? null : ret.Exception;
            if (!(ex is SocketException || ex is IOException))
                return reply;
            if (GenuineTcpChannel.Current != null)
                GenuineTcpChannel.Current.OnFailure(host, ex);
            return new ReturnMessage(new OperationException("The connection to " + host + " failed: " + ex.Message, ex), (IMethodCallMessage)call);
        }

        public IMessage SyncProcessMessage(IMessage msg)
        {
            Prepare(msg);
            IMessage reply;
            try
            {
                reply = next.SyncProcessMessage(msg);
            }
            catch (Exception ex)
            {
                reply = new ReturnMessage(ex, (IMethodCallMessage)msg);
            }
            return Check(msg, reply);
        }

        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            Prepare(msg);
            return next.AsyncProcessMessage(msg, replySink);
        }
    }

    /// <summary>
    /// Keeps an idle connection to a known host, as the persistent connection of the real
    /// channel; when it breaks and the host no longer accepts connections, the connection failed.
    /// </summary>
    internal class HostWatch
    {
        private readonly string host;
        private readonly string address;
        private readonly int port;
        private volatile bool stopped;
        private TcpClient client;

        public HostWatch(string hostUri)
        {
            host = hostUri;
            string hp = hostUri.Substring("gtcp://".Length);
            int colon = hp.LastIndexOf(':');
            address = hp.Substring(0, colon);
            port = int.Parse(hp.Substring(colon + 1));
            Thread t = new Thread(Run);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            stopped = true;
            TcpClient c = client;
            if (c != null)
                c.Close();
        }

        private void Run()
        {
            byte[] buffer = new byte[16];
            while (!stopped)
            {
                try
                {
                    client = new TcpClient(address == "localhost" ? "127.0.0.1" : address, port);
                    if (stopped)
                        break;
                    while (client.GetStream().Read(buffer, 0, buffer.Length) > 0)
                    {
                    }
                }
                catch (Exception ex)
                {
                    if (stopped)
                        break;
                    if (client == null || !client.Connected)
                    {
                        stopped = true;
                        if (GenuineTcpChannel.Current != null)
                            GenuineTcpChannel.Current.OnFailure(host, ex);
                        break;
                    }
                }
                finally
                {
                    if (client != null)
                        client.Close();
                    client = null;
                }
                Thread.Sleep(100);
            }
        }
    }
}
