/*
 * Keeps a fixed-size circular history of timestamped analog samples for one channel, filled from
 * packed 13-byte records and read back through an iterator in client time. The oldest slot
 * (originIndex) stores the absolute time of its sample, and every later slot stores the gap to the
 * sample before it. Any sample's time is therefore found by summing gaps forward from the origin
 * or subtracting them back from lastTime. Insert and Clone share cloneLock, so a copy is taken
 * between batches, never during one. Two packed record structs define the byte layouts that are
 * read and written.
 */
namespace qualelia.Client.Data
{
    using qualelia.Logging;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;

    class AnalogTimedRingBuffer: RingBuffer
    {
        /// <summary>
        /// Every slot from originIndex to lastTimeIndex holds a gap to the slot before it, except
        /// the origin slot, which holds an absolute time; slots outside that span hold stale data.
        /// </summary>
        protected RealDataTimed[] buffer;

        /// <summary>
        /// Absolute time of the newest sample: Origin plus the gaps of every slot after the origin,
        /// up to lastTimeIndex.
        /// </summary>
        private long lastTime;
        /// <summary>
        /// -1 while the buffer is empty; Insert uses that to set up the origin on the first batch.
        /// </summary>
        private int lastTimeIndex;

        private int originIndex;

        public override int Timebase
        {
            get
            {
                // Never reports less than 10000, so callers get a usable step even while the
                // stored estimate is still 0.
                return Math.Max(timebase, 10000);
            }
        }

        // including invalid points
        public override TimeRange AvailableTimeRange
        {
            get
            {
                // Origin and LastTime are kept in server time and converted to client time for
                // readers.
                return timeSync.ServerToClient(new TimeRange(this.Origin, this.LastTime));
            }
        }

        public long LastTime
        {
            get
            {
                return this.lastTime;
            }
        }

        public int LastTimeIndex
        {
            get
            {
                return this.lastTimeIndex;
            }
        }

        public int OriginIndex
        {
            get
            {
                return originIndex;
            }
        }

        protected long Origin
        {
            get
            {
                // The LastTimeIndex guard keeps an empty buffer from reading a slot. Origin is
                // also 0 right after a reset, and AddData treats Origin == 0 as "write the next
                // sample into the origin slot".
                if (originIndex >= 0 && LastTimeIndex >= 0)
                    return buffer[originIndex].Difftime;
                else
                    return 0;
            }
        }

        protected bool ignoreBackwardsShift;

        public bool IgnoreBackwardsShift
        {
            get
            {
                return ignoreBackwardsShift;
            }
            set
            {
                ignoreBackwardsShift = value;
            }
        }

        /// <summary>
        /// Serialises Insert against Clone.
        /// </summary>
        protected object cloneLock = new object();

        #region ctor

        public AnalogTimedRingBuffer(string id, int timebase, int nrSegments, ITimeSynchronizer timeSync)
            :base(id, timebase, nrSegments, timeSync)
        {
            buffer = new RealDataTimed[this.size];
            lastTimeIndex = -1;
        }

        #endregion

        #region consumer methods
        /// <summary>
        /// Appends one batch of packed samples. A batch starting at or before LastTime is a
        /// backwards shift: unless IgnoreBackwardsShift is set, the buffer is reset to an empty
        /// origin and refilled from this batch. In either case the batch is dropped when it ends at
        /// or before LastTime. Afterwards, a zero timebase is replaced by the mean gap between
        /// stored samples.
        /// </summary>
        public override void Insert(byte[] newData, TimeRange range)
        {
            lock (cloneLock)
            {
                if (LastTimeIndex == -1) // buffer is still empty, start a new segment
                {
                    qualeliaLogger.Log(Level.Debug, String.Format("Initialize ringbuffer of {0}", this.id.ToString()));
                    // Slot 0 with Difftime 0 makes Origin read 0, so the first stored sample lands
                    // in slot 0 carrying its absolute time.
                    originIndex = 0;
                    this.buffer[0].Difftime = 0;

                    lastTimeIndex = 0;
                    lastTime = 0;
                }

                qualeliaLogger.Log(Level.Debug, String.Format("Origin is {0}, lastTime is {1} and lastTimeIndex is {2} (values: {3} ) for {4}",
                    new DateTime(Origin).ToString("HH:mm:ss.fffff"), new DateTime(LastTime).ToString("HH:mm:ss.fffff"), LastTimeIndex.ToString(), newData.Length, this.id.ToString()));
                qualeliaLogger.Log(Level.Debug, String.Format("Range to add:  {0}", range.ToString()));


                if (range.Begin <= LastTime) // server has been down (or time synced backwards in time...)
                {
                    qualeliaLogger.Log(Level.Warning, "Backwards shift!!!");
                    if (!ignoreBackwardsShift)
                    {
                        originIndex = 0;
                        this.buffer[0].Difftime = 0;

                        lastTimeIndex = 0;
                        // Origin is 0 here because slot 0 was just zeroed, so lastTime restarts at
                        // 0 and the whole batch counts as newer than the buffer.
                        lastTime = Origin;
                    }

                    // With IgnoreBackwardsShift set, the old samples stay, and AddData stores only
                    // the values of this batch that are newer than LastTime.
                    if (range.End > LastTime)
                    {
                        AddData(newData);
                    }
                    else
                    {
                        qualeliaLogger.Log(Level.Warning, "End of new range is before last time in buffer!");
                    }
                }
                else
                {
                    AddData(newData);
                }

                // Averages the gaps of the slots after the origin, skipping the origin because it
                // holds an absolute time. For example, gaps 100, 100 and 400 give 600 / 3 = 200.
                // The lastTimeIndex != OriginIndex check keeps samples above zero.
                if (timebase == 0 && lastTimeIndex != OriginIndex)
                {
                    int runner = OriginIndex;
                    long totalTime = 0;
                    int samples = 0;
                    while (runner % size != LastTimeIndex)
                    {
                        runner++;
                        runner %= size;
                        samples++;
                        totalTime += buffer[runner].Difftime;
                    }
                    timebase = (int)(totalTime / samples);
                }
            }
        }

        /// <summary>
        /// Reads the bytes in place as RealDataTimed records, 13 bytes each, ignoring any trailing
        /// remainder. It appends the records newer than lastTime after LastTimeIndex, or into the
        /// origin slot when Origin is 0. The running time tmpTime starts at lastTime and adds each
        /// Difftime; a negative first Difftime gives the absolute time directly. Example on an
        /// empty buffer: Difftimes -5000, 100, 100 store slot 0 with 5000 (the origin) and slots 1
        /// and 2 with 100, leaving lastTime 5200 and LastTimeIndex 2.
        /// </summary>
        protected unsafe void AddData(byte[] newData)
        {
            int nrNewVals = newData.Length / 13;
            // Returning here also keeps &newData[0] below from indexing an empty array.
            if (nrNewVals == 0)
                return;
            int runner = (LastTimeIndex + 1)%size;
            long tmpTime = 0; // negative difftime should be allowed in a multidatarequest
            if (Origin == 0)
                runner = originIndex;

            // fixed pins the array while the pointer is used; the cast depends on RealDataTimed's
            // Pack = 1 layout matching the byte stream in the machine's byte order.
            fixed (byte* pBuf = &newData[0])
            {
                RealDataTimed* newVals = (RealDataTimed*)pBuf;
                tmpTime = lastTime;
                for (int i = 0; i < nrNewVals; ++i)
                {
                    // Only records whose running time is after lastTime get a slot; earlier ones
                    // are passed over without consuming one.
                    if (i == 0 && newVals[i].Difftime < 0) // begin of a new segment in the IDR, offset in time for these ticks
                     tmpTime = newVals[i].Difftime * -1;
                    else
                        tmpTime += newVals[i].Difftime;

                    // jump gaps in the data
                    if (tmpTime > lastTime)
                    {
                        //check if we are overwriting the origin, in that case update the origin
                        if (Origin > 0 && runner == OriginIndex)
                        {
                            // The ring is full and the write would overwrite the oldest sample, so
                            // the origin moves one slot on and that slot's gap becomes an absolute
                            // time. Example with size 4, origin 5000 and gaps of 100: slot 1
                            // becomes 5100 before slot 0 is reused. The Origin > 0 test separates
                            // this case from a fresh buffer, whose origin slot is meant to be
                            // written.
                            originIndex = (runner + 1) % size;
                            this.buffer[originIndex].Difftime += this.buffer[runner].Difftime; // += because the origin could be equal to lastTimeIndex (originIndex<==>lasttimeIndex is handled)
                        }

                        // Copies Count and Value from the record; Difftime is replaced next.
                        this.buffer[runner] = newVals[i];
                        // Gap to lastTime, which also spans any samples skipped before this one.
                        this.buffer[runner].Difftime = tmpTime - lastTime;

                        //the difftime between the requesteRange and the actual measurement is handled with
                        //the first difftime (which was negative) in the new datarange
                        if (this.buffer[runner].Difftime < 0)
                        {
                            this.buffer[runner].Difftime = Math.Abs(this.buffer[runner].Difftime) - lastTime; //remove the lastTime, because buffer[runner].Difftime will be added in the next statement
                            if (this.originIndex == runner)
                                this.lastTime = 0;
                        }

                        // Keeps lastTime equal to Origin plus all gaps. For the origin slot of a
                        // fresh buffer, this sets lastTime to the sample's absolute time.
                        this.lastTime += this.buffer[runner].Difftime;
                        runner++;
                        runner %= size;
                    }
                }

                // runner points one past the last written slot, so stepping back with wrap-around
                // gives the newest index. If nothing was stored and runner started after
                // LastTimeIndex, the result is LastTimeIndex again.
                if (runner == 0)
                    this.lastTimeIndex = this.size - 1;
                else
                    this.lastTimeIndex = (runner - 1) % size;
            }
        }

        #endregion consumer methods

        #region producer methods
        /// <summary>
        /// requestedRange is clipped in place to the available client range, so the caller sees the
        /// range actually served; null means there is no overlap.
        /// </summary>
        public override IChannelDataIterator Read(ref TimeRange requestedRange)
        {
            // only return available data

            requestedRange.Intersect(this.AvailableTimeRange);
            if (requestedRange.IsEmpty)
            {
                return null;
            }

            return new AnalogTimedRingBufferIterator(this, requestedRange);
        }

        /// <summary>
        /// Converts the client timestamp to server time before the search. Any negative search code
        /// (before the origin, after the newest sample, or a failed walk) yields NaN.
        /// </summary>
        public override float GetValue(long timestamp)
        {
            int cnt = 0;
            long iTime = timeSync.ClientToServer(timestamp);
            int index = FindIndex(iTime, ref cnt);
            if (index < 0)
                return float.NaN;

            return this.buffer[index].Value;
        }

        /// <summary>
        /// Returns -1 before Origin and -2 after LastTime; otherwise it walks from whichever end is
        /// nearer. With Origin 5000 and LastTime 5300, timestamp 5100 is 100 from the start and 200
        /// from the end, so the walk goes forward. cnt is only ever set to 1 by the walkers.
        /// </summary>
        protected int FindIndex(long timestamp, ref int cnt)
        {
            if (timestamp < Origin)
                return -1;

            if (timestamp > LastTime)
                return -2;

            if (timestamp - Origin < LastTime - timestamp)
                return FindIndexFromBegin(timestamp, ref cnt);
            else
                return FindIndexFromEnd(timestamp, ref cnt);
        }

        /// <summary>
        /// Subtracts gaps from timestamp - Origin, moving forward until the remainder is 0 or less,
        /// then steps back one slot. The result is the first slot whose time is at or after
        /// timestamp. With Origin 5000 and gaps of 100, timestamp 5150 leaves -50 after slot 2, so
        /// slot 2 (time 5200) is returned, while an exact 5100 returns slot 1.
        /// </summary>
        protected int FindIndexFromBegin(long timestamp, ref int cnt)
        {
            int runner = (OriginIndex + 1) % this.size;
            long endTime = timestamp - Origin;

            cnt = 1;
            while (endTime > 0)
            {
                endTime -= this.buffer[runner].Difftime;
                runner++;
                runner %= this.size;

                if (runner == OriginIndex)
                    return -3; // requested too far in the past or generally bad data
            }

            runner--;
            if (runner < 0)
                runner = this.size - 1;
            return runner;
        }

        /// <summary>
        /// Walks backward from LastTimeIndex, subtracting each slot's gap from LastTime -
        /// timestamp, and stops on the first slot whose time is at or before timestamp. With
        /// LastTime 5300 and gaps of 100, timestamp 5150 passes slots 3 and 2 and returns slot 1
        /// (time 5100). Reaching the origin while time is still left gives -3.
        /// </summary>
        protected int FindIndexFromEnd(long timestamp, ref int cnt)
        {
            int runner = LastTimeIndex;
            long endTimeFromEnd = LastTime - timestamp;

            cnt = 1;
            while (endTimeFromEnd > 0)
            {
                endTimeFromEnd -= this.buffer[runner].Difftime;
                runner--;
                if (runner < 0)
                    runner = this.size - 1;
                if (runner == OriginIndex && endTimeFromEnd > 0)
                    return -3; // requested too far in the past or generally bad data
            }

            runner %= this.size;
            return runner;
        }

        /// <summary>
        /// Sums gaps forward from the origin to index, so the cost grows with distance from the
        /// origin. index is expected to lie between originIndex and lastTimeIndex.
        /// </summary>
        protected long GetTimeOfIndex(int index)
        {
            long calcTime = Origin;
            int runner = OriginIndex;
            while (runner != index)
            {
                runner++;
                runner %= size;
                calcTime += this.buffer[runner].Difftime;
            }
            return calcTime;
        }

        public override RingBuffer Clone()
        {
            lock (cloneLock)
            {
                return new AnalogTimedRingBuffer(this);
            }
        }

        /// <summary>
        /// Copy constructor used by Clone under cloneLock. Array.Copy duplicates the struct array
        /// by value, so the clone's samples stay fixed while the source keeps filling.
        /// </summary>
        protected AnalogTimedRingBuffer(AnalogTimedRingBuffer src)
            : base(src)
        {
            this.lastTimeIndex = src.lastTimeIndex;
            this.lastTime = src.lastTime;
            this.originIndex = src.originIndex;

            this.buffer = new RealDataTimed[src.buffer.Length];
            Array.Copy(src.buffer, this.buffer, this.buffer.Length);
        }

        #endregion producer methods
        #region Nested type: AnalogTimedRingBufferIterator

        /// <summary>
        /// Steps through the live ring from a start sample toward LastTimeIndex, exposing each
        /// sample's client time and value. currentX is taken from GetTimeOfIndex when positioning,
        /// then kept in step by adding or subtracting slot gaps.
        /// </summary>
        internal class AnalogTimedRingBufferIterator : IChannelDataIterator
        {
            protected TimeRange bounds;
            protected long currentX;
            protected int currentIndex;
            protected AnalogTimedRingBuffer ringBuffer;

            protected float currentValue;

            /// <summary>
            /// After GotoX this is true on the last available sample; after Next it is true only
            /// when Next could not move.
            /// </summary>
            private bool eob;

            #region interface IChannelDataIterator

            public AnalogTimedRingBufferIterator(AnalogTimedRingBuffer ringBuffer, TimeRange range)
            {
                this.ringBuffer = ringBuffer;

                bounds = range;
                long iTime = ringBuffer.timeSync.ClientToServer(bounds.Begin);
                iTime = ringBuffer.timeSync.ClientToServer(bounds.End);

                // The end is clamped to the newest available client time; the begin is used as
                // given.
                bounds.End = Math.Min(bounds.End, ringBuffer.AvailableTimeRange.End);

                currentValue = float.NaN;
                GotoX(bounds.Begin);
                // GotoX can land on a sample later than bounds.Begin, so the loop steps back until
                // currentX is at or before Begin or the origin is reached.
                while (ringBuffer.Origin > 0 && ringBuffer.timeSync.ClientToServer(this.currentX) > ringBuffer.Origin && this.currentX > bounds.Begin)
                    this.Previous();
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
                    float val = this.CurrentValue;
                    if (val == float.NaN)
                        return false;
                    else
                        return val >= 0.5;
                }
            }

            // client time
            public void GotoX(long x)
            {
                // currentX starts at 0, so on a fresh iterator a call with x == 0 returns here
                // without searching.
                if (x == currentX)
                    return;

                int cnt = 0;
                long iTime = ringBuffer.timeSync.ClientToServer(x);
                currentIndex = ringBuffer.FindIndex(iTime, ref cnt);
                if (currentIndex == -2) // after the newest sample: stay on it
                    currentIndex = ringBuffer.LastTimeIndex;

                // x lies before the origin or the walk failed, so the search is retried from the
                // later of bounds.Begin and the earliest available time.
                if (currentIndex < 0)
                {
                    currentX = Math.Max(bounds.Begin, ringBuffer.AvailableTimeRange.Begin);
                    iTime = ringBuffer.timeSync.ClientToServer(currentX);
                    currentIndex = ringBuffer.FindIndex(iTime, ref cnt);
                }

                // currentX snaps to the sample's actual time rather than the requested x, so later
                // Next calls stay in step with the slot gaps.
                if (currentIndex >= 0)
                {
                    iTime = ringBuffer.GetTimeOfIndex(currentIndex);
                    currentX = ringBuffer.timeSync.ServerToClient(iTime);
                }
                currentValue = currentIndex < 0 ? float.NaN : ringBuffer.buffer[currentIndex].Value;

                // The newest slot, or the slot just before the origin, has no successor to move
                // to.
                if(currentIndex < 0 || currentIndex == ringBuffer.LastTimeIndex || (currentIndex + 1) % ringBuffer.size == ringBuffer.OriginIndex)
                    this.eob = true;
                else
                    this.eob = false;
            }

            // client time
            public void NextX(long x)
            {
                // Positions on x, then advances one sample unless already at the end.
                GotoX(x);
                Next();
            }

            /// <summary>
            /// Moves to the following slot and adds its gap to currentX, so 5100 plus a gap of 100
            /// gives 5200. At the end it leaves position and value unchanged and only sets eob.
            /// </summary>
            public void Next()
            {
                if (currentIndex < 0 || currentIndex == ringBuffer.LastTimeIndex || (currentIndex + 1) % ringBuffer.size == ringBuffer.OriginIndex)
                {
                    this.eob = true;
                }
                else
                {
                    this.eob = false;
                    this.currentIndex++;
                    this.currentIndex %= ringBuffer.size;
                    this.currentX += ringBuffer.buffer[currentIndex].Difftime;
                    currentValue = currentIndex < 0 ? float.NaN : ringBuffer.buffer[currentIndex].Value;
                }
            }

            /// <summary>
            /// Subtracts the current slot's gap before stepping back, because each gap leads into
            /// its own slot. It stops at the origin, whose Difftime is an absolute time and cannot
            /// be subtracted as a gap.
            /// </summary>
            void Previous()
            {
                if (currentIndex < 0 || currentIndex == ringBuffer.OriginIndex)
                    return; //xPos already at the minimum

                this.currentX -= ringBuffer.buffer[currentIndex].Difftime;

                this.currentIndex--;
                if (this.currentIndex < 0)
                    this.currentIndex = ringBuffer.size - 1;
                currentValue = currentIndex < 0 ? float.NaN : ringBuffer.buffer[currentIndex].Value;
            }

            public void NextPoint()
            {
                Next();
            }

            public bool IsEob()
            {
                return eob;
            }

            #endregion interface IChannelDataIterator
        }

        #endregion Nested type: AnalogTimedRingBufferIterator

    }

    // tick values are negative offsets (ticks in the past from current time)
    // value==NaN ==> Invalid data
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RealDataTimed
    {
        /// <summary>
        /// With Pack = 1 the fields take 1 + 4 + 8 = 13 bytes with no padding, which is the record
        /// size AddData divides by and casts to.
        /// </summary>
        public byte Count;
        public float Value;
        public Int64 Difftime;
 
        public RealDataTimed(float val, long difftime)
        {
            this.Count = 1;
            this.Value = val;
            this.Difftime = difftime;
        }

        /// <summary>
        /// NaN value with a zero gap; Count is 1 through the constructor.
        /// </summary>
        public static RealDataTimed InvalidData
        {
            get
            {
                return new RealDataTimed(float.NaN, 0);
            }
        }

        /// <summary>
        /// Writes the same layout as the packed struct: Count at 0, Value at 1 to 4, Difftime at 5
        /// to 12, in BitConverter's machine byte order.
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] bytes = new byte[13];
            bytes[0] = this.Count;

            byte[] conv = BitConverter.GetBytes(this.Value);
            conv.CopyTo(bytes, 1);

            conv = BitConverter.GetBytes(this.Difftime);
            conv.CopyTo(bytes, 5);

            return bytes;
        }
    }

    // tick values are negative offsets (ticks in the past from current time)
    // value==NaN ==> Invalid data
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BoolDataTimed
    {
        /// <summary>
        /// data packs Count into bits 0 to 13, a valid flag into bit 14 and the boolean into bit
        /// 15; this constructor stores the raw word unchanged.
        /// </summary>
        public BoolDataTimed(short d, long difftime)
        {
            data = (ushort)d;
            this.Difftime = difftime;
        }
        /// <summary>
        /// data and Difftime are assigned before the Count and Value setters run, because a struct
        /// constructor must assign every field before calling members on this.
        /// </summary>
        public BoolDataTimed(bool val, long difftime)
        {
            data = 0;
            this.Difftime = difftime;
            this.Count = 1;
            this.Value = val ? 1 : 0;
        }
        #region properties

        public int Count
        {
            get
            {
                return data & 0x3FFF; // bits 0..13
            }
            set
            {
                // Keeps the two flag bits and stores only the low 14 bits of value, so counts
                // wrap: 16385 stores 1.
                data = (ushort)((data & 0xC000) | ((short)value & 0x3FFF));
            }
        }

        public float Value
        {
            get
            {
                if ((data & 0x4000) != 0) // is value valid?
                {
                    if ((data & 0x8000) != 0) // is it 1?
                        return 1.0F;
                    
                    return 0.0F;
                }
                else
                    return float.NaN;
            }
            set
            {
                if(float.IsNaN(value))
                {
                    data &= 0x3FFF;
                }
                else
                {
                    // Non-zero sets both flags; zero sets the valid flag and clears bit 15. A NaN
                    // input clears both flags, which the getter reads back as NaN. Count bits are
                    // kept in every case.
                    data = value != 0 ? (ushort)(data | 0xC000) : (ushort)((data & 0x7FFF) | 0x4000);
                }
            }
        }

        public static BoolDataTimed InvalidData
        {
            get
            {
                // A zero word has no valid flag, so Value reads NaN and Count reads 0.
                return new BoolDataTimed((short)0, 0);
            }
        }

        /// <summary>
        /// 10 bytes: the 2-byte data word at 0 and Difftime at 2, matching the packed field order.
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] bytes = new byte[10];

            byte[] conv = BitConverter.GetBytes(this.data);
            conv.CopyTo(bytes, 0);

            conv = BitConverter.GetBytes(this.Difftime);
            conv.CopyTo(bytes, 2);

            return bytes;
        }

        #endregion  properties

        public ushort data;
        public Int64 Difftime;
    }
}
