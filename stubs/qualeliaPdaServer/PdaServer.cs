// Stand-in for the PDA acquisition server program: publishes qualeliaPdaServer on 127.0.0.1
// over the gtcp:// channel, checks users and passwords, keeps sessions, the event history and
// the running state, and answers discovery requests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Belikov.GenuineChannels.GenuineTcp;
using qualelia.IoConfiguration;
using qualelia.Utility;

namespace qualelia.PdaServer
{
    public static class Program
    {
        public static readonly Guid DiscoveryService = new Guid("6730B7EF-1760-4652-9460-B09B45024B53");

        /// <summary>
        /// qualeliaPdaServer [port] [admin password]; port 9170 and no password by default.
        /// Discovery answers on the same port number (UDP) of 127.0.0.1.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9170;
            string password = args.Length > 1 ? args[1] : "";

            Hashtable props = new Hashtable();
            props["name"] = "gtcp";
            props["port"] = port;
            ChannelServices.RegisterChannel(new GenuineTcpChannel(props, null, null), false);

            PdaServer server = new PdaServer("PdaServer:" + port, password);
            RemotingServices.Marshal(server, "qualeliaPdaServer");

            Hashtable endpoint = new Hashtable();
            endpoint["HostName"] = "127.0.0.1";
            endpoint["PortNr"] = port.ToString();
            endpoint["Version"] = typeof(PdaServer).Assembly.GetName().Version.ToString();
            endpoint["MinimumClientVersion"] = PdaServer.ClientVersion;
            IDisposable discovery = ServiceLocator.Publish(DiscoveryService, endpoint, new IPEndPoint(IPAddress.Loopback, port));

            Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e)
            {
                e.Cancel = true;
                server.Shutdown();
            };
            server.Log("Server", "Listening on gtcp://127.0.0.1:" + port + "/qualeliaPdaServer", qualeliaMessageType.Info);
            server.Stopped.WaitOne();
            discovery.Dispose();
            return 0;
        }
    }

    /// <summary>
    /// The published server object: hands each client its own session (PdaServerManager).
    /// </summary>
    public class PdaServer : MarshalByRefObject, IPdaServer2
    {
        /// <summary>The client version this server accepts.</summary>
        public const int ClientVersion = -6012000;

        private readonly string name;
        private readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
        private readonly Dictionary<string, qualeliaPdaUser> users = new Dictionary<string, qualeliaPdaUser>();
        private readonly List<PdaServerManager> sessions = new List<PdaServerManager>();
        private readonly qualeliaEventCollection history = new qualeliaEventCollection();
        private readonly Timer keepAliveTimer;
        private CIoConfig config = DefaultConfig.Create();
        private bool running = true;

        public readonly ManualResetEvent Stopped = new ManualResetEvent(false);
        public readonly Archiver Archiver;

        public PdaServer(string name, string adminPassword)
        {
            this.name = name;
            users["admin"] = qualeliaPdaUser.Admin;
            passwords["admin"] = adminPassword;
            Archiver = new Archiver(this);
            keepAliveTimer = new Timer(CheckClients, null, 5000, 5000);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public string Name { get { return name; } }

        public bool Running { get { return running; } }

        public CIoConfig Config { get { return config; } }

        #region IPdaServer2
        public IPdaServerManager Connect(IKeepAlive keepAlive, ref string clientName, bool liteMode, int version)
        {
            CheckVersion(version);
            if (IsPasswordProtected())
                throw new QualeliaLoginException("The server is password protected.");
            return AddSession(keepAlive, clientName, users["admin"]);
        }

        public IPdaServerManager Connect(IKeepAlive keepAlive, ref string clientName, bool liteMode, int version, string userName, string password)
        {
            CheckVersion(version);
            string user = (userName ?? "").ToLower();
            if (!CheckPassword(user, password))
            {
                Log("Server", "Login refused for " + user + " from " + clientName, qualeliaMessageType.Warning);
                throw new QualeliaLoginException("Unknown user or wrong password.");
            }
            return AddSession(keepAlive, clientName, users[user]);
        }
        #endregion

        private static void CheckVersion(int version)
        {
            if (version != ClientVersion)
                throw new QualeliaIncompatibleVersionException("The client version " + version + " is not supported.", ClientVersion);
        }

        private PdaServerManager AddSession(IKeepAlive keepAlive, string clientName, qualeliaPdaUser user)
        {
            PdaServerManager session = new PdaServerManager(this, keepAlive, clientName, user);
            lock (sessions)
                sessions.Add(session);
            Log("Server", clientName + " connected as " + user.UserName, qualeliaMessageType.Info);
            return session;
        }

        internal void RemoveSession(PdaServerManager session)
        {
            lock (sessions)
            {
                if (!sessions.Remove(session))
                    return;
            }
            session.Close();
            Log("Server", session.ClientName + " disconnected", qualeliaMessageType.Info);
        }

        internal PdaServerManager[] Sessions
        {
            get { lock (sessions) return sessions.ToArray(); }
        }

        /// <summary>Drops the sessions whose client no longer answers.</summary>
        private void CheckClients(object state)
        {
            foreach (PdaServerManager session in Sessions)
            {
                bool alive;
                try
                {
                    alive = session.KeepAlive.IsAlive();
                }
                catch (Exception)
                {
                    alive = false;
                }
                if (!alive)
                    RemoveSession(session);
            }
        }

        #region users and passwords
        internal bool IsPasswordProtected()
        {
            lock (users)
                return passwords["admin"] != "";
        }

        internal bool CheckPassword(string user, string password)
        {
            lock (users)
                return passwords.ContainsKey(user) && passwords[user] == (password ?? "");
        }

        internal void SetPassword(string user, string password)
        {
            lock (users)
            {
                if (!users.ContainsKey(user))
                    throw new ArgumentException("Unknown user " + user);
                passwords[user] = password ?? "";
            }
        }

        internal qualeliaPdaUser[] GetUsers()
        {
            lock (users)
                return new List<qualeliaPdaUser>(users.Values).ToArray();
        }

        internal void SetUser(qualeliaPdaUser user, string password, bool add)
        {
            lock (users)
            {
                if (add == users.ContainsKey(user.UserName))
                    throw new ArgumentException(add ? "User exists: " + user.UserName : "Unknown user " + user.UserName);
                users[user.UserName] = user;
                if (add)
                    passwords[user.UserName] = password ?? "";
            }
        }

        internal void RemoveUser(string user)
        {
            if (user == "admin")
                throw new ArgumentException("The administrator can't be removed.");
            lock (users)
            {
                users.Remove(user);
                passwords.Remove(user);
            }
        }
        #endregion

        #region state and events
        internal bool Start(string initiator)
        {
            if (running)
                return true;
            running = true;
            Log("Server", "Acquisition started by " + initiator, qualeliaMessageType.Info);
            foreach (PdaServerManager s in Sessions)
                s.Notify(PdaServerManagerEventFlag.Start, h => h.OnStart(name, initiator));
            Archiver.Notify(ArchiverEventFlag.ArchiverStarted, h => h.OnArchiverStarted(name));
            return true;
        }

        internal void Stop(string initiator)
        {
            if (!running)
                return;
            running = false;
            Log("Server", "Acquisition stopped by " + initiator, qualeliaMessageType.Info);
            foreach (PdaServerManager s in Sessions)
                s.Notify(PdaServerManagerEventFlag.Stop, h => h.OnStop(name, initiator));
            Archiver.Notify(ArchiverEventFlag.ArchiverStopped, h => h.OnArchiverStopped(name));
        }

        public void Shutdown()
        {
            Log("Server", "Shutting down", qualeliaMessageType.Info);
            foreach (PdaServerManager s in Sessions)
                s.Notify(PdaServerManagerEventFlag.Shutdown, h => h.OnShutDown(name));
            Thread.Sleep(500);
            Stopped.Set();
        }

        internal void SetConfig(CIoConfig newConfig, string initiator)
        {
            config = newConfig;
            Log("Server", "New IO configuration set by " + initiator, qualeliaMessageType.Info);
            foreach (PdaServerManager s in Sessions)
                s.IoManager.Notify(IoManagerEventFlag.IoConfigChanged, h => h.OnIoConfigChanged(name, initiator, newConfig));
        }

        internal qualeliaEventCollection GetHistory()
        {
            lock (history)
            {
                qualeliaEventCollection copy = new qualeliaEventCollection();
                copy.AddRange(history);
                return copy;
            }
        }

        internal void ClearHistory()
        {
            lock (history)
                history.Clear();
        }

        public void Log(string source, string text, qualeliaMessageType type)
        {
            qualeliaEvent e = new qualeliaEvent(source, text, type);
            lock (history)
                history.Add(e);
            Console.WriteLine("{0:HH:mm:ss} {1}: {2}", e.Time, type, text);
            MessageLoggedEventArgs args = new MessageLoggedEventArgs(e);
            foreach (PdaServerManager s in Sessions)
                s.Notify(PdaServerManagerEventFlag.MessageLogged, h => h.OnMessageLogged(name, args));
        }
        #endregion

        /// <summary>
        /// Calls each handler on a pool thread; a handler that fails is dropped.
        /// </summary>
        internal static void Fire<T>(Dictionary<T, int> handlers, int flag, Action<T> call)
        {
            List<T> targets = new List<T>();
            lock (handlers)
                foreach (KeyValuePair<T, int> pair in handlers)
                    if ((pair.Value & flag) != 0)
                        targets.Add(pair.Key);
            foreach (T target in targets)
            {
                T h = target;
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        call(h);
                    }
                    catch (Exception)
                    {
                        lock (handlers)
                            handlers.Remove(h);
                    }
                });
            }
        }

        /// <summary>
        /// Handlers are proxies of client objects: compared by reference, so that no call goes to
        /// a client that may be gone.
        /// </summary>
        internal static Dictionary<T, int> Handlers<T>()
        {
            return new Dictionary<T, int>(RefComparer<T>.Instance);
        }

        private class RefComparer<T> : IEqualityComparer<T>
        {
            public static readonly RefComparer<T> Instance = new RefComparer<T>();
            public bool Equals(T a, T b) { return ReferenceEquals(a, b); }
            public int GetHashCode(T o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }

        internal static void Advise<T>(Dictionary<T, int> handlers, T handler, int flag, bool add)
        {
            lock (handlers)
            {
                int old;
                handlers.TryGetValue(handler, out old);
                int now = add ? old | flag : old & ~flag;
                if (now == 0)
                    handlers.Remove(handler);
                else
                    handlers[handler] = now;
            }
        }
    }

    /// <summary>
    /// One client's session: the manager it called Connect for.
    /// </summary>
    public class PdaServerManager : MarshalByRefObject, IPdaServerManager4
    {
        private readonly PdaServer server;
        private readonly string clientName;
        private qualeliaPdaUser user;
        private readonly Dictionary<IPdaServerManagerEventHandler, int> handlers = PdaServer.Handlers<IPdaServerManagerEventHandler>();
        private bool connected = true;

        public readonly IKeepAlive KeepAlive;
        internal readonly IoManager IoManager;

        public PdaServerManager(PdaServer server, IKeepAlive keepAlive, string clientName, qualeliaPdaUser user)
        {
            this.server = server;
            this.KeepAlive = keepAlive;
            this.clientName = clientName;
            this.user = user;
            IoManager = new IoManager(server, this);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public string ClientName { get { return clientName; } }

        internal void Notify(PdaServerManagerEventFlag flag, Action<IPdaServerManagerEventHandler> call)
        {
            PdaServer.Fire(handlers, (int)flag, call);
        }

        internal void Close()
        {
            connected = false;
            lock (handlers)
                handlers.Clear();
            IoManager.Close();
            server.Archiver.RemoveHandlersOf(this);
            RemotingServices.Disconnect(this);
        }

        private void CheckAdmin()
        {
            if ((user.ServerRights & PdaServerRightsFlag.UserAdministration) == 0)
                throw new ServerAccessException("The user " + user.UserName + " has no administrator rights.");
        }

        #region IPdaServerManager
        public void Disconnect() { server.RemoveSession(this); }
        public bool Connected { get { return connected; } }
        public bool Start(IValidateCallback callback) { return server.Start(clientName); }
        public void Stop() { server.Stop(clientName); }
        public bool IsRunning() { return server.Running; }
        public string ServerName { get { return server.Name; } }
        public PdaServerVersionInfo GetVersionInfo() { return new PdaServerVersionInfo(); }

        public ClientInfo[] GetClientInfos()
        {
            PdaServerManager[] sessions = server.Sessions;
            ClientInfo[] infos = new ClientInfo[sessions.Length];
            for (int i = 0; i < infos.Length; i++)
                infos[i] = new ClientInfo();
            return infos;
        }

        public int LicensedSignals
        {
            get
            {
                int n = 0;
                foreach (CModule m in server.Config.Modules)
                    n += m.Signals.Length;
                return n;
            }
        }

        public LicenseInfo GetLicenseInfo() { return new LicenseInfo(); }
        public IIoManager GetIoManager() { return IoManager; }
        public IArchiver GetArchiver() { return server.Archiver; }
        public qualeliaEventCollection GetEventHistory() { return server.GetHistory(); }
        public void ClearEventHistory() { server.ClearHistory(); }
        public bool IsPasswordProtected() { return server.IsPasswordProtected(); }
        public bool CheckPassword(string password) { return server.CheckPassword("admin", password); }

        public bool SetNewPassword(string oldPassword, string newPassword)
        {
            if (!server.CheckPassword("admin", oldPassword))
                return false;
            server.SetPassword("admin", newPassword);
            return true;
        }

        public void Advise(IPdaServerManagerEventHandler eventHandler, PdaServerManagerEventFlag flag)
        {
            PdaServer.Advise(handlers, eventHandler, (int)flag, true);
        }

        public void Unadvise(IPdaServerManagerEventHandler eventHandler, PdaServerManagerEventFlag flag)
        {
            PdaServer.Advise(handlers, eventHandler, (int)flag, false);
        }

        /// <summary>"exit" shuts the server down; anything else is logged.</summary>
        public void DoDebug(object state)
        {
            server.Log(clientName, "Debug: " + state, qualeliaMessageType.Debug);
            if ("exit".Equals(state))
                ThreadPool.QueueUserWorkItem(delegate { server.Shutdown(); });
        }
        #endregion

        #region IPdaServerManager2-4
        public IPdaServerFiles GetServerSideFileHandler() { return null; }
        public int GetCurrentStatus() { return server.Running ? 1 : 0; }
        public qualeliaPdaUser GetLoggedOnUser() { return user; }
        public qualeliaPdaUser[] GetUsers() { return server.GetUsers(); }

        public void LoginAsAdmin(string password)
        {
            if (!server.CheckPassword("admin", password))
                throw new ServerAccessException("Wrong administrator password.");
            user = qualeliaPdaUser.Admin;
        }

        public void SetUserPassword(string userName, string password) { CheckAdmin(); server.SetPassword(userName, password); }
        public void ModifyUser(qualeliaPdaUser user) { CheckAdmin(); server.SetUser(user, null, false); }
        public void AddUser(qualeliaPdaUser user, string password) { CheckAdmin(); server.SetUser(user, password, true); }
        public void RemoveUser(string userName) { CheckAdmin(); server.RemoveUser(userName); }
        #endregion
    }
}
