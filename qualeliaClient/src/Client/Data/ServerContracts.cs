/*
 * Declares the contracts between the client and its data sources. IServer covers connecting and
 * reading the I/O configuration. IServerDataStore is the per-server store that takes new data and
 * start, stop and configuration notifications. ITimeSynchronizer converts times between the two
 * clocks. The rest are the event arguments, delegates and event interfaces the sources raise.
 * Mainfrm casts each IServer to IServerEvents to subscribe, so a server that does not implement
 * that interface gets no handlers.
 */
using System;
using System.Windows.Forms;
using qualelia.IoConfiguration;

namespace qualelia.Client.Data
{
    /// <summary>
    /// A data source the client connects to: a PDA server, a logic runtime or a data file.
    /// </summary>
    public interface IServer
    {
        CIoConfig IoConfiguration { get; }
        bool Connected { get; }
        string ServerName { get; }
        /// <summary>
        /// Mainfrm passes itself as parentForm and true only for a user-started connect; timer and
        /// startup connects pass null and false.
        /// </summary>
        bool Connect(Form parentForm, bool bInteractive);
        void Disconnect();
    }

    /// <summary>
    /// The data store behind GlobalDataStore for one kind of server.
    /// </summary>
    internal interface IServerDataStore : IDataProvider
    {
        DateTime AvailableTime { get; }
        TimeSpan UpdateTime { get; }
        int ConfigMinimumTime { get; }
        IServer Server { get; }
        /// <summary>
        /// Only the signatures are declared here; how suspending affects reference counts is up to
        /// each store.
        /// </summary>
        void SuspendReferenceCounting();
        void ResumeReferenceCounting();
        void ConnectToServer();
        void DisconnectFromServer();
        void OnIoConfigChanged();
        void OnServerStart();
        void OnServerStopped();
        /// <summary>
        /// systemTime is passed alongside the message, so the store receives both the payload and a
        /// separate DateTime.
        /// </summary>
        void HandleNewData(IoDataMessage newData, DateTime systemTime);
    }

    /// <summary>
    /// Converts times between the client's clock and the server's.
    /// </summary>
    public interface ITimeSynchronizer
    {
        /// <summary>
        /// Each conversion comes in three forms (TimeRange, raw long, DateTime), in both
        /// directions.
        /// </summary>
        TimeRange ClientToServer(TimeRange clientTime);
        long ClientToServer(long clientTime);
        DateTime ClientToServer(DateTime clientTime);
        TimeRange ServerToClient(TimeRange serverTime);
        long ServerToClient(long serverTime);
        DateTime ServerToClient(DateTime serverTime);
    }
}

namespace qualelia.Client.Events
{
    using qualelia.Client.Data;

    /// <summary>
    /// Carries the server that raised a connection event; Mainfrm's handlers read e.Server to tell
    /// the data store which source changed.
    /// </summary>
    public class ServerEventArgs : EventArgs
    {
        private IServer server;

        public ServerEventArgs(IServer server)
        {
            this.server = server;
        }

        public IServer Server
        {
            get { return server; }
        }
    }

    public delegate void ServerEventHandler(object sender, ServerEventArgs e);

    public class qualeliaClientUpgradeEventArgs : EventArgs
    {
        /// <summary>
        /// Mainfrm's ClientUpgrade handler only shows Version in a message box; Server and
        /// ParentForm travel with the event but are not read there.
        /// </summary>
        public qualeliaClientUpgradeEventArgs(IPdaServer3 server, int version, Form parentForm)
        {
            Server = server;
            Version = version;
            ParentForm = parentForm;
        }

        public IPdaServer3 Server { get; private set; }
        public int Version { get; private set; }
        public Form ParentForm { get; private set; }
    }

    public delegate void qualeliaClientUpgradeEventHandler(object sender, qualeliaClientUpgradeEventArgs e);

    /// <summary>
    /// Events every data source raises.
    /// </summary>
    public interface IServerEvents
    {
        event ServerInitiatedEventHandler StartEvent;
        event ServerInitiatedEventHandler StopEvent;
        /// <summary>
        /// Fully qualified because the ServerEventHandler declared above in this namespace would
        /// otherwise be chosen; the two delegates are different types.
        /// </summary>
        event qualelia.ServerEventHandler ShutdownEvent;
        event ServerEventHandler ConnectionEstablished;
        event ServerEventHandler ConnectionLost;
        event ServerEventHandler BeforeDisconnect;
        event IoConfigChangedHandler IoConfigChangedEvent;
        event NewIoDataEventHandler NewIoDataEvent;
    }

    /// <summary>
    /// The further events of a PDA server.
    /// </summary>
    public interface IPdaServerEvents : IServerEvents
    {
        event MessageLoggedHandler MessageLoggedEvent;
        event AutoRestartStatusChangedHandler AutoRestartStatusChangedEvent;
        event TechnostringReceivedHandler TechnostringReceivedEvent;
        /// <summary>
        /// Archiver start and stop use the outer qualelia.ServerEventHandler, while its
        /// configuration change uses ServerInitiatedEventHandler like StartEvent and StopEvent.
        /// </summary>
        event qualelia.ServerEventHandler ArchiverStartedEvent;
        event qualelia.ServerEventHandler ArchiverStoppedEvent;
        event ServerInitiatedEventHandler ArchiverConfigChangedEvent;
        event DiagnoseInfoEventHandler DiagnoseEvent;
    }
}
