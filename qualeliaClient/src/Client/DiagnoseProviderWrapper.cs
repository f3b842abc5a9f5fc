/*
 * Forwards diagnose calls to a remote provider created by an I/O manager, and guards each call
 * against OperationException and RemotingException. The constructor creates the provider inside a
 * security context tied to a named connection derived from the server's GUID. Any caught failure
 * is logged, disconnects the server and nulls the provider. After that, every forwarding member
 * does nothing and returns a default of 0, null or false. Advise and Unadvise act on the server's
 * local DiagnoseEvent, while RemoteAdvise and RemoteUnadvise reach the provider itself.
 */
using System;
using System.Runtime.Remoting;

using Belikov.GenuineChannels;
using Belikov.GenuineChannels.Security;
using qualelia;
using qualelia.Logging;
using qualelia.Driver;


namespace qualelia.Client
{
    public class DiagnoseProviderWrapper : IDiagnoseProvider3, IDiagnoseProvider2, IDiagnoseProvider
    {
        /// <summary>
        /// Session parameters for the named connection; they are built once in the constructor and
        /// read only there.
        /// </summary>
        private Belikov.GenuineChannels.Security.SecuritySessionParameters namedConnection;
        protected qualeliaServer server;
        /// <summary>
        /// Null when creation failed or after any caught exception; every forwarding member checks
        /// it before calling through.
        /// </summary>
        public IDiagnoseProvider provider;

        public DiagnoseProviderWrapper(qualeliaServer server, qualelia.IIoManager ioManager)
        {
            try
            {
                this.server = server;
                // The connection name is "/DiagnoseConnection/" followed by the server GUID's
                // string form, so each server instance gets its own named connection.
                namedConnection = new Belikov.GenuineChannels.Security.SecuritySessionParameters(Belikov.GenuineChannels.Security.SecuritySessionServices.DefaultContext.Name,
                    Belikov.GenuineChannels.Security.SecuritySessionAttributes.None,
                    TimeSpan.MinValue,
                    Belikov.GenuineChannels.Connection.GenuineConnectionType.Named,
                    "/DiagnoseConnection/" + server.GUID.ToString(),
                    TimeSpan.MinValue,
                    string.Empty);
                // The provider is created while these parameters are held by the keeper, so the
                // creation call runs under the named-connection context; the using block releases
                // the keeper afterwards.
                using (new Belikov.GenuineChannels.Security.SecurityContextKeeper(namedConnection))
                {
                    provider = ioManager.CreateDiagnoseProvider();
                }
            }
            catch (OperationException ex)
            {
                // On failure the provider remains null and the server is disconnected, so the
                // wrapper is constructed but inert.
                HandleException(ex);
            }
            catch (RemotingException ex2)
            {
                HandleException(ex2);
            }
        }

        /// <summary>
        /// Logs the failure, then disconnects the server and drops the provider; the
        /// RemotingException overload below does the same with a different log prefix.
        /// </summary>
        protected void HandleException(OperationException ex)
        {
            Logging.qualeliaLogger.DebugFormat("OperationException : {0} at {1}", ex.Message, ex.StackTrace);
            server.Disconnect(true);
            provider = null;
        }
        protected void HandleException(RemotingException ex)
        {
            Logging.qualeliaLogger.DebugFormat("!!!!!! RemotingException : {0} at {1}", ex.Message, ex.StackTrace);
            server.Disconnect(true);
            provider = null;
        }

        /// <summary>
        /// Registers the handler with the remote provider, unlike Advise, which only subscribes to
        /// the local server event.
        /// </summary>
        public void RemoteAdvise(IDiagnoseEventHandler eventHandler)
        {
            try
            {
                if (provider != null)
                    provider.Advise(eventHandler);
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex2)
            {
                HandleException(ex2);
            }
        }

        /// <summary>
        /// Skipped silently when the provider is null.
        /// </summary>
        public void RemoteUnadvise(IDiagnoseEventHandler eventHandler)
        {
            try
            {
                if (provider != null)
                    provider.Unadvise(eventHandler);
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex2)
            {
                HandleException(ex2);
            }
        }

        /// <summary>
        /// Subscribes the handler's OnNewDiagnoseInfo to the server's DiagnoseEvent, so events
        /// arrive from the local server object rather than through the provider.
        /// </summary>
        public void Advise(IDiagnoseEventHandler eventHandler)
        {
            server.DiagnoseEvent += new DiagnoseInfoEventHandler(eventHandler.OnNewDiagnoseInfo);
        }

        public void Unadvise(IDiagnoseEventHandler eventHandler)
        {
            // A fresh delegate over the same target and method compares equal to the one added in
            // Advise, so this removes that subscription.
            server.DiagnoseEvent -= new DiagnoseInfoEventHandler(eventHandler.OnNewDiagnoseInfo);
        }

        /// <summary>
        /// Returns the provider's result, or 0 when the provider is null or the call throws one of
        /// the two caught exception types.
        /// </summary>
        public int SetRequests(DiagnoseRequest[] requests, int updateTime)
        {
            try
            {
                if (provider != null) return provider.SetRequests(requests, updateTime);
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex2)
            {
                HandleException(ex2);
            }
            return 0;
        }

        /// <summary>
        /// Returns null when there is no provider or the read fails, so callers must check for null
        /// before using the bytes.
        /// </summary>
        public byte[] ReadMemory(int id, int offset, int size)
        {
            try
            {
                if (provider != null) return provider.ReadMemory(id, offset, size);
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex2)
            {
                HandleException(ex2);
            }
            return null;
        }

        /// <summary>
        /// When the provider is null, the write is dropped without any indication.
        /// </summary>
        public void WriteMemory(int id, int offset, byte[] data)
        {
            try
            {
                if (provider != null) provider.WriteMemory(id, offset, data);
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex2)
            {
                HandleException(ex2);
            }
        }

        /// <summary>
        /// Null means either no provider or a caught failure.
        /// </summary>
        public PciInfo GetPciInfo(int id)
        {
            try
            {
                if (provider != null) return provider.GetPciInfo(id);
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex2)
            {
                HandleException(ex2);
            }
            return null;
        }

        /// <summary>
        /// Null here can also mean the connection failed, not only that no driver error exists.
        /// </summary>
        public string GetLastDriverError()
        {
            try
            {
                if (provider != null) return provider.GetLastDriverError();
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex2)
            {
                HandleException(ex2);
            }
            return null;
        }

        /// <summary>
        /// Skipped silently when the provider is null.
        /// </summary>
        public void ResetProcessor(int id)
        {
            try
            {
                if (provider != null) provider.ResetProcessor(id);
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex2)
            {
                HandleException(ex2);
            }
        }

        /// <summary>
        /// Skipped silently when the provider is null.
        /// </summary>
        public void ClearRequests()
        {
            try
            {
                if (provider != null) provider.ClearRequests();
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex2)
            {
                HandleException(ex2);
            }
        }

        /// <summary>
        /// The getter yields 0 without a provider; the setter is then ignored, so a value set after
        /// a failure is not kept anywhere.
        /// </summary>
        public int UpdateTime
        {
            get
            {
                try
                {
                    if (provider != null) return provider.UpdateTime;
                }
                catch (OperationException ex)
                {
                    HandleException(ex);
                }
                catch (RemotingException ex2)
                {
                    HandleException(ex2);
                }
                return 0;
            }
            set
            {
                try
                {
                    if (provider != null) provider.UpdateTime = value;
                }
                catch (OperationException ex)
                {
                    HandleException(ex);
                }
                catch (RemotingException ex2)
                {
                    HandleException(ex2);
                }
            }
        }


        /// <summary>
        /// Works only when the provider also implements IDiagnoseProvider2; a null provider makes
        /// the cast null too, so the method returns false.
        /// </summary>
        public bool DoCommand(DiagCommandType command, object commandArgs)
        {
            try
            {
                IDiagnoseProvider2 d2 = provider as IDiagnoseProvider2;
                if (d2 != null)
                {
                    // Uses the default context with a 300-second timeout, scoped by the keeper to
                    // this one command call.
                    SecuritySessionParameters secr = new SecuritySessionParameters(Belikov.GenuineChannels.Security.SecuritySessionServices.DefaultContext.Name,
                       SecuritySessionAttributes.None, TimeSpan.FromSeconds(300));
                    using (new Belikov.GenuineChannels.Security.SecurityContextKeeper(secr))
                    {
                        return d2.DoCommand(command, commandArgs);
                    }
                }
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex2)
            {
                HandleException(ex2);
            }
            return false;
        }

        /// <summary>
        /// Same pattern as DoCommand, but requires IDiagnoseProvider3 and returns the command's
        /// object result, or null when the cast fails or an exception is caught.
        /// </summary>
        public object DoCommandEx(DiagCommandType command, object commandArgs)
        {
            try
            {
                IDiagnoseProvider3 d2 = provider as IDiagnoseProvider3;
                if (d2 != null)
                {
                    SecuritySessionParameters secr = new SecuritySessionParameters(Belikov.GenuineChannels.Security.SecuritySessionServices.DefaultContext.Name,
                       SecuritySessionAttributes.None, TimeSpan.FromSeconds(300));
                    using (new Belikov.GenuineChannels.Security.SecurityContextKeeper(secr))
                    {
                        return d2.DoCommandEx(command, commandArgs);
                    }
                }
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex2)
            {
                HandleException(ex2);
            }
            return null;
        }
    }
}
