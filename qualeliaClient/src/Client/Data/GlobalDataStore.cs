/*
 * Keeps one active server-side data store, chosen from the client configuration, and forwards
 * data-provider callbacks and reference-counting calls to it; it also owns the queue through which
 * new data arrives. Update stops the queue and disconnects the current store, then, if any server
 * is configured, restarts the queue and builds a store that matches the type of the first server,
 * passing this instance to it. While no store exists, forwarded calls do nothing and AddReferences
 * returns null. DataRequestHandler keeps only the valid channels of a request and copies each
 * incoming message's payloads, by position, into those channels' ring buffers.
 */
using System;
using System.Collections;
using qualelia.Client;
using qualelia.Utility.Collections;
using System.Runtime.CompilerServices;

namespace qualelia.Client.Data
{
    internal class GlobalDataStore : IDataProvider
    {
        /// <summary>
        /// Stays null until Update finds at least one configured server, so every forwarding member
        /// checks it before use.
        /// </summary>
        protected IServerDataStore _serverDataStore;
        protected NewDataQueue _newDataQueue;

        public IServerDataStore GetServer()
        {
            return _serverDataStore;
        }

        ~GlobalDataStore()
        {
            _newDataQueue.Stop();
            _newDataQueue.Dispose();
            _newDataQueue = null;

            _serverDataStore = null;
        }

        internal GlobalDataStore()
        {
            _serverDataStore = null;
            _newDataQueue = new NewDataQueue();
        }

        internal NewDataQueue GetNewDataQueue()
        {
            return _newDataQueue;
        }

        /// <summary>
        /// Only servers[0] is used and any further servers are ignored. An unrecognised type throws
        /// ArgumentException after the queue has been restarted, with _serverDataStore still null.
        /// </summary>
        public void Update(ClientConfiguration config)
        {
            _newDataQueue.Stop();
            if (_serverDataStore != null)
                _serverDataStore.DisconnectFromServer();

            ServerCollection servers = config.Servers;
            _serverDataStore = null;

            if (servers.Count > 0)
            {
                _newDataQueue.Start();

                // The type checks run in order and the first match wins, so a server that casts to
                // qualeliaServer gets a PDAServerDataStore even if it also casts to a later type.
                if ((servers[0] as qualeliaServer) != null)
                    _serverDataStore = new PDAServerDataStore(servers[0] as qualeliaServer, this);
                else if ((servers[0] as LogicServer) != null)
                    _serverDataStore = new LogicServerDataStore(servers[0] as LogicServer, this);
                else if ((servers[0] as qualeliaFilesServer) != null)
                    _serverDataStore = new qualeliaFilesDataStore(servers[0] as qualeliaFilesServer, this);
                else throw new ArgumentException("Unknown server type!");
            }
        }

        #region IDataProvider Members

        public void OnIoConfigChanged(IServer server)
        {
            if (_serverDataStore != null)
                _serverDataStore.OnIoConfigChanged();
        }

        /// <summary>
        /// Only a null server is filtered out; the one current store is connected whichever
        /// non-null server reported the connection.
        /// </summary>
        public void OnServerConnectionEstablished(IServer server)
        {
            if (server == null)
                return;
            if (_serverDataStore != null)
                _serverDataStore.ConnectToServer();
        }

        public void OnServerConnectionLost(IServer server)
        {
            if (server == null)
                return;
            if (_serverDataStore != null)
                _serverDataStore.DisconnectFromServer();
            // don't remove the datastore, maybe the connection is established later again
        }

        public readonly static System.TimeSpan GlobalUpdateTime = System.TimeSpan.FromMilliseconds(200);
        public readonly static int BufferSize = 100000;

        private EventHandler _TimeSync;
        /// <summary>
        /// The synchronized accessors lock the instance while the delegate field is combined, so
        /// concurrent subscribers are not lost.
        /// </summary>
        public event EventHandler TimeSync
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                _TimeSync += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                _TimeSync -= value;
            }
        }
        /// <summary>
        /// Reads the field once per check and raises it with EventArgs.Empty; with no subscribers
        /// nothing happens.
        /// </summary>
        public void OnTimeSync(object sender)
        {
            if (_TimeSync != null)
                _TimeSync(sender, EventArgs.Empty);
        }

        public void SuspendReferenceCounting()
        {
            if (_serverDataStore != null)
                _serverDataStore.SuspendReferenceCounting();
        }

        public void ResumeReferenceCounting()
        {
            if (_serverDataStore != null)
                _serverDataStore.ResumeReferenceCounting();
        }

        public IChannelInfo[] AddReferences(string[] ids)
        {
            if (_serverDataStore != null)
                return _serverDataStore.AddReferences(ids);
            else
                return null;
        }

        public void RemoveReferences(string[] ids)
        {
            if (_serverDataStore != null)
                _serverDataStore.RemoveReferences(ids);
        }

        /// <summary>
        /// True only when the id parses and its Digital flag is set; an id that fails to parse
        /// gives false.
        /// </summary>
        public bool IsDigital(string id)
        {
            bool ok;
            SignalId sid = SignalId.Parse(id, out ok);
            return ok && sid.Digital;
        }
        #endregion
    }

    class DataRequestHandler
    {
        public DataRequestHandler(int requestId, ArrayList channels)
        {
            _requestId = requestId;
            // Invalid channels are dropped here, so each index in _channels is a position among
            // the valid channels only: for channels [A valid, B invalid, C valid], _channels is
            // [A, C] and a message must carry exactly two entries.
            ArrayList tmp = new ArrayList(channels.Count);
            foreach (IChannelInfo info in channels)
            {
                if (info.Valid)
                    tmp.Add(info);
            }
            _channels = (IChannelInfo[])tmp.ToArray(typeof(IChannelInfo));
        }

        protected int _requestId;
        public int RequestId { get { return _requestId; } }

        protected IChannelInfo[] _channels;
        public IChannelInfo[] Channels { get { return _channels; } }

        /// <summary>
        /// Returns false for another request id, missing data or a count mismatch; otherwise it
        /// returns true, even when some entries were skipped.
        /// </summary>
        public bool HandleNewData(qualelia.IoDataMessage msg)
        {
            if (msg.requestId != _requestId || msg.data == null || msg.data.Length != _channels.Length)
                return false;

            for (int i = 0; i < msg.data.Length; ++i)
            {
                // Entries that are not byte arrays, or are empty, leave that channel untouched;
                // the channel's Data must be a RingBuffer, or the cast throws.
                byte[] bytes = msg.data[i] as byte[];
                if (bytes != null && bytes.Length > 0)
                {
                    ((RingBuffer)_channels[i].Data).Insert(bytes, msg.timeRange);
                }
            }
            
            return true;
        }
    }
}
