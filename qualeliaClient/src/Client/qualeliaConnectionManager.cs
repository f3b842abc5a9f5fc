/*
 * Keeps a static registry of connected server objects and the one GenuineTcpChannel used for
 * remoting, and turns channel connection failures into server disconnects. AddServer tags the
 * channel's host entry for each server with that server's GUID. The global event handler, attached
 * in the static constructor, reads that tag back on a ConnectionFailure and disconnects the
 * matching server. SetupRemoting must run before Channel is used, and RemoveServer releases the
 * channel's connections once the last server is gone.
 */
namespace qualelia.Client
{
    using Belikov.GenuineChannels;
    using Belikov.GenuineChannels.Connection;
    using Belikov.GenuineChannels.DotNetRemotingLayer;
    using Belikov.GenuineChannels.GenuineTcp;
    using qualelia.Logging;
    using System;
    using System.Collections;

    class qualeliaConnectionManager
    {
        static ArrayList servers = new System.Collections.ArrayList();

        public static readonly TimeSpan ReconnectionTime = TimeSpan.FromSeconds(60);

        static bool bInitialized = false;

        static GenuineTcpChannel remoteChannel;

        /// <summary>
        /// Stores the server's GUID under "Guid" in the host information the channel keeps for the
        /// server manager's URI, which is how OnGenuineChannelEvent maps a host back to a server.
        /// </summary>
        public static void AddServer(qualeliaServer server, MarshalByRefObject serverManager)
        {
            servers.Add(server); //so we can inform the server object when a disconnect happes

            string uri;
            Belikov.GenuineChannels.TransportContext.ITransportContext context;
            GenuineUtility.FetchChannelUriFromMbr(serverManager, out uri, out context);
            Belikov.GenuineChannels.TransportContext.HostInformation host = context.KnownHosts[uri];
            host["Guid"] = server.GUID;
        }

        /// <summary>
        /// When the last server leaves, listening stops and all connections are released with a
        /// connection-closed exception. Errors there are logged, not thrown, and the server has
        /// already been removed from the list.
        /// </summary>
        public static void RemoveServer(qualeliaServer server, bool connectionLost)
        {
            servers.Remove(server);
            try
            {
                if (servers.Count == 0)
                {
                    remoteChannel.StopListening(null);
                    remoteChannel.ITransportContext.ConnectionManager.ReleaseConnections(null, GenuineConnectionType.All, Belikov.GenuineChannels.GenuineExceptions.Get_Receive_ConnectionClosed("Connection has been terminated manually."));
                }
            }
            catch (Exception ex)
            {
                qualeliaLogger.DebugFormat("Error stop listening channel for {0} : {1}", server.Address, ex.Message);
            }
        }

        /// <summary>
        /// The flag is set only at the end, so after a successful run later calls return at once;
        /// if setup throws, a later call tries again.
        /// </summary>
        public static void SetupRemoting() //called only once!
        {
            if (bInitialized)
                return;

            GenuineThreadPool.GenuineThreadPoolStrategy = GenuineThreadPoolStrategy.AlwaysNative;
            GenuineThreadPool.UnsafeQueuing = true;

            // Settings go into the property table passed to the GenuineTcpChannel constructor, so
            // each one must be in the table before the channel is built.
            Hashtable chprops = new Hashtable();
            chprops["InvocationTimeout"] = 60 * 1000;
            chprops["ReconnectionTries"] = 0;
            chprops["ConnectTimeout"] = 20 * 1000;
            chprops["MaxContentSize"] = 20 * 1000 * 1000;
            chprops["MaxTotalSize"] = 20 * 1000 * 1000;
            chprops["MaxQueuedItems"] = 100;
            chprops["NoSizeChecking"] = true;
            chprops["TcpReadRequestBeforeProcessing"] = false;
            chprops["TcpDisableNagling"] = true;
            chprops["CloseNamedConnectionAfterInactivity"] = 120 * 1000; // close persistent connection after 2 minutes inactivity
            chprops["name"] = "RemoteChannel";
            GenuineTcpChannel genuineChannel = new GenuineTcpChannel(chprops, null, null);
            System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(genuineChannel, false);
            remoteChannel = genuineChannel; //client part of remoting not initialized until register channel which is done in startup dialog


            // set our genuine localizer
            Belikov.GenuineChannels.GenuineExceptions.IGenuineExceptionLocalizer = new GenuineExceptionLocalizer();

            bInitialized = true;
        }

        public static bool Initialized
        {
            get
            {
                return bInitialized;
            }
        }

        public static GenuineTcpChannel Channel
        {
            get
            {
                return remoteChannel;
            }
        }

        /// <summary>
        /// The static constructor runs once, before the class is first used, so the global event
        /// handler is attached a single time.
        /// </summary>
        static qualeliaConnectionManager()
        {
            GenuineGlobalEventProvider.GenuineChannelsGlobalEvent += new GenuineChannelsGlobalEventHandler(OnGenuineChannelEvent);
            bInitialized = false;
        }

        private static void OnGenuineChannelEvent(object sender, Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventArgs e)
        {
            qualeliaLogger.DebugFormat("Genuine event : {0} caused by {1} for host {2}", e.EventType.ToString(), e.SourceException == null ? "null" : e.SourceException.Message, e.HostInformation!=null ? e.HostInformation.Uri : "null");
            Belikov.GenuineChannels.TransportContext.HostInformation host = e.HostInformation;

            switch (e.EventType)
            {
                // Only connection failures are acted on; hosts without a "Guid" entry, which were
                // never tagged by AddServer, are ignored.
                case GenuineEventType.ConnectionFailure:
                    #region with host
                    if (host != null)
                    {
                        object guiObj = host["Guid"];
                        if (guiObj != null)
                        {
                            Guid guid = (Guid)guiObj;
                            Disconnect(guid);
                        }
                    }
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Acts on the first server with a matching GUID and then stops; an unknown GUID does
        /// nothing.
        /// </summary>
        static void Disconnect(Guid serverGuid)
        {
            foreach (qualeliaServer s in servers)
                if (s.GUID == serverGuid)
                {
                    s.Disconnect(true);
                    return;
                }
        }

        /// <summary>
        /// Uses the same "Guid" lookup as the event handler, returning null when the host, its tag
        /// or a matching server is missing.
        /// </summary>
        static qualeliaServer GetServer(Belikov.GenuineChannels.TransportContext.HostInformation hostInfo)
        {
            if (hostInfo != null)
            {
                object guiObj = hostInfo["Guid"];
                if (guiObj != null)
                {
                    Guid guid = (Guid)guiObj;
                    foreach (qualeliaServer s in servers)
                        if (s.GUID == guid)
                            return s;
                }
            }
            return null;

        }
    }
}
