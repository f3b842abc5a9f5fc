/*
 * Stands in on the client for the server's IIoManager: it keeps the remote manager received in
 * OnConnect, forwards calls to it, and returns null or false without calling while disconnected.
 * An OperationException or RemotingException from a forwarded call is logged and turned into
 * server.Disconnect(true), so a failed call ends the connection instead of reaching the caller.
 * The IO configuration is cached locally and refreshed on connect or by OnIoConfigChanged, while
 * Advise attaches handlers to the server object's local events rather than the remote manager.
 * Diagnose, IO data, technostring and OPC provider wrappers are created on first request, one of
 * each at most, and all four references are cleared by OnDisconnect.
 */
using System;
using System.Diagnostics;
using System.Runtime.Remoting;
using qualelia.Client.Data;
using qualelia.Utility;

using qualelia.IoConfiguration;

using Belikov.GenuineChannels.Security;
using qualelia.Logging;

using Belikov.GenuineChannels;

namespace qualelia.Client
{
    internal class qualeliaIoManagerProxy : qualelia.IIoManager
    {
        /// <summary>
        /// Security session timeout for ValidateIOConfiguration; GetAcqIoConfig uses 60 seconds and
        /// SetNewIOConfiguration five minutes.
        /// </summary>
        protected static readonly TimeSpan LongInvocationTime = TimeSpan.FromSeconds(150);
        private qualeliaServer server;
        /// <summary>
        /// Null while disconnected; every forwarding method checks it, so calls before OnConnect or
        /// after OnDisconnect do nothing remotely.
        /// </summary>
        internal IIoManager ioManager;
        /// <summary>
        /// Local copy returned by IoConfiguration, so reading it costs no remote call.
        /// </summary>
        protected CIoConfig ioconfig;
        protected DiagnoseProviderWrapper diagnoseProvider;
        protected IoDataProviderWrapper ioDataProvider;
        protected TechnostringDiagnoseProviderWrapper technoDiagProvider;
        protected OPCDiagnoseProviderWrapper opcDiagProvider;

        #region IIoManager Members
        public qualeliaIoManagerProxy(qualeliaServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// The manager is stored before RefreshConfig, which needs it; if that first fetch fails,
        /// HandleException disconnects straight away.
        /// </summary>
        public void OnConnect(IIoManager ioManager)
        {
            this.ioManager = ioManager;
            RefreshConfig();
        }

        /// <summary>
        /// On a deliberate disconnect (connectionLost false) the providers are unregistered from
        /// the server and the remote side while the channel still works; on a lost connection that
        /// step is skipped. Errors in that step are swallowed, so the local references below are
        /// reset in both cases.
        /// </summary>
        public void OnDisconnect(bool connectionLost)
        {
            if (!connectionLost)
            {
                try
                {
                    if (diagnoseProvider != null)
                        server.UnsubscribeDiagnose(diagnoseProvider);

                    if (ioDataProvider != null)
                        server.UnsubscribeIoData(ioDataProvider);

                    if (technoDiagProvider != null)
                        DeleteTechnostringDiagnoseProvider();

                    if (opcDiagProvider != null)
                        DeleteOPCDiagnoseProvider();

                }
                catch (System.Exception)
                {   //remoting exceptions may be thrown
                }
            }
            diagnoseProvider = null;
            ioDataProvider = null;
            technoDiagProvider = null;
            // The OPC wrapper is disposed whether or not the remote delete above ran.
            if (opcDiagProvider != null)
                opcDiagProvider.Dispose();

            opcDiagProvider = null;
            ioManager = null;
            ioconfig = null;
        }

        /// <summary>
        /// Logs and drops the connection; the calling method then falls through to its default
        /// return value.
        /// </summary>
        protected void HandleException(OperationException ex)
        {
            qualeliaLogger.DebugFormat("OperationException : {0} at {1}", ex.Message, ex.StackTrace);

            server.Disconnect(true);
        }

        protected void HandleException(RemotingException ex)
        {
            qualeliaLogger.DebugFormat("!!!!!! RemotingException : {0} at {1}",
                ex.Message, ex.StackTrace);
            server.Disconnect(true);            
        }
        
        #region ioconfig interaction
        /// <summary>
        /// The cache is cleared first, so a disconnected or failed fetch leaves null rather than an
        /// older configuration.
        /// </summary>
        public void RefreshConfig()
        {
            try
            {
                ioconfig = null;
                if (ioManager != null)
                    ioconfig = ioManager.IoConfiguration;
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Replaces the cache directly without a remote call.
        /// </summary>
        public void OnIoConfigChanged(CIoConfig newConfig)
        {
            ioconfig = newConfig;
        }

        /// <summary>
        /// Unlike Advise, this registers the handler with the remote manager itself.
        /// </summary>
        public void RemoteAdvise(IIoManagerEventHandler eventHandler, IoManagerEventFlag flag)
        {
            try
            {
                if (ioManager != null)
                    ioManager.Advise(eventHandler, flag);
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }
        }

        public void RemoteUnadvise(IIoManagerEventHandler eventHandler, IoManagerEventFlag flag)
        {
            try
            {
                if (ioManager != null)
                    ioManager.Unadvise(eventHandler, flag);
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }
        }



        /// <summary>
        /// flag can combine bits, and each set bit attaches the matching handler method to the
        /// server's local event; IOConfigChanged plus TechnostringValueChanged subscribes both.
        /// Nothing is sent to the remote manager.
        /// </summary>
        public void Advise(IIoManagerEventHandler eventHandler, IoManagerEventFlag flag)
        {
            if ((flag & IoManagerEventFlag.IOConfigChanged) == IoManagerEventFlag.IOConfigChanged)
                server.IoConfigChangedEvent += new IoConfigChangedHandler(eventHandler.OnIoConfigChanged);
            if ((flag & IoManagerEventFlag.TechnostringValueChanged) == IoManagerEventFlag.TechnostringValueChanged)
                server.TechnostringReceivedEvent += new TechnostringReceivedHandler(eventHandler.OnTechnostringReceived);
        }

        /// <summary>
        /// Delegates compare equal by target and method, so a new delegate for the same handler
        /// removes the one Advise added.
        /// </summary>
        public void Unadvise(IIoManagerEventHandler eventHandler, IoManagerEventFlag flag)
        {
            if ((flag & IoManagerEventFlag.IOConfigChanged) == IoManagerEventFlag.IOConfigChanged)
                server.IoConfigChangedEvent -= new IoConfigChangedHandler(eventHandler.OnIoConfigChanged);
            if ((flag & IoManagerEventFlag.TechnostringValueChanged) == IoManagerEventFlag.TechnostringValueChanged)
                server.TechnostringReceivedEvent -= new TechnostringReceivedHandler(eventHandler.OnTechnostringReceived);
        }

        /// <summary>
        /// Returns null when disconnected or after a failure that caused a disconnect.
        /// </summary>
        public IAcqIoConfig AutoDetectIOConfiguration()
        {
            try
            {
                if (ioManager != null)
                    return ioManager.AutoDetectIOConfiguration();
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }
            return null;
        }

        /// <summary>
        /// When disconnected the ref argument is left as the caller passed it.
        /// </summary>
        public void AutoDetectOnInterface(ref IAcqIoConfig config, int itfId)
        {
            try
            {
                if (ioManager != null)
                {
                    ioManager.AutoDetectOnInterface(ref config, itfId);
                }            
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// The remote call runs inside a SecurityContextKeeper built from the default security
        /// context name with a 60-second timeout; the keeper is disposed when the block exits,
        /// including on return.
        /// </summary>
        public IAcqIoConfig GetAcqIoConfig()
        {
            try
            {
                SecuritySessionParameters param = new SecuritySessionParameters(SecuritySessionServices.DefaultContext.Name,
                    SecuritySessionAttributes.None,
                    TimeSpan.FromSeconds(60));
                using (SecurityContextKeeper keeper = new SecurityContextKeeper(param))
                {
                    if (ioManager != null)
                    {
                        return ioManager.GetAcqIoConfig();
                    }
                }
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }
            return null;
        }

        /// <summary>
        /// Same pattern as GetAcqIoConfig but with LongInvocationTime; bLoading and cb go to the
        /// remote manager unchanged, and the result is false when disconnected or after a failure.
        /// </summary>
        public bool ValidateIOConfiguration(ref IAcqIoConfig newConfig, bool bLoading, IValidateCallback cb)
        {
            try
            {
                SecuritySessionParameters param = new SecuritySessionParameters(SecuritySessionServices.DefaultContext.Name,
                    SecuritySessionAttributes.None,
                    LongInvocationTime);
                using (SecurityContextKeeper keeper = new SecurityContextKeeper(param))
                {
                    bool res = false;
                    if (ioManager != null)
                    {
                        res = ioManager.ValidateIOConfiguration(ref newConfig, bLoading, cb);
                    }
                    return res;
                }
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }
            return false;
        }
        
        /// <summary>
        /// Uses a five-minute session timeout. Besides the two exceptions that disconnect, any
        /// other exception is only logged, leaving the connection up, and false is returned.
        /// </summary>
        public bool SetNewIOConfiguration(ref IAcqIoConfig newConfig, IValidateCallback cb)
        {
            try
            {
                SecuritySessionParameters param = new SecuritySessionParameters(SecuritySessionServices.DefaultContext.Name,
                    SecuritySessionAttributes.None, 
                    TimeSpan.FromMinutes(5));
                using (SecurityContextKeeper keeper = new SecurityContextKeeper(param))
                {
                    bool res = false;
                    if (ioManager != null)
                    {
                        res = ioManager.SetNewIOConfiguration(ref newConfig, cb);
                    }
                    return res;
                }
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            } 
            catch (Exception ex)
            {
                qualeliaLogger.Log(Level.Exception, ex);
            }
            return false;
        }

        public CIoConfig IoConfiguration 
        {
            get
            {
                return ioconfig;
            }
        }
                   
        #endregion

        /// <summary>
        /// Null when disconnected or after a failure.
        /// </summary>
        public CTechnostringStatus GetTechnostringStatus(int id)
        {
            try
            {
                if (ioManager != null)
                    return ioManager.GetTechnostringStatus(id);
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }
            return null;
        }

        /// <summary>
        /// Every read is a remote call; the value is not cached like IoConfiguration.
        /// </summary>
        public CGlobalTechnostringConfig TechnostringConfiguration
        {
            get
            {
                try
                {
                    if (ioManager != null)
                        return ioManager.TechnostringConfiguration;
                }
                catch (OperationException ex)
                {
                    HandleException(ex);
                }
                catch (RemotingException ex)
                {
                    HandleException(ex);
                }
                return null;
            }
        }

        #region Io data interaction

        /// <summary>
        /// updateTime matters only on the first call; later calls return the existing wrapper with
        /// its original interval. The wrapper is registered with the server after it is built, and
        /// the result stays null while disconnected.
        /// </summary>
        public IIoDataProvider CreateIoDataProvider(TimeSpan updateTime)
        {
            if (ioDataProvider == null)
            {
                try
                {
                    if (ioManager != null)
                    {
                        ioDataProvider = new IoDataProviderWrapper(server, ioManager, updateTime);
                        server.SubscribeIoData(ioDataProvider);
                    }                    
                }
                catch (OperationException ex)
                {
                    HandleException(ex);
                }
                catch (RemotingException ex)
                {
                    HandleException(ex);
                }
            }
            return ioDataProvider;
        }

        /// <summary>
        /// Unregisters locally before deleting the remote provider. Any other exception is logged
        /// with its inner exception, and the field is cleared in every case, even when the remote
        /// delete fails.
        /// </summary>
        public void DeleteIoDataProvider()
        {
            try
            {
                if (ioManager != null && ioDataProvider != null)
                {
                    server.UnsubscribeIoData(ioDataProvider);
                    ioManager.DeleteIoDataProvider();
                }
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }
            catch (System.Exception ex)
            {
                qualeliaLogger.DebugFormat("Error deleting Io data provider : {0} at\r\n {1}",
                    ex.Message, ex.StackTrace);
                if (ex.InnerException != null)
                {
                    qualeliaLogger.DebugFormat("InnerException : {0} at\r\n {1}",
                        ex.InnerException.Message, ex.InnerException.StackTrace);
                }
            }
            ioDataProvider = null;
        }



        public IoDataProviderWrapper IoDataProvider
        {
            get
            {
                return ioDataProvider;
            }
        }

                    
        #endregion

        #region Diagnose interaction
        /// <summary>
        /// A wrapper whose provider field is null is dropped and null returned, so a later call
        /// tries again instead of caching the empty wrapper.
        /// </summary>
        public IDiagnoseProvider CreateDiagnoseProvider()
        {
            if (diagnoseProvider == null)
            {
                try
                {
                    if (ioManager != null)
                    {
                        diagnoseProvider = new DiagnoseProviderWrapper(server, ioManager);
                        if (diagnoseProvider.provider != null)
                            server.SubscribeDiagnose(diagnoseProvider);
                        else
                            diagnoseProvider = null;
                    }                            
                }
                catch (OperationException ex)
                {
                    HandleException(ex);
                }
                catch (RemotingException ex)
                {
                    HandleException(ex);
                }
            }
            return diagnoseProvider;
        }

        /// <summary>
        /// Unlike the IO data variant it does not check diagnoseProvider for null before
        /// unregistering; the field is cleared whatever the outcome.
        /// </summary>
        public void DeleteDiagnoseProvider()
        {
            try
            {
                if (ioManager != null)
                {
                    server.UnsubscribeDiagnose(diagnoseProvider);
                    ioManager.DeleteDiagnoseProvider();
                }
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }
            catch (System.Exception ex)
            {
                qualeliaLogger.DebugFormat("Error deleting diagnose provider : {0} at\r\n {1}",
                    ex.Message, ex.StackTrace);
                if (ex.InnerException != null)
                {
                    qualeliaLogger.DebugFormat("InnerException : {0} at\r\n {1}",
                        ex.InnerException.Message, ex.InnerException.StackTrace);
                }
            }
            diagnoseProvider = null;
        }

        public DiagnoseProviderWrapper DiagnoseProvider
        {
            get
            {
                return diagnoseProvider;
            }
        }
        #endregion

        #region Technostring diagnose interaction

        /// <summary>
        /// Built only while connected and without the exception handling other create methods use;
        /// no server subscription is made for it.
        /// </summary>
        public ITechnostringDiagnoseProvider CreateTechnostringDiagnoseProvider()
        {
            if (technoDiagProvider == null && ioManager != null)
            {
                technoDiagProvider = new TechnostringDiagnoseProviderWrapper(server, ioManager);
            }
            return technoDiagProvider;
        }

        public void DeleteTechnostringDiagnoseProvider()
        {
            DeleteTechnostringDiagnoseProvider(false);
        }

        /// <summary>
        /// bDiagLost true skips the remote delete and only clears the local reference; the
        /// parameterless overload passes false.
        /// </summary>
        public void DeleteTechnostringDiagnoseProvider(bool bDiagLost)
        {
            try
            {
                if (ioManager != null && technoDiagProvider != null && !bDiagLost)
                {
                    ioManager.DeleteTechnostringDiagnoseProvider();
                }
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }
            catch (System.Exception ex)
            {
                qualeliaLogger.DebugFormat("Error deleting technostring diagnose provider : {0} at\r\n {1}",
                    ex.Message, ex.StackTrace);
                if (ex.InnerException != null)
                {
                    qualeliaLogger.DebugFormat("InnerException : {0} at\r\n {1}",
                        ex.InnerException.Message, ex.InnerException.StackTrace);
                }
            }
            technoDiagProvider = null;
        }

        public TechnostringDiagnoseProviderWrapper TechnostringDiagnoseProvider
        {
            get
            {
                return technoDiagProvider;
            }
        }
        #endregion

        #region OPC diagnose interaction

        /// <summary>
        /// Built only while connected; later calls return the same wrapper until it is deleted.
        /// </summary>
        public IOPCDiagnoseProvider CreateOPCDiagnoseProvider()
        {
            if (opcDiagProvider == null && ioManager != null)
            {
                opcDiagProvider = new OPCDiagnoseProviderWrapper(server, ioManager);
            }
            return opcDiagProvider;
        }

        /// <summary>
        /// The wrapper is disposed and cleared even when the remote delete fails; any other
        /// exception type still propagates to the caller.
        /// </summary>
        public void DeleteOPCDiagnoseProvider()
        {
            try
            {
                if (ioManager != null && opcDiagProvider != null)
                {
                    ioManager.DeleteOPCDiagnoseProvider();
                }
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }
            if (opcDiagProvider != null)
                opcDiagProvider.Dispose();

            opcDiagProvider = null;
        }

        public OPCDiagnoseProviderWrapper OPCDiagProvider
        {
            get
            {
                return opcDiagProvider;
            }
        }

        #endregion
        #endregion

    }
}
