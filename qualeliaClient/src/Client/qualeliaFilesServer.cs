/*
 * Replays recorded signal channels from a data file as if they arrived live from a server. Connect
 * opens the file and maps its frame count and sample clock onto a wall-clock window that starts
 * now. AddChannel loads each requested channel's sample array into a VarData cursor, kept at the
 * same index as its entry in requestedSignals. A 50 ms Windows Forms timer then asks each cursor
 * for the samples whose stamps fall before the current time, packs them into one IoDataMessage and
 * raises NewIoDataEvent. Disconnect closes the reader, notifies listeners and clears the file
 * path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using qualelia.Utility;
using qualelia.Logging;
using qualelia.IoConfiguration;
using qualelia.Client.Events;
using IBAFILESLib;
using System.Globalization;

namespace qualelia.Client
{
	// used to retrieving data from an .dat/.idaz file;
	[Serializable]
	internal class qualeliaFilesServer : qualelia.Client.Events.IServerEvents, qualelia.Client.Data.IServer
    {
        #region struct for storeing internal data informations

        /// <summary>
        /// Playback cursor for one channel: holds the channel's samples, the absolute tick stamp of
        /// sample 0, and the index and stamp of the next sample not yet handed out. Both read
        /// methods advance it by whole samples, so repeated calls with a growing end time hand out
        /// each sample once.
        /// </summary>
        private class VarData
        {
            qualelia.SignalId id;
            int timebase;
            object data;

            long starttime;
            long lasttime;
            long currentsample;
            long totalsamples;

            /// <summary>
            /// Set until the first sample is emitted; that one sample carries a negative absolute
            /// stamp and all later ones carry the timebase as a difference. gotoX does not set it
            /// again.
            /// </summary>
            bool sendAbsolute = true;
            /// <summary>
            /// Starts at sample 0 with lasttime equal to start; totalcount is the length of the
            /// sample array.
            /// </summary>
            public VarData(qualelia.SignalId ID, int TimeBase, object Values, long start, long totalcount)
            {
                id = ID;
                timebase = TimeBase;
                data = Values;
                starttime = start;
                lasttime = start;
                totalsamples = totalcount;
            }

            public qualelia.SignalId Id { get { return id; } }
            public int Timebase { get { return timebase; } }
            public object Data { get { return data; } }

            public long StartTime { get { return starttime; } }
            public long LastTime { get { return lasttime; } }
            public long CurrentSample { get { return currentsample; } }
            public long TotalSamples { get { return totalsamples; } }

			// simulates reading real samples from the .dat file
            public qualelia.Client.Data.RealDataTimed[] readSamplesReal(long endTime, out long startstamp, out long endstamp)
            {
                List<qualelia.Client.Data.RealDataTimed> ret = new List<qualelia.Client.Data.RealDataTimed>();
                startstamp = lasttime;
                endstamp = startstamp;

                if (currentsample < totalsamples)
                {
                    // Counts whole timebases between the next unread stamp and endTime, rounding
                    // down. Example: timebase 10000, lasttime T and endTime T+35000 give 3
                    // samples, and lasttime moves to T+30000; an endTime before lasttime gives a
                    // negative count and null.
                    long samplecount = (endTime - lasttime) / timebase;
                    // Clamps to the samples left, so the last call returns the remainder and later
                    // calls return null.
                    if (samplecount + currentsample >= totalsamples)
                        samplecount = totalsamples - currentsample;

                    if (samplecount <= 0) return null;

                    for (long i = 0; i < samplecount; i++)
                    {
                        // The absolute stamp is negated to tell it apart from a positive
                        // difference; it uses currentsample before the increment, which matches
                        // sample i because this branch only runs at i == 0.
                        ret.Add(new qualelia.Client.Data.RealDataTimed(((float[])data)[currentsample + i], sendAbsolute ? -1 * (starttime + timebase * (currentsample)) : (long)timebase));
                        if (sendAbsolute) sendAbsolute = false;
                    }

                    currentsample += samplecount;
                    lasttime += timebase * samplecount;
                    endstamp = lasttime;
                    return ret.ToArray();
                }
                return null;
            }

			// simulates reading bool samples
            public qualelia.Client.Data.BoolDataTimed[] readSamplesBool(long endTime, out long startstamp, out long endstamp)
            {
                List<qualelia.Client.Data.BoolDataTimed> ret = new List<qualelia.Client.Data.BoolDataTimed>();
                startstamp = lasttime;
                endstamp = startstamp;

                if (currentsample < totalsamples)
                {
                    long samplecount = (endTime - lasttime) / timebase;
                    if (samplecount + currentsample >= totalsamples)
                        samplecount = totalsamples - currentsample;

                    if (samplecount <= 0) return null;

                    for (long i = 0; i < samplecount; i++)
                    {
                        qualelia.Client.Data.BoolDataTimed temp = new qualelia.Client.Data.BoolDataTimed();
                        temp.Difftime = sendAbsolute ? -1 * (starttime + timebase * (currentsample)) : (long)timebase;
                        // Bool samples come from the same float array layout as real ones, one
                        // value per entry with Count 1.
                        temp.Value = ((float[])data)[currentsample + i];
                        temp.Count = 1;
						
                        ret.Add(temp);
                        if (sendAbsolute) sendAbsolute = false;
                    }

                    currentsample += samplecount;
                    lasttime += timebase * samplecount;
                    endstamp = lasttime;
                    return ret.ToArray();
                }
                return null;
            }

			// restarts the simulation at the desired starting position
            public void gotoX(long stamp)
            {
                // Integer division snaps to the sample at or before stamp. Example: starttime S,
                // timebase 10000 and stamp S+25000 give index 2 and lasttime S+20000. A stamp
                // before starttime leaves the cursor unchanged; an index past the end makes both
                // read methods return null.
                long resultingindex = (stamp - starttime) / timebase;
                if (resultingindex < 0) return;
                currentsample = resultingindex;
                lasttime = starttime + timebase * currentsample;
            }
        }
        #endregion

		/// <summary>
		/// Frame count from the file's "frames" info, read in Connect; 0 when unreadable, which
		/// leaves the playback window empty.
		/// </summary>
		uint totalFrames = 0;
		
		/// <summary>
		/// The current request counter, the same value placed in each data message.
		/// </summary>
		internal int RequestID
		{
			get { return requestID; }
		}

        /// <summary>
        /// called periodically by the timer.
        /// reads the samples due so far and starts events.
        /// </summary>
        void tmrQueue_Tick(object sender, EventArgs e)
        {
			// The timer is stopped while the tick works and restarted on both exits, so no new
			// tick begins during processing even if an event handler pumps messages.
			tmrQueue.Stop();
            // Highest end stamp any channel reached this tick; it starts at currentTime so an idle
            // channel cannot pull the range back.
            long usedTimeMax = currentTime;

            try
            {
                // Nothing is replayed before Connect, after the window ends, or with no channels
                // requested.
                if (currentTime < endTime && connected && fileReader != null && requestedSignals.Count > 0)
                {
					// check if new data is available
					// One clock reading for the whole message keeps the channels' sample counts equal.
					long now = DateTime.Now.Ticks;
					// Waits until at least one timebase has passed since the last emitted range
					// end. Example: with timebase 10000, now at currentTime+5000 does nothing.
					if (now > currentTime + timebase)
					{
						// data is new
						bool bHasNewData = false;
						IoDataMessage newData = new IoDataMessage();
						newData.requestId = requestID;
						// One slot per requested channel; a slot stays null when its channel has
						// no samples due.
						newData.data = new Array[requestedSignals.Count];

						for (int i = 0; i < requestedSignals.Count; i++)
						{
							List<Byte> tmp = new List<Byte>();

							// requestedSignals and vardata are indexed together; if the ids at one
							// index differ, the tick ends here without raising an event.
							if (vardata[i].Id == requestedSignals[i].Id)
							{
								if (!vardata[i].Id.Digital)
								{
									long from = 0, to = 0;
									// Reads every sample whose stamp is below now; to receives the
									// stamp where the cursor stops.
									qualelia.Client.Data.RealDataTimed[] values = vardata[i].readSamplesReal(now, out from, out to);
									if (values != null)
									{
										for (int j = 0; j < values.Length; j++)
										{
											tmp.AddRange(values[j].GetBytes());
										}
										if (tmp.Count > 0)
										{
											bHasNewData = true;
											newData.data[i] = tmp.ToArray();
											if (to > usedTimeMax) usedTimeMax = to;
										}
									}
								}
								else
								{
									long from = 0, to = 0;
									qualelia.Client.Data.BoolDataTimed[] values = vardata[i].readSamplesBool(now, out from, out to);
									if (values != null)
									{
										for (int j = 0; j < values.Length; j++)
										{
											tmp.AddRange(values[j].GetBytes());
										}
										if (tmp.Count > 0)
										{
											bHasNewData = true;
											newData.data[i] = tmp.ToArray();
											if (to > usedTimeMax) usedTimeMax = to;
										}
									}
								}
							}
							else
							{
								//something got crunched
								tmrQueue.Start();
								return;
							}
						}

						if (bHasNewData)
						{
							// The range begins where the last message ended, after each channel's last
							// sample, so a slower channel's earlier stamps do not reset the faster
							// channels' buffers.
							newData.timeRange.Begin = currentTime;
							newData.timeRange.End = usedTimeMax;
							// currentTime moves to the furthest channel end, so the next tick's
							// range starts there.
							currentTime = usedTimeMax;
							if (newIoDataEvent != null && !newData.timeRange.IsEmpty && newData.data.Length > 0)
							{
								// The file path is passed as the sender.
								newIoDataEvent(file, newData);
							}
						}
					}
				}
            }
            catch
            {
            }
			// Reached after any exception swallowed above, so one failed tick does not stop
			// playback.
			tmrQueue.Start();
        }

        #region constructors

        /// <summary>
        /// default class constructor, creates the object without a data file.
        /// </summary>
        public qualeliaFilesServer() : this("", 0, "", "") { }

        /// <summary>
        /// class constructor. creates the object but does not open the file.
        /// </summary>
        /// <param name="address">path of the data file</param>
        /// <param name="portNr">not used</param>
        public qualeliaFilesServer(string address, int portNr) : this(address, portNr, "", "") { }

        /// <summary>
        /// intended use constructor class
        /// </summary>
        /// <param name="address">path of the data file</param>
        /// <param name="portNr">not used</param>
        /// <param name="userName">not used</param>
        /// <param name="password">not used</param>
        public qualeliaFilesServer(string address, int portNr, string userName, string password)
        {
            // Only stores the path; the file is opened in Connect. The timer starts at once, but
            // its tick does nothing until connected with channels added.
            connected = false;
            fileReader = new QualeliaFileClass();
            tmrQueue = new System.Windows.Forms.Timer();
            // Ticks every 50 ms, which bounds how often data messages go out.
            tmrQueue.Interval = 50;
            tmrQueue.Tick += new EventHandler(tmrQueue_Tick);
            file = address;
            queue = new Queue<int>(50);
            queue.Clear();
            tmrQueue.Start();
        }

        /// <summary>
        /// class destructor
        /// </summary>
        ~qualeliaFilesServer()
        {
            // Uses the normal path, so BeforeDisconnect and ConnectionLost handlers can run during
            // finalization.
            if (connected)
                Disconnect(false);

            queue.Clear();
            queue = null;

            System.GC.Collect();
        }

        #endregion

        #region connect/disconnet public functions

        /// <summary>
        /// opens the data file.
        /// </summary>
        ///<param name="parentForm">parent Form which is needed for GUI operations etc.</param>
        public bool Connect(Form parentForm, bool bInteractive)
        {
            return Connect(parentForm, bInteractive, 500);
        }

        /// <summary>
        /// opens the data file.
        /// </summary>
        ///<param name="parentForm">parent Form, needed for GUI operations etc.</param>
        ///<param name="updateTime">not used</param> 
        public bool Connect(Form parentForm, bool bInteractive, int updateTime)
        {
            // A second Connect on an open file succeeds without reopening it or resetting the
            // clock.
            if (connected)
                return true;

			// A missing or blank path fails without showing an error, unlike the failures caught
			// below.
			if (file == null || file.Trim().Length == 0 || !System.IO.File.Exists(file))
				return false;
			
			try
			{
				try{
					if (!String.IsNullOrEmpty(file) && connected)
						fileReader.Close();
				}
                catch (System.Runtime.InteropServices.COMException) { }
				
				fileReader.Open(file);
				
				// retrieve time base of data
				try
				{
					// "clk" is parsed with en-US culture so a '.' decimal point works on any
					// machine, then scaled from seconds to 100 ns ticks. Example: "0.001" gives
					// 0.001 × 10,000,000 = 10000 ticks, 1 ms.
					float clk = float.Parse(fileReader.QueryInfoByName("clk"), new System.Globalization.CultureInfo("en-US")) * 10000.0f * 1000.0f;
					timebase = (int)clk;  // in 100ns
				}
				catch 
				{
					timebase = 10000;  // in 100ns => 1 ms
				}

				// retrieve frame count
				try
				{
					totalFrames = Convert.ToUInt32(fileReader.QueryInfoByName("frames"));
				}
				catch
				{
					totalFrames = 0;
				}
				
				startTime = DateTime.Now.Ticks;
				// The replay window runs from now for frames × timebase ticks; uint times int is
				// computed as long. Example: 5000 frames at 10000 ticks give a 5 s window.
				endTime = startTime + totalFrames * timebase;
				currentTime = startTime;
				connected = true;
			}
			catch (Exception e)
			{
                // Shows a message box whenever parentForm is given, regardless of bInteractive.
                HandleError(parentForm, e.Message);
				return false;
			}

			if (bInteractive)
				msgParentForm = parentForm;
			else
				msgParentForm = null;

			if (connected)
			{
				qualelia.Logging.qualeliaLogger.Log(Level.Info, Localizer.Format("SuccessServerConnect", ServerName));
	            OnConnectionEstablished(this, new qualelia.Client.Events.ServerEventArgs(this));
			}
			return connected;
		}

        public void Disconnect(bool connectionlost)
        {
            if (!connected)
                return;

            // BeforeDisconnect is raised only for an orderly disconnect, while ConnectionLost
            // below is raised in both cases.
            if (!connectionlost)
                OnBeforeDisconnect(file, new qualelia.Client.Events.ServerEventArgs(this));

			IoConfigChangedEvent -= new IoConfigChangedHandler(IoConfigChanged);
						
			if (fileReader != null)
				fileReader.Close();

			connected = false;

			if (!connectionlost)
            {
				qualelia.Logging.qualeliaLogger.Log(Level.Info, Localizer.Format("ServerDisconnect", ServerName));
            }
            else
            {
                qualelia.Logging.qualeliaLogger.Log(Level.Exception, Localizer.Format("ErrorServerConnectionLost", ServerName));
            }

			// Forwards a null initiator and config to IoConfigChangedEvent subscribers.
			IoConfigChanged(file, null, null);

			if (connectionLost != null)
				connectionLost(file, new qualelia.Client.Events.ServerEventArgs(this));

            // With the path cleared, ServerName returns null and a later Connect on this object
            // returns false.
            file = null;   // clear file name
        }

        public void Disconnect()
        {
            Disconnect(false);
        }
        #endregion

        #region events

        void IoConfigChanged(string src, string initiator, CIoConfig newConfig)
        {
            if (ioConfigChangedEvent != null)
                ioConfigChangedEvent.Invoke(src, initiator, newConfig);
        }

        protected void OnBeforeDisconnect(string sender, qualelia.Client.Events.ServerEventArgs args)
        {
            // Bumping requestID gives messages built after this a different requestId from earlier
            // ones.
            requestID++;

            if (beforeDisconnect != null)
                EventInvoker.Invoke(beforeDisconnect, new object[] { sender, args });
        }

        protected void OnConnectionEstablished(object sender, qualelia.Client.Events.ServerEventArgs e)
        {
            if (connectionEstablished != null)
            {
                EventInvoker.Invoke(connectionEstablished, new object[] { sender, e });
            }
        }

        public void OnIoConfigChanged()
        {
            if (ioConfigChangedEvent != null)
                EventInvoker.Invoke(ioConfigChangedEvent, new object[] { this.ServerName, "-", GetAddressBook() });
        }

        public CIoConfig GetAddressBook()
        {
            List<CSignal> analogSignals = new List<CSignal>();
            List<CSignal> digitalSignals = new List<CSignal>();

            List<CSignal> analogSignalsInModule = new List<CSignal>();
            List<CSignal> digitalSignalsInModule = new List<CSignal>();

            List<CModule> mdls = new List<CModule>();

            // Without an open file the config is empty rather than null.
            if (fileReader == null || !connected)
                return new CIoConfig(new CModule[0], new CGroup[0],null);
			try {
				Dictionary<int, string> moduleNames = new Dictionary<int, string>();

				// A slot whose name query throws ArgumentException is skipped, as is one with an
				// empty name.
				for (int i = 0; i < 32; i++)	// up to 32 modules per machine
				{
					try {
						string name = fileReader.QueryInfoByName("Module_name_" + i.ToString());
						if (!String.IsNullOrEmpty(name))
							moduleNames.Add(i, name);
					}
                    catch (ArgumentException) { }
				}

				foreach (int module in moduleNames.Keys)
				{
					analogSignalsInModule = new List<CSignal>();
					digitalSignalsInModule = new List<CSignal>();

					// Each signal number is tried as analog and as digital; GetCSignalFromId
					// returns an invalid placeholder instead of null when the channel is absent,
					// so the lists can hold signals marked invalid.
					for (int j = 0; j < 64; j++)	// 64 signals per module
					{
						SignalId id = new SignalId(module, j, false);
						CSignal sig = GetCSignalFromId(id.IdString);
						if (sig != null)
						{
							analogSignals.Add(sig);
							analogSignalsInModule.Add(sig);
						}
						id = new SignalId(module, j, true);
						sig = GetCSignalFromId(id.IdString);
						if (sig != null)
						{
							digitalSignals.Add(sig);
							digitalSignalsInModule.Add(sig);
						}
					}
					
					mdls.Add(new CModule(moduleNames[module], module, 0, 0, analogSignalsInModule.ToArray(), digitalSignalsInModule.ToArray()));
				}

				return new CIoConfig(mdls.ToArray(), new CGroup[] { new CGroup("Analog", false, analogSignals.ToArray()), new CGroup("Digital", false, digitalSignals.ToArray()) }, null);
			}
			catch {
				return new CIoConfig(new CModule[0], new CGroup[0],null);
			}
        }
		
		/// <summary>
		/// Turns module and signal numbers into the reader's own channel id, using separate schemes
		/// for digital and analog.
		/// </summary>
		string GetInternalChannelId(qualelia.SignalId sig)
		{
			string s = string.Empty;
			if (sig.Digital)
				s = fileReader.MakeDigitalId((int)sig.ModuleNr, (int)sig.SignalNr);
			else
				s = fileReader.MakeAnalogId((int)sig.ModuleNr, (int)sig.SignalNr);
			return s;
		}

		#endregion

        #region local functions

        /// <summary>
        /// returns a signal by a given signal id
        /// </summary>
        /// <param name="id">wanted signal id</param>
        /// <returns>signal or null</returns>
        internal qualelia.IoConfiguration.CSignal GetCSignalFromId(string id)
        {
            bool parsed = false;
            // Parses as digital first and falls back to analog, so parsed tells whether the
            // signal was found under either form.
            SignalId sig = SignalId.Parse(id, out parsed, true);
            if (!parsed)
                sig = SignalId.Parse(id, out parsed, false);

            // parsed is true here for both digital and analog ids the parser
            // accepts; anything else gives null.
            if (parsed)
            {
                if (fileReader != null)
                {
                    string internalId = GetInternalChannelId(sig);
					// QueryChannelById fills reader through the ref argument; null means no such
					// channel.
					QualeliaChannelReader reader = null;
					fileReader.QueryChannelById(internalId, ref reader);
					// Found channels take name, unit and time base from the file; otherwise the
					// result is a placeholder named by its id string, with a 1 ms time base and
					// marked invalid, which AddChannel rejects.
					if (reader != null && connected)
					{
						string name = "";
						string unit = "";
						string sTbase = "1";
						float temp = 1.0f;
						// One try covers all four queries, so the first ArgumentException leaves
						// the remaining values at their defaults; a missing name keeps the time
						// base at "1", one second.
						try{
						name = reader.QueryInfoByName("name");
						sTbase = reader.QueryInfoByName("$PDA_Tbase");
						temp = float.Parse(sTbase, new System.Globalization.CultureInfo("en-US"));
						unit = reader.QueryInfoByName("unit"); 
						}catch (System.ArgumentException) {}

						bool isdigital = (reader.IsDigital() != 0);
						// $PDA_Tbase in seconds becomes 100 ns ticks: "0.002" gives 20000.
						temp *= 10000000.0f;
						bool timeAvailable = true;

						// timeAvailable is false while the replay window is running and true once
						// currentTime reaches endTime.
						if (currentTime < endTime)
							timeAvailable = false;

						return new CSignal(sig, name, unit, isdigital, (int)temp, true, timeAvailable, "", "");
					}
					else return new CSignal(sig, sig.IdString, "", sig.Digital, 10000, false, false, "", "");
                }
                else return null;
            }
            else return null;
        }

        /// <summary>
        /// Logs the localized connect error with the raw message, and shows it in a message box
        /// only when a form is given.
        /// </summary>
        void HandleError(System.Windows.Forms.Form parentForm, String errorStr)
        {
            // write log file
            String errorText = Localizer.Format("ErrorServerConnect", this.file);
            qualeliaLogger.LogFormat(Level.Exception, "{0} : {1}", errorText, errorStr);

            if (parentForm != null)
            {
                MessageBox.Show(parentForm, errorStr, errorText, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// adds this channel to the list of requested inputs. only the requested signals will be transmitted.
        /// in this case this is just saved for later use by the get data function
        /// </summary>
        internal bool AddChannel(string id)
        {
            SignalId sigID = SignalId.Parse(id);

            foreach (CSignal s in requestedSignals)
                if (s.Id.IdString == id)
                {
                    break;
                }

            CSignal sig = GetCSignalFromId(id);
            // Placeholders for channels absent from the file are invalid and are not added.
            if (sig != null && sig.Valid)
            {
                requestedSignals.Add(sig);
                requestID++;

                // insert new var into the internal data
				object data = null;
				float tbase = 0;
				float startTime = 0;
				
				string internalId = GetInternalChannelId(sigID);
				
				QualeliaChannelReader reader = null;
				fileReader.QueryChannelById(internalId, ref reader);
				
				if (reader != null)
				{
	                VarData tempData = null;
					// Returns the channel's time base in seconds, a start offset used as
					// milliseconds below, and the sample array; the local startTime hides the
					// field, hence this.startTime.
					reader.QueryTimebasedData(ref tbase, ref startTime, ref data);
					tbase = tbase * 10000000f;

					// The first channel restarts the replay window so its samples begin now.
					if (vardata.Count == 0)
					{
						this.currentTime = DateTime.Now.Ticks;
						this.startTime = DateTime.Now.Ticks;
						this.endTime = this.startTime + totalFrames*this.timebase;
					}
							
					// Sample 0 is stamped at the replay start plus the channel's offset; data must
					// be a float array, as this cast and both read methods require.
					tempData = new VarData(sigID, (int)tbase, data, new DateTime(this.startTime).AddMilliseconds(startTime).Ticks, ((float[])data).Length);
					
					vardata.Add(tempData);
					
					// A channel added after playback began starts at the sample at or before
					// currentTime. Example: timebase 10000, start S and currentTime S+30000 give
					// sample 3.
					if (vardata.Count > 1 && vardata[0].CurrentSample > 0)
					{
						tempData.gotoX(this.currentTime);
					}
					return true;
				}
				return false;
            }
            return false;
        }

        /// <summary>
        /// removes this channel from the list of requested inputs
        /// </summary>
        internal void RemoveChannel(string id)
        {
            CSignal sig = GetCSignalFromId(id);
            if (sig != null)
            {
                foreach (CSignal s in requestedSignals)
                {
                    if (s.Id == sig.Id)
                    {
                        // The break is required: removing from the list inside its foreach would
                        // throw on the next iteration.
                        requestedSignals.Remove(s);
                        break;
                    }
                }

                // Bumped even when no entry matched.
                requestID++;

                foreach (VarData v in vardata)
                {
                    if (v.Id == sig.Id)
                    {
                        vardata.Remove(v);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// clears the list of requested inputs. no data will be transmitted
        /// </summary>
        internal void ClearChannels()
        {
            // Both lists are cleared together, keeping their index pairing.
            requestedSignals.Clear();
            requestID++;

            vardata.Clear();
        }
    

        #region ivars

        /// <summary>
        /// Per-channel cursors; the tick handler relies on vardata[i] belonging to
        /// requestedSignals[i].
        /// </summary>
        List<VarData> vardata = new List<VarData>();
        /// <summary>
        /// Fallback in 100 ns ticks, replaced in Connect.
        /// </summary>
        int timebase = 10000; // 1 ms
        /// <summary>
        /// DateTime ticks; currentTime is the end of the last emitted range, and with endTime equal
        /// to it at construction nothing replays before Connect.
        /// </summary>
        long startTime = DateTime.Now.Ticks;
        long currentTime = DateTime.Now.Ticks;
        long endTime = DateTime.Now.Ticks;
        
        internal System.Windows.Forms.Form msgParentForm;

        private bool connected = false;

        internal Queue<int> queue;
        internal System.Windows.Forms.Timer tmrQueue = null;

        string file = String.Empty;
        List<qualelia.IoConfiguration.CSignal> requestedSignals = new List<qualelia.IoConfiguration.CSignal>();

        QualeliaFileClass fileReader;

        /// <summary>
        /// Stamped on every data message and bumped when the channel set changes or an orderly
        /// disconnect begins.
        /// </summary>
        int requestID = 0;
        #endregion

        #region IServerEvents members

        ServerInitiatedEventHandler startEvent;
        public event ServerInitiatedEventHandler StartEvent
        {
            add { startEvent += value; }
            remove { startEvent -= value; }
        }

        ServerInitiatedEventHandler stopEvent;
        public event ServerInitiatedEventHandler StopEvent
        {
            add { stopEvent += value; }
            remove { stopEvent -= value; }
        }

        qualelia.ServerEventHandler shutdownEvent;
        public event qualelia.ServerEventHandler ShutdownEvent
        {
            add { shutdownEvent += value; }
            remove { shutdownEvent -= value; }
        }

        qualelia.Client.Events.ServerEventHandler connectionEstablished;
        public event qualelia.Client.Events.ServerEventHandler ConnectionEstablished
        {
            add { connectionEstablished += value; }
            remove { connectionEstablished -= value; }
        }

        qualelia.Client.Events.ServerEventHandler connectionLost;
        public event qualelia.Client.Events.ServerEventHandler ConnectionLost
        {
            add { connectionLost += value; }
            remove { connectionLost -= value; }
        }

        qualelia.Client.Events.ServerEventHandler beforeDisconnect;
        public event qualelia.Client.Events.ServerEventHandler BeforeDisconnect
        {
            add { beforeDisconnect += value; }
            remove { beforeDisconnect -= value; }
        }

        IoConfigChangedHandler ioConfigChangedEvent;
        public event IoConfigChangedHandler IoConfigChangedEvent
        {
            add { ioConfigChangedEvent += value; }
            remove { ioConfigChangedEvent -= value; }
        }

        NewIoDataEventHandler newIoDataEvent;
        public event NewIoDataEventHandler NewIoDataEvent
        {
            add { newIoDataEvent += value; }
            remove { newIoDataEvent -= value; }
        }

        #endregion

        #region IServer Members

        public qualelia.IoConfiguration.CIoConfig IoConfiguration
        {
            // Rebuilt on every read, probing every module and signal slot each time.
            get { return GetAddressBook(); }
        }

        public bool Connected
        {
            get { return connected; }
        }

        public string ServerName
        {
            // The data file path; null after Disconnect.
            get { return file; }
        }

        #endregion

    } // class qualeliaFilesServer
}
