/*
 * Stores a digital signal as run-length blocks in a fixed-size ring of BoolData entries, where
 * each block is a value plus the number of consecutive samples, spaced one timebase apart, that
 * carry it. Insert takes raw 2-byte blocks stamped with a server time range and keeps origin
 * (server time of the first stored sample) and nextTime (time just after the newest sample) in
 * step. Gaps are filled with invalid blocks, and the ring restarts when time jumps back or when
 * the gap would not fit. Reads convert client times to server times through timeSync and use
 * FindIndex to find a block and a 1-based position inside it; the nested iterator walks forward
 * from there. Insert and Clone share cloneLock, so a clone never sees half of an insert.
 */
using System;
using System.Diagnostics;

using qualelia.Utility;

namespace qualelia.Client.Data
{
    partial class DigitalCompressedRingBuffer : RingBuffer
    {
        #region Members

        /// <summary>
        /// One entry per run: Value is the sample value and Count is how many consecutive samples
        /// carry it; writeIndex from the base marks where the next block goes, taken modulo size.
        /// </summary>
        protected BoolData[] buffer;
        /// <summary>
        /// Guards Insert against Clone, so the copy constructor copies buffer and the base state
        /// from one consistent point.
        /// </summary>
        protected object cloneLock = new object();

        #endregion

        #region SizeConstructor

        public DigitalCompressedRingBuffer(string id, int timebase, int nrSegments, ITimeSynchronizer timeSync)
            : base(id, timebase, nrSegments, timeSync)
        {
            // Capacity is counted in blocks, not samples, so the time span held depends on how
            // often the value changes.
            buffer = new BoolData[size];
        }

        #endregion

        #region Public functions

        // insert new data
        // source data not owned by ringbuffer
        public override void Insert(byte[] newData, TimeRange range)
        {
            lock (cloneLock)
            {
                // Each incoming block takes two bytes, the same layout CreateInvalidData writes.
                int numBlocks = newData.Length / sizeof(short);
                // warning message if times not consistent
                if (writeIndex == -1)
                {	// first insert
                    // start filling ring buffer
                    origin = range.Begin;
                    nextTime = origin;
                    writeIndex = 0;
                }
                // A mismatch means the server skipped or restarted time; only a forward jump keeps
                // the stored data.
                if (range.Begin != nextTime)
                {
                    qualelia.Logging.qualeliaLogger.Log(qualelia.Logging.Level.Debug, String.Format("Timestamp change at server : expected {0}, received {1} for {2}",
                        (new DateTime(nextTime).ToString("HH:mm:ss.ffffff")),
                        range.ToString(),
                        id.ToString()));

                    // On a later start the gap is filled or the ring restarts; on an earlier start
                    // (else branch) the stored data is dropped and the ring restarts at
                    // range.Begin, because older samples cannot be placed in front.
                    if (range.Begin > nextTime)
                    {// is there a gap in the times?
                        // how many samples?
                        Debug.Assert((range.Begin - nextTime) % timebase == 0);
                        // Gap in samples; the assert expects the jump to lie on the sample grid,
                        // otherwise the division truncates.
                        int gapSamples = (int)((range.Begin - nextTime) / timebase);
                        // Blocks needed when each invalid block holds at most 16383 samples; e.g.
                        // 40000 samples is 2 full blocks plus a remainder, so 3.
                        int gapBlocks = (gapSamples % 16383) == 0 ? gapSamples / 16383 : (gapSamples / 16383 + 1);
                        // A negative count means the int cast overflowed on a huge gap; in that
                        // case, or if gap plus new blocks exceed the ring, the buffer restarts at
                        // the new range instead of filling.
                        if (gapBlocks < 0 || gapBlocks + numBlocks > size)
                        {
                            //discard whole old data
                            origin = range.Begin;
                            nextTime = origin;
                            writeIndex = 0;

                            AddData(newData);
                        }
                        else
                        {
                            // create gap data
                            if (gapSamples > 0)
                            {
                                // Invalid blocks keep the sample count continuous, so offsets
                                // counted from origin still land on the right times after the gap.
                                byte[] gapData = CreateInvalidData(gapSamples);
                                AddData(gapData);
                            }

                            // add new data
                            AddData(newData);
                        }
                    }
                    else
                    {	// new times before next expected time
                        // discard old data
                        origin = range.Begin;
                        nextTime = origin;
                        writeIndex = 0;
                        // Fill ring buffer
                        AddData(newData);
                    }
                }
                else
                    AddData(newData);

                // Set nextTime to the next expected time
                nextTime = range.End;
            }
        }

        /// <summary>
        /// Builds a gap filler in the inserted 2-byte block format: ceil(nrSamples/16383) copies of
        /// BoolData.InvalidData, with the last block's Count overwritten by the remainder; e.g.
        /// 40000 gives 3 blocks with last Count 7234, and 32766 gives 2 blocks with last Count
        /// 16383. Insert only calls it with a positive count.
        /// </summary>
        protected unsafe byte[] CreateInvalidData(int nrSamples)
        {
            int numBlocks;
            int numLastSamples;
            if ((nrSamples % 16383) == 0)
            {
                numBlocks = nrSamples / 16383;
                numLastSamples = 16383;
            }
            else
            {
                numBlocks = nrSamples / 16383 + 1;
                numLastSamples = nrSamples % 16383;
            }
            byte[] invalidData = new byte[numBlocks * 2];
            BoolData invalidBlock = BoolData.InvalidData;
            fixed (byte* invData = &invalidData[0])
            {
                // The byte array is written as a BoolData array through a pointer, which relies on
                // BoolData being two bytes so numBlocks*2 bytes hold exactly numBlocks blocks.
                BoolData* newBlocks = (BoolData*)invData;
                for (int i = 0; i < numBlocks; i++)
                    newBlocks[i] = invalidBlock;
                newBlocks[numBlocks - 1].Count = numLastSamples;
            }
            return invalidData;
        }

        public override IChannelDataIterator Read(ref TimeRange requestedRange)
        {
            // Narrows the caller's range in place, since it is passed by ref, so the caller learns
            // which part can be served; null signals no overlap.
            requestedRange.Intersect(AvailableTimeRange);
            if (requestedRange.IsEmpty) 
                return null;
            return new DigitalCompressedRingBufferIterator(this, requestedRange);
        }

        public override float GetValue(long timestamp)
        {
            int index, counter = 0;
            long serverTimestamp = timeSync.ClientToServer(timestamp);
            // counter gets the position inside the block, but only the value is used; both
            // negative codes map to NaN.
            index = FindIndex(serverTimestamp, ref counter);
            if (index < 0)
                return float.NaN;
            return buffer[index].Value;
        }

        // try to approach given timestamp
        // if begin == 0 : starting from origin else starting from current position
        // return : index of the buffer or negative if ended up in special section
        // cnt points to the number of times it appears
        // cnt will count forward when the requested time is after the actual time (always >0)
        // cnt will count backwards when the request time is before the actual time (always <=0)
        protected int FindIndex(long timestamp, ref int cnt)
        {
            // -1 means before the oldest sample and -2 means at or after nextTime, past the
            // newest; GotoX treats the two differently.
            if (timestamp < origin)
                return -1;
            if (timestamp >= nextTime)
                return -2;
            // Scans from whichever end is nearer in time to shorten the walk; both directions
            // return the same block and 1-based position cnt.
            if (timestamp - origin < nextTime - timestamp)
                return FindIndexFromBegin(timestamp, ref cnt);
            else
                return FindIndexFromEnd(timestamp, ref cnt);
        }

        // compute find index from begin
        protected int FindIndexFromBegin(long timestamp, ref int cnt)
        {
            // Oldest block: slot 0 until the ring has wrapped, after that the slot the next write
            // would overwrite.
            int index = writeIndex < size ? 0 : writeIndex % size;
            // Sample offset from origin, rounded down to the grid; at offset 0 the loop is skipped
            // and cnt stays 1.
            int counter = (int)((timestamp - origin) / timebase);
            cnt = 1;
            while (counter > 0)
            {
                // Whole runs are subtracted until the offset falls inside one; counter is then
                // minus the samples left after the target.
                counter -= buffer[index].Count;
                if (counter <= 0)
                {
                    // Exactly zero means the target is the first sample of the following block.
                    if (counter == 0)
                    {	// skip to next element in buffer
                        if (index == size - 1)
                            index = 0;
                        else index++;
                        cnt = 1;
                    }
                    else
                        cnt = buffer[index].Count + counter + 1;
                    // Example with counts [5,3] and offset 6: 6-5=1 moves on, 1-3=-2, so cnt =
                    // 3-2+1 = 2, the second sample of the second block; offset 5 reaches 0 and
                    // gives that block with cnt 1.
                    break;
                }
                index++;
                if (index == size)
                    index = 0;
            }
            return index;
        }

        // compute find index from end
        protected int FindIndexFromEnd(long timestamp, ref int cnt)
        {
            long diffToEnd = nextTime - timestamp;
            int counter;
            // counter is the number of samples after the target; a time between grid points rounds
            // down, so nextTime minus 1.5 timebases gives 1, like minus 2 timebases, and minus 1
            // timebase gives 0, the newest sample.
            if (diffToEnd % timebase == 0)
                counter = (int)(diffToEnd / timebase) - 1; // nothing to do when end
            else
                counter = (int)(diffToEnd / timebase);
            // Starts at the newest block, the one just before the write position.
            int index = (writeIndex - 1) % size; // helemaal tot achter + skip end
            // With counter 0 the target is that block's last sample, so cnt is its Count.
            cnt = buffer[index].Count;
            while (counter > 0)
            {
                // Example: newest Count 3 and counter 1 gives 1-3=-2, so cnt = 2; counter 3
                // reaches exactly 0 and steps to the previous block's last sample. cnt thus
                // matches the 1-based position FindIndexFromBegin yields.
                counter -= buffer[index].Count;
                if (counter <= 0)
                {
                    if (counter == 0)
                    {	// skip to next element in buffer
                        // Stepping back wraps from slot 0 to the ring's last slot.
                        if (index == 0)
                            index = size - 1;
                        else
                            index--;
                        cnt = buffer[index].Count;
                    }
                    else
                        cnt = -counter;
                    break;
                }
                if (index == 0)	// skip to next element in buffer
                    index = size - 1;
                else
                    index--;
            }
            return index;
        }

        public override RingBuffer Clone()
        {
            RingBuffer clone;
            // Waits for any running Insert, so the copy takes buffer and the base positions from
            // the same moment.
            lock (cloneLock)
            {
                clone = new DigitalCompressedRingBuffer(this);
            }
            return clone;
        }

        protected DigitalCompressedRingBuffer(DigitalCompressedRingBuffer src)
            : base(src)
        {
            // BoolData is an unmanaged value type, since it is used through pointers, so
            // Array.Copy duplicates the blocks and later inserts into either buffer leave the
            // other untouched.
            buffer = new BoolData[src.buffer.Length];
            Array.Copy(src.buffer, buffer, buffer.Length);
        }
        
        #endregion


        // iterator class for digital compressed ringbuffer
        internal class DigitalCompressedRingBufferIterator : IChannelDataIterator
        {
            #region Members

            /// <summary>
            /// The iterator reads the live ring buffer's fields directly and holds no copy of the
            /// blocks.
            /// </summary>
            protected DigitalCompressedRingBuffer ringBuffer;	// points to the buffer to iterate through
            /// <summary>
            /// In the code this is the 1-based position of the current sample inside
            /// buffer[currentIndex], as FindIndex sets it; Count - currentCount samples follow it.
            /// </summary>
            protected int currentCount;		// current number of times the value still appears
            /// <summary>
            /// Negative when GotoX found no data; Next and NextPoint then do nothing and NextX
            /// retries GotoX.
            /// </summary>
            protected int currentIndex;		// current index in the buffer
            protected TimeRange bounds;			// time bounds
            /// <summary>
            /// Starts at -1 so the constructor's GotoX is not skipped by its same-position check.
            /// </summary>
            protected long currentX = -1;		// current time point
            protected float currentValue;		// current value
            /// <summary>
            /// True while the current point is not yet its block's last sample, set by GotoX and
            /// when NextPoint enters a new block; NextPoint uses it to choose between jumping to
            /// the block end and stepping to the next block.
            /// </summary>
            protected bool virtualPoint;	// first point is valid but virtual!

            #endregion


            #region Constructor

            public DigitalCompressedRingBufferIterator(DigitalCompressedRingBuffer ringBuffer, TimeRange range)
            {
                this.ringBuffer = ringBuffer;
                bounds = range;

                // Quantize bounds
                long serverTimeStamp = ringBuffer.timeSync.ClientToServer(bounds.Begin);
                long relativeTimestamp = serverTimeStamp - ringBuffer.origin;
                // Begin is rounded down to the sample grid counted from origin in server time;
                // e.g. origin 0, timebase 10, begin 47 gives 40.
                relativeTimestamp = (relativeTimestamp / Timebase) * Timebase;
                bounds.Begin = ringBuffer.timeSync.ServerToClient(ringBuffer.origin + relativeTimestamp);

                serverTimeStamp = ringBuffer.timeSync.ClientToServer(bounds.End);
                relativeTimestamp = serverTimeStamp - ringBuffer.origin;
                // Makes sure that the last point is also read!! This behaviour is intended! DO NOT CHANGE
                relativeTimestamp = ((relativeTimestamp / Timebase) * Timebase) + Timebase;
                // With the same numbers an end of 47 becomes 50, one step past the last sample at
                // or before it, because IsEob treats End as exclusive.
                bounds.End = ringBuffer.timeSync.ServerToClient(ringBuffer.origin + relativeTimestamp);

                // Never beyond the buffer's available range, so iteration stops at the newest
                // data.
                bounds.End = Math.Min(bounds.End, ringBuffer.AvailableTimeRange.End);

                // NaN until GotoX finds a sample.
                currentValue = float.NaN;
                // put the iterator on the first point
                GotoX(bounds.Begin);

            }

            #endregion

            #region IChannelDataIterator Memebers

            public int Timebase { get { return ringBuffer.Timebase; } }
            public long CurrentX { get { return currentX; } }
            public float CurrentValue { get { return currentValue; } }
            /// <summary>
            /// Any value other than exactly 1, including NaN, reads as false.
            /// </summary>
            public bool CurrentBool { get { return currentValue == 1; } }

            // gotoX, set current position to request x
            public void GotoX(long x)
            {
                if (x == currentX)
                    return;
                long serverTimestamp = ringBuffer.timeSync.ClientToServer(x);
                // currentCount gets the position inside the found block.
                currentIndex = ringBuffer.FindIndex(serverTimestamp, ref currentCount);
                // -2 is past the newest sample, so the iterator is parked at End and IsEob turns
                // true.
                if (currentIndex == -2)
                {
                    // End of data
                    currentX = bounds.End;
                    currentValue = float.NaN;
                    return;
                }
                // -1 is before the oldest sample; retry at the later of the iterator's begin and
                // the first available time.
                if (currentIndex < 0)
                {
                    // not available , skip to bounds
                    currentX = Math.Max(bounds.Begin, ringBuffer.AvailableTimeRange.Begin);
                    serverTimestamp = ringBuffer.timeSync.ClientToServer(currentX);
                    currentIndex = ringBuffer.FindIndex(serverTimestamp, ref currentCount);
                    if (currentIndex < 0)
                    {
                        // End of data
                        currentX = bounds.End;
                        currentValue = float.NaN;
                        return;
                    }
                }
                // not the first index, so backtrack to last requested point
                long relativeTimestamp = serverTimestamp - ringBuffer.origin;
                // Aligns currentX to the sample grid, matching the quantized bounds.
                relativeTimestamp = (relativeTimestamp / Timebase) * Timebase;
                serverTimestamp = ringBuffer.origin + relativeTimestamp;

                currentX = ringBuffer.timeSync.ServerToClient(serverTimestamp);

                currentValue = ringBuffer.buffer[currentIndex].Value;
                // The point lies somewhere inside its block, so the next NextPoint first jumps to
                // that block's end.
                virtualPoint = true;
            }

            // next index
            public void NextX(long x)
            {
                // first time ?
                if (currentIndex < 0)
                {	// skip to buffer begin
                    GotoX(x);
                    return;
                }
                // Requests past the bounds go to GotoX with End instead of walking the blocks.
                if (x > bounds.End)
                {
                    GotoX(bounds.End);
                    return;
                }
                // Samples to advance; the current block's remaining Count - currentCount samples
                // are used up first.
                int counter = (int)((x - currentX) / Timebase);
                // currentX takes x as given, not rounded to the grid.
                currentX = x;
                // Example: Count 5, position 2, advance 2 gives counter 2-3=-1 and position 5-1=4;
                // advance 5 leaves 2 for the next block, and with Count 3 there 2-3=-1 gives
                // position 2.
                counter = counter - (ringBuffer.buffer[currentIndex].Count - currentCount);
                if (counter > 0)
                {
                    // Overwritten inside the loop once the target block is found.
                    currentCount = 1;
                    currentIndex++;
                    if (currentIndex == ringBuffer.size)
                        currentIndex = 0;
                    while (counter > 0)
                    {
                        counter -= ringBuffer.buffer[currentIndex].Count;
                        if (counter <= 0)
                        {	// time found
                            currentCount = ringBuffer.buffer[currentIndex].Count + counter;
                            break;
                        }
                        currentIndex++;
                        if (currentIndex == ringBuffer.size)
                            currentIndex = 0;
                    }
                }
                else
                    currentCount = ringBuffer.buffer[currentIndex].Count + counter;
                currentValue = ringBuffer.buffer[currentIndex].Value;
            }

            // next index, getNextX behind next
            public void Next()
            {
                if (currentIndex < 0) 
                    return;
                // Advances exactly one sample.
                currentX += Timebase;
                // go to next block ?
                if (currentCount == ringBuffer.buffer[currentIndex].Count)
                {	// buffer empty
                    // At the block's last sample, continue at position 1 of the next slot.
                    currentIndex++;
                    if (currentIndex == ringBuffer.size)
                        currentIndex = 0;
                    currentCount = 1;
                    // The slot at writeIndex modulo size is the next write position, so reaching
                    // it means the newest sample has been passed.
                    if (currentIndex == (ringBuffer.writeIndex % ringBuffer.size))
                    {	// end of data
                        currentX = bounds.End;
                        currentValue = float.NaN;
                        return;
                    }
                    currentValue = ringBuffer.buffer[currentIndex].Value;
                }
                else
                    currentCount++;
            }

            // go to the next point
            // this will be the last point of a block
            // for constant data, this function is faster then next
            public void NextPoint()
            {
                if (currentIndex < 0) 
                    return;
                int count = ringBuffer.buffer[currentIndex].Count;
                if (virtualPoint)
                {
                    // Time just after the block's last sample, where the next block starts: Count
                    // - currentCount samples remain, plus one step.
                    long tmpEnd = currentX + (long)(count - currentCount + 1) * (long)Timebase;
                    // At the last sample inside the bounds, jump past it so IsEob turns true.
                    if (currentX == bounds.End - Timebase)
                    {	// end of buffer
                        currentX = tmpEnd;
                        currentCount = count;
                    }
                    else if (tmpEnd >= bounds.End)
                    {	
                        // The block runs past the bounds, so stop on the last sample inside them
                        // and move the position by the same number of steps; virtualPoint stays
                        // set, so the next call takes the branch above. Example: timebase 10, End
                        // 100, currentX 60, Count 10, position 2: tmpEnd 150 is clamped to 90 and
                        // the position becomes 5.
                        tmpEnd = bounds.End - Timebase;
                        int tmpCount = (int)((tmpEnd - currentX) / Timebase);
                        currentCount += tmpCount;
                        currentX = tmpEnd;
                    }
                    else
                    {
                        // X moves to the block boundary while the current value is kept; the
                        // following call keeps X and switches to the next block's value, so each
                        // change yields two points with the same X.
                        currentX = tmpEnd;
                        currentCount = count;
                        virtualPoint = false;
                    }
                }
                else
                {
                    // Not virtual: X already sits on the block boundary, so only index and value
                    // advance.
                    currentCount = 1;
                    currentIndex++;
                    if (currentIndex == ringBuffer.size)
                        currentIndex = 0;

                    if (currentIndex == (ringBuffer.writeIndex % ringBuffer.size))
                    {	// end of data
                        // End of data: index goes back to the newest block and X moves to End.
                        currentIndex = (ringBuffer.writeIndex - 1) % ringBuffer.size;
                        currentX = bounds.End;
                        currentValue = float.NaN;
                    }
                    else
                        currentValue = ringBuffer.buffer[currentIndex].Value;
                    virtualPoint = true;
                }
            }

            /// <summary>
            /// End is exclusive, so iteration is finished once X reaches it.
            /// </summary>
            public bool IsEob()
            {
                return (currentX >= bounds.End);
            }

            #endregion
        }
    }
}
