/*
 * Keeps a fixed-size circular history of timed boolean samples for one channel and serves it to
 * readers as a time series. Insert takes cloneLock and appends raw 10-byte records through
 * AddData. AddData stores each sample's gap to its predecessor, while the origin slot holds an
 * absolute server time, so a sample's time is the origin time plus the gaps up to it. FindIndex
 * and GetTimeOfIndex walk those gaps to map between server times and slots. GetValue, Read and the
 * nested iterator use them after converting client times through timeSync. Clone copies under the
 * same lock, so a copy never sees half an insert.
 */
using System;
using System.Diagnostics;
using qualelia.Logging;

namespace qualelia.Client.Data
{
	internal class DigitalTimedRingBuffer :	RingBuffer
	{
		/// <summary>
		/// Each slot holds a delta to the previous slot's time; only the slot at originIndex holds
		/// an absolute server time.
		/// </summary>
		protected BoolDataTimed[] buffer;
        /// <summary>
        /// Server time of the newest stored sample; a later sample must be strictly greater to be
        /// stored.
        /// </summary>
        private long lastTime;
        /// <summary>
        /// Slot of the newest sample; it is -1 until the first Insert, which is how Insert detects
        /// an uninitialized buffer.
        /// </summary>
        private int lastTimeIndex;
        /// <summary>
        /// Slot of the oldest sample; it moves forward when AddData overwrites it after the buffer
        /// wraps.
        /// </summary>
        private int originIndex;
        /// <summary>
        /// When true, a backwards time shift keeps the existing samples instead of resetting the
        /// buffer.
        /// </summary>
        protected bool ignoreBackwardsShift;
        /// <summary>
        /// Taken by Insert and Clone; the reading members do not take it.
        /// </summary>
        protected object cloneLock = new object();

		public override int Timebase
		{
            get
            {
                // Reports at least 10000, even while the measured timebase is still 0.
                return Math.Max(timebase, 10000);
            }
		}


        protected long Origin
        {
            get
            {
                // Before the first Insert there is no valid origin, so 0 is returned; AddData
                // treats an Origin of 0 as the mark of an empty buffer.
                if (originIndex >= 0 && LastTimeIndex >= 0)
                {
                    return buffer[originIndex].Difftime;
                }
                return 0;
            }
        }

		public override TimeRange AvailableTimeRange
		{
            get
            {
                // Spans the server times of the oldest and newest samples, converted to client
                // time.
                return timeSync.ServerToClient(new TimeRange(Origin, LastTime));
            }
        }

        public long LastTime
        {
            get { return lastTime; }
        }

        public int LastTimeIndex
        {
            get { return lastTimeIndex; }
        }

        public int OriginIndex
        {
            get { return originIndex; }
        }

        public bool IgnoreBackwardsShift
        {
            get { return ignoreBackwardsShift; }
            set { ignoreBackwardsShift = value; }
        }

		public DigitalTimedRingBuffer(string id, int timebase, int nrSegments, ITimeSynchronizer timeSync)
			: base(id, timebase, nrSegments, timeSync)
		{
            // Slots start zeroed, so the origin slot's absolute time reads 0 until data arrives.
            buffer = new BoolDataTimed[size];
            lastTimeIndex = -1;
		}//contructor

		public override void Insert(byte[] newData, TimeRange range)
		{
			lock(cloneLock)
			{
				int len = newData.Length / 10;
				// First insert: origin and newest both point at slot 0 with lastTime 0, so AddData
				// writes the first sample into slot 0, and its gap from 0 becomes its absolute
				// time.
				if(LastTimeIndex == -1)
				{
                    qualeliaLogger.Log(Level.Debug, String.Format("Initialize ringbuffer of {0}", id));
					//initialize
					originIndex = 0;
					lastTimeIndex = 0;
					lastTime = Origin;
				}

			    qualeliaLogger.Log(Level.Debug, 
                    String.Format("Origin is {0}, lastTime is {1} and lastTimeIndex is {2} (values: {3} ) for {4}",
			        Origin, LastTime, LastTimeIndex, newData.Length, id));

                // A batch starting at or before the newest stored time means the source time
                // jumped back; with ignoreBackwardsShift set, AddData still skips every sample not
                // later than lastTime.
                if(range.Begin <= LastTime)
				{
                    qualeliaLogger.Log(Level.Warning, "Backwards shift!!!");
                    // Resetting clears slot 0's time so Origin reads 0; AddData then refills from
                    // slot 0 as if the buffer were new, and all older samples are lost.
                    if (!ignoreBackwardsShift)
                    {
                        originIndex = 0;
                        buffer[OriginIndex].Difftime = 0;
                        lastTimeIndex = 0;
                        lastTime = Origin;
                    }
					AddData(newData);
				}
				else
				{
					//do a normal update and see how many samples are added
					//append all until the end of the buffer
					AddData(newData);
				}

                // only calculate timebase if it isn't known.
                if (timebase == 0 && lastTimeIndex != OriginIndex)
                {
                    // calculate the timebase
                    int nIndex = OriginIndex;
                    // Timebase is the mean gap over the slots after the origin, up to the newest
                    // one; the origin slot is left out because it holds an absolute time. Example:
                    // gaps 100, 100 and 130 give 330 / 3 = 110, with integer division truncating.
                    long time = 0;
                    int cnt = 0;
                    while ((nIndex % size) != LastTimeIndex)
                    {
                        nIndex = (nIndex + 1) % size;
                        cnt++;
                        time += buffer[nIndex].Difftime;
                    }
                    timebase = (int)(time / cnt);
                }

                // GetValue expects client time, so LastTime is converted before the lookup.
                qualeliaLogger.Log(Level.Debug, 
                    String.Format("Value is {0} at {1} for channel {2}", 
                    GetValue(timeSync.ServerToClient(LastTime)), 
                    LastTime, id ));
								
			}//lock
		}//insert

		/// <summary>
		/// Treats each 10 bytes of newData as one BoolDataTimed and appends the samples in order,
		/// starting after LastTimeIndex or, when Origin is 0, in the origin slot. A trailing
		/// partial record is ignored, and an array shorter than 10 bytes adds nothing.
		/// </summary>
		protected unsafe void AddData(byte[] newData)
		{
			int len = newData.Length / 10;
			if (len == 0) return;
			int currentIndex = (LastTimeIndex + 1) % size;
            long currentTime = 0;

            // Origin == 0 indicates a new buffer
            if (Origin == 0) currentIndex = originIndex;
			fixed(byte* ptr = &newData[0])
			{
				// Reinterprets the pinned bytes in place as records; the pointer is valid only
				// inside the fixed block.
				BoolDataTimed* ptrData = (BoolDataTimed*)ptr;
                //calculate the time of the first sample
                currentTime = lastTime;
                for (int i = 0; i < len; ++i)
                {
                    //set the time
                    if (i == 0 && ptrData[0].Difftime < 0)
                    {
                        // A negative Difftime on the first record carries an absolute server time
                        // as its negation; every other Difftime is a delta added to the running
                        // time. Example: lastTime 1000 and records -1200, 50, 50 give times 1200,
                        // 1250, 1300, stored as gaps 200, 50, 50, leaving lastTime at 1300.
                        currentTime = ptrData[0].Difftime * -1;
                    }
                    else
                    {
                        currentTime += ptrData[i].Difftime;
                    }

                    //if the new currentTime is larger then LastTime
                    //add the data at this index
                    if (currentTime > lastTime)
                    {
                        // The buffer is full and the write lands on the origin slot. Adding the
                        // old origin's absolute time to the next slot's gap makes that slot the
                        // new origin with its own absolute time: an origin at 1000 followed by a
                        // gap of 100 becomes an origin at 1100.
                        if (Origin > 0 && currentIndex == OriginIndex)
                        {
                            // we overwrite a value
                            originIndex = (currentIndex + 1) % size;
                            buffer[originIndex].Difftime += buffer[currentIndex].Difftime;
                        }

                        //add the value to the buffer
                        buffer[currentIndex] = ptrData[i];
                        // Gap to lastTime, which also spans any samples skipped before this one.
                        buffer[currentIndex].Difftime = currentTime - lastTime;
                        if (buffer[currentIndex].Difftime < 0)
                        {
                            buffer[currentIndex].Difftime =
                                Math.Abs(buffer[currentIndex].Difftime) - lastTime;
                            if (originIndex == currentIndex)
                            {
                                lastTime = 0;
                            }
                        }
                        // lastTime now equals the new sample's server time, so the next sample's
                        // gap is measured from it.
                        lastTime += buffer[currentIndex].Difftime;
                        currentIndex = (currentIndex + 1);
                        currentIndex = currentIndex % size;
                    }
                }//for

                //set the new LastTimeIndex = idx - 1
                if (currentIndex == 0)
                {
                    // The newest slot is the one just before the next write position, wrapping
                    // from slot 0 to size - 1.
                    lastTimeIndex = size - 1;
                }
                else
                {
                    lastTimeIndex = (currentIndex - 1) % size;
                }
			}//fixed
		}

        #region Reading Interface
        /// <summary>
        /// Clips the caller's range in place to the stored span, so the caller learns the range
        /// actually served; returns null when nothing overlaps.
        /// </summary>
        public override IChannelDataIterator Read(ref TimeRange requestedRange)
        {
            requestedRange.Intersect(AvailableTimeRange);
            if (requestedRange.IsEmpty) return null;
            return new  DigitalTimedRingBufferIterator(this, requestedRange);
        }

        internal class DigitalTimedRingBufferIterator : IChannelDataIterator
        {
            protected DigitalTimedRingBuffer ringBuffer;
            protected int currentIndex;
            protected long currentX = -1;
            protected TimeRange bounds;
            protected float currentValue;

            /// <summary>
            /// nextIsVirtual means the next NextPoint should only move x to the next sample's time
            /// and keep the current value. currentIsVirtual means currentX was already moved that
            /// way, so Next must not add the gap again.
            /// </summary>
            bool nextIsVirtual;
            bool currentIsVirtual;
            bool eob;

            public DigitalTimedRingBufferIterator(
                DigitalTimedRingBuffer ringBuffer,
                TimeRange range
                )
            {
                this.ringBuffer = ringBuffer;
                this.bounds = range;

                long serverEnd = ringBuffer.timeSync.ClientToServer(bounds.End);
                // The end is clamped to the newest stored time.
                bounds.End = Math.Min(bounds.End, ringBuffer.AvailableTimeRange.End);

                currentValue = float.NaN;

                // GotoX lands on the sample in effect at Begin. Previous then steps one slot
                // earlier, unless that slot is the origin, so iteration starts just before the
                // requested range.
                GotoX(bounds.Begin);
                Previous();
            }

            public int Timebase
            {
                get
                {
                    return ringBuffer.Timebase;
                }
            }

            public long CurrentX
            {
                get
                {
                    return currentX;
                }
            }

            public float CurrentValue
            {
                get
                {
                    return currentValue;                    
                }
            }

            public bool CurrentBool
            {
                get
                {
                    // Values of 0.5 or more read as true.
                    if (CurrentValue == float.NaN)
                        return false;
                    else
                        return CurrentValue >= 0.5f;
                }
            }

            public void GotoX(long x)
            {
                // Skips the search when already positioned on x with no virtual step pending.
                if (x == currentX && !nextIsVirtual && !currentIsVirtual) return;
                nextIsVirtual = currentIsVirtual = false;

                // determine the index
                long t = ringBuffer.timeSync.ClientToServer(x);
                int cnt = 0;
                currentIndex = ringBuffer.FindIndex(t, ref cnt);
                // -2 means x lies after the newest sample, which is still in effect there. Other
                // negative results retry from the later of bounds.Begin and the oldest stored
                // time.
                if (currentIndex == -2) // after the newest sample: stay on it
                    currentIndex = ringBuffer.LastTimeIndex;
                if (currentIndex < 0)
                {
                    // search from begin
                    currentX = Math.Max(bounds.Begin, ringBuffer.AvailableTimeRange.Begin);
                    t = ringBuffer.timeSync.ClientToServer(currentX);
                    currentIndex = ringBuffer.FindIndex(t, ref cnt);
                }
                
                // set the exact x-coord
                if (currentIndex >= 0)
                {
                    // Snaps currentX to the sample's own start time, which may be earlier than x.
                    t = ringBuffer.GetTimeOfIndex(currentIndex);
                    currentX = ringBuffer.timeSync.ServerToClient(t);
                }
                currentValue = (currentIndex < 0 ? float.NaN :
                    ringBuffer.buffer[currentIndex].Value);

                // The next NextPoint call first yields the horizontal part of the step.
                nextIsVirtual = true;
            }

            public void NextX(long x)
            {
                GotoX(x);
                Next();
            }

            public void Next()
            {
                // End of buffer is reached when there is no valid slot, when the newest slot is
                // current, or when the following slot would wrap onto the origin.
                if (currentIndex < 0 ||
                    currentIndex == ringBuffer.LastTimeIndex ||
                    (currentIndex + 1) % ringBuffer.size == ringBuffer.OriginIndex)
                {
                    eob = true; 
                    return;
                }

                eob = false;
                // increment one index
                currentIndex++;
                currentIndex %= ringBuffer.size;

                // increment the x-coord (except when currentIsVirtual == true)
                if (!currentIsVirtual)
                {
                    currentX += ringBuffer.buffer[currentIndex].Difftime;
                }
                nextIsVirtual = currentIsVirtual = false;

                // set the new value
                currentValue = (currentIndex < 0 ? float.NaN :
                    ringBuffer.buffer[currentIndex].Value);
            }

            void Previous()
            {
                // Does nothing at the origin or with no position; otherwise x is recomputed by
                // summing gaps from the origin.
                if (currentIndex < 0 || currentIndex == ringBuffer.originIndex) return;
                
                currentIndex--;
                if (currentIndex < 0) currentIndex = ringBuffer.size - 1;
                currentX = ringBuffer.timeSync.ServerToClient(
                    ringBuffer.GetTimeOfIndex(currentIndex));
                currentValue = (currentIndex < 0 ? float.NaN :
                    ringBuffer.buffer[currentIndex].Value);

                currentIsVirtual = nextIsVirtual = false;
            }

            /// <summary>
            /// Emits a step curve by alternating two kinds of point. Example: samples 0 at 100 and
            /// 1 at 150, after GotoX(100). The first call moves x to 150 and keeps 0. The second
            /// moves to the next slot, giving value 1 at x 150. The points are (100,0), (150,0) and
            /// (150,1).
            /// </summary>
            public void NextPoint()
            {
                if (!nextIsVirtual)
                {
                    // will end up at next index, but same x-value!
                    Next();
                    nextIsVirtual = true;
                    currentIsVirtual = false;
                }
                else
                {
                    // at end, virtually only in next interval
                    if (currentIndex >= 0 && currentIndex != ringBuffer.LastTimeIndex)
                    {
                        currentX += ringBuffer.buffer[(currentIndex + 1) % ringBuffer.size].Difftime;
                        nextIsVirtual = false;
                        currentIsVirtual = true;
                    }
                    else
                        nextIsVirtual = false; // no next interval: the next call reaches Next(), which sets eob
                }
            }

            public bool IsEob()
            {
                return eob;
            }
        }
        #endregion

        #region	Clone
		public override RingBuffer Clone()
		{
            RingBuffer result;
            lock (cloneLock)
            {
                // Copying under the lock gives a state that lies between two inserts.
                result = new DigitalTimedRingBuffer(this);
            }
            return result;
		}//clone

        protected DigitalTimedRingBuffer(DigitalTimedRingBuffer src)
            : base(src)
        {
            lastTimeIndex = src.lastTimeIndex;
            lastTime = src.lastTime;
            originIndex = src.originIndex;
            // The copy gets its own array of copied records, so later inserts into the source
            // leave it unchanged.
            buffer = new BoolDataTimed[src.buffer.Length];
            Array.Copy(src.buffer, buffer, buffer.Length);
        }
		#endregion
        #region Helper methods

        /// <summary>
        /// Returns the slot of the sample in effect at a server timestamp: -1 before Origin, -2
        /// after LastTime, otherwise it scans from the nearer end. Example: with Origin 1000 and
        /// LastTime 2000, timestamp 1200 is 200 from the start and 800 from the end, so it scans
        /// from the start.
        /// </summary>
        protected int FindIndex(long timestamp, ref int cnt)
        {
            if (timestamp < Origin) 
                return -1;
            if (timestamp > LastTime) 
                return -2;

            if (timestamp - Origin < LastTime - timestamp)
            {
                return FindIndexFromBegin(timestamp, ref cnt);
            }
            else
            {
                return FindIndexFromEnd(timestamp, ref cnt);
            }
        }
        protected int FindIndexFromBegin(long timestamp, ref int cnt)
        {
            int nIndex = OriginIndex;
            long time = timestamp - Origin;
            cnt = 1;
            // Subtracts each following gap until the remainder is no longer positive, then steps
            // back one slot on overshoot to get the latest sample at or before the timestamp.
            // Example: origin 1000, gaps 100, 100, timestamp 1150 give remainders 150, 50, -50, so
            // the result is the slot at 1100. Returns -4 if the newest slot is reached with time
            // left, and -3 if the walk wraps onto the origin.
            while(time > 0)
            {
                if (nIndex == lastTimeIndex)
                    return -4;
                nIndex = (nIndex + 1);
                nIndex %= size;
                if (nIndex == OriginIndex)
                    return -3;
                time -= buffer[nIndex].Difftime;
            }
            if (time < 0) nIndex--;
            if (nIndex < 0) nIndex = size - 1;
            return nIndex ;
        }

        /// <summary>
        /// Walks back from the newest slot, subtracting each slot's own gap before stepping to its
        /// predecessor, and stops at the origin. Example: origin 1000, gaps 100, 100, newest 1200,
        /// timestamp 1150: 50 - 100 = -50 after one step, giving the slot at 1100.
        /// </summary>
        protected int FindIndexFromEnd(long timestamp, ref int cnt)
        {
            int nIndex = LastTimeIndex;
            long time = LastTime - timestamp;
            cnt = 1;
            while (time > 0)
            {
                time -= buffer[nIndex].Difftime;
                nIndex--;
                if (nIndex < 0)
                {
                    nIndex = size - 1;
                }
                if(nIndex == OriginIndex)
                    break;
            }
            nIndex = nIndex % size;
            return nIndex;

        }
        /// <summary>
        /// Sums gaps from the origin up to index, so the cost grows linearly with the distance from
        /// the origin.
        /// </summary>
        protected long GetTimeOfIndex(int index)
        {
            long time = Origin;
            int nIndex = OriginIndex;
            while (nIndex != index)
            {
                nIndex = (nIndex + 1);
                nIndex %= size;
                time += buffer[nIndex].Difftime;
            }
            return time;
        }

        #endregion Helper methods

        /// <summary>
        /// Takes client time; returns NaN outside the stored span or when the scan finds no slot.
        /// </summary>
        public override float GetValue(long timestamp)
        {
            int cnt = 0;
            timestamp = timeSync.ClientToServer(timestamp);
            int index = FindIndex(timestamp, ref cnt);
            if (index < 0)
                return float.NaN;
            else
                return buffer[index].Value;
        }
	}//class
}//namespace
