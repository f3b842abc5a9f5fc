/*
 * Keeps the channels that views reference, feeds them with live data from one server, and maps
 * times between the client and server clocks. Views share reference-counted ChannelInfo entries
 * through AddReferences and RemoveReferences. Once a data provider exists, new entries are
 * registered with it in batches, and a DataRequestHandler is kept for each accepted request.
 * Server data events are queued on the GlobalDataStore together with the local arrival time.
 * HandleNewData offers a message to the request handlers under the writer lock, then adjusts the
 * clock offset and the available time. channelListSync guards the channel list, the
 * requestHandlers list serves as its own lock, and buffer readers take rwLock through
 * AcquireReaderLock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

using qualelia;
using qualelia.IoConfiguration;
using qualelia.Utility;
using qualelia.Logging;
using qualelia.Client.View;
using qualelia.Client.Data;
using System.Windows.Forms;



namespace qualelia.Client.Data
{
	internal class PDAServerDataStore : ITimeSynchronizer, IDataProvider, IServerDataStore
	{
        protected qualelia.Client.qualeliaServer server;
        /// <summary>
        /// Client ticks minus server ticks, zero until HandleNewData first resynchronizes. For
        /// example, with an offset of 3000, server time 10000 maps to client time 13000.
        /// </summary>
        protected long clientToServerOffset;

        /// <summary>
        /// Newest client time for which data has arrived, less the minimum timebase. It is
        /// DateTime(0) until the first message.
        /// </summary>
        protected System.DateTime lastTime;
        protected ArrayList channelList;
        /// <summary>
        /// Pending DataRequestHandlers, oldest first. HandleNewData drops the ones ahead of the
        /// first handler that accepts a message.
        /// </summary>
        protected ArrayList requestHandlers;
        /// <summary>
        /// The writer side is taken in HandleNewData, and readers take the reader side through
        /// AcquireReaderLock.
        /// </summary>
        protected System.Threading.ReaderWriterLock rwLock;
        protected object channelListSync = new object();

        protected IIoDataProvider dataProvider;

        protected TimeSpan updateTime;
        /// <summary>
        /// Minimum timebase of the current IO configuration, or 0 without one. It is refreshed on
        /// server start and on configuration change.
        /// </summary>
        protected int configMinimumTime;

        protected GlobalDataStore gds;

        protected qualeliaPdaViewHost viewHost = null;

		public PDAServerDataStore(qualeliaServer server, GlobalDataStore gds)
		{
            this.gds = gds;

            // pda viewhost
            viewHost = new qualeliaPdaViewHost(gds);
            ViewPluginManager.Instance.SetViewPlugin(viewHost);

			this.server = server;

            channelList = new ArrayList();
            rwLock = new ReaderWriterLock();
            requestHandlers = new ArrayList(4);
            lastTime = new DateTime(0);
            dataProvider = null;

            updateTime = GlobalDataStore.GlobalUpdateTime;
            // server may be null here, which gives a minimum time of 0. The other members
            // dereference server without such a check.
            CIoConfig ioConfig = server != null ? server.IoManager.IoConfiguration : null;
            configMinimumTime = ioConfig != null ? ioConfig.GetMinimumTimebase() : 0;
		}

        public void AcquireReaderLock()
        {
            // -1 waits with no timeout. Each call must be paired with ReleaseReaderLock on the
            // same thread.
            rwLock.AcquireReaderLock(-1);
        }

        public void ReleaseReaderLock()
        {
            rwLock.ReleaseReaderLock();
        }

        public System.DateTime AvailableTime
        {
            get
            {
                return lastTime;
            }
        }

        public TimeSpan UpdateTime
        {
            get
            {
                return updateTime;
            }
        }

        public int ConfigMinimumTime
        {
            get
            {
                return configMinimumTime;
            }
        }

        public bool IsDigital(string id)
        {
            bool valid;
            // Ids that do not parse count as analog instead of raising an error.
            SignalId sigId = SignalId.Parse(id, out valid);
            return valid && sigId.Digital;
        }

        public IChannelInfo[] AddReferences(string[] ids)
        {
            // The result is parallel to ids, and an entry stays null when its id does not parse.
            IChannelInfo[] chans = new IChannelInfo[ids.Length];
            lock (channelListSync)
            {
                List<ChannelInfo> newChannels = new List<ChannelInfo>();
                
                CIoConfig ioConfig = server.IoManager.IoConfiguration;

                for (int i = 0; i < ids.Length; ++i)
                {
                    bool valid;
                    SignalId sigId = SignalId.Parse(ids[i], out valid);
                    if (valid)
                    {
                        // found in channellist?
                        ChannelInfo info = this.Search(sigId);
                        if (info != null)
                        {
                            // While counting is suspended, a reused entry comes back without
                            // raising its count. A duplicate id within one call finds the entry
                            // added by its first occurrence, so two copies of a new id leave
                            // RefCount at 2.
                            if (bRefCounting)
                                info.RefCount++;
                            chans[i] = info;
                        }
                        else
                        {
                            // not found
                            info = new ChannelInfo(sigId);
                            // New entries are listed even when the configuration lacks the signal,
                            // as invalid placeholders that AddChannels re-resolves on the next
                            // connection.
                            channelList.Add(info);
                            chans[i] = info;

                            if (ioConfig != null)
                            {
                                CSignal signal = ioConfig.Search(sigId);
                                if (signal != null)
                                {
                                    // Without a data provider only the metadata is attached.
                                    // AddChannels builds the buffer later.
                                    if (dataProvider == null)
                                        info.Update(signal);
                                    else
                                    {
                                        info.Update(signal, GlobalDataStore.BufferSize, this, false);
                                        newChannels.Add(info);
                                    }
                                }
                            }
                        }
                    }
                }

                if (newChannels.Count > 0 && dataProvider != null)
                {
                    lock (requestHandlers)
                    {
                        SignalRequest[] reqs = new SignalRequest[newChannels.Count];
                        for (int i = 0; i < reqs.Length; i++)
                            reqs[i] = new SignalRequest(newChannels[i].SigId);
                        int reqId = 0;

                        try
                        {
                            // reqs is passed by reference so the provider can mark each request
                            // valid. If the call throws, the error is only logged and reqId stays
                            // 0.
                            reqId = dataProvider.AddChannels(ref reqs);
                        }
                        catch (Exception ex)
                        {
                            qualeliaLogger.DebugFormat("Error Adding channels to dataProvider : {0} at\r\n{1}", ex.Message, ex.StackTrace);
                        }

                        bool atLeastOne = false;

                        for (int i = 0; i < reqs.Length; i++)
                        {
                            ChannelInfo info = newChannels[i];
                            // Each entry's Valid follows the provider's answer for its request,
                            // replacing the value that Update set.
                            if (!reqs[i].valid)
                            {
                                info.Valid = false;
                                continue;
                            }
                            else
                            {
                                atLeastOne = true;
                                info.Valid = true;
                            }
                        }
                        if (atLeastOne)
                        {
                            // The handler is built over the whole channel list, not only over the
                            // channels just added.
                            DataRequestHandler reqHandler = new DataRequestHandler(reqId, channelList);
                            requestHandlers.Add(reqHandler);

                            for (int i = 0; i < reqHandler.Channels.Length; i++)
                            {
                            }
                        }
                    }
                }
            }
            return chans;
        }

        public void RemoveReferences(String[] ids)
        {
            lock (channelListSync)
            {
                List<SignalId> sigsToRemove = new List<SignalId>();
                for (int i = 0; i < ids.Length; ++i)
                {
                    bool valid;
                    SignalId sigId = SignalId.Parse(ids[i], out valid);
                    if (valid)
                    {
                        // found in channellist?
                        ChannelInfo info = this.Search(sigId);
                        if (info != null)
                        {
                            // While counting is suspended, counts are left alone, so an entry is
                            // removed only if its count is already zero. Only valid entries were
                            // registered with the provider, so only they are unregistered.
                            if (bRefCounting)
                                info.RefCount--;
                            if (info.RefCount == 0)
                            {
                                channelList.Remove(info);
                                if (info.Valid)
                                {
                                    sigsToRemove.Add(sigId);
                                }
                            }
                        }
                    }
                }

                if (sigsToRemove.Count > 0 && dataProvider != null)
                {
                    lock (requestHandlers)
                    {
                        SignalRequest[] reqs = new SignalRequest[sigsToRemove.Count];
                        for (int i = 0; i < reqs.Length; i++)
                            reqs[i] = new SignalRequest(sigsToRemove[i]);

                        // If the provider answers with the same request id as the newest handler,
                        // no handler is added.
                        int reqId = dataProvider.RemoveChannels(reqs);
                        if (requestHandlers.Count != 0)
                        {
                            int lastreqId = ((DataRequestHandler)requestHandlers[requestHandlers.Count - 1]).RequestId;
                            if (lastreqId == reqId)
                                return;
                        }
                        // A new handler is created only while channels remain, so removing the
                        // last reference leaves the handler list unchanged.
                        if (channelList.Count > 0)
                        {
                            DataRequestHandler reqHandler = new DataRequestHandler(reqId, channelList);
                            requestHandlers.Add(reqHandler);

                            for (int i = 0; i < reqHandler.Channels.Length; i++)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan using ==. It returns the first match, or null.
        /// </summary>
        protected ChannelInfo Search(SignalId id)
        {
            foreach (ChannelInfo chanInfo in channelList)
                if (chanInfo.SigId == id)
                    return chanInfo;
            return null;
        }

        private bool bRefCounting = true;

        /// <summary>
        /// Until ResumeReferenceCounting, AddReferences and RemoveReferences leave existing counts
        /// unchanged. New entries still start at 1.
        /// </summary>
        public void SuspendReferenceCounting()
        {
            bRefCounting = false;
        }
        
        public void ResumeReferenceCounting()
        {
            bRefCounting = true;
        }

		#region ITimeSynchronizer Members

		public TimeRange ClientToServer(TimeRange clientTime)
		{
			// The offset is subtracted to go from client to server time and added to go back. With
			// an offset of 5000, client 12000 becomes server 7000.
			return new TimeRange(clientTime.Begin - this.clientToServerOffset, clientTime.End - this.clientToServerOffset);
		}

		public long ClientToServer(long clientTime)
		{
			return clientTime - this.clientToServerOffset;
		}

		public System.DateTime ClientToServer(System.DateTime clientTime)
		{
			// Built from raw ticks, so the result's Kind is Unspecified.
			return new DateTime(clientTime.Ticks - this.clientToServerOffset);
		}

		public TimeRange ServerToClient(TimeRange serverTime)
		{
			return new TimeRange(serverTime.Begin + this.clientToServerOffset, serverTime.End + this.clientToServerOffset);
		}

		public long ServerToClient(long serverTime)
		{
			return serverTime + this.clientToServerOffset;
		}

		public System.DateTime ServerToClient(System.DateTime serverTime)
		{

				return new System.DateTime(serverTime.Ticks + this.clientToServerOffset);

		}
		#endregion

		#region IDataProvider Members

		public IServer Server
		{
			get
			{
				return server;
			}
		}

		#endregion

        #region IServerDataStore Members

        public void ConnectToServer()
        {
            try
            {
                // ConnectToDataServer catches its own failures. This handler logs anything else
                // and leaves the store without a provider.
                ConnectToDataServer();
            }
            catch (Exception ex)
            {
                string errMsg = String.Format("Error connecting to server {0} : {1}", server.ServerName, ex.Message);
                qualeliaLogger.Log(Level.Exception, errMsg);

                dataProvider = null;
            }
        }

        public void DisconnectFromServer()
        {
            try
            {
                DisconnectFromDataServer();
            }
            catch (Exception ex)
            {
                string errMsg = String.Format("Error disconnecting from server {0} : {1}", server.ServerName, ex.Message);
                qualeliaLogger.Log(Level.Exception, errMsg);

                dataProvider = null;
            }
        }

        public void OnIoConfigChanged()
        {
            qualeliaLogger.Log(Level.Debug, "datastore : server ioconfig changed event");

            lock (channelListSync)
            {
                // Buffers are emptied, but the entries and their signals are kept. Signals are not
                // re-resolved against the new configuration here.
                foreach (ChannelInfo channel in channelList)
                {
                    RingBuffer buff = channel.Data as RingBuffer;
                    if (buff != null)
                        buff.Clear();
                }
                CIoConfig ioConfig = server.IoManager.IoConfiguration;
                configMinimumTime = ioConfig != null ? ioConfig.GetMinimumTimebase() : 0;
            }
        }

        public void OnServerStart()
        {
            qualeliaLogger.Log(Level.Debug, "datastore : server start event");

            // If a provider already exists, or the server is not connected and running, this only
            // refreshes the minimum timebase.
            ConnectToDataServer();

            CIoConfig ioConfig = server.IoManager.IoConfiguration;
            configMinimumTime = ioConfig != null ? ioConfig.GetMinimumTimebase() : 0;            
        }

        public void OnServerStopped()
        {
            qualeliaLogger.Log(Level.Debug, "datastore : server stop event");

            DisconnectFromDataServer();
        }

        #endregion
        #region IServerDataStore Helpers
        private void ConnectToDataServer()
        {
            try
            {
                // Prevents a second provider and a second NewIoDataEvent subscription when called
                // again while connected.
                if (server.Connected && server.IsRunning() && dataProvider == null)
                {
                    dataProvider = server.IoManager.CreateIoDataProvider(GlobalDataStore.GlobalUpdateTime);

                    if (dataProvider == null)
                        qualeliaLogger.Log(Level.Debug, "Datastore : Connect to data server : dataprovider is null!!!!!");

                    // The provider's own update time replaces the global default.
                    updateTime = dataProvider.UpdateTime;

                    server.NewIoDataEvent += new NewIoDataEventHandler(server_NewIoDataEvent);

                    // Rebuilds buffers for every referenced channel and registers them with the
                    // new provider.
                    AddChannels();
                }
            }
            catch (Exception ex)
            {
                string errMsg = String.Format("Error connecting to dataProvider of server {0} : {1}", server.ServerName, ex.Message);
                qualeliaLogger.Log(Level.Exception, errMsg);

                // Removing a handler that was never added has no effect, so this also works when
                // the failure came before subscribing.
                server.NewIoDataEvent -= new NewIoDataEventHandler(server_NewIoDataEvent);
                dataProvider = null;

                // Marks entries invalid now that there is no provider.
                UpdateChannels();
            }
        }

        private void DisconnectFromDataServer()
        {
            try
            {
                // Unsubscribes first, so no further messages are queued for this store while the
                // provider is removed.
                server.NewIoDataEvent -= new NewIoDataEventHandler(server_NewIoDataEvent);

                if (server.Connected)
                {
                    // The provider is deleted on the server only while connected. The local
                    // reference is dropped either way.
                    server.IoManager.DeleteIoDataProvider();
                }
                dataProvider = null;

                UpdateChannels();
            }
            catch (Exception ex)
            {
                string errMsg = String.Format("Error connecting to dataProvider of server {0} : {1}", server.ServerName, ex.Message);
                qualeliaLogger.Log(Level.Exception, errMsg);

                dataProvider = null;

                UpdateChannels();
            }
        }

		private void AddChannels()
        {
            lock (channelListSync)
            {

                // With no references there is nothing to register, and the handler list is left as
                // it is.
                if (channelList.Count == 0)
                    return;

                CIoConfig ioConfig = server.IoManager.IoConfiguration;

                ArrayList newChannels = new ArrayList();
                // Each entry is re-resolved against the current configuration. A missing
                // configuration or signal clears its channel and buffer. Otherwise a fresh buffer
                // is built and earlier samples are discarded.
                foreach (ChannelInfo chanInfo in channelList)
                {
                    if (ioConfig == null)
                        chanInfo.Update(null);
                    else
                    {
                        SignalId sigId = chanInfo.SigId;

                        CSignal signal = ioConfig.Search(sigId);
                        if (signal == null)
                        {
                            chanInfo.Update(null);
                        }
                        else
                        {
                            if (dataProvider == null)
                            {
                                chanInfo.Update(signal);
                            }
                            else
                            {
                                chanInfo.Update(signal, GlobalDataStore.BufferSize, this, false);
                                newChannels.Add(chanInfo);
                            }
                        }
                    }
                }

                if (newChannels.Count > 0 && dataProvider != null)
                {
                    lock (requestHandlers)
                    {
                        // Old handlers are discarded, so only the request made here is tracked.
                        requestHandlers.Clear();
                        SignalRequest[] reqs = new SignalRequest[newChannels.Count];
                        for (int i = 0; i < reqs.Length; i++)
                        {
                            ChannelInfo chanInfo = (ChannelInfo)newChannels[i];
                            reqs[i] = new SignalRequest(chanInfo.SigId);
                        }
                        // Unlike in AddReferences, a throw here propagates to ConnectToDataServer,
                        // which drops the provider and marks the entries invalid.
                        int reqId = dataProvider.AddChannels(ref reqs);
                        bool atLeastOne = false;
                        for (int i = 0; i < reqs.Length; i++)
                        {
                            ChannelInfo chanInfo = (ChannelInfo)newChannels[i];
                            if (!reqs[i].valid)
                            {
                                chanInfo.Valid = false;
                                continue;
                            }
                            else
                            {
                                atLeastOne = true;
                                chanInfo.Valid = true;
                            }
                        }
                        if (atLeastOne)
                        {
                            DataRequestHandler reqHandler = new DataRequestHandler(reqId, channelList);
                            requestHandlers.Add(reqHandler);
                        }
                    }
                }
            }
		}

		private void UpdateChannels()
        {
            lock (channelListSync)
            {
                CIoConfig ioConfig = server.IoManager.IoConfiguration;

                // Only ever clears Valid: entries whose signal is gone, or that have no provider,
                // become invalid. Channels and buffers stay in place.
                foreach (ChannelInfo chanInfo in channelList)
                {
                    if (ioConfig == null)
                        chanInfo.Valid = false;
                    else
                    {
                        SignalId sigId = chanInfo.SigId;

                        CSignal signal = ioConfig.Search(sigId);
                        if (signal == null)
                        {
                            chanInfo.Valid = false;
                        }
                        else if (dataProvider == null)
                        {
                            chanInfo.Valid = false;
                        }
                    }
                }
            }
		}
        #endregion

        void server_NewIoDataEvent(string servername, IoDataMessage newData)
        {
            // The local arrival time is captured before queuing and travels with the message.
            DateTime sysTime = DateTime.Now;
            gds.GetNewDataQueue().Add(this, newData, sysTime);
        }
        
        public void HandleNewData(IoDataMessage newData, DateTime systemTime)
        {
            // A request id of -1 matches no request, and the message is ignored without touching
            // the clock.
            if (newData.requestId == -1)
                return;

            bool bSynchronized = false;

            rwLock.AcquireWriterLock(-1);
            try
            {
                lock (requestHandlers)
                {
                    // Handlers are tried oldest first. When handler i accepts the message,
                    // handlers 0 to i-1 are removed. For example, with three pending and the third
                    // accepting, the first two go.
                    for (int i = 0; i < requestHandlers.Count; i++)
                    {
                        DataRequestHandler dataReqHandler = (DataRequestHandler)requestHandlers[i];
				
                        // because of pipelining the response could not match the first request in the "pile-up"
                        // if earlier requests are not used.
                        if (dataReqHandler.HandleNewData(newData))
                        {
                            if (i > 0)
                                requestHandlers.RemoveRange(0, i);
                            break;
                        }
                    }
                }

                DateTime newTime = this.ServerToClient(new DateTime(newData.timeRange.End));
                TimeSpan diff;
                // Absolute difference between the local arrival time and the message's end time
                // mapped to client time.
                if (systemTime > newTime)
                    diff = systemTime - newTime;
                else
                    diff = newTime - systemTime;
                // Beyond one second, the offset is reset so that the message end maps exactly to
                // the arrival time. Example: with offset 0 and arrival 5 s after the server end
                // time, diff is 5 s and the offset becomes 5 s in ticks.
                if (diff > TimeSpan.FromSeconds(1))
                {
                    // moet gesynced worden
                    this.clientToServerOffset = systemTime.Ticks - newData.timeRange.End;
                    bSynchronized = true;
                    qualeliaLogger.Log(Level.Info, String.Format("Time resynchronization with server {0}", this.Server.ToString()));
                }

                // configMinimumTime is subtracted from the tick count directly, so the available
                // time lies that many ticks before the newest data.
                lastTime = new DateTime(this.ServerToClient(newData.timeRange.End) - this.configMinimumTime);

            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            // OnTimeSync runs only after the writer lock is released.
            if (bSynchronized)
                this.gds.OnTimeSync(this);

        }



        /// <summary>
        /// Exercises the clock conversions and the compressed ring buffers against a local server
        /// object. It inserts sample blocks and walks iterators with Next, NextPoint, GotoX and
        /// NextX.
        /// </summary>
        public static void Test()
        {
            PDAServerDataStore store = new PDAServerDataStore
                (new qualeliaServer("localhost", 1234), null);

            store.clientToServerOffset = 0;


            DateTime clientTime = DateTime.Now;
            DateTime serverTime = clientTime - TimeSpan.FromMinutes(5);
            // The offset is set to the five-minute difference, so the two conversions below map
            // between these two times.
            store.clientToServerOffset = (clientTime - serverTime).Ticks;

            store.ServerToClient(serverTime);
            store.ClientToServer(clientTime);

            store.clientToServerOffset = 0;



            byte[] data;

            data = new byte[4 * 5];
            unsafe

            {
                fixed (byte* dd = &data[0])
                {

                    RealData* reals = (RealData*)dd;
                    // The loop count assumes 5 bytes per RealData entry, which gives 4 entries
                    // from 20 bytes, with counts 1 to 4 and values 10 to 40.
                    for (int i = 0; i < data.Length / 5; i++)
                    {
                        reals[i].Count = (byte)(i + 1);
                        reals[i].Value = 10 * (i + 1);
                    }
                }
            }
            SignalId id0 = new SignalId(1, 1, false);

            AnalogCompressedRingBuffer acrb = new AnalogCompressedRingBuffer(id0.ToString(), 10000, 5, store);
            acrb.Insert(data, new TimeRange(10, TimeSpan.FromMilliseconds(10)));

            TimeRange range = new TimeRange(10, TimeSpan.FromMilliseconds(5));
            IChannelDataIterator iter = acrb.Read(ref range);
            while (!iter.IsEob())
                iter.Next();
            iter.GotoX(range.Begin);
            while (!iter.IsEob())
                iter.NextPoint();
            long x = range.Begin;
            iter.GotoX(x);
            while (!iter.IsEob())
                iter.NextX(x += 10000);

            // Inserts the same samples again at a later start. The read below asks for a longer
            // range from the same origin.
            acrb.Insert(data, new TimeRange(100010, TimeSpan.FromMilliseconds(10)));
            range = new TimeRange(10, TimeSpan.FromMilliseconds(15));
            iter = acrb.Read(ref range);
            while (!iter.IsEob())
                iter.Next();
            x = range.Begin;
            iter.GotoX(x);
            while (!iter.IsEob())
                iter.NextX(x += 10000);
            range = new TimeRange(100010, TimeSpan.FromMilliseconds(10));
            iter = acrb.Read(ref range);

            // Jumps to 3 steps before the range end, then 2 steps further back, and then walks
            // forward.
            x = range.End - 3 * 10000;
            iter.GotoX(x);
            x -= 2 * 10000;
            iter.GotoX(x);
            while (!iter.IsEob())
                iter.Next();

            acrb.Insert(data, new TimeRange(250010, TimeSpan.FromMilliseconds(10)));

            SignalId id1 = new SignalId(1, 1, true);
            unsafe
            {
                // Sized from sizeof(BoolData), so four entries fit, with counts 1 to 4 and values
                // alternating 0 and 1.
                data = new byte[4 * sizeof(BoolData)];

                fixed (byte* dd = &data[0])
                {

                    BoolData* bools = (BoolData*)dd;
                    for (int i = 0; i < data.Length / sizeof(BoolData); i++)
                    {
                        bools[i].Count = i + 1;
                        bools[i].Value = i % 2 == 0 ? 0 : 1;
                    }
                }
            }

            // Runs the same sequence of inserts and reads on a digital buffer as the analog one
            // above.
            DigitalCompressedRingBuffer dcrb = new DigitalCompressedRingBuffer(id1.ToString(), 10000, 5, store);
            dcrb.Insert(data, new TimeRange(10, TimeSpan.FromMilliseconds(10)));

            range = new TimeRange(10, TimeSpan.FromMilliseconds(5));
            iter = dcrb.Read(ref range);
            while (!iter.IsEob())
                iter.Next();
            iter.GotoX(range.Begin);
            while (!iter.IsEob())
                iter.NextPoint();
            x = range.Begin;
            iter.GotoX(x);
            while (!iter.IsEob())
                iter.NextX(x += 10000);

            dcrb.Insert(data, new TimeRange(100010, TimeSpan.FromMilliseconds(10)));
            range = new TimeRange(10, TimeSpan.FromMilliseconds(15));
            iter = dcrb.Read(ref range);
            while (!iter.IsEob())
                iter.Next();
            x = range.Begin;
            iter.GotoX(x);
            while (!iter.IsEob())
                iter.NextX(x += 10000);
            range = new TimeRange(100010, TimeSpan.FromMilliseconds(10));
            iter = dcrb.Read(ref range);
            x = range.End - 3 * 10000;
            iter.GotoX(x);
            x -= 2 * 10000;
            iter.GotoX(x);
            while (!iter.IsEob())
                iter.Next();

        }
    }
}
