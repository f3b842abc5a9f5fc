/*
 * Wraps a remote OPC diagnose provider and the OPC server proxies it hands out, so the client
 * keeps working when the remote link fails. OPCDiagnoseProviderWrapper gets the provider from the
 * I/O manager and runs Connect and BrowseOPCServers inside a security context with a long
 * invocation time. It tracks each OPCServerProxy it returns so Dispose can disconnect them.
 * OPCServerProxy forwards calls to the remote server proxy and sponsors its own remoting lease
 * while connected. It registers once per event type with the remote server and fans each event out
 * to local handlers. In both classes an OperationException or RemotingException is logged and
 * drops the remote reference; later calls then return null, -1 or a fixed default.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Belikov.GenuineChannels.Security;
using System.Runtime.Remoting.Lifetime;
using qualelia.Logging;

namespace qualelia.Client
{
    internal class OPCDiagnoseProviderWrapper : IOPCDiagnoseProvider, IDisposable
    {
        /// <summary>
        /// Used as the time span of the security session set up around Connect and
        /// BrowseOPCServers.
        /// </summary>
        protected static readonly TimeSpan LongInvocationTime = TimeSpan.FromSeconds(180);

        internal qualeliaServer server;
        /// <summary>
        /// Holds the OPCServerProxy objects returned by Connect that are not yet disconnected; each
        /// one removes itself through RemoveOPCServer.
        /// </summary>
        protected ArrayList opcServers;

        /// <summary>
        /// Null after a failure; Connect and BrowseOPCServers then return null without calling out.
        /// Within this class only the constructor sets it to a provider.
        /// </summary>
        public IOPCDiagnoseProvider provider;

        public OPCDiagnoseProviderWrapper(qualeliaServer server, IIoManager ioManager)
        {
            try
            {
                // Created first, so Dispose still works when creating the provider fails.
                opcServers = new ArrayList();
                this.server = server;
                provider = ioManager.CreateOPCDiagnoseProvider();
            }
            catch (Belikov.GenuineChannels.OperationException e)
            {
                HandleException(e);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                HandleException(e);
            }		
        }
       
        /// <summary>
        /// Logs at debug level and disables the wrapper by clearing provider.
        /// </summary>
        protected void HandleException(Belikov.GenuineChannels.OperationException ex)
        {
            qualeliaLogger.DebugFormat("OperationException : {0} at {1}", 
                ex.Message, ex.StackTrace);
            provider = null;
        }
        protected void HandleException(System.Runtime.Remoting.RemotingException ex)
        {
            qualeliaLogger.DebugFormat("!!!!!! RemotingException : {0} at {1}", 
                ex.Message, ex.StackTrace);
            provider = null;
        }

        public IOPCServerProxy Connect(string opcServerName, string computerName, UserAccount userAccount)
        {
            if (provider != null)
            {
                try
                {
                    // The keeper applies the default security context with LongInvocationTime only
                    // for this remote call and is disposed when the using block ends.
                    SecuritySessionParameters arguments = new SecuritySessionParameters(
                        Belikov.GenuineChannels.Security.SecuritySessionServices.DefaultContext.Name,
                        SecuritySessionAttributes.None, LongInvocationTime);
                    using (SecurityContextKeeper keeper = new SecurityContextKeeper(arguments))
                    {
                        IOPCServerProxy proxy = provider.Connect(opcServerName, computerName, userAccount);
                        // The remote proxy is wrapped so this side owns the lease and event
                        // fan-out, and it is tracked so Dispose can disconnect it.
                        OPCServerProxy result = new OPCServerProxy(this, proxy);
                        opcServers.Add(result);
                        return result;
                    }
                }
                catch (Belikov.GenuineChannels.OperationException ex)
                {
                    HandleException(ex);
                }
                catch (System.Runtime.Remoting.RemotingException ex)
                {
                    HandleException(ex);
                }
            }
            // Reached when provider is null or the remote call failed.
            return null;
        }

        public string[] BrowseOPCServers(string computerName, UserAccount userAccount)
        {
            if (provider != null)
            {
                try
                {
                    SecuritySessionParameters arguments = new SecuritySessionParameters(
                        Belikov.GenuineChannels.Security.SecuritySessionServices.DefaultContext.Name,
                        SecuritySessionAttributes.None, LongInvocationTime);
                    using (SecurityContextKeeper keeper = new SecurityContextKeeper(arguments))
                    {
                        return provider.BrowseOPCServers(computerName, userAccount);
                    }
                }
                catch (Belikov.GenuineChannels.OperationException ex)
                {
                    HandleException(ex);
                }
                catch (System.Runtime.Remoting.RemotingException ex)
                {
                    HandleException(ex);
                }
            }
            return null;
        }

        #region IDisposable Members
        public void Dispose()
        {
            // The loop runs backwards because each Disconnect calls RemoveOPCServer, which removes
            // that entry from opcServers; a forward loop would skip entries.
            for (int i = opcServers.Count - 1; i >= 0; i--)
            {
                ((OPCServerProxy)opcServers[i]).Disconnect();
            }
            opcServers.Clear();
            provider = null;
        }
        #endregion

        /// <summary>
        /// Called from OPCServerProxy.Disconnect; ArrayList.Remove ignores a proxy that is not in
        /// the list.
        /// </summary>
        public void RemoveOPCServer(OPCServerProxy opcServer)
        {
            opcServers.Remove(opcServer);
        }
    }

    /// <summary>
    /// Forwards IOPCServerProxy calls to a remote proxy. As a MarshalByRefObject it can itself be
    /// handed to the remote side as the event handler, and it sponsors its own lease.
    /// </summary>
    internal class OPCServerProxy : MarshalByRefObject, ISponsor, IOPCServerProxy, IOPCEventHandler
    {
        /// <summary>
        /// The owning wrapper, told on Disconnect so its list drops this proxy.
        /// </summary>
        protected OPCDiagnoseProviderWrapper diagProvider;
        /// <summary>
        /// Null after Disconnect or a remote failure, which also stops lease renewal in Renewal.
        /// </summary>
        protected IOPCServerProxy opcServer;

        public OPCServerProxy(OPCDiagnoseProviderWrapper diagProvider, IOPCServerProxy opcServer)
        {
            this.diagProvider = diagProvider;
            this.opcServer = opcServer;
        }

        /// <summary>
        /// On first set-up the lease is 60 s, renewed to 60 s on each call, with a 10 s wait for a
        /// sponsor reply. This object registers as its own sponsor, so the lease survives idle
        /// periods while connected.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            ILease lease = base.InitializeLifetimeService() as ILease;
            if (lease.CurrentState == LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.FromSeconds(60);
                lease.RenewOnCallTime = TimeSpan.FromSeconds(60);
                lease.SponsorshipTimeout = TimeSpan.FromSeconds(10);
                lease.Register(this);
            }
            return lease;
        }

        #region ISponsor Members
        public TimeSpan Renewal(ILease lease)
        {
            // Extends by InitialLeaseTime (60 s) while connected; returning zero once opcServer is
            // null lets the lease expire.
            if (opcServer != null) return lease.InitialLeaseTime;
            else return new TimeSpan(0);
        }
        #endregion

        protected void HandleException(Belikov.GenuineChannels.OperationException ex)
        {
            qualeliaLogger.DebugFormat("OperationException : {0} at {1}", 
                ex.Message, ex.StackTrace);
            opcServer = null;
        }
        protected void HandleException(System.Runtime.Remoting.RemotingException ex)
        {
            qualeliaLogger.DebugFormat("!!!!!! RemotingException : {0} at {1}", 
                ex.Message, ex.StackTrace);
            opcServer = null;
        }

        #region IOPCServerProxy Members
        /// <summary>
        /// Local subscribers; the remote server sees only this object as its handler.
        /// </summary>
        protected event EventHandler ShutdownEvent;

        protected event OPCDataChangeHandler DataChangeEvent;

        /// <summary>
        /// Only the first local handler of an event type registers this object with the remote
        /// server; later ones just join the local event. A flag that includes ShutdownEvent is
        /// handled as shutdown only, even when DataChangeEvent is also set. Does nothing once
        /// opcServer is null.
        /// </summary>
        public void Advise(OPCEventFlag flag, IOPCEventHandler eventHandler)
        {
            if (opcServer == null) return;
            if ((flag & OPCEventFlag.ShutdownEvent) == OPCEventFlag.ShutdownEvent)
            {
                if (ShutdownEvent == null)
                {
                    ShutdownEvent += eventHandler.OnOPCShutdown;
                    opcServer.Advise(OPCEventFlag.ShutdownEvent, this);
                }
                else ShutdownEvent += eventHandler.OnOPCShutdown;
            }
            else if ((flag & OPCEventFlag.DataChangeEvent) == OPCEventFlag.DataChangeEvent)
            {
                if (DataChangeEvent == null)
                {
                    DataChangeEvent += eventHandler.OnOPCDataChange;
                    opcServer.Advise(OPCEventFlag.DataChangeEvent, this);
                }
                else DataChangeEvent += eventHandler.OnOPCDataChange;
            }
        }

        /// <summary>
        /// Removes the local handler even when disconnected, and unregisters this object remotely
        /// once no handler of that type remains. As in Advise, a combined flag only affects the
        /// shutdown event.
        /// </summary>
        public void Unadvise(OPCEventFlag flag, IOPCEventHandler eventHandler)
        {
            if ((flag & OPCEventFlag.ShutdownEvent) == OPCEventFlag.ShutdownEvent)
            {
                ShutdownEvent -= eventHandler.OnOPCShutdown;
                if (ShutdownEvent == null && opcServer != null)
                {
                    opcServer.Unadvise(OPCEventFlag.ShutdownEvent, this);
                }
            }
            else if ((flag & OPCEventFlag.DataChangeEvent) == OPCEventFlag.DataChangeEvent)
            {
                DataChangeEvent -= eventHandler.OnOPCDataChange;
                if (DataChangeEvent == null && opcServer != null)
                {
                    opcServer.Unadvise(OPCEventFlag.DataChangeEvent, this);
                }
            }
        }

        /// <summary>
        /// The forwarding members below share one pattern. Each calls the remote proxy only if it
        /// is present; a remote failure clears it through HandleException, and the fallback value
        /// is returned, which is null here.
        /// </summary>
        public OPCItemInfo[] AddItems(string[] itemIDs)
        {
            try
            {
                if (opcServer != null)
                {
                    return opcServer.AddItems(itemIDs);
                }
            }
            catch (Belikov.GenuineChannels.OperationException e)
            {
                HandleException(e);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                HandleException(e);
            }
            return null;
        }

        /// <summary>
        /// Failures while disconnecting are ignored because the remote reference is dropped either
        /// way.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (opcServer != null)
                {
                    opcServer.Disconnect();
                }
            }
            catch (Belikov.GenuineChannels.OperationException)
            {
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            opcServer = null;

            // Fetches the lease through InitializeLifetimeService and removes this object as its
            // sponsor, so it stops renewing itself.
            ILease lease = this.InitializeLifetimeService() as ILease;
            if (lease != null)
            {
                lease.Unregister(this);
            }

            // Dispose in the wrapper depends on this removal when iterating its list.
            diagProvider.RemoveOPCServer(this);
        }

        /// <summary>
        /// A failure only clears opcServer; the caller gets no indication.
        /// </summary>
        public void SetBrowseFilter(string filter, VarEnum typeFilter, AccessFlags accessRights)
        {
            try
            {
                if (opcServer != null)
                {
                    opcServer.SetBrowseFilter(filter, typeFilter, accessRights);
                }
            }
            catch (Belikov.GenuineChannels.OperationException e)
            {
                HandleException(e);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                HandleException(e);
            }
        }

        public int BrowseCurrentBranch(OPCBrowseType browseType, out ArrayList names)
        {
            try
            {
                if (opcServer != null)
                {
                    return opcServer.BrowseCurrentBranch(browseType, out names);
                }
            }
            catch (Belikov.GenuineChannels.OperationException e)
            {
                HandleException(e);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                HandleException(e);
            }
            // Out parameters must be assigned on every path; callers should test for -1 before
            // using names.
            names = null;
            return -1;
        }

        public int BrowseCurrentBranch(OPCBrowseType browseType, out ArrayList names, out ArrayList itemIDs)
        {
            try
            {
                if (opcServer != null)
                {
                    return opcServer.BrowseCurrentBranch(browseType, out names, out itemIDs);
                }
            }
            catch (Belikov.GenuineChannels.OperationException e)
            {
                HandleException(e);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                HandleException(e);
            }
            names = null;
            itemIDs = null;
            return -1;
        }

        public OPCItemProperties[] GetItemProperties(string[] itemIDs, bool bIncludeDescription)
        {
            try
            {
                if (opcServer != null)
                {
                    return opcServer.GetItemProperties(itemIDs, bIncludeDescription);
                }
            }
            catch (Belikov.GenuineChannels.OperationException e)
            {
                HandleException(e);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                HandleException(e);
            }
            return null;
        }


        /// <summary>
        /// Same as GetItemProperties but keyed by browse names; null when disconnected or on
        /// failure.
        /// </summary>
        public OPCItemProperties[] GetItemPropertiesFromNames(string[] names, bool bIncludeDescription)
        {
            try
            {
                if (opcServer != null)
                {
                    return opcServer.GetItemPropertiesFromNames(names, bIncludeDescription);
                }
            }
            catch (Belikov.GenuineChannels.OperationException e)
            {
                HandleException(e);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                HandleException(e);
            }
            return null;
        }

        public bool IsFlatOrganization()
        {
            try
            {
                if (opcServer != null)
                {
                    return opcServer.IsFlatOrganization();
                }
            }
            catch (Belikov.GenuineChannels.OperationException e)
            {
                HandleException(e);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                HandleException(e);
            }
            // Assumption : Normally the user is in a hierarchical browse, so no major performance
            // problems when returning true here if opcServer == null
            return true;
        }

        public int ChangeBrowsePosition(OPCBrowseDir browseDir, string name)
        {
            try
            {
                if (opcServer != null)
                {
                    return opcServer.ChangeBrowsePosition(browseDir, name);
                }
            }
            catch (Belikov.GenuineChannels.OperationException e)
            {
                HandleException(e);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                HandleException(e);
            }
            // -1 marks a missing connection or a failed call.
            return -1;
        }

        public int GetMinimumTimebase()
        {
            try
            {
                if (opcServer != null)
                {
                    return opcServer.GetMinimumTimebase();
                }
            }
            catch (Belikov.GenuineChannels.OperationException e)
            {
                HandleException(e);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                HandleException(e);
            }
            // -1 marks a missing connection or a failed call.
            return -1;
        }

        /// <summary>
        /// Silently does nothing when disconnected.
        /// </summary>
        public void RemoveItems(int[] serverHandles)
        {
            try
            {
                if (opcServer != null)
                {
                    opcServer.RemoveItems(serverHandles);
                }
            }
            catch (Belikov.GenuineChannels.OperationException e)
            {
                HandleException(e);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                HandleException(e);
            }
        }

        #endregion

        #region IOPCEventHandler Members
        /// <summary>
        /// Called from the remote server and re-raised with this proxy as sender, so local handlers
        /// see the proxy rather than the remote sender.
        /// </summary>
        public void OnOPCDataChange(object sender, OPCItemData[] itemData)
        {
            if (DataChangeEvent != null)
            {
                DataChangeEvent(this, itemData);
            }
        }

        public void OnOPCShutdown(object sender, EventArgs e)
        {
            // Same fan-out as for data changes, for the shutdown notification.
            if (ShutdownEvent != null)
            {
                ShutdownEvent(this, e);
            }
        }
        #endregion
    }

}
