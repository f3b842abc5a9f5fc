/*
 * Wraps a remote technostring diagnose provider, using the same failure rule as the data provider
 * wrapper. Any OperationException or RemotingException, including one thrown while the provider is
 * created, is logged, disconnects the server and nulls the provider. From then on, every member is
 * a no-op. CreateDiagTechnostring runs its call inside a per-call security context and returns -1
 * when nothing could be created.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using Belikov.GenuineChannels;
using qualelia.IoConfiguration;
using qualelia.Logging;

using Belikov.GenuineChannels.Connection;
using Belikov.GenuineChannels.Security;
using System.Runtime.Remoting.Channels;

namespace qualelia.Client
{
    public class TechnostringDiagnoseProviderWrapper : ITechnostringDiagnoseProvider
    {
        protected qualeliaServer server;
        public ITechnostringDiagnoseProvider provider;

        public TechnostringDiagnoseProviderWrapper(qualeliaServer server, IIoManager ioManager)
        {
            try
            {
                // The server is assigned before the creation call inside the try block. That way
                // HandleException can call server.Disconnect if CreateTechnostringDiagnoseProvider
                // throws.
                this.server = server;
                provider = ioManager.CreateTechnostringDiagnoseProvider();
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
        /// Sets provider to null after disconnecting, which turns all later calls into no-ops. The
        /// RemotingException overload is identical apart from its log text.
        /// </summary>
        protected void HandleException(OperationException ex)
        {
            qualeliaLogger.DebugFormat("OperationException : {0} at {1}", ex.Message, ex.StackTrace);
            //disconnect
            server.Disconnect(true);
            provider = null;
        }

        protected void HandleException(RemotingException ex)
        {
            qualeliaLogger.DebugFormat("!!!!!! RemotingException : {0} at {1}", ex.Message, ex.StackTrace);
            //disconnect
            server.Disconnect(true);
            provider = null;
        }

        #region ITechnostringDiagnoseProvider Members

        public void DeleteDiagTechnostring(int id)
        {
            try
            {
                if (provider != null)
                {
                    provider.DeleteDiagTechnostring(id);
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

        public void KickWatchdog()
        {
            try
            {
                if (provider != null)
                {
                    provider.KickWatchdog();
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

        #endregion

        #region ITechnostringInterfaceProvider Members

        public int CreateDiagTechnostring(CTechnostringInterfaceConfig itfConfig)
        {
            try
            {
                // A new parameter set with a 120-second TimeSpan is built on every call. The
                // keeper scopes it to this CreateDiagTechnostring call only.
                SecuritySessionParameters namedConnection = new SecuritySessionParameters(SecuritySessionServices.DefaultContext.Name, (SecuritySessionAttributes)0, TimeSpan.FromSeconds(120));
                using (SecurityContextKeeper keeper = new SecurityContextKeeper(namedConnection))
                {
                    if (provider != null)
                        return provider.CreateDiagTechnostring(itfConfig);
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
            // -1 covers both a missing provider and a failed call.
            return -1;
        }

        #endregion
    }
}
