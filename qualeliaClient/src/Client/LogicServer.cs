/*
 * Keeps a client link to a local online server over COM and turns its history-status data into
 * timed samples for subscribers. A caller sets Address ("host#session") and calls Connect, which
 * checks the host, creates the COM server, session, variable-status and history-status objects,
 * and asks for the variable table. GetAddressBook turns that table into an IoConfiguration.
 * AddChannel and RemoveChannel keep reqData.variables and the server's range list in step. Each
 * RequestVariablesFromServer sends a numbered GetRange and records a pending transactionRequest.
 * The 25 ms timer drains transaction ids from queue into ConvertProcessData, which decodes the
 * reply and raises NewIoDataEvent. Any COM failure goes through HandleCOMError, which disconnects
 * and drops every COM reference.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Text;
using PadtOnlineServerLib;
using qualelia.Logging;
using qualelia.Utility;
using IoData = System.Array[];
using IoMessage = System.Collections.Generic.Dictionary<int, System.Array[]>;
using DataList = System.Collections.Generic.List<System.Array[]>;
using libData = qualelia.Client.Data;
using libEvents = qualelia.Client.Events;


namespace qualelia.Client
{
	[Serializable()]
	internal class LogicServer : libEvents.IServerEvents, libData.IServer
	{
        #region Variables
        /// <summary>
        /// Owner form for error message boxes; Connect sets it only for interactive connections, so
        /// non-interactive errors are only logged.
        /// </summary>
        internal Form msgParentForm;

		[NonSerialized()]
		protected PadtOnlineServerClass srv;
		[NonSerialized()]
		protected PadtOnlineSession srvsession;
		[NonSerialized()]
		protected PadtOnlineVariableStatusSession varsession;
		[NonSerialized()]
		protected PadtOnlineHistStatusSession histSession;

		/// <summary>
		/// Set while RequestVariablesFromServer runs; a second call made meanwhile returns false at
		/// once instead of waiting on the lock.
		/// </summary>
		bool inRequest = false;
		bool connected = false;
		/// <summary>
		/// Cached newline-joined list of valid variable names, rebuilt by GetVarOutString only when
		/// reqData.stamp differs from lastvaroutstamp.
		/// </summary>
		string varout;
		int lastvaroutstamp;
		bool vartabAvailable;
		/// <summary>
		/// Current channel list, plus a stamp that every add, remove or clear bumps and a counter
		/// that numbers each GetRange call.
		/// </summary>
		private requestData reqData;
		/// <summary>
		/// Pending requests in send order; ConvertProcessData removes a matched entry with every
		/// older one, and RequestVariablesFromServer drops expired entries from the front.
		/// </summary>
		private List<transactionRequest> transactionData;
		/// <summary>
		/// Transaction ids waiting for tmrQueue_Tick; access is guarded by locking the queue
		/// itself.
		/// </summary>
		internal Queue<int> queue = null;
		internal Timer tmrQueue = null;

		/// <summary>
		/// Message window whose handle is given to the server session as its notify target in
		/// CreateCOM.
		/// </summary>
		LogicMsgWindow handler;
		long addressBookSerial = 0;
		/// <summary>
		/// Subtracted from raw server timestamps before they are scaled into the TimeRange of each
		/// IoDataMessage.
		/// </summary>
		ulong serverDiff;
		private qualelia.IoConfiguration.CIoConfig ioConfiguration = null;
        
		#endregion

		#region events
		private qualelia.ServerInitiatedEventHandler startEvent = null;
		private qualelia.ServerInitiatedEventHandler stopEvent = null;
		private qualelia.ServerEventHandler shutdownEvent = null;
		private qualelia.Client.Events.ServerEventHandler connectionEstablished = null;
		private qualelia.Client.Events.ServerEventHandler connectionLost = null;
		private qualelia.Client.Events.ServerEventHandler beforeDisconnect = null;
		private qualelia.IoConfigChangedHandler ioConfigChangedEvent = null;
		private qualelia.NewIoDataEventHandler newIoDataEvent = null;
		#endregion

		#region statics
		/// <summary>
		/// Exposes the channel-list stamp; each pending transaction copies it, so a reply can be
		/// tied to the channel set it was requested with.
		/// </summary>
		public int RequestID
		{
			get
			{ return (reqData.stamp); }
		}
		public bool VartabAvailable{
			get{ return vartabAvailable; }
			set{ vartabAvailable = value; }
		}

        private string host = "localhost";		
		private string session = string.Empty;

		/// <summary>
		/// Getter joins host and session back with '#'. The setter needs exactly two non-blank
		/// parts and a host that DNS resolves to at least one address. Otherwise host and session
		/// keep their old values with no error. For example "localhost#Sess1" sets host "localhost"
		/// and session "Sess1", while "a#b#c" splits into three parts and is ignored.
		/// </summary>
		public string Address
		{
			get { return (host+"#"+session); }
			set
			{
				IPHostEntry hostEntry;
				if (value != null && value.Trim().Length > 0 && value.Trim().Contains("#"))
				{
					String address = value.Trim();
                    string[] substrings = address.Split('#');
                    if (substrings.Length == 2 && substrings[0].Trim().Length > 0 && substrings[1].Trim().Length > 0)
                    {
                        try
                        {
                            // A resolve failure throws and lands in the empty catch, so an unknown
                            // host leaves the old address in place.
                            hostEntry = Dns.GetHostEntry(substrings[0].Trim());
                            if (hostEntry.AddressList.Length > 0)
					        {
						        host = substrings[0].Trim();
						        session = substrings[1].Trim();
					        }
                        }
                        catch (Exception)
                        {
                            //Host adress probably unknown
                        }
					}
				}
			}
		}
		#endregion
		/// <summary>
		/// The timer is stopped while it drains, so a long ConvertProcessData run cannot overlap
		/// the next tick. Each id is dequeued under the lock, then processed outside it, and any
		/// exception from one transaction is swallowed so the rest still run. If queue was set to
		/// null, a fresh one is created instead.
		/// </summary>
		private void tmrQueue_Tick(object sender, EventArgs e)
		{
			int transactionId = -1;
			tmrQueue.Stop();
			if (queue != null)
			{
				while (queue.Count > 0)
				{
					lock (queue)
					{
						// Count is checked again inside the lock because the outer check is made
						// without it.
						if (queue.Count > 0)
							transactionId = queue.Dequeue();
						else
							break;
					}
					try
					{
						ConvertProcessData(transactionId);
					}
					catch
					{ }
				}
			}
			else
				queue = new Queue<int>(50);
			tmrQueue.Start();
		}

		public LogicServer()
			: this("localhost", 0, "", "")
		{ }
		public LogicServer(string address, int portNr)
			: this(address, portNr, "", "")
		{ }

		/// <summary>
		/// Address goes through the validating setter, so an address without '#' leaves host at
		/// "localhost" and session empty, and Connect will then refuse. userName, password and
		/// portNr are not used in this body.
		/// </summary>
		public LogicServer(string address, int portNr, string userName, string password)
		{
			connected = false;
			tmrQueue = new Timer();
			// Polling interval in milliseconds for draining queue.
			tmrQueue.Interval = 25;
			tmrQueue.Tick += new EventHandler(tmrQueue_Tick);
			Address = address;
			transactionData = new List<transactionRequest>();
			varout = string.Empty;
			lastvaroutstamp = 0;
			vartabAvailable = false;
			addressBookSerial = 0;
			reqData = new requestData();
			reqData.variables = new System.Collections.ArrayList();
			reqData.variables.Clear();
			// Both counters start at 1; transactionId is incremented before each GetRange, so the
			// first request is sent as 2.
			reqData.transactionId = 1;
			reqData.stamp = 1;
			queue = new Queue<int>(50);
			queue.Clear();
			tmrQueue.Start();
			handler = new LogicMsgWindow(this);
		}

		/// <summary>
		/// The finalizer disconnects without a connection-lost flag, so BeforeDisconnect
		/// subscribers are raised from the finalizer thread.
		/// </summary>
		~LogicServer()
		{
			if (connected)
				Disconnect(false);
			handler.Dispose();
			queue.Clear();
			queue = null;
			try
			{
				histSession = null;
				varsession = null;
				srv = null;
				GC.Collect();
			}

			catch
			{ }
		}

		/// <summary>
		/// Clears the local channel list and the server's range list, but does not bump
		/// reqData.stamp, so a GetVarOutString call made before the next stamp change can still
		/// return the old cached list.
		/// </summary>
		internal void ClearChannels()
		{
			reqData.variables.Clear();
			varout = string.Empty;
			if (histSession != null)
			{
				try
				{
					histSession.ClearRange();
				}
				catch (COMException e)
				{
					HandleCOMError(msgParentForm, e);
				}
			}
		}

		/// <summary>
		/// Takes an id of the form "TYPE#name". It returns false if the name is already listed,
		/// compared case-insensitively, or if the server does not know it. Otherwise the channel is
		/// added locally, the stamp is bumped, and the name is registered with the history session.
		/// If that registration fails, the channel is removed again, but the stamp increase
		/// remains.
		/// </summary>
		internal bool AddChannel(string id)
		{
			string varname = string.Empty;
			string typename = string.Empty;
			bool varFound = false;
			if (!SplitId(id, out varname, out typename))
				return false;
			foreach (requestData.variableData varItem in reqData.variables)
			{
				if (varItem.variablename.ToUpper().CompareTo(varname.ToUpper()) == 0)
				{
					varFound = true;
					break;
				}
			}
			// An unknown type name still passes here, because GetDataTypeNoFromString returns -1
			// and ConvertProcessData's switch then makes no samples for that channel.
			if (!varFound && VarExists(varname))
			{
				requestData.variableData var = new requestData.variableData();
				var.variablename = varname;
				var.valid = true;
				var.type = GetDataTypeNoFromString(typename);
				reqData.variables.Add(var);
				reqData.stamp++;
				if (!varFound && var.valid)
				{
					var.valid = AddVariableToSession(var.variablename);
					if (!var.valid)
					{
						reqData.variables.Remove(var);
						return false;
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Ids without '#' are ignored. The name comparison here is case-sensitive, unlike
		/// AddChannel, and only the first match is removed. The loop breaks right after Remove,
		/// because changing the list ends a foreach over it.
		/// </summary>
		internal void RemoveChannel(string id)
		{
			if (id.Contains("#"))
			{
				string varname = string.Empty;
				string typename = string.Empty;
				if (!SplitId(id, out varname, out typename))
					return;

				foreach (requestData.variableData varItem in reqData.variables)
				{
					if (varItem.variablename.CompareTo(varname) == 0)
					{
						DelVariableFromSession(varItem.variablename);
						reqData.variables.Remove(varItem);
						reqData.stamp++;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Asks the variable-status session through SetRange. A null reply, or a reply equal to the
		/// fixed two-character string built in the second test, counts as not found. COM errors
		/// lead to disconnect and false.
		/// </summary>
		public bool VarExists(string varname)
		{
            if (varsession == null)
                return false;
			lock (varsession)
			{
				try
				{
					if (varsession.SetRange(varname) == null)
					{
						return false;
					}
					else if (varsession.SetRange(varname).CompareTo(((char)(8)) + "" + ((char)(10))) != 0)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch (COMException e)
				{
					HandleCOMError(msgParentForm, e);
				}
				return false;
			}
		}

		/// <summary>
		/// Fetches the raw reply for one transaction into data. data stays null when no session is
		/// open or on a COM error. A nonzero return code is only logged, so whatever bytes came
		/// back are still handed on.
		/// </summary>
		private void  ProcessData(int transactionID, ref byte[] data)
		{
			int retval = 0;
			object dataobj = null;

			data = null;
			if (srvsession != null && histSession != null)
			{
                try
                {
                    retval = histSession.GetData(transactionID, out dataobj);
                    data = (byte[])(dataobj);
                    if (retval != 0)
                    {
                        qualeliaLogger.Log(Level.Warning, Localizer.Format("ErrorDataRead", transactionID, retval));
                    }
                }
                catch (COMException e)
                {
                    HandleCOMError(msgParentForm, e);
                }
			}
			else
				data = null;
		}

		/// <summary>
		/// Reply layout: a UInt32 transaction id, then for each valid channel a UInt16 sample
		/// count, a UInt16 bytes-per-sample (a 4-byte UInt32 offset plus the value), and a UInt64
		/// base timestamp, followed by that many samples. Each offset adds to a running timestamp,
		/// and the value is converted by the channel's type code into a BoolDataTimed or
		/// RealDataTimed record. The per-channel record arrays, with the overall time range, are
		/// sent through NewIoDataEvent.
		/// </summary>
		public void ConvertProcessData(int transactionID)
		{
			// Factor that turns server clock units into the offsets and TimeRange values sent out;
			// a raw offset of 5 becomes 50.
			ulong clockreso = 10;
			byte[] valueBytes, channelRecords, previousRecords, sampleRecord;
			byte[] data = new byte[0];
			ushort nrSamps = 0, nrBytes = 0;
			int i = 0, nd = 0;
			DateTime begin = DateTime.Now;
			ulong tsHigh = 0;
			ulong tsLow = 0;
			ulong totalpos = 0;
			Int64 offsetSampRead = 0;
			transactionRequest reqData = null;

			ProcessData(transactionID, ref data);
			if (data == null)
			{
				return;
			}
			try
			{
				qualeliaLogger.Log(Level.Verbose, Localizer.Format("DataRead", transactionID));
				// Finding the id also discards every older pending entry; they are taken to be
				// answered already or lost.
				lock (transactionData)
				{
					for (int idx = 0; idx < transactionData.Count; idx++)
					{
						if (transactionData[idx].Id == transactionID)
						{
							reqData = transactionData[idx];
							transactionData.RemoveRange(0, idx + 1);
							break;
						}
					}
				}
				// A reply whose transaction is no longer pending, for example because it already
				// expired, is logged with code 1001 and discarded.
				if (reqData == null)
				{
					qualeliaLogger.Log(Level.Warning, Localizer.Format("ErrorDataRead", transactionID, 1001));
					return;
				}
                IoDataMessage ioData = new IoDataMessage();
				ioData.data = new Array[reqData.channels.Count];
				ulong innerts = 0;
				BinaryReader reader = new BinaryReader(new MemoryStream(data), System.Text.ASCIIEncoding.ASCII);
				// The id in the reply is skipped; the pending entry found above is used instead.
				reader.ReadUInt32();	//processes the transactionID
				ioData.requestId = reqData.reqId;
				totalpos = 0;
				tsHigh = 0;
				tsLow = 0;
				for (nd = 0; nd < ioData.data.Length; nd++)
					ioData.data[nd] = null;

				// Channels are read in the order they were recorded in the transaction, which must
				// match the order the server writes them.
				while (i < reqData.Count)
				{
					channelRecords = new byte[0];
					nrBytes = (ushort)0;
					nrSamps = (ushort)0;
					// An invalid channel, or a reply that ends early, consumes no bytes and gets
					// an empty record array.
					if (reqData.channels[i].Valid)
					{
						if (reader.PeekChar() != -1)
						{
							// A zero count or zero size ends the whole method without raising
							// NewIoDataEvent, so data already decoded for earlier channels is
							// dropped.
							nrSamps = reader.ReadUInt16();
							if (nrSamps == 0)
								return;
							nrBytes = reader.ReadUInt16();
							if (nrBytes == 0)
								return;
							innerts = reader.ReadUInt64();

							tsLow = innerts;
							// totalpos keeps the smallest base timestamp over all channels and
							// tsHigh the largest running timestamp. These become the start and end
							// of the TimeRange.
							if (totalpos > 0 && totalpos > innerts)
								totalpos = innerts;
							else if (totalpos == 0)
								totalpos = innerts;
							if (tsHigh > 0 && tsHigh < tsLow)
								tsHigh = tsLow;
							else if (tsHigh == 0)
								tsHigh = tsLow;
							channelRecords = new byte[0];
							int idx = 0;
							for (nd = 0; nd < (int)nrSamps; nd++)
							{
								if (nd == 0)
									channelRecords = new byte[0];
								Int64 offset = reader.ReadUInt32();
								tsLow += (ulong)offset;
								// The running timestamp grows by the raw offset. The offset sent
								// on is scaled by clockreso, except that a zero first offset
								// becomes minus the scaled base. For base 1000 and offsets 0, 5,
								// 3, tsLow goes 1000, 1005, 1008, and the records get -10000, 50
								// and 30.
								if (offset == 0 && nd == 0)  // very first sample is 0
									offset = (Int64)(innerts * clockreso) * -1;
								else
									offset *= (Int64)clockreso;
								if (tsHigh > 0 && tsHigh < tsLow)
									tsHigh = tsLow;
								// The value size is nrBytes less the 4-byte offset; every case
								// below checks it against its type and logs a code in the 2001 to
								// 2011 range on a mismatch, skipping that sample.
								valueBytes = reader.ReadBytes(nrBytes - 4);
								sampleRecord = null;
								// Type codes come from GetDataTypeNoFromString. Every non-bool
								// type is turned into a single-precision float, so 32-bit integers
								// and LREAL can lose precision.
								switch (reqData.GetChannelType(i))
								{
									case 1:
										if (nrBytes - 4 != 1)
										{
											qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorDataRead", reqData.Id, 2001));
										}
										else
										{
											// BOOL samples are appended here in 10-byte record
											// units, and sampleRecord is then cleared so the
											// 13-byte append after the switch does not run again.
											libData.BoolDataTimed value = new qualelia.Client.Data.BoolDataTimed((valueBytes[0] > 0), offset);
											sampleRecord = value.GetBytes();
											previousRecords = (byte[])channelRecords.Clone();
											channelRecords = new byte[((previousRecords.LongLength / 10) + (sampleRecord.LongLength / 10)) * 10];
											previousRecords.CopyTo(channelRecords, 0);
											sampleRecord.CopyTo(channelRecords, previousRecords.LongLength);
											idx += sampleRecord.Length / 10;
											sampleRecord = null;
										}
										break;
									case 2:
									case 8:
										if (nrBytes - 4 != 1)
										{
											qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorDataRead", reqData.Id, 2002));
										}
										else
										{
											// Code 8 reads its byte as signed (0xFF becomes -1)
											// and code 2 as unsigned (0xFF becomes 255).
											libData.RealDataTimed value = new qualelia.Client.Data.RealDataTimed(Convert.ToSingle(reqData.GetChannelType(i) == 8 ? (int)(sbyte)valueBytes[0] : valueBytes[0]), offset);
											sampleRecord = value.GetBytes();
										}
										break;
									case 3:
										if (nrBytes - 4 != 2)
										{
											qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorDataRead", reqData.Id, 2003));
										}
										else
										{
											libData.RealDataTimed value = new qualelia.Client.Data.RealDataTimed(Convert.ToSingle(BitConverter.ToUInt16(valueBytes, 0)), offset);
											sampleRecord = value.GetBytes();
										}
										break;
									case 4:
										if (nrBytes - 4 != 4)
										{
											qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorDataRead", reqData.Id, 2004));
										}
										else
										{
											libData.RealDataTimed value = new qualelia.Client.Data.RealDataTimed(Convert.ToSingle(BitConverter.ToUInt32(valueBytes, 0)), offset);
											sampleRecord = value.GetBytes();
										}
										break;
									case 11:
										if (nrBytes - 4 != 4)
										{
											qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorDataRead", reqData.Id, 2005));
										}
										else
										{
											libData.RealDataTimed value = new qualelia.Client.Data.RealDataTimed(BitConverter.ToSingle(valueBytes, 0), offset);
											sampleRecord = value.GetBytes();
										}
										break;
									case 19:
										if (nrBytes - 4 != 8)
										{
											qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorDataRead", reqData.Id, 2006));
										}
										else
										{
											libData.RealDataTimed value = new qualelia.Client.Data.RealDataTimed(Convert.ToSingle(BitConverter.ToDouble(valueBytes, 0)), offset);
											sampleRecord = value.GetBytes();
										}
										break;
									case 5:
										if (nrBytes - 4 != 1)
										{
											qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorDataRead", reqData.Id, 2007));
										}
										else
										{
											libData.RealDataTimed value = new qualelia.Client.Data.RealDataTimed(Convert.ToSingle(((ushort)valueBytes[0])), offset);
											sampleRecord = value.GetBytes();
										}
										break;
									case 6:
										if (nrBytes - 4 != 2)
										{
											qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorDataRead", reqData.Id, 2008));
										}
										else
										{
											libData.RealDataTimed value = new qualelia.Client.Data.RealDataTimed(Convert.ToSingle(BitConverter.ToUInt16(valueBytes, 0)), offset);
											sampleRecord = value.GetBytes();
										}
										break;
									case 7:
										if (nrBytes - 4 != 4)
										{
											qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorDataRead", reqData.Id, 2009));
										}
										else
										{
											libData.RealDataTimed value = new qualelia.Client.Data.RealDataTimed(Convert.ToSingle(BitConverter.ToUInt32(valueBytes, 0)), offset);
											sampleRecord = value.GetBytes();
										}
										break;
									case 9:
										if (nrBytes - 4 != 2)
										{
											qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorDataRead", reqData.Id, 2010));
										}
										else
										{
											libData.RealDataTimed value = new qualelia.Client.Data.RealDataTimed(Convert.ToSingle(BitConverter.ToInt16(valueBytes, 0)), offset);
											sampleRecord = value.GetBytes();
										}
										break;
									case 10:
										if (nrBytes - 4 != 4)
										{
											qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorDataRead", reqData.Id, 2011));
										}
										else
										{
											libData.RealDataTimed value = new qualelia.Client.Data.RealDataTimed(Convert.ToSingle(BitConverter.ToInt32(valueBytes, 0)), offset);
											sampleRecord = value.GetBytes();
										}
										break;
								}
								// Appends one 13-byte RealDataTimed record by copying the whole
								// array each time, so a channel with n samples copies about n
								// squared over 2 records.
								if (sampleRecord != null)
								{
									previousRecords = (byte[])channelRecords.Clone();
									channelRecords = new byte[((previousRecords.LongLength / 13) + (sampleRecord.LongLength / 13)) * 13];
									previousRecords.CopyTo(channelRecords, 0);
									sampleRecord.CopyTo(channelRecords, previousRecords.LongLength);
									idx += sampleRecord.Length / 13;
								}
							}
						}
					}
					// Every channel index gets an array, possibly empty, so data[i] lines up with
					// channel i of the request.
					ioData.data[i] = (Array)channelRecords.Clone();
					i++;
				}
				// Subtracting serverDiff is done in unsigned arithmetic before the cast to Int64.
				offsetSampRead = (Int64)((tsLow - serverDiff) * clockreso);
				ioData.timeRange = new libData.TimeRange((Int64)((totalpos - serverDiff) * clockreso),
								 (Int64)((tsHigh - serverDiff) * clockreso));
				qualeliaLogger.Log(Level.Debug, "qualeliaLogic: " + ioData.timeRange + ", " + nrSamps);
				if (newIoDataEvent != null)
				{
					newIoDataEvent(host, ioData);
				}
			}
			catch (Exception e)
			{
				HandleError(null, e.Message);
			}
		}

		/// <summary>
		/// Uses a 500 ms update time for the message window.
		/// </summary>
		public bool Connect(Form parentForm, bool bInteractive)
		{
			return Connect(parentForm, bInteractive, 500);
		}

		/// <summary>
		/// Returns true at once when already connected. Otherwise it needs a non-blank host and
		/// session, and a host whose first resolved address is loopback. It then clears pending
		/// transactions, rebuilds the COM objects and, on success, requests the variable table and
		/// raises ConnectionEstablished. A failed rebuild is reported through HandleCOMError.
		/// </summary>
		public bool Connect(Form parentForm, bool bInteractive, int updateTime)
		{
			if (connected)
				return true;
			if (host == null || host.Trim().Length == 0 || session == null || session.Trim().Length == 0)
				return false;
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(host);
                if (hostEntry.AddressList == null || hostEntry.AddressList.Length == 0)
                    return false;
                if (!IPAddress.IsLoopback(hostEntry.AddressList[0]))
                {
                    qualeliaLogger.Log(Level.Warning, Localizer.Format("InvalidHost", host));
                    return false;
                }
            }
            catch
            {
                return false;
            } 

			// Replies to transactions from an earlier connection will no longer find a pending
			// entry.
			lock (transactionData)
			{
				transactionData.Clear();
			}
			if (bInteractive)
				msgParentForm = parentForm;
			else
				msgParentForm = null;
			// Any earlier COM objects are released first so CreateCOM starts from nothing.
			ReleaseCOM();
			connected = CreateCOM(session);
			if (connected)
			{
				qualeliaLogger.Log(Level.Info, Localizer.Format("SuccessServerConnect", ServerName));
				// Only asks the server to upload the table; vartabAvailable stays false until
				// GetAddressBook reads it, and requests are refused until then.
				RequestAddressBook();
				handler.UpdateTime = updateTime;
				OnConnectionEstablished(this, new qualelia.Client.Events.ServerEventArgs(this));
			}
			else
				HandleCOMError(bInteractive ? parentForm : null, new COMException(Localizer.Format("ErrorServerConnect", session)));
			return (connected);
		}

		/// <summary>
		/// With connectionlost false, BeforeDisconnect runs first while the session still exists,
		/// and the log entry is informational. With true, that step is skipped and an
		/// exception-level entry is logged. In both cases subscribers get a null configuration and
		/// then ConnectionLost.
		/// </summary>
		public void Disconnect(bool connectionlost)
		{
			if (connected)
			{
				if (!connectionlost)
				{
					OnBeforeDisconnect(host, new qualelia.Client.Events.ServerEventArgs(this));
				}
                // Removes the private handler from the public event if it was subscribed; if it
                // was not, nothing changes.
                IoConfigChangedEvent -= IoConfigChanged;
				ReleaseCOM();
				connected = false;
				if (!connectionlost)
					qualeliaLogger.Log(Level.Info, Localizer.Format("ServerDisconnect", ServerName));
				else
					qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorServerConnectionLost", ServerName));
				// Sends a null configuration to configuration subscribers, so they drop signals of
				// the closed connection.
				IoConfigChanged(host, null, null);
				if (connectionLost != null)
					connectionLost(host, new qualelia.Client.Events.ServerEventArgs(this));
			}
		}

		public void Disconnect()
		{
 			Disconnect(false);
		}

		/// <summary>
		/// Each configuration change bumps addressBookSerial before forwarding the change to
		/// subscribers.
		/// </summary>
		private void IoConfigChanged(string src, string initiator, qualelia.IoConfiguration.CIoConfig newConfig)
		{
			addressBookSerial++;
			if (ioConfigChangedEvent != null)
				ioConfigChangedEvent(src, initiator, newConfig);
		}

		/// <summary>
		/// Accepts a bare name or "TYPE#name"; only the name part goes to the history session.
		/// Return code 0 counts as success.
		/// </summary>
		private bool AddVariableToSession(string var)
		{
			int retval = 0;
			
			if (srvsession == null || varsession == null || histSession == null)
				return false;

            string varname = var;
            string typename = string.Empty;
            if(var.Contains("#"))
                SplitId(var, out varname, out typename);
			lock (histSession)
			{
				try
				{
					retval = histSession.AddRange(varname);
					return (retval == 0);
				}
				catch (COMException e)
				{
					HandleCOMError(msgParentForm, e);
					return false;
				}
			}
		}

		/// <summary>
		/// Mirror of AddVariableToSession, using DeleteRange.
		/// </summary>
		public bool DelVariableFromSession(string var)
		{
			int retval = 0;

			if (srvsession == null || varsession == null || histSession == null)
				return false;

            string varname = var;
            string typename = string.Empty;
            if (var.Contains("#"))
                SplitId(var, out varname, out typename);
			lock (histSession)
			{
				try
				{
                    retval = histSession.DeleteRange(varname);
					return (retval == 0);
				}
				catch (COMException e)
				{
					HandleCOMError(msgParentForm, e);
					return false;
				}
			}
		}

		/// <summary>
		/// Without a server object, a temporary one is created with no session and released
		/// afterwards. Names are read with first/next calls until an empty or null name comes back,
		/// and then sorted. The caller's list is added to, not cleared.
		/// </summary>
		public void GetSessionNames(ref List<string> sessions)
		{
			string conName;
			bool fixedConnection = false;
			if (srv == null)
			{
				fixedConnection = CreateCOM(null);
				if (fixedConnection == false)
					return;
			}

			try
			{
				conName = srv.GetFirstConnectionName();
				do
				{
					sessions.Add(conName);
					conName = srv.GetNextConnectionName();
				}
				while (conName != null && conName.Length > 0);
				sessions.Sort();
			}
			catch (COMException e)
			{
				HandleCOMError(msgParentForm, e);
			}

			if (fixedConnection)
				ReleaseCOM();
		}

		/// <summary>
		/// Sends one data request for the current valid channels. It fails without a connection,
		/// channels, history session or variable table, and it fails while a request is already
		/// running. Expired pending entries at the front are dropped and logged with code 3001.
		/// More than 24 still pending blocks new requests. On a zero return code a
		/// transactionRequest is stored with the new id, the channel stamp, a 10-second deadline
		/// and a copy of each channel's type, name and validity.
		/// </summary>
		public bool RequestVariablesFromServer()
		{
			transactionRequest transData = new transactionRequest();
			int result = 999;

			if (inRequest == true)
				return false;
			lock (this)
			{
				inRequest = true;
				if (connected == false || reqData.variables.Count == 0 || histSession == null || !vartabAvailable)
				{
					inRequest = false;
					return false;
				}
				try
				{
					lock (transactionData)
					{
						bool looping = true;
						// Only entries at the front are checked; the loop stops at the first one
						// not yet expired.
						while (transactionData.Count > 0 && looping != false)
						{
							looping = false;
							if (DateTime.Now.Ticks > transactionData[0].TimeOut.Ticks)
							{
								qualeliaLogger.Log(Level.Warning, Localizer.Format("ErrorDataRead", transactionData[0].Id, 3001));
								transactionData.RemoveAt(0);
								looping = true;
							}
						}
						if (transactionData.Count > 24)
						{
							qualeliaLogger.Log(Level.Warning, Localizer.Format("ErrorDataRead", transactionData[0].Id));
							inRequest = false;
							return (false);
						}
						if (histSession != null)
						{
							if (!vartabAvailable)
							{
								inRequest = false;
								return (false);
							}
							// The counter goes up before the call, so a failed call still uses up
							// an id.
							reqData.transactionId++;
							result = histSession.GetRange(reqData.transactionId, GetVarOutString());
							
						}
						if (result == 0)
						{
							transData.reqId = RequestID;
							transData.Id = reqData.transactionId;
							// The deadline is kept as absolute ticks inside a TimeSpan and
							// compared with DateTime.Now.Ticks above.
							transData.TimeOut = new System.TimeSpan(DateTime.Now.AddSeconds(10).Ticks);
							for (int idx = 0; idx < reqData.variables.Count; idx++)
							{
								transData.AddChannel(idx, ((qualelia.Client.requestData.variableData)(reqData.variables[idx])).type, ((qualelia.Client.requestData.variableData)(reqData.variables[idx])).variablename, ((qualelia.Client.requestData.variableData)(reqData.variables[idx])).valid);
							}
							lock (transactionData)
								transactionData.Add(transData);
						}
						else
						{
							qualeliaLogger.Log(Level.Warning, String.Format("Requested transaction {0} with errorcode {1}: {2}", reqData.transactionId, result, GetVarOutString()));
						}
						inRequest = false;
						return (result == 0);
					}
				}
				catch (COMException e)
				{
					inRequest = false;
					HandleCOMError(msgParentForm, e);
					return (false);
				}
			}
		}

		/// <summary>
		/// Clears the server's range list and the local channels while the session is still open,
		/// bumps the stamp so the cached list is rebuilt, then notifies BeforeDisconnect
		/// subscribers.
		/// </summary>
		protected void OnBeforeDisconnect(string sender, libEvents.ServerEventArgs args)
		{
			lock (reqData)
			{
				try
				{
					histSession.ClearRange();
					reqData.variables.Clear();
					reqData.stamp++;
				}
				catch (COMException e)
				{
					HandleCOMError(msgParentForm, e);
				}
			}

			if (beforeDisconnect != null)
				qualelia.Utility.EventInvoker.Invoke(beforeDisconnect, new object[]{sender, args});
		}

		protected void OnConnectionEstablished(object sender, libEvents.ServerEventArgs e)
		{
			if (connectionEstablished != null)
				qualelia.Utility.EventInvoker.Invoke(connectionEstablished, new object[]{sender, e});
		}

		/// <summary>
		/// Returns the cached list if the stamp is unchanged. Otherwise it rebuilds the list from
		/// valid channels only, joined by newlines. For channels A (valid), B (invalid) and C
		/// (valid) the result is "A\nC". The current stamp is then stored.
		/// </summary>
		private string GetVarOutString()
		{
			bool first;
			lock (reqData)
			{
				first = true;
				if (varout != null && reqData.stamp == lastvaroutstamp)
					return (varout);
				varout = new string("".ToCharArray());
				for (int idx = 0; idx < reqData.variables.Count; idx++)
				{
					if (((qualelia.Client.requestData.variableData)(reqData.variables[idx])).valid == true)
					{
						if (first == true)
						{
							varout = (string)((qualelia.Client.requestData.variableData)(reqData.variables[idx])).variablename.Clone();
							first = false;
						}
						else
						{
							varout += "\n";
							varout += ((qualelia.Client.requestData.variableData)(reqData.variables[idx])).variablename;
						}
					}
				}
				lastvaroutstamp = reqData.stamp;
				return (varout);
			}
		}

		/// <summary>
		/// Rebuilds the configuration from the server's variable table, stores it, and raises the
		/// configuration event with the host as source and "-" as initiator.
		/// </summary>
		public void OnIoConfigChanged()
		{
			ioConfiguration = GetAddressBook();
			if (ioConfigChangedEvent != null)
                qualelia.Utility.EventInvoker.Invoke(ioConfigChangedEvent, new object[] { ServerName, "-", ioConfiguration } );
		}

		public void RequestAddressBook()
		{
			try
			{
				if (srvsession != null)
				{
					srvsession.UploadVarTab(0);
				}
			}
			catch (COMException e)
			{
				HandleCOMError(msgParentForm, e);
			}
		}

		/// <summary>
		/// Reads the variable table; return code 1 with a table counts as success and sets
		/// vartabAvailable, and any other result clears it. Entries of known type with a dotted
		/// path become signals, which are split into digital (BOOL) and analog lists. These lists
		/// fill the "Analog" and "Digital" groups and one module per program number. With no such
		/// entries the result has null arrays. Null is returned without a session or on a COM
		/// error.
		/// </summary>
		public qualelia.IoConfiguration.CIoConfig GetAddressBook()
		{
            qualelia.IoConfiguration.CIoConfig ioConfig = new qualelia.IoConfiguration.CIoConfig(new qualelia.IoConfiguration.CModule[] { }, new qualelia.IoConfiguration.CGroup[] { }, null);
			List<string> Alldata = new List<string>();
			Hashtable moduleNames = new Hashtable();
			List<qualelia.IoConfiguration.CSignal> DigSignlist = new List<qualelia.IoConfiguration.CSignal>();
			List<qualelia.IoConfiguration.CSignal> AnaSignlist = new List<qualelia.IoConfiguration.CSignal>();
			List<qualelia.IoConfiguration.CGroup> Grouplist = new List<qualelia.IoConfiguration.CGroup>();
			List<qualelia.IoConfiguration.CModule> MountList = new List<qualelia.IoConfiguration.CModule>();

			int retval = 0;
			if (srvsession == null)
				return (null);

			try
			{
				Array vartab = null;
				retval = srvsession.GetVarTab(out vartab);
				if (retval == 1 && vartab != null)
				{
					foreach (tPADT_VarTab_Entry item in vartab)
					{
						string dataType = GetDataTypeFromInt(item.wType);
						if (dataType != string.Empty && item.bstrInstancePath.Contains("."))
						{
							// The part before the first dot is the module name and the rest is the
							// signal name. For path "Main.Motor.Speed" of type REAL, the module is
							// "Main", the signal "Motor.Speed" and the id "REAL#Main.Motor.Speed".
							string moduleName = item.bstrInstancePath.Split('.')[0];
							string signalName = item.bstrInstancePath.Split(new char[] { '.' }, 2)[1];
							string Id = dataType + "#" + item.bstrInstancePath;
							qualelia.IoConfiguration.CSignal signal = new qualelia.IoConfiguration.CSignalLogic(signalName, dataType + "#" + item.bstrInstancePath, IdIsDigital(dataType + "#" + item.bstrInstancePath), true, false, item.bstrInstancePath, item.wPgmNr.ToString());
							if (IdIsDigital(dataType + "#" + item.bstrInstancePath))
							{
								DigSignlist.Add(signal);
							}
							else
							{
								AnaSignlist.Add(signal);
							}

							// The first module name seen for a program number is kept; later
							// entries with the same number but a different prefix do not change
							// it.
							if (!moduleNames.ContainsKey(item.wPgmNr.ToString()))
							{
								moduleNames.Add(item.wPgmNr.ToString(), moduleName);
							}
							Alldata.Add(dataType + "#" + item.bstrInstancePath);
						}
					}
					if (moduleNames.Count > 0)
					{
						if (AnaSignlist.Count > 0)
						{
							Grouplist.Add(new qualelia.IoConfiguration.CGroup("Analog", false, AnaSignlist.ToArray()));
						}
						if (DigSignlist.Count > 0)
						{
							Grouplist.Add(new qualelia.IoConfiguration.CGroup("Digital", false, DigSignlist.ToArray()));
						}
						

						// Signals are matched to each module by comparing their Comment2 with the
						// program-number key, and that key is parsed back to an int for the module
						// number.
						foreach (string item in moduleNames.Keys)
						{
							List<qualelia.IoConfiguration.CSignal> moduleDigitalSignals = new List<qualelia.IoConfiguration.CSignal>();
							List<qualelia.IoConfiguration.CSignal> moduleAnalogSignals = new List<qualelia.IoConfiguration.CSignal>();
							foreach (qualelia.IoConfiguration.CSignal signal in DigSignlist)
							{
								if (signal.Comment2 == item)
								{
									moduleDigitalSignals.Add(signal);
								}
							}
							foreach (qualelia.IoConfiguration.CSignal signal in AnaSignlist)
							{
								if (signal.Comment2 == item)
								{
									moduleAnalogSignals.Add(signal);
								}
							}
							//get module name from hastable
							MountList.Add(new qualelia.IoConfiguration.CModule((string)(moduleNames[item]), int.Parse(item), 4, 0, moduleAnalogSignals.ToArray(), moduleDigitalSignals.ToArray()));
						}
						ioConfig = new qualelia.IoConfiguration.CIoConfig(MountList.ToArray(), Grouplist.ToArray(), null);
					}
					else
					{
						ioConfig = new qualelia.IoConfiguration.CIoConfig(null, null, null);
					}
					
					vartabAvailable = true;
				}
				else
				{
					vartabAvailable = false;
				}
			}
			catch (COMException e)
			{
				HandleCOMError(msgParentForm, e);
				return (null);
			}
			return (ioConfig);
		}

		/// <summary>
		/// Always logs the message with a connection-error caption; a message box is shown only
		/// when a form is given.
		/// </summary>
		private void HandleError(Form parentForm, string errorStr)
		{
            string caption = Localizer.Format("ErrorServerConnect", Address);
            qualeliaLogger.LogFormat(Level.Exception, "{0} : {1}", caption, errorStr);
            if (parentForm != null)
			    MessageBox.Show(parentForm, errorStr, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Treats any COM error as a lost connection and drops all COM references even if
		/// Disconnect did not run because connected was already false. Callers that catch COM
		/// errors rely on this to leave the object disconnected.
		/// </summary>
		internal void HandleCOMError(Form parentForm, COMException e)
		{
			Disconnect(true);
			srv = null;
			srvsession = null;
			varsession = null;
			histSession = null;
			GC.Collect();
			HandleError(parentForm, string.Format("COM {0} ({1})", e.Message, e.Source));
		}

		/// <summary>
		/// Creates the server and, for a non-null session, the online, variable-status and
		/// history-status objects in that order. Each null result throws a COMException, which is
		/// handled by releasing what exists and reporting the error. With session null only the
		/// server object is made, which is the mode GetSessionNames uses.
		/// </summary>
		private bool CreateCOM(string session)
		{
			try
			{
                // The ProgID lookup with throwOnError makes an unregistered COM class fail here;
                // it is skipped when running on Mono.
                if (Type.GetType("Mono.Runtime") == null) Type.GetTypeFromProgID("jalvolio.PadtOnlineServer.1", true);
                srv = new PadtOnlineServerClass();
				if (srv == null)
				{
					throw new COMException("Couldn't create OnlineServer instance", new ArgumentNullException("srv"));
				}

				if (session == null)
				{
					return true;
				}

				srvsession = srv.GetOnlineSession(session, "", "", 0) as PadtOnlineSession;
				if (srvsession == null)
				{
					throw new COMException("Couldn't get online-session instance", new ArgumentNullException("srvsession"));
				}
				varsession = srvsession.GetVariableStatusSession(0) as PadtOnlineVariableStatusSession;
				if (varsession == null)
				{
					throw new COMException("Couldn't get status-session instance", new ArgumentNullException("varsession"));
				}
				histSession = srvsession.GetHistStatusSession(0) as PadtOnlineHistStatusSession;
				if (histSession == null)
				{
					throw new COMException("Couldn't create data-session instance", new ArgumentNullException("histSession"));
				}
				// Gives the session the message window's handle as its notify target; ReleaseCOM
				// resets it to 0 before releasing.
				srvsession.SetNotifyWindow(handler.Handle.ToInt32());
				return true;
			}
			catch (COMException e)
			{
				ReleaseCOM();
				HandleCOMError(msgParentForm, e);
			}
			return false;
		}

		/// <summary>
		/// Marks the variable table unavailable, then releases from the innermost object outwards:
		/// history (after clearing its ranges), variable-status, session (after clearing the notify
		/// window), and server. A COM error partway through is swallowed and leaves the remaining
		/// fields set.
		/// </summary>
		private void ReleaseCOM()
		{
			vartabAvailable = false;
			try
			{
				if (histSession != null)
				{
                    histSession.ClearRange();
					if (Marshal.IsComObject(histSession)) Marshal.ReleaseComObject(histSession);
				}
				if (varsession != null)
				{
					if (Marshal.IsComObject(varsession)) Marshal.ReleaseComObject(varsession);
				}
				if (srvsession != null)
				{
					srvsession.SetNotifyWindow(0);
					if (Marshal.IsComObject(srvsession)) Marshal.ReleaseComObject(srvsession);
				}
				if (srv != null)
				{
					if (Marshal.IsComObject(srv)) Marshal.ReleaseComObject(srv);
				}
				srv = null;
				srvsession = null;
				varsession = null;
				histSession = null;
			}
			catch (COMException)
			{
			}
		}

		/// <summary>
		/// Case-insensitive lookup from a type name to its code; these codes select the branches in
		/// ConvertProcessData. Unknown names give -1.
		/// </summary>
		internal static int GetDataTypeNoFromString(string typename)
		{
			object[][] typeList =
			{ 
				new object[]{"BOOL", 1},
				new object[]{"BYTE", 2},
				new object[]{"WORD", 3},
				new object[]{"DWORD", 4},
				new object[]{"REAL", 11},
                new object[]{"LREAL", 19},
				new object[]{"USINT", 5},
				new object[]{"UINT", 6},
				new object[]{"UDINT", 7},
				new object[]{"SINT", 8},
				new object[]{"INT", 9},
				new object[]{"DINT", 10},
			};
			foreach (object[] item in typeList)
			{
				if (typename.ToUpper() == (string)item[0])
				{
					return ((int)item[1]);
				}
			}
			return (-1);
		}

		/// <summary>
		/// Reverse lookup; an unknown code gives an empty string, which makes GetAddressBook skip
		/// the entry.
		/// </summary>
		internal static string GetDataTypeFromInt(int typeid)
		{
			object[][] typeList =
			{ 
				new object[]{"BOOL", 1},
				new object[]{"BYTE", 2},
				new object[]{"WORD", 3},
				new object[]{"DWORD", 4},
				new object[]{"REAL", 11},
				new object[]{"LREAL", 19},
				new object[]{"USINT", 5},
				new object[]{"UINT", 6},
				new object[]{"UDINT", 7},
				new object[]{"SINT", 8},
				new object[]{"INT", 9},
				new object[]{"DINT", 10},
			};
			foreach (object[] item in typeList)
			{
				if (typeid == (int)item[1])
				{
					return ((string)item[0]);
				}
			}
			return (string.Empty);
		}

		/// <summary>
		/// Splits "TYPE#name" into typename "TYPE" and varname "name". A third part, as in
		/// "TYPE#name#x", is accepted and ignored. Other counts return false with both outputs
		/// empty.
		/// </summary>
		internal static bool SplitId(string id, out string varname, out string typename)
		{
			varname = typename = string.Empty;

			if (!id.Contains("#"))
				return false;

			string[] substrings = id.Split(new char[] { '#' });
            if (substrings.Length != 2 && substrings.Length != 3)
                return false;
            varname = substrings[1];
            typename = substrings[0];

			return true;
		}

		/// <summary>
		/// True only for exactly two parts whose type name maps to the BOOL code 1; such ids go to
		/// the digital lists in GetAddressBook.
		/// </summary>
		internal static bool IdIsDigital(string id)
		{
			//var id is in the form of <typename>#<variablename>
			if (!id.Contains("#"))
				return false;
			string[] substrings = id.Split('#');
			if (substrings.Length != 2)
				return false;
			if (GetDataTypeNoFromString(substrings[0]) != 1)
			{
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Set only by OnIoConfigChanged; GetAddressBook alone does not change it.
		/// </summary>
		public qualelia.IoConfiguration.CIoConfig IoConfiguration
		{
			get { return ioConfiguration; }
		}

		public bool Connected
		{
			get { return connected; }
		}

		public string ServerName
		{
			get { return host; }
		}

		public event qualelia.ServerInitiatedEventHandler StartEvent
		{ add { startEvent += value; } remove { startEvent -= value; } }

		public event qualelia.ServerInitiatedEventHandler StopEvent
		{ add { stopEvent += value; } remove { stopEvent -= value; } }

		public event qualelia.ServerEventHandler ShutdownEvent
		{ add { shutdownEvent += value; } remove { shutdownEvent -= value; } }

		public event qualelia.Client.Events.ServerEventHandler ConnectionEstablished
		{ add { connectionEstablished += value; } remove { connectionEstablished -= value; } }

		public event qualelia.Client.Events.ServerEventHandler ConnectionLost
		{ add { connectionLost += value; } remove { connectionLost -= value; } }

		public event qualelia.Client.Events.ServerEventHandler BeforeDisconnect
		{ add { beforeDisconnect += value; } remove { beforeDisconnect -= value; } }

		public event qualelia.IoConfigChangedHandler IoConfigChangedEvent
		{ add { ioConfigChangedEvent += value; } remove { ioConfigChangedEvent -= value; } }

		public event qualelia.NewIoDataEventHandler NewIoDataEvent
		{ add { newIoDataEvent += value; } remove { newIoDataEvent -= value; } }
	}
}
