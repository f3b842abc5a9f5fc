/*
 * Wraps a remote I/O data provider and forwards calls to it. The provider is created inside a
 * named security session whose name is built from the server GUID. When a forwarded call throws an
 * OperationException or a RemotingException, the wrapper logs it, disconnects the server and drops
 * the provider. After that, every forwarding member does nothing and returns a default value.
 * Advise and Unadvise work only on the local server's NewIoDataEvent, while RemoteAdvise and
 * RemoteUnadvise reach the provider.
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
    public class IoDataProviderWrapper : IIoDataProvider
    {
        protected qualeliaServer server;
        public IIoDataProvider provider;
        SecuritySessionParameters namedConnection;

        public IoDataProviderWrapper(qualeliaServer server, IIoManager ioManager, TimeSpan updateTime)
        {
            this.server = server;
            // The connection name is "/DataConnection/" followed by the server GUID, so each
            // server gets its own named connection. The other arguments are zero attributes,
            // TimeSpan.MinValue values and an empty string.
            namedConnection = new SecuritySessionParameters(SecuritySessionServices.DefaultContext.Name,
                              (SecuritySessionAttributes)0, TimeSpan.MinValue, GenuineConnectionType.Named, 
                              "/DataConnection/" + server.GUID.ToString(),
                              TimeSpan.MinValue, string.Empty);

            // Only the CreateIoDataProvider call runs while the keeper is alive, so only that call
            // carries namedConnection. The later forwarding calls in this class set up no security
            // context of their own.
            using (SecurityContextKeeper keeper = new SecurityContextKeeper(namedConnection))
            {
                provider = ioManager.CreateIoDataProvider(updateTime);
            }
        }

        /// <summary>
        /// Once provider is null, every forwarding member takes its null path until a new wrapper
        /// is built. The RemotingException overload below does the same and differs only in its log
        /// text.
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

        #region IIoDataProvider Members

        /// <summary>
        /// Does nothing when the provider is gone. Unlike the other forwarding members, this one
        /// catches no exceptions, so remoting failures reach the caller.
        /// </summary>
        public void RemoteAdvise(IIoDataEventHandler eventHandler)
        {
            if (provider != null)
            {
                provider.Advise(eventHandler);
            }
        }

        public void RemoteUnadvise(IIoDataEventHandler eventHandler)
        {
            if (provider != null)
            {
                provider.Unadvise(eventHandler);
            }
        }
        /// <summary>
        /// Subscribes only to the server's local event and never touches provider, so it keeps
        /// working after a disconnect.
        /// </summary>
        public void Advise(IIoDataEventHandler eventHandler)
        {
            server.NewIoDataEvent += eventHandler.OnNewIoData;
        }
        public void Unadvise(IIoDataEventHandler eventHandler)
        {
            server.NewIoDataEvent -= eventHandler.OnNewIoData;
        }

        public TimeSpan UpdateTime
        {
            get 
            {
                try
                {
                    if (provider != null)
                        return provider.UpdateTime;
                }
                catch (OperationException ex)
                {
                    HandleException(ex);
                }
                catch (RemotingException ex)
                {
                    HandleException(ex);
                }
                // A zero TimeSpan stands for both "no provider" and "call failed".
                return new TimeSpan();
            }
        }

        public int RemoveChannels(SignalRequest[] requests)
        {
            try
            {
                if (provider != null)
                    return provider.RemoveChannels(requests);
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }

            // Returns 0 when there is no provider or the call failed, which callers cannot tell
            // apart from a provider result of 0.
            return 0;
        }

        public void Clear()
        {
            try
            {
                if (provider != null)
                    provider.Clear();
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

        public int AddChannels(ref SignalRequest[] requests)
        {
            try
            {
                if (provider != null)
                    return provider.AddChannels(ref requests);
            }
            catch (OperationException ex)
            {
                HandleException(ex);
            }
            catch (RemotingException ex)
            {
                HandleException(ex);
            }

            return 0;
        }

        #endregion
    }
}
