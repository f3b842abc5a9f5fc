/*
 * Keeps a client-side session with a remote PDA server over Genuine Channels "gtcp" remoting and
 * exposes that server's manager, I/O manager and archiver through local wrappers. Connect builds
 * the URL, calls the remote Connect with a nested callback object, stores the returned manager and
 * archiver, hands the I/O manager to a local proxy, registers with qualeliaConnectionManager and
 * then advises the server of every event that already has handlers. Most remote wrappers check
 * connected, log an OperationException, treat a RemotingException as a lost connection via
 * Disconnect(true), and return a default value. Event accessors advise the server when the first
 * handler is added and unadvise it when the last one is removed. Subscribe and Unsubscribe do the
 * same in batches at connect and disconnect time. The callback object's remoting lease is
 * sponsored by this instance and is renewed only while connected.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.Security;

using qualelia.Logging;
using qualelia.Client.Events;
using qualelia.Client.Data;
using qualelia.Utility;

using qualelia.Server.Archiver;

namespace qualelia.Client
{
	/// <summary>
	/// Serializable so a server entry can be stored, e.g. in a server list; the NonSerialized
	/// session fields are not carried over, so a deserialized instance starts disconnected with no
	/// I/O proxy, which Connect recreates.
	/// </summary>
	[Serializable]
	public class qualeliaServer : ISponsor, IPdaServerEvents, IPdaServerManager4, IPdaServerManager3, IPdaServerManager2, IPdaServerManager, IServerEvents, IServer {
		
		/// Address of the server, in the form of ip address / domain name
		public string Address;
		
		/// Port number of the server
		public int Port;

		/// The user used to connect
		public qualeliaPdaUser User;

		/// The password used to connect
		public string Password;

		/// <summary>
		/// Copied from serverManager.ServerName on each successful Connect; used in the disconnect
		/// log lines and in ToString.
		/// </summary>
		protected string servername;
		/// <summary>
		/// Built by GetClientName and passed by ref to the remote Connect, so it holds whatever
		/// name the server sends back.
		/// </summary>
		protected string clientname;

		/// <summary>
		/// Guard for every remote wrapper; set to true only late in Connect and reset by Disconnect
		/// or a failed Connect.
		/// </summary>
		[NonSerialized]
		protected bool connected;

		/// <summary>
		/// Remote manager returned by the server's Connect; null while disconnected. It may also
		/// implement IPdaServerManager2, 3 or 4, which callers test with "as".
		/// </summary>
		[NonSerialized]
		protected IPdaServerManager serverManager;

		/// <summary>
		/// Created in the constructor and kept across reconnects; Connect calls OnConnect on it and
		/// Disconnect calls OnDisconnect.
		/// </summary>
		[NonSerialized]
		private qualeliaIoManagerProxy ioManagerProxy;

		/// <summary>
		/// Remote archiver fetched from serverManager after connecting; null while disconnected, so
		/// archiver wrappers must check connected first.
		/// </summary>
		[NonSerialized]
		protected IArchiver archiver;

		/// <summary>
		/// A new callback object is created on each Connect and released in Disconnect; it is the
		/// handler passed to every Advise and Unadvise call.
		/// </summary>
		[NonSerialized]
		internal qualeliaServerConnection connection;

		/// set to true and the gui will store the password clear text into the serverlist
		public static bool SavePassword = false;

		/// Timespan for calls that might take a little longer
		protected static readonly TimeSpan LongInvocationTime = TimeSpan.FromSeconds(150);

    /// <summary>
    /// Callback object handed to the server in Connect. The server calls its On* methods, and each
    /// one forwards to the owning qualeliaServer's private handler fields, which this nested class
    /// can reach.
    /// </summary>
    internal class qualeliaServerConnection : MarshalByRefObject, IKeepAlive, IPdaServerManagerEventHandler,
      IIoManagerEventHandler, IArchiverEventHandler, IDiagnoseEventHandler, IIoDataEventHandler
    {

		  /// <summary>
		  /// Back-reference used to reach the owner's handler fields, proxy and Disconnect.
		  /// </summary>
		  protected qualeliaServer server = null;

      /// <summary>
      /// Set once and used by every callback below and as the lease sponsor.
      /// </summary>
      public qualeliaServerConnection(qualeliaServer server)
			{
				this.server = server;
			}
			
			/// overrides MarshalByRefObject.InitializeLifeTimeService()
			public override object InitializeLifetimeService()
			{
				// The lease can only be configured while it is still in the Initial state; a lease
				// that is already active is returned unchanged.
				ILease lease = base.InitializeLifetimeService() as ILease;
				if (lease.CurrentState == LeaseState.Initial)
				{
					// A 100 s initial lease, renewed to 100 s on each call; a sponsor that gives
					// no answer within 30 s is dropped.
					lease.InitialLeaseTime = TimeSpan.FromSeconds(100);
					lease.RenewOnCallTime = TimeSpan.FromSeconds(100);
					lease.SponsorshipTimeout = TimeSpan.FromSeconds(30);
					// The owning qualeliaServer is the sponsor. Its Renewal extends the lease only
					// while connected, so the callback object outlives idle periods exactly as
					// long as the session lasts.
					lease.Register(server);
				}
				// For a lease that is not in the Initial state, no sponsor is registered here.
				return lease;
			}
			
			/// <summary>
			/// Returns true on any call that reaches the client, so the caller can tell the
			/// callback channel is still reachable.
			/// </summary>
			public bool IsAlive()
			{
				return true;
			}
			
			/// is called from the server for this connection if the server shutdown is initiated
			public void OnShutDown(string serverName)
			{
				// Listeners hear about the shutdown before the session state is torn down.
				if (server.shutDownEvent != null)
				{
					EventInvoker.Invoke(server.shutDownEvent, serverName);
				}
				// Treated as a lost connection: Disconnect(true) skips BeforeDisconnect, the
				// remote Unsubscribe and the manager Disconnect, because the server is going away.
				server.Disconnect(true);
			}

			/// <summary>
			/// The proxy reloads its configuration before StartEvent handlers run, so they see the
			/// configuration of the started server.
			/// </summary>
			public void OnStart(string serverName, string initiator) 
			{
        ((qualeliaIoManagerProxy)server.IoManager).RefreshConfig();
				if (server.startEvent != null)
				{
					EventInvoker.Invoke(server.startEvent, serverName, initiator);
				}
			}

      /// <summary>
      /// Called directly rather than through EventInvoker, unlike the start and stop callbacks.
      /// </summary>
      public void OnMessageLogged(string serverName, MessageLoggedEventArgs e) 
			{
				if (server.messageLoggedEvent != null)
				{
					server.messageLoggedEvent(serverName, e);
				}
			}

      public void OnStop(string serverName, string initiator)
      {
        if (server.stopEvent != null)
        {
          EventInvoker.Invoke(server.stopEvent, serverName, initiator);
        }
      }

      public void OnAutoRestartStatusChanged(string serverName, int serverStatus)
      {
        if (server.autoRestartStatusChangedEvent != null)
        {
          EventInvoker.Invoke(server.autoRestartStatusChangedEvent, serverName, serverStatus);
        }
      }


      /// <summary>
      /// The proxy takes the new configuration first, so handlers reading IoManager see the updated
      /// one.
      /// </summary>
      public void OnIoConfigChanged(string serverName, string initiator, qualelia.IoConfiguration.CIoConfig newConfig)
      {
        ((qualeliaIoManagerProxy)server.IoManager).OnIoConfigChanged(newConfig);
				if (server.ioConfigChangedEvent != null) 
				{
					EventInvoker.Invoke(server.ioConfigChangedEvent, serverName, initiator, newConfig);
				}
			}

      /// <summary>
      /// Invoked directly on the calling thread, like the log, diagnose and I/O data callbacks.
      /// </summary>
      public void OnTechnostringReceived(string serverName, int id, string techno)
      {
        if (server.technostringReceivedEvent != null)
        {
          server.technostringReceivedEvent(serverName, id, techno);
        }
      }

			public void OnArchiverStopped(string serverName) 
			{
				if (server.archiverStoppedEvent != null) 
				{
					EventInvoker.Invoke(server.archiverStoppedEvent, serverName);
				}
			}

      public void OnArchiverStarted(string serverName) 
			{
				if (server.archiverStartedEvent != null) 
				{
					EventInvoker.Invoke(server.archiverStartedEvent, serverName);
				}
			}

			public void OnArchiverConfigChanged(string serverName, string initiator) 
			{
				if (server.archiverConfigChangedEvent != null) 
				{
					EventInvoker.Invoke(server.archiverConfigChangedEvent, serverName, initiator);
				}
			}

      /// <summary>
      /// requestId and info are passed through unchanged from the server.
      /// </summary>
      public void OnNewDiagnoseInfo(string serverName, int requestId, object[] info)
      {
        if (server.diagnoseEvent != null)
        {
          server.diagnoseEvent(serverName, requestId, info);
        }
      }

      /// <summary>
      /// Forwards each I/O data message to NewIoDataEvent handlers, if any are attached.
      /// </summary>
      public void OnNewIoData(string serverName, IoDataMessage newData)
      {
        if (server.newIoDataEvent != null)
        {
          server.newIoDataEvent(serverName, newData);
        }
      }

		}


		#region ctors
		/** 
		 * Creates a new instance of the qualeliaServer class.<br /> 
    * Parameters: none. Return type: none
    */
    public qualeliaServer() : this("localhost", 9170, "", "") { }

    /// <summary>
    /// Creates a new instance of the qualeliaServer class [ALT]
    /// </summary>
    /// <param name="address"></param>
    /// <param name="portNr"></param>
    public qualeliaServer(string address, int portNr)
      : this(address, portNr, "", "")
    {
    }

    /// <summary>
    /// Replaced with a new Guid on every successful Connect, so GUID identifies one session rather
    /// than the object.
    /// </summary>
    [NonSerialized]
    protected Guid guid = Guid.NewGuid();

		/// <summary>
		/// Remoting is set up before any proxy is created, so that the gtcp channel exists for
		/// Connect.
		/// </summary>
		public qualeliaServer(string address, int portNr, string userName, string password) {
		  qualeliaConnectionManager.SetupRemoting();

			Address = address;
			Port = portNr;

      // A null or empty user name falls back to the built-in Admin user.
      if (userName == null || userName == "")
      {
        User = qualeliaPdaUser.Admin;
      }
      else
      {
        // The name is lower-cased; the user gets maximum server rights and every client right
        // except Local.
        User = new qualeliaPdaUser(userName.ToLower(), PdaServerRightsFlag.MaximumServerRights, PdaClientRightsFlag.All & ~PdaClientRightsFlag.Local);
      }
      Password = password;

      // Created before any connection so IoManager never returns null.
      ioManagerProxy = new qualeliaIoManagerProxy(this);
		}
		#endregion

    /// <summary>
    /// Returns a fixed constant that is sent as the client version on every Connect.
    /// </summary>
    private static int CreateClientVersion() {
			return -6012000;
		}
		
		/// <summary>
		/// Sent to the server on every Connect; a mismatch ends in
		/// QualeliaIncompatibleVersionException.
		/// </summary>
		public static readonly int ClientVersion = CreateClientVersion();


    #region ConnectionLogic
    /// <summary>
    /// General Guid for this server instance
    /// </summary>
    public Guid GUID
    {
      get { return guid; }
    }
    
		/// tries to connect to a server instance
		public bool Connect(bool bLiteMode) {
			// No form and non-interactive: with a User present, credentials are always sent and no
			// login dialog can open.
			return Connect(null, bLiteMode, false);
    }


    public bool Connect(Form parentForm, bool bInteractive)
    {
      // Full mode; whether credentials are sent first depends on bInteractive and SavePassword.
      return Connect(parentForm, false, bInteractive);
    }

    /// Connect the server with an "invisible" IoManagerProxy object
    public virtual  bool Connect(Form parentForm, bool bLiteMode, bool bInteractive) {
			// A second Connect while connected returns true at once and does not reset the session
			// or its guid.
			if (connected) {
				// seems we are already connected so don't waste our energy connecting again.
				return true;
			}

			// Needed after deserialization, where the NonSerialized proxy field is null.
			if (ioManagerProxy == null) {
				ioManagerProxy = new qualeliaIoManagerProxy(this);
			}
			bool isLocalhost = IsLocalHost();
			string iSContactString;
			if (isLocalhost) {
        iSContactString = String.Format("gtcp://localhost:{0}/qualeliaPdaServer", Port.ToString());
			}
			else {
        iSContactString = String.Format("gtcp://{0}:{1}/qualeliaPdaServer", Address, Port.ToString());
			}
		
			IPdaServer2 server = null;
			try 
			{
				// Activator.GetObject only builds a transparent proxy; the first network traffic
				// is the remote Connect call below.
				server = Activator.GetObject(typeof(IPdaServer2), iSContactString) as IPdaServer2;
				// Computed fresh on each attempt because the remote Connect may rewrite it through
				// ref.
				clientname = GetClientName();
				// nope, we are NOT connected yet, and setting connected = false is just to be paranoid.
				connection = new qualeliaServerConnection(this);

        try
        {
          // Credentials are sent when SavePassword is set, or when the call is non-interactive and
          // a User exists. Otherwise the overload without credentials is used, which fails with
          // QualeliaLoginException on a protected server.
          if (SavePassword || (!bInteractive && User != null))
          {
            // if password is version with login methods
            serverManager = server.Connect(connection, ref clientname, bLiteMode, ClientVersion, User.UserName, Password);
          }
          else
          {
            // default, throws QualeliaLoginException
            serverManager = server.Connect(connection, ref clientname, bLiteMode, ClientVersion);
          }
        }
        catch (QualeliaLoginException)
        {
          // login error (maybe incorrect password): serverManager == null
          // leads to login dialog below
          serverManager = null;
        }

        // A failed or skipped login with a form opens the login dialog; without a form,
        // serverManager stays null and the next line throws, so the generic catch below resets
        // state and reports.
        if (serverManager == null && parentForm != null)
        {
          // opens login screen
          PdaLoginForm loginForm = new PdaLoginForm(server, this, User.UserName, Password);
          // Centred over the caller's form, which also owns the modal dialog.
          loginForm.StartPosition = FormStartPosition.CenterParent;
          // Cancelling the dialog returns false before any session state is set, so connected
          // stays false.
          if (loginForm.ShowDialog(parentForm) != DialogResult.OK)
          {
            return false;
          }
        }

        // After an OK result, serverManager is expected to have been set while the dialog ran, for
        // example by TryToConnect.
        servername = serverManager.ServerName;
        // Managers that do not implement IPdaServerManager4 have no user support, so the local
        // user is taken as Admin.
        if (serverManager is IPdaServerManager4)
        {
          User = ((IPdaServerManager4)serverManager).GetLoggedOnUser();
        }
        else
        {
          User = qualeliaPdaUser.Admin;
        }
			  // A new session id for each successful connection.
			  guid = Guid.NewGuid();

				// note: needed for the standby mechanism
        qualeliaConnectionManager.AddServer(this, (MarshalByRefObject)serverManager);
				// Set before the proxy and archiver are wired, because the calls that follow run
				// as part of a live session; an exception among them reaches the generic catch,
				// which clears connected again.
				connected = true;
        // The proxy gets the remote I/O manager and forwards calls to it from now on.
        ioManagerProxy.OnConnect(serverManager.GetIoManager());
        archiver = serverManager.GetArchiver();

				// Pushes subscriptions for handlers attached while disconnected, since the event
				// accessors only advise while connected.
				Subscribe();
        qualeliaLogger.Log(Level.Info, Localizer.Format("SuccessServerConnect", Address));
				// Raised only after subscriptions are in place, so handlers can rely on events
				// flowing.
				OnConnectionEstablished(this, new ServerEventArgs(this));

			}
      catch (QualeliaIncompatibleVersionException ex) {
				// version of client is too old or too new
				serverManager = null;
				// Clears the session fields so a later Connect starts clean.
				connection = null;
				connected = false;
				// With a ClientUpgrade handler, it receives the server as IPdaServer3 (null if the
				// server is not one), the version from the exception and the form; only without a
				// handler is the error reported.
				if (clientUpgradeEvent != null) {
					EventInvoker.Invoke(clientUpgradeEvent, this, new qualeliaClientUpgradeEventArgs(server as IPdaServer3,ex.Version, parentForm));
				}
				else {
					// A message box appears only for interactive calls; otherwise the error is
					// just logged.
					HandleError(bInteractive ? parentForm : null, ex.Message);
				}
			} 
      catch (Exception ex) 
			{
				// something else wrong
				serverManager = null;
				// The proxy is told the connection was lost, dropping any remote I/O manager it
				// may already hold.
				ioManagerProxy.OnDisconnect(true);
				archiver = null;
				connection = null;
				connected = false;
				
				// hand it on to parentForm if interactive==true, so that a message box shows
				HandleError(bInteractive ? parentForm : null, ex.Message);

			}
			// True only when the full connect path finished; false after a cancelled login or any
			// caught error.
			return connected;
		}

    /// <summary>
    /// Connect to server, even if it is password protected
    /// </summary>
    /// <param name="server"></param>
    /// <param name="password"></param>
    internal void TryToConnect(IPdaServer2 server, string userName, string password)
      {
        // Always full mode with explicit credentials; exceptions, including a login failure,
        // propagate to the caller.
        serverManager = server.Connect(connection, ref clientname, false, ClientVersion, userName, password);
        // Stored only after the remote Connect returned, so a failed login leaves the old password
        // in place.
        Password = password;
      }

    /// <summary>
    /// Always logs the localized error with the raw message; the parentForm argument only decides
    /// whether a box is shown.
    /// </summary>
    protected void HandleError(Form parentForm, string errorStr) {
			string localizedError = Localizer.Format("ErrorServerConnect", Address);
			qualeliaLogger.LogFormat(Level.Exception, "{0} : {1}", localizedError, errorStr);
			if (parentForm == null) {
				// we weren't called with a form so don't show a messagebox
				return;
			}

			// The raw error text is the message and the localized "cannot connect" text is the
			// caption.
			MessageBox.Show(parentForm,
				errorStr,
				localizedError,
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

    /// <summary>
    /// Disconnect from current server server
    /// </summary>
    public void Disconnect()
    {
      // A voluntary disconnect: raises BeforeDisconnect and unsubscribes remotely before releasing
      // state.
      Disconnect(false);
			// after disconnect is over connectionLost will be called
		}

		/// Disconnect method used internally and
		/// from remoting infrastructure.
		/// disconnects from the server and also does some other housekeeping...
		public virtual void Disconnect(bool connectionlost) {
			// Makes repeated calls, including one from a callback during teardown, harmless.
			if (!connected) {
				// already disconnected so don't try to do anything
				return;
			}
			
			// Skipped when the connection is lost, since handlers could no longer talk to the
			// server.
			if (!connectionlost) OnBeforeDisconnect(this, new ServerEventArgs(this));
				
			// The proxy is detached first so no I/O calls go out while the session is torn down.
			ioManagerProxy.OnDisconnect(connectionlost);
			// A remote failure while OnDisconnect unsubscribes runs Disconnect(true), which has
			// already done the rest.
			if (!connected) return;
			
			// On a lost connection, remote calls would only fail, so Unsubscribe and the manager
			// Disconnect are skipped.
			if (!connectionlost) {
				// we don't need to unsubscribe since we are declining requests anyway
				try {
					Unsubscribe();
					// Unsubscribe runs first so the server stops calling back before the session
					// ends.
					serverManager.Disconnect();
				}
				catch (Exception) {
					// userManager.unsubscribe and PdaServerManager.disconnect can fail with an
					// remoting exception but since we are already on our way out we can silently ignore this?
				}
			}

			// Cleared before the lease work so Renewal already answers zero.
			connected = false; // don't decline requests anymore, nor remember session id, nor disconnect manager
			// Released so the remote manager and archiver are no longer referenced.
			serverManager = null;
				archiver = null;

			// since we have released all object references we can let the object fall to rest..
			ILease lease = connection.GetLifetimeService() as ILease;
			if (lease != null) {
				lease.Unregister(this);
			}
			// A new callback object is made on the next Connect.
			connection = null;

			// A voluntary disconnect is logged as info, a lost connection as an exception.
			if (!connectionlost) {
        qualeliaLogger.Log(Level.Info, Localizer.Format("ServerDisconnect", servername));
			} else {
        qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorServerConnectionLost", servername));
			}
			// Raised for both voluntary and lost disconnects, after all state is reset.
			OnConnectionLost(this, new ServerEventArgs(this));
			// Removal from the connection manager happens last, and it is told whether the
			// connection was lost.
			qualeliaConnectionManager.RemoveServer(this, connectionlost);
		}

		#region remoting eventing support
		/// <summary>
		/// Raised directly from OnConnectionLost at the end of every Disconnect.
		/// </summary>
		private qualelia.Client.Events.ServerEventHandler connectionLostEvent;
		public event qualelia.Client.Events.ServerEventHandler ConnectionLost {
			// Synchronized makes add and remove lock this instance, so concurrent subscribers do
			// not lose each other.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { connectionLostEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { connectionLostEvent -= value; }
		}
		
		protected void OnConnectionLost(object sender, ServerEventArgs e) {
			if (connectionLostEvent != null) {
				// Invoked directly, unlike BeforeDisconnect and ConnectionEstablished, which go
				// through EventInvoker.
				connectionLostEvent(sender, e);
			}
		}

		private qualelia.Client.Events.ServerEventHandler beforeDisconnectEvent;
		public event qualelia.Client.Events.ServerEventHandler BeforeDisconnect {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { beforeDisconnectEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { beforeDisconnectEvent -= value; }
		}
	
		protected void OnBeforeDisconnect(object sender, ServerEventArgs e) {
			if (beforeDisconnectEvent != null) {
				// Raised only on a voluntary Disconnect while still connected.
				EventInvoker.Invoke(beforeDisconnectEvent, sender, e);
			}
		}
		#endregion

		#region newevents
		private qualelia.Client.Events.ServerEventHandler connectionEstablishedEvent;
	  public event qualelia.Client.Events.ServerEventHandler ConnectionEstablished {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { connectionEstablishedEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { connectionEstablishedEvent -= value; }
		}
	
		/// <summary>
		/// Raised once per successful Connect, after Subscribe.
		/// </summary>
		protected void OnConnectionEstablished(object sender, ServerEventArgs e) {
			if (connectionEstablishedEvent != null) {
				EventInvoker.Invoke(connectionEstablishedEvent, sender, e);
			}
		}

		/// <summary>
		/// Raised only from Connect's version-mismatch catch; with no handler the mismatch goes to
		/// HandleError.
		/// </summary>
		private qualeliaClientUpgradeEventHandler clientUpgradeEvent;
	  public event qualeliaClientUpgradeEventHandler ClientUpgrade {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { clientUpgradeEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { clientUpgradeEvent -= value; }
		}
		#endregion

		// utility method which returns the current user here..
		protected string GetClientName() {
			// The doubled backslash in a regular string gives two literal backslashes, so machine
			// MACHINE and user USER give "MACHINE\\USER".
			return String.Format("{0}\\\\{1}", Environment.MachineName, Environment.UserName);
		}

		/// <summary>
		/// Only logged at debug level; the connection is kept and the caller gets the wrapper's
		/// default result.
		/// </summary>
		protected void HandleException(OperationException ex) {
			qualeliaLogger.DebugFormat("OperationException : {0} at {1}", ex.Message, ex.StackTrace);
		}


		/// <summary>
		/// Logs, then runs Disconnect(true), which raises ConnectionLost and removes this server
		/// from the connection manager.
		/// </summary>
		protected void HandleException(System.Runtime.Remoting.RemotingException ex) {
			qualeliaLogger.DebugFormat("!!!!!! RemotingException : {0} at {1}", ex.Message, ex.StackTrace);
			// remoting exceptions consititute a broken connection most times,
			// so lets just say we are disconnected.
			Disconnect(true);
    }
    #endregion
    #region dataaccess
    /// <summary>
    /// Gets boolean value showing whether the client is currently connected with a server
    /// </summary>
    public bool Connected {
      // Reflects this client's view only; it turns false after Disconnect or after a
      // RemotingException in a wrapper.
      get { return connected; }
    }

    #region IIoManager 
    /// <summary>
    /// returns the currently used ioconfiguration
    /// </summary>
    /// <returns></returns>
    public qualelia.IoConfiguration.CIoConfig IoConfiguration {
      // Read through the proxy, so it follows the proxy's current configuration.
      get { return IoManager.IoConfiguration;  }
    }

    public string ServerName 
    {
      get { return servername; }
    }

    public override string ToString()
    {
      // Null until a first successful Connect sets servername.
      return ServerName;
    }

    public string ClientName
    {
      get { return clientname; }
    }

    /// <summary>
    /// Always the local proxy, even while disconnected; the proxy decides how calls behave then.
    /// </summary>
    public IIoManager IoManager
    {
      get
      {
        return ioManagerProxy;
      }
    }

		public IArchiver Archiver {
			get {
				// Null whenever not connected.
				return archiver;
			}
	}
		#endregion

		#region archiver 
		/// <summary>
		/// Resolves Address by DNS; a match is a case-insensitive hit on the machine name or any
		/// loopback address, e.g. "localhost" resolves to 127.0.0.1.
		/// </summary>
		public bool IsLocalHost() {
			try {
        IPHostEntry hostEntry = Dns.GetHostEntry(Address);
        string name = hostEntry.HostName;
				if (String.Compare(name, System.Environment.MachineName, true) == 0) 
				{
					return true;
				}
        foreach (IPAddress addr in hostEntry.AddressList)
        {
          if (IPAddress.IsLoopback(addr)) return true;
        }
      } 
      catch (Exception) { }
			return false;
		}

		/** Retrieves the current configuration of the archiver. <br/>
		* Parameters: none 
		* Return type: qualelia.Server.ArchiverConfiguration.<br/> 
		*/
		public ArchiverConfiguration GetArchiverConfig() {
			// Same pattern as the other wrappers: null when disconnected, on an
			// OperationException, or on a RemotingException (which also disconnects).
			try {
				if (connected) {
					return archiver.ArchiverConfig;
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
			return null;
		}

		/** Retrieves the current status of the archiver. 
		* <br/>Parameters: none 
		* <br/>Return type: qualelia.Server.ArchStatus.<br/> 
		*/
		public ArchStatus GetArchiverStatus() {
			// Returns null while disconnected or after a caught remote failure.
			try {
					if (connected) {
					return archiver.ArchiverStatus;
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
			return null;
		}

		/** Sets a new archiver configuration.
      * <br/>Parameters: Archiver configuration structure 
      * <br/>Return type: Boolean.
      */
		public bool SetNewArchiverConfiguration(ref ArchiverConfiguration newConfig, IValidateCallback cb) {
			// newConfig is passed by ref to the archiver, so the value the remote call returns in
			// it reaches the caller.
			try {
				bool retVal = false;
				if (connected) {
					retVal = archiver.SetNewArchiverConfiguration(ref newConfig, cb);
				}
				return retVal;
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
			return false;
		}

		/** Validates the supplied archiver configuration without 
		* applying it to the archiver.
      * <br/>Parameters: Archiver configuration structure 
      * <br/>Return type: Boolean
      */
		public bool ValidateArchiverConfiguration(ref ArchiverConfiguration newConfig, IValidateCallback cb) {
			// Same ref handling as SetNewArchiverConfiguration, but the configuration is only
			// checked, not applied.
			try {
				bool retVal = false;
				if (connected) {
					retVal = archiver.ValidateArchiverConfiguration(ref newConfig, cb);
				}
				return retVal;
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
			return false;
		}

		/** Issues a manual trigger of the archiver with the trigger 
		* level specified by levelIndex.<br/>
		* Return type: void.
		*/
		public void ManualTrigger(int levelIndex, bool bStart) {
			// Does nothing while disconnected; failures are only logged or turned into a
			// disconnect.
			try {
				if (connected) {
					archiver.ManualTrigger(levelIndex, bStart);
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
		}

		public bool TestPath(string path, string username, string password, bool bCreatePath, out string errorMsg) {
			// Assigned first so the out value is defined on the disconnected and exception paths,
			// which return false.
			errorMsg = "";
			try {
				if (connected) {
					return archiver.TestPath(path, username, password, bCreatePath, out errorMsg);
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
			return false;
		}
		#endregion

		#region ISponsor Members [remoting internal USE ONLY]
		/// <summary>
		/// While connected it renews for InitialLeaseTime, 100 s as set in
		/// InitializeLifetimeService; once disconnected it returns zero so the lease expires.
		/// </summary>
		public TimeSpan Renewal(ILease lease) {
			if (connected) {
				return lease.InitialLeaseTime;
			} else {
				return TimeSpan.FromSeconds(0);
			}
		}
		#endregion
		#endregion

		#region event subscription management
		#region newevents
		/// <summary>
		/// The handler lists below double as the subscription record that Subscribe and Unsubscribe
		/// read.
		/// </summary>
		private ServerInitiatedEventHandler startEvent;

		public event ServerInitiatedEventHandler StartEvent
		{
			add {
        // Only the first handler triggers a remote Advise; while disconnected nothing is sent and
        // Subscribe catches up on the next Connect.
        if (startEvent == null && connected)
        {
          serverManager.Advise(connection, PdaServerManagerEventFlag.ReceiveStart);
        }
				startEvent += value;
      } remove { 
				startEvent -= value;
        // Unadvised only when the last handler is gone; e.g. two handlers added then one removed
        // leaves the server subscription active.
        if (startEvent == null && connected)
        {
          serverManager.Unadvise(connection, PdaServerManagerEventFlag.ReceiveStart);
        }
			}
		}

		private ServerInitiatedEventHandler stopEvent;

    public event ServerInitiatedEventHandler StopEvent
    {
      add
      {
        // Same first-handler rule as StartEvent, using the ReceiveStop flag.
        if (stopEvent == null && connected)
        {
          serverManager.Advise(connection, PdaServerManagerEventFlag.ReceiveStop);
        }
        stopEvent += value;
      }
      remove {
        stopEvent -= value;
        // Sends Unadvise for ReceiveStop only when the last handler is gone.
        if (stopEvent == null && connected)
        {
          serverManager.Unadvise(connection, PdaServerManagerEventFlag.ReceiveStop);
        }
      }
    }

    private ServerEventHandler shutDownEvent;

		/// <summary>
		/// No remote Advise here, because ReceiveShutDown is always included in Subscribe.
		/// </summary>
		public event ServerEventHandler ShutdownEvent
		{
			add { shutDownEvent += value; } 
			remove { shutDownEvent -= value; }
		}

    private MessageLoggedHandler messageLoggedEvent;

    public event MessageLoggedHandler MessageLoggedEvent
    {
      add
      {
        // Log messages are requested from the server only while at least one handler is attached.
        if (messageLoggedEvent == null && connected)
        {
          serverManager.Advise(connection, PdaServerManagerEventFlag.MessageLogged);
        }
        messageLoggedEvent += value;
      }
      remove
      {
        messageLoggedEvent -= value;
        // Stops remote log delivery only when the last handler is gone.
        if (messageLoggedEvent == null && connected)
        {
          serverManager.Unadvise(connection, PdaServerManagerEventFlag.MessageLogged);
        }
      }
    }

    private AutoRestartStatusChangedHandler autoRestartStatusChangedEvent;

    public event AutoRestartStatusChangedHandler AutoRestartStatusChangedEvent
    {
      add
      {
        // Advises AutoRestartStatusChanged only when the first handler is added while connected.
        if (autoRestartStatusChangedEvent == null && connected)
        {
          serverManager.Advise(connection, PdaServerManagerEventFlag.AutoRestartStatusChanged);
        }
        autoRestartStatusChangedEvent += value;
      }
      remove
      {
        autoRestartStatusChangedEvent -= value;
        // Unadvises only when the last handler is removed while connected.
        if (autoRestartStatusChangedEvent == null && connected)
        {
          serverManager.Unadvise(connection, PdaServerManagerEventFlag.AutoRestartStatusChanged);
        }
      }
    }

    private IoConfigChangedHandler ioConfigChangedEvent;

    /// <summary>
    /// I/O events are advised through the proxy's RemoteAdvise, not through serverManager.
    /// </summary>
    public event IoConfigChangedHandler IoConfigChangedEvent
    {
      add
      {
        if (ioConfigChangedEvent == null && connected)
        {
          // Goes to the I/O manager through the proxy, with the same callback object.
          ioManagerProxy.RemoteAdvise(connection, IoManagerEventFlag.IoConfigChanged);
        }
        ioConfigChangedEvent += value;
      }
      remove 
      { 
        ioConfigChangedEvent -= value; 
        if (ioConfigChangedEvent == null && connected)
        {
          // Unadvised through the proxy only when the last handler is removed.
          ioManagerProxy.RemoteUnadvise(connection, IoManagerEventFlag.IoConfigChanged);
        }
      }
    }

    private TechnostringReceivedHandler technostringReceivedEvent;

    public event TechnostringReceivedHandler TechnostringReceivedEvent
    {
      add
      {
        if (technostringReceivedEvent == null && connected)
        {
          // Same first-handler rule as IoConfigChangedEvent, using the TechnostringReceived flag.
          ioManagerProxy.RemoteAdvise(connection, IoManagerEventFlag.TechnostringReceived);
        }
        technostringReceivedEvent += value;
      }
      remove
      {
        technostringReceivedEvent -= value;
        if (technostringReceivedEvent == null && connected)
        {
          // Unadvised through the proxy only when the last handler is removed.
          ioManagerProxy.RemoteUnadvise(connection, IoManagerEventFlag.TechnostringReceived);
        }
      }
    }

    private ServerEventHandler archiverStartedEvent;

    /// <summary>
    /// Archiver events are advised on the remote archiver, which is non-null whenever connected is
    /// true.
    /// </summary>
    public event ServerEventHandler ArchiverStartedEvent
    {
      add
      {
        if (archiverStartedEvent == null && connected)
        {
					// Advised on the archiver only for the first handler while connected.
					archiver.Advise(connection, ArchiverEventFlag.Started);
				}
				archiverStartedEvent += value;
      }
      remove
      {
        archiverStartedEvent -= value;
        if (archiverStartedEvent == null && connected)
        {
					// Unadvised on the archiver only when the last handler is removed.
					archiver.Unadvise(connection, ArchiverEventFlag.Started);
				}
      }
    }

    private ServerEventHandler archiverStoppedEvent;

    public event ServerEventHandler ArchiverStoppedEvent
    {
      add
      {
        if (archiverStoppedEvent == null && connected)
        {
					// Same first-handler rule as ArchiverStartedEvent, using the Stopped flag.
					archiver.Advise(connection, ArchiverEventFlag.Stopped);
				}
				archiverStoppedEvent += value;
      }
      remove
      {
        archiverStoppedEvent -= value;
        if (archiverStoppedEvent == null && connected)
        {
					// Unadvised on the archiver only when the last handler is removed.
					archiver.Unadvise(connection, ArchiverEventFlag.Stopped);
				}
      }
    }

    private ServerInitiatedEventHandler archiverConfigChangedEvent;

    public event ServerInitiatedEventHandler ArchiverConfigChangedEvent
    {
      add
      {
        if (archiverConfigChangedEvent == null && connected)
        {
					// Same first-handler rule, using the ConfigChanged flag.
					archiver.Advise(connection, ArchiverEventFlag.ConfigChanged);
				}
				archiverConfigChangedEvent += value;
      }
      remove
      {
        archiverConfigChangedEvent -= value;
        if (archiverConfigChangedEvent == null && connected)
        {
					// Unadvised on the archiver only when the last handler is removed.
					archiver.Unadvise(connection, ArchiverEventFlag.ConfigChanged);
				}
      }
    }

    private DiagnoseInfoEventHandler diagnoseEvent;
    public event DiagnoseInfoEventHandler DiagnoseEvent
    {
      add
      {
        // Needs a diagnose provider on the proxy; without one, the handler is only stored, and
        // SubscribeDiagnose can advise later.
        if (diagnoseEvent == null && connected && ioManagerProxy.DiagnoseProvider != null)
          ioManagerProxy.DiagnoseProvider.RemoteAdvise(connection);
        diagnoseEvent += value;
      }
      remove
      {
        diagnoseEvent -= value;
        // Unadvised only when the last handler goes and a diagnose provider exists.
        if (diagnoseEvent == null && connected && ioManagerProxy.DiagnoseProvider != null)
          ioManagerProxy.DiagnoseProvider.RemoteUnadvise(connection);
      }
    }

    private NewIoDataEventHandler newIoDataEvent;
    public event NewIoDataEventHandler NewIoDataEvent
    {
      add
      {
        // Same rule as DiagnoseEvent, using the proxy's I/O data provider; SubscribeIoData can
        // advise later.
        if (newIoDataEvent == null && connected && ioManagerProxy.IoDataProvider != null)
          ioManagerProxy.IoDataProvider.RemoteAdvise(connection);
        newIoDataEvent += value;
      }
      remove
      {
        newIoDataEvent -= value;
        // Unadvised only when the last handler goes and an I/O data provider exists.
        if (newIoDataEvent == null && connected && ioManagerProxy.IoDataProvider != null)
          ioManagerProxy.IoDataProvider.RemoteUnadvise(connection);
      }
    }
		#endregion

    /// <summary>
    /// Sends one Advise per remote object with a mask of all events that already have handlers;
    /// e.g. start and log handlers give ReceiveStart | ReceiveShutDown | MessageLogged.
    /// </summary>
    protected void Subscribe()
    {
      PdaServerManagerEventFlag eventFlags = PdaServerManagerEventFlag.None;
      if (startEvent != null)
      {
        eventFlags |= PdaServerManagerEventFlag.ReceiveStart;
      }
      if (stopEvent != null)
      {
			  eventFlags |= PdaServerManagerEventFlag.ReceiveStop;
			}
			// Always requested so OnShutDown can end the session even when no ShutdownEvent
			// handler exists.
			eventFlags |= PdaServerManagerEventFlag.ReceiveShutDown; // always subscribe to this event

      if (messageLoggedEvent != null)
      {
        eventFlags |= PdaServerManagerEventFlag.MessageLogged;
      }
      if (autoRestartStatusChangedEvent != null)
      {
        eventFlags |= PdaServerManagerEventFlag.AutoRestartStatusChanged;
      }

			if (eventFlags != PdaServerManagerEventFlag.None) {
				serverManager.Advise(connection, eventFlags);
      }

			IoManagerEventFlag ioFlags = IoManagerEventFlag.None;
			if (ioConfigChangedEvent != null) {
        ioFlags |= IoManagerEventFlag.IoConfigChanged;
			}
			if (technostringReceivedEvent != null) {
        ioFlags |= IoManagerEventFlag.TechnostringReceived;
			}
      if (ioFlags != IoManagerEventFlag.None)
      {
        // I/O manager events go through the proxy, which must already have been given the remote
        // manager by OnConnect.
        ioManagerProxy.RemoteAdvise(connection, ioFlags);
      }

			// archiver
			ArchiverEventFlag archFlags = ArchiverEventFlag.None;
			if (archiverStartedEvent != null) {
				archFlags |= ArchiverEventFlag.Started;
			}
			if (archiverStoppedEvent != null) {
				archFlags |= ArchiverEventFlag.Stopped;
			}
			if (archiverConfigChangedEvent != null) {
				archFlags |= ArchiverEventFlag.ConfigChanged;
			}

			if (archFlags != ArchiverEventFlag.None) {
				// Uses archiver, so Subscribe must run after Connect has fetched it.
				archiver.Advise(connection, archFlags);
      }
    }

    /// <summary>
    /// Advises a given diagnose provider only when DiagnoseEvent already has handlers and the
    /// provider is not null.
    /// </summary>
    public void SubscribeDiagnose(DiagnoseProviderWrapper diagnoseProvider)
    {
      if (diagnoseEvent != null && diagnoseProvider != null)
        diagnoseProvider.RemoteAdvise(connection);
    }

    /// <summary>
    /// Advises a given I/O data provider only when NewIoDataEvent already has handlers and the
    /// provider is not null.
    /// </summary>
    public void SubscribeIoData(IoDataProviderWrapper ioDataProvider)
    {
			qualeliaLogger.Log(Level.Debug, "Subscribe iodata");
      if (newIoDataEvent != null && ioDataProvider != null)
      {
        ioDataProvider.RemoteAdvise(connection);
				qualeliaLogger.Log(Level.Debug, "Advise iodata");
      }
    }

    /// <summary>
    /// Remove current event connection from the server.
    /// </summary>
    public void Unsubscribe()
    {
      PdaServerManagerEventFlag eventFlags = PdaServerManagerEventFlag.None;
      if (startEvent != null)
      {
        eventFlags |= PdaServerManagerEventFlag.ReceiveStart;
      }
      if (stopEvent != null)
      {
			  eventFlags |= PdaServerManagerEventFlag.ReceiveStop;
			}
			// Matches Subscribe, which always adds ReceiveShutDown.
			eventFlags |= PdaServerManagerEventFlag.ReceiveShutDown; // always subscribed to this event

      if (messageLoggedEvent != null)
      {
        eventFlags |= PdaServerManagerEventFlag.MessageLogged;
      }
      if (autoRestartStatusChangedEvent != null)
      {
        eventFlags |= PdaServerManagerEventFlag.AutoRestartStatusChanged;
      }
			if (eventFlags != PdaServerManagerEventFlag.None) {
				serverManager.Unadvise(connection, eventFlags);
      }

			IoManagerEventFlag ioFlags = IoManagerEventFlag.None;
			if (ioConfigChangedEvent != null) {
        ioFlags |= IoManagerEventFlag.IoConfigChanged;
			}
			if (technostringReceivedEvent != null) {
        ioFlags |= IoManagerEventFlag.TechnostringReceived;
			}
      if (ioFlags != IoManagerEventFlag.None)
      {
        // Unadvises I/O manager events through the proxy with the same mask logic as Subscribe.
        ioManagerProxy.RemoteUnadvise(connection, ioFlags);
      }

			// archiver
			ArchiverEventFlag archFlags = ArchiverEventFlag.None;
			if (archiverStartedEvent != null) {
				archFlags |= ArchiverEventFlag.Started;
			}
			if (archiverStoppedEvent != null) {
				archFlags |= ArchiverEventFlag.Stopped;
			}
			if (archiverConfigChangedEvent != null) {
				archFlags |= ArchiverEventFlag.ConfigChanged;
			}
			if (archFlags != ArchiverEventFlag.None) {
				// Unadvises archiver events with the same mask logic as Subscribe.
				archiver.Unadvise(connection, archFlags);
      }
		}

    /// <summary>
    /// Counterpart of SubscribeDiagnose, with the same handler and null checks.
    /// </summary>
    public void UnsubscribeDiagnose(DiagnoseProviderWrapper diagnoseProvider)
    {
      if (diagnoseEvent != null && diagnoseProvider != null)
        diagnoseProvider.RemoteUnadvise(connection);
    }

    /// <summary>
    /// Counterpart of SubscribeIoData, with the same handler and null checks.
    /// </summary>
    public void UnsubscribeIoData(IoDataProviderWrapper ioDataProvider)
    {
			qualeliaLogger.Log(Level.Debug, "Unsubscribe iodata");
      if (newIoDataEvent != null && ioDataProvider != null)
      {
        ioDataProvider.RemoteUnadvise(connection);
				qualeliaLogger.Log(Level.Debug, "Unadvise iodata");
      }
    }
    #endregion
    #region IPDAServerManager and other dataaccess methods

    /// <summary>
    /// sends Start command to server
    /// </summary>
    public bool Start(IValidateCallback cb)
    {
      try {
        // Session parameters carrying LongInvocationTime (150 s) apply to remote calls made inside
        // the using block, since starting can take long.
        SecuritySessionParameters sessionParams = new SecuritySessionParameters(SecuritySessionServices.DefaultContext.Name, SecuritySessionAttributes.None, LongInvocationTime);
        using (SecurityContextKeeper keeper = new SecurityContextKeeper(sessionParams)) {
          if (connected) {
            // False while disconnected or when a caught remote failure occurs.
            return serverManager.Start(cb);
          }
          }
      } catch (OperationException e) {
					HandleException(e);
      } catch (System.Runtime.Remoting.RemotingException e) {
					HandleException(e);
				}
      return false;
    }

    /// <summary>
    /// sends Stop command to server
    /// </summary>
    public void Stop()
    {
			try {
				if (connected) {
					// Does nothing while disconnected.
					serverManager.Stop();
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
    }

    /// <summary>
    /// Check if server is in the 'running' state.
    /// </summary>
    public bool IsRunning()
    {
			try {
				if (connected) {
					// False also covers "not connected" and "call failed", so callers cannot tell
					// these cases apart from "stopped".
					return serverManager.IsRunning();
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
			return false;
		}
		
		/// Checks if server is password-protected.
		public bool IsPasswordProtected() {
			try {
				if (connected) {
					// Returns false when not connected or when the remote call fails.
					return serverManager.IsPasswordProtected();
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
			return false;
		}

		/// Validates password
		public bool CheckPassword(string password) {
			try {
				if (connected) {
					// Returns false also when not connected or when the call fails.
					return serverManager.CheckPassword(password);
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
			return false;
		}

		/// Validates password and assigns new password
		public bool SetNewPassword(string oldPassword, string newPassword) {
			try {
				if (connected) {
					// The server checks oldPassword and sets newPassword; false also means
					// disconnected or failed.
					return serverManager.SetNewPassword(oldPassword, newPassword);
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
			return false;
		}

    /// <summary>
    /// Get the event history (former log information) of the server instance.
    /// </summary>
	public qualeliaEventCollection GetEventHistory() {
			try {
        // Same 150 s session parameters as Start, because the history can be large.
        SecuritySessionParameters sessionParams = new SecuritySessionParameters(SecuritySessionServices.DefaultContext.Name, SecuritySessionAttributes.None, LongInvocationTime);
        using (SecurityContextKeeper keeper = new SecurityContextKeeper(sessionParams)) {
          if (connected) {
            return serverManager.GetEventHistory();
					}
          }
      } catch (OperationException e) {
					HandleException(e);
      } catch (System.Runtime.Remoting.RemotingException e) {
					HandleException(e);
				}
      return null;
    }

		public void ClearEventHistory() {
			try {
				if (connected) {
					// Does nothing while disconnected; failures are only logged or turned into a
					// disconnect.
					serverManager.ClearEventHistory();
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
		}


    /// <summary>
    /// Get informations about all client connections
    /// </summary>
    /// <returns></returns>
    public ClientInfo[] GetClientInfos()
    {
			try {
				if (connected) {
					// Null while disconnected or after a caught remote failure.
					return serverManager.GetClientInfos();
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
			return null;
		}

		public LicenseInfo GetLicenseInfo() {
			try {
				if (connected) {
					// Null while disconnected or after a caught remote failure.
					return serverManager.GetLicenseInfo();
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
			return null;
		}

		
		public int LicensedSignals {
			get {
				try {
					if (connected) {
						// Zero while disconnected or after a caught remote failure.
						return serverManager.LicensedSignals;
					}
				} catch (OperationException e) {
					HandleException(e);
				} catch (System.Runtime.Remoting.RemotingException e) {
					HandleException(e);
				}
				return 0;
			}
		}

		/// returns version information about the server
		public PdaServerVersionInfo GetVersionInfo() {
			try {
				if (connected) {
					// Null while disconnected or after a caught remote failure.
					return serverManager.GetVersionInfo();
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
			return null;
    }

    /// <summary>
    /// Does nothing; remote advising is done by the event accessors and Subscribe with the
    /// connection object.
    /// </summary>
    public void Advise(IPdaServerManagerEventHandler eventHandler, PdaServerManagerEventFlag flag)
    {
    }

    /// <summary>
    /// Does nothing; remote unadvising is done by the event accessors and Unsubscribe.
    /// </summary>
    public void Unadvise(IPdaServerManagerEventHandler eventHandler, PdaServerManagerEventFlag flag)
    {
    }

    /// remote method for testing purposes
    public void DoDebug(object state)
    {
      try {
				if (connected) {
	        // Passes state to the remote manager only while connected.
	        serverManager.DoDebug(state);
				}
			} catch (OperationException e) {
				HandleException(e);
			} catch (System.Runtime.Remoting.RemotingException e) {
				HandleException(e);
			}
		}
    #region IPDAServerManager2
    public IIoManager GetIoManager()
    {
      // Returns the local proxy, not the remote I/O manager.
      return ioManagerProxy;
    }

    public IArchiver GetArchiver()
    {
      // Null while disconnected.
      return archiver;
    }

    /// accesses the file handler
    public IPdaServerFiles GetServerSideFileHandler()
    {
			// Null when disconnected or when the manager does not support IPdaServerManager2; no
			// connected check is needed because the cast of null gives null.
			IPdaServerManager2 serverManager2 = serverManager as IPdaServerManager2;
			if (serverManager2 == null) {
				return null;
			}
			return serverManager2.GetServerSideFileHandler();
    }
    #endregion

    #region IPDAServerManager3
    public int GetCurrentStatus()
    {
			IPdaServerManager3 serverManager3 = serverManager as IPdaServerManager3;
			if (serverManager3 == null) {
				// -1 means the manager does not support IPdaServerManager3 or is not connected.
				return -1;
			}
			return serverManager3.GetCurrentStatus();
    }
    #endregion

    #region IPDAServerManager4
    public qualeliaPdaUser GetLoggedOnUser()
    {
      try
      {
        // No connected check: a null manager casts to null and falls through to Admin, as does an
        // older manager or a caught failure.
        IPdaServerManager4 manager = serverManager as IPdaServerManager4;
        if (manager != null)
        {
          return manager.GetLoggedOnUser();
        }
      }
      catch (OperationException e)
      {
        HandleException(e);
      }
      catch (System.Runtime.Remoting.RemotingException e)
      {
        HandleException(e);
      }
      return qualeliaPdaUser.Admin;
    }

    /// <summary>
    /// modify current password
    /// </summary>
    /// <param name="password"></param>
    public void SetUserPassword(string user, string password)
    {
      try
      {
        // Does nothing for managers without IPdaServerManager4.
        IPdaServerManager4 manager = serverManager as IPdaServerManager4;
        if (manager != null)
        {
          manager.SetUserPassword(user, password);
        }
      }
      catch (OperationException e)
      {
        HandleException(e);
      }
      catch (System.Runtime.Remoting.RemotingException e)
      {
        HandleException(e);
      }
    }

    /// <summary>
    /// Login as Admin
    /// </summary>
    /// <param name="password"></param>
    public void LoginAsAdmin(string password)
    {
      try
      {
        IPdaServerManager4 manager = serverManager as IPdaServerManager4;
        if (manager != null)
        {
          // If this throws, User and Password keep their old values because the next lines are
          // skipped.
          manager.LoginAsAdmin(password);
          User = manager.GetLoggedOnUser();
          // Cleared after an admin login, so a later Connect does not send these credentials for
          // the new user.
          Password = "";
        }
      }
      catch (OperationException e)
      {
        HandleException(e);
      }
      catch (System.Runtime.Remoting.RemotingException e)
      {
        HandleException(e);
      }
    }

    /// <summary>
    /// Get all user
    /// </summary>
    /// <returns></returns>
    public qualeliaPdaUser[] GetUsers()
    {
      try
      {
        // Null for older managers, while disconnected, or after a caught failure.
        IPdaServerManager4 manager = serverManager as IPdaServerManager4;
        if (manager != null)
        {
          return manager.GetUsers();
        }
      }
      catch (OperationException e)
      {
        HandleException(e);
      }
      catch (System.Runtime.Remoting.RemotingException e)
      {
        HandleException(e);
      }
      return null;
    }

    public void ModifyUser(qualeliaPdaUser user)
    {
      try
      {
        // Does nothing for managers without IPdaServerManager4.
        IPdaServerManager4 manager = serverManager as IPdaServerManager4;
        if (manager != null)
        {
          manager.ModifyUser(user);
        }
      }
      catch (OperationException e)
      {
        HandleException(e);
      }
      catch (System.Runtime.Remoting.RemotingException e)
      {
        HandleException(e);
      }
    }

    public void AddUser(qualeliaPdaUser user, string password)
    {
      try
      {
        // Does nothing for managers without IPdaServerManager4.
        IPdaServerManager4 manager = serverManager as IPdaServerManager4;
        if (manager != null)
        {
          manager.AddUser(user, password);
        }
      }
      catch (OperationException e)
      {
        HandleException(e);
      }
      catch (System.Runtime.Remoting.RemotingException e)
      {
        HandleException(e);
      }
    }

    public void RemoveUser(string userName)
    {
      try
      {
        // Does nothing for managers without IPdaServerManager4.
        IPdaServerManager4 manager = serverManager as IPdaServerManager4;
        if (manager != null)
        {
          manager.RemoveUser(userName);
        }
      }
      catch (OperationException e)
      {
        HandleException(e);
      }
      catch (System.Runtime.Remoting.RemotingException e)
      {
        HandleException(e);
      }
    }
    #endregion
    #endregion
  }
}
