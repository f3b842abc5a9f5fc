using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using qualelia.IoConfiguration;
using qualelia.Server.Archiver;

namespace qualelia
{
    /// <summary>
    /// Receives the server name, the user who caused the change and the configuration now in
    /// effect.
    /// </summary>
    public delegate void IoConfigChangedHandler(string src, string initiator, CIoConfig newConfig);

    public interface IPdaServerManagerEventHandler
    {
        /// <summary>
        /// These calls are one-way, so the server does not wait for the client and never sees
        /// exceptions thrown in a handler. A slow or dead client cannot block it.
        /// </summary>
        [OneWay]
        void OnStart(string serverName, string initiator);

        [OneWay]
        void OnStop(string serverName, string initiator);

        [OneWay]
        void OnShutDown(string serverName);

        [OneWay]
        void OnMessageLogged(string serverName, MessageLoggedEventArgs e);

        [OneWay]
        void OnAutoRestartStatusChanged(string serverName, int serverStatus);
    }

    /// <summary>
    /// Combine values to choose which callbacks of IPdaServerManagerEventHandler a client receives
    /// when it calls Advise.
    /// </summary>
    [Flags]
    public enum PdaServerManagerEventFlag
    {
        None = 0,
        Start = 1,
        Stop = 2,
        Shutdown = 4,
        MessageLogged = 8,
        AutoRestart = 16,
        /// <summary>
        /// When adding an event, include it here too, or clients that subscribe with All will miss
        /// it.
        /// </summary>
        All = Start | Stop | Shutdown | MessageLogged | AutoRestart,
        ReceiveStart = Start,
        ReceiveStop = Stop,
        ReceiveShutDown = Shutdown,
        AutoRestartStatusChanged = AutoRestart
    }

    public interface IPdaServerManager
    {
        /// <summary>
        /// disconnect and dispose proxy to server
        /// </summary>
        void Disconnect();

        bool Connected
        {
            get;
        }

        /// <summary>
        /// The callback receives validation messages produced while the server starts.
        /// </summary>
        bool Start(IValidateCallback callback);

        void Stop();

        bool IsRunning();

        string ServerName { get;}

        PdaServerVersionInfo GetVersionInfo();

        ClientInfo[] GetClientInfos();

        int LicensedSignals { get;}

        LicenseInfo GetLicenseInfo();
        
        IIoManager GetIoManager();

        IArchiver GetArchiver();

        qualeliaEventCollection GetEventHistory();
        void ClearEventHistory();

        bool IsPasswordProtected();

        /// <summary>
        /// return true on correct password
        /// </summary>
        bool CheckPassword(string password);

        /// <summary>
        /// sets password if old password is correct
        /// return false if old password incorrect
        /// </summary>
        bool SetNewPassword(string oldPassword, string newPassword);

        /// <summary>
        /// Register to this server manager for server events
        /// </summary>
        void Advise(IPdaServerManagerEventHandler eventHandler, PdaServerManagerEventFlag flag);

        /// <summary>
        /// Unregister from this server manager for server events
        /// </summary>
        void Unadvise(IPdaServerManagerEventHandler eventHandler, PdaServerManagerEventFlag flag);

        /// <summary>
        /// Work method that is called with given state from DoWork
        /// Special values:
        /// string values: exit (stops server), restart (restarts server)
        /// </summary>
        void DoDebug(object state);
    }

    /// <summary>
    /// Each numbered interface extends the one before it. Clients can test a proxy for the newer
    /// interface and fall back to the older one if it is missing.
    /// </summary>
    public interface IPdaServerManager2 : IPdaServerManager
    {
        IPdaServerFiles GetServerSideFileHandler();
    }

    public interface IPdaServerManager3 : IPdaServerManager2, IPdaServerManager
    {
        /// <summary>
        /// The int has the same meaning as serverStatus in OnAutoRestartStatusChanged.
        /// </summary>
        int GetCurrentStatus();
    }

    public interface IPdaServerManager4 : IPdaServerManager3, IPdaServerManager2, IPdaServerManager
    {
        /// <summary>
        /// return user with which the client logged on to the server
        /// </summary>
        qualeliaPdaUser GetLoggedOnUser();
        
        /// <summary>
        /// get all users
        /// </summary>
        qualeliaPdaUser[] GetUsers();

        /// <summary>
        /// login as administrator if password is correct, Throws an ServerAccessException if password is false
        /// </summary>
        void LoginAsAdmin(string password);
        /// <summary>
        /// user administration, set the password for the specified user
        /// </summary>
        void SetUserPassword(string userName, string password);
        /// <summary>
        /// user administration, modify this user
        /// </summary>
        void ModifyUser(qualeliaPdaUser user);

        /// <summary>
        /// user administration, add this user
        /// </summary>
        void AddUser(qualeliaPdaUser user, string password);

        /// <summary>
        /// user administration remove specified user
        /// </summary>
        void RemoveUser(string userName);
    }
}
