/*
 * Discovers servers on the local network over UDP. StartLocateService sends the service Guid from
 * a client bound to an OS-chosen port, then keeps one receive pending on it. OnResponse
 * deserializes each answer, hands it with the sender's address to the callback, and re-arms the
 * receive until StopLocateService sets Done and closes the client. Publish runs the matching
 * server loop on a background thread. Address and Port are read from appSettings when the class is
 * first used, and a value that fails to parse makes that first use throw.
 */
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace qualelia.Utility
{
    /// <summary>
    /// Finds servers over UDP. A client sends the 16 bytes of a service Guid to Address:Port;
    /// every server that publishes that service answers with its endpoint properties (a
    /// Hashtable, binary serialized). The address and port come from the appSettings
    /// "ServiceLocator.Address" and "ServiceLocator.Port" (default: broadcast, port 9170).
    /// </summary>
    public class ServiceLocator
    {
        /// <summary>
        /// Public and writable, so assigning them before StartLocateService redirects later
        /// requests. Changing appSettings afterwards has no effect.
        /// </summary>
        public static IPAddress Address = ReadAddress();
        public static int Port = ReadPort();

        /// <summary>
        /// A server that answered, with the properties it published.
        /// </summary>
        public class HostResponse
        {
            public readonly IDictionary EndpointProperties;
            public readonly IPAddress IPAddress;

            public HostResponse(IDictionary endpointProperties, IPAddress address)
            {
                EndpointProperties = endpointProperties;
                IPAddress = address;
            }
        }

        /// <summary>
        /// Serves both as the handle returned to the caller and as the state passed to
        /// BeginReceive. IsCompleted turns true only once StopLocateService sets Done.
        /// </summary>
        private class LocateResult : IAsyncResult
        {
            public UdpClient Client;
            public Guid Service;
            public IServiceDiscovered Callback;
            public ManualResetEvent Done = new ManualResetEvent(false);

            public object AsyncState { get { return Callback; } }
            public WaitHandle AsyncWaitHandle { get { return Done; } }
            public bool CompletedSynchronously { get { return false; } }
            public bool IsCompleted { get { return Done.WaitOne(0); } }
        }

        /// <summary>
        /// Sends the request and reports each answer to callback (on a pool thread) until
        /// StopLocateService is called.
        /// </summary>
        public static IAsyncResult StartLocateService(Guid service, IServiceDiscovered callback)
        {
            LocateResult ar = new LocateResult();
            ar.Service = service;
            ar.Callback = callback;
            ar.Client = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
            // Required for a send to the broadcast default to succeed.
            ar.Client.EnableBroadcast = true;
            byte[] request = service.ToByteArray();
            ar.Client.Send(request, request.Length, new IPEndPoint(Address, Port));
            ar.Client.BeginReceive(OnResponse, ar);
            return ar;
        }

        public static void StopLocateService(IAsyncResult ar)
        {
            LocateResult locate = (LocateResult)ar;
            // Done is set before Close so that OnResponse, seeing IsCompleted, stops re-arming the
            // receive on the closed client.
            locate.Done.Set();
            locate.Client.Close();
        }

        private static void OnResponse(IAsyncResult result)
        {
            LocateResult ar = (LocateResult)result.AsyncState;
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            byte[] answer;
            try
            {
                // After Close, EndReceive throws, and returning here ends the receive loop.
                answer = ar.Client.EndReceive(result, ref from);
            }
            catch (Exception)
            {
                return; // stopped
            }
            try
            {
                // An answer that isn't an IDictionary, or a callback that throws, is logged and
                // skipped, and listening goes on.
                IDictionary props = (IDictionary)new BinaryFormatter().Deserialize(new MemoryStream(answer));
                ar.Callback.ServiceDiscovered(new HostResponse(props, from.Address));
            }
            catch (Exception ex)
            {
                qualelia.Logging.qualeliaLogger.Log(qualelia.Logging.Level.Warning, "Invalid server answer from " + from + ": " + ex.Message);
            }
            if (!ar.IsCompleted)
            {
                // Close can run between the IsCompleted check and this call, so the disposed
                // exception is ignored.
                try { ar.Client.BeginReceive(OnResponse, ar); }
                catch (ObjectDisposedException) { }
            }
        }

        /// <summary>
        /// Server side: answers requests for service arriving at local with properties until the
        /// returned object is disposed.
        /// </summary>
        public static IDisposable Publish(Guid service, IDictionary properties, IPEndPoint local)
        {
            // Binding fails before any thread starts if local is already in use.
            UdpClient server = new UdpClient(local);
            MemoryStream ms = new MemoryStream();
            // Serialized once, so later changes to properties never reach requesters. The answer
            // is always a Hashtable, whatever dictionary type was passed.
            new BinaryFormatter().Serialize(ms, new Hashtable(properties));
            byte[] answer = ms.ToArray();
            Thread t = new Thread(delegate()
            {
                try
                {
                    while (true)
                    {
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] request = server.Receive(ref from);
                        // The Guid constructor throws on any length other than 16, which would end
                        // the loop. A 15-byte datagram is therefore ignored instead.
                        if (request.Length == 16 && new Guid(request) == service)
                            server.Send(answer, answer.Length, from);
                    }
                }
                catch (Exception) { } // closed
            });
            // A background thread does not keep the process alive.
            t.IsBackground = true;
            t.Start();
            // Disposing the returned client makes Receive throw, which ends the thread through the
            // empty catch.
            return server;
        }

        private static IPAddress ReadAddress()
        {
            string s = ConfigurationManager.AppSettings["ServiceLocator.Address"];
            // A missing or empty setting gives the limited broadcast address.
            return String.IsNullOrEmpty(s) ? IPAddress.Broadcast : IPAddress.Parse(s);
        }

        private static int ReadPort()
        {
            string s = ConfigurationManager.AppSettings["ServiceLocator.Port"];
            return String.IsNullOrEmpty(s) ? 9170 : int.Parse(s);
        }
    }
}
