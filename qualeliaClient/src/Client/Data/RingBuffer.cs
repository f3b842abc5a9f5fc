/*
 * Stores a channel's analog samples as run-length records in a fixed-size circular array. Records
 * are keyed by server time and exposed in client time through an ITimeSynchronizer. Insert appends
 * records under a lock: it fills forward gaps with invalid runs, and restarts the buffer when data
 * jumps backwards or the gap will not fit. Clone takes a snapshot under the same lock. Lookups
 * turn a client time into server time and walk the records from whichever end is nearer, giving a
 * record index and a 1-based position inside that run. The nested iterator uses this walk to step
 * sample by sample or run by run across a clipped, sample-aligned range.
 */
using System;
using qualelia;

namespace qualelia.Client.Data
{
	/// <summary>
	/// Base state shared by ring buffer variants: the span [origin, nextTime) in server time, the
	/// sample spacing and the write position. Subclasses supply the storage, Insert, Read and
	/// Clone.
	/// </summary>
	internal abstract class RingBuffer : IChannelData
	{
		protected int timebase; // 100 ns
		protected long origin; // 100 ns  // first valid time of ringBuffer
		protected long nextTime; // next free time // not stored in data
		/// <summary>
		/// -1 marks an empty buffer. Otherwise the slot is taken modulo size, and a value at or
		/// above size means the array has wrapped, so the slot at writeIndex % size holds the
		/// oldest record.
		/// </summary>
		protected int writeIndex;
		/// <summary>
		/// Capacity in records, not samples.
		/// </summary>
		protected int size;
		protected ITimeSynchronizer timeSync;
		protected string id;

		
		/// <summary>
		/// Writes new data in the buffer. If the time if not directly after the last time
		/// stored in this buffer a discontinuity is added of invalid data.
		/// If the insert is before start (meaning a real large buffer without data!)
		/// the stored data is removed and new data is added.
		/// </summary>
		/// <param name="newData">The new data</param>
		/// <param name="range">The time of the new data</param>
		public abstract void Insert(byte[] newData, TimeRange range);
		
		/// <summary>
		/// Reads the data of the requestedRange. IMPORTANT
		/// </summary>
		/// <param name="requestedRange">The wanted time</param>
		/// <returns>the data iterator that can read the data read from this ringbuffer. 
		/// requestedRange end reflects the end up to which data is read</returns>
		public abstract IChannelDataIterator Read(ref TimeRange requestedRange);
		public virtual int Timebase { get{ return timebase; } }
		/// <summary>
		/// Converts the server-time span to client time on each call, so a change in the
		/// synchronizer's offset shows up at once.
		/// </summary>
		public virtual TimeRange AvailableTimeRange { get { return timeSync.ServerToClient(new TimeRange(origin, nextTime)); } }
		public abstract RingBuffer Clone();

		public RingBuffer(string id, int timebase, int nrSegments, ITimeSynchronizer timeSync)
		{
			this.id = id;
			this.timebase = timebase;
			this.timeSync = timeSync;
			this.origin = 0;
			this.nextTime = 0;
			// -1 tells the first Insert to take its range's begin as origin.
			this.writeIndex = -1;
			this.size = nrSegments;
		}

		public virtual float GetValue(long timestamp)
		{
			return float.NaN;
		}

		/// <summary>
		/// Clears the data, time information remains
		/// </summary>
		public void Clear()
		{
			// The empty span [0,0) makes FindIndex reject every time, and writeIndex -1 makes the
			// next Insert set a new origin.
			origin = 0;
			nextTime = 0;
			writeIndex = -1;
		}

		protected RingBuffer(RingBuffer src)
		{
			this.id = src.id;
			this.timebase = src.timebase;
			this.timeSync = src.timeSync;
			this.origin = src.origin;
			this.nextTime = src.nextTime;
			this.writeIndex = src.writeIndex;
			this.size = src.size;
		}
	}

	/// <summary>
	/// Analog implementation of the ringbuffer, also implements CompressedData reading
	/// </summary>
	internal partial class AnalogCompressedRingBuffer : RingBuffer
	{
		/// <summary>
		/// Each RealData takes 5 bytes and holds a value plus a run count. Insert divides the input
		/// length by 5, and CreateInvalidData writes RealData structs straight into a byte array.
		/// </summary>
		protected qualelia.RealData[] buffer;

		/// <summary>
		/// Taken only by Insert and Clone; Read, GetValue and the iterator use the buffer without
		/// it.
		/// </summary>
		protected object cloneLock = new object();

		public AnalogCompressedRingBuffer(string id, int timebase, int nrSegments, ITimeSynchronizer timeSync)
			:base(id,timebase, nrSegments, timeSync)
		{
			this.buffer = new RealData[this.size];
		}


		#region Insert
		public override void Insert(byte[] newData, TimeRange range)
		{
            lock (cloneLock)
            {
                // Number of incoming records; trailing bytes beyond a multiple of 5 are not
                // counted.
                int nrRealData = newData.Length / 5;

                // First insert after construction or Clear anchors the buffer at this range, so no
                // gap is filled.
                if (writeIndex == -1)
                {
                    qualelia.Logging.qualeliaLogger.Log(qualelia.Logging.Level.Debug, String.Format("Initialize ringbuffer of {0}", id.ToString()));
                    origin = range.Begin;
                    nextTime = origin;
                    writeIndex = 0;
                }
                //must insert invalid data
                if (range.Begin != nextTime)
                {
                    // 1. remaining un inserted data is inserted as invalid
                    if (range.Begin > nextTime)
                    {
                        // Gap in whole samples, then in records of up to 255 samples each. For
                        // example, timebase 10000 and a gap of 6,000,000 gives 600 samples and
                        // ceil(600/255) = 3 records.
                        int nrInvalidData = (int)((range.Begin - nextTime) / timebase);
                        int nrInvalid255 = ((nrInvalidData % 255) == 0 ? nrInvalidData / 255 : (nrInvalidData / 255 + 1));

                        // A negative record count (a huge gap overflowing the int cast) or a gap
                        // plus data larger than the whole array drops the old contents and
                        // restarts at the new range instead of filling.
                        if (nrInvalid255 < 0 || ((nrInvalid255 + nrRealData) > size))
                        {
                            // to prevent a stupid server from kicking us in our nuts
                            origin = range.Begin;
                            nextTime = origin;
                            writeIndex = 0;
                            AddData(newData);
                        }
                        else
                        {
                            // A gap shorter than one timebase gives zero samples and is skipped,
                            // since CreateInvalidData needs a positive count.
                            if (nrInvalidData > 0)
                            {
                                byte[] invalidData = CreateInvalidData(nrInvalidData);
                                AddData(invalidData);
                            }
                            AddData(newData);
                        }
                    }
                    // 2. must recompute origin, new block of data placed at end of current list
                    else
                    {
                        // Data starting before nextTime (overlap or time going backwards) discards
                        // everything and restarts at the new range.
                        origin = range.Begin;
                        nextTime = origin;
                        writeIndex = 0;
                        AddData(newData);
                    }
                }
                // 0 continuous data
                else
                {
                    AddData(newData);
                }
                // The end comes from the range, not from the records added, so the range and the
                // data length must agree.
                nextTime = range.End;
        	}
		}

		#endregion
		#region ReadData
		/// <summary>
		/// Builds gap filler: full invalid records plus one holding the remainder. For example, 600
		/// samples give 3 records counting 255, 255 and 90, and an exact multiple of 255 ends with
		/// a full record. nrSamples must be positive, since an empty array has no first element to
		/// pin.
		/// </summary>
		protected unsafe byte[] CreateInvalidData(int nrSamples)
		{
			// create as many full invalid buffers as needed
			int nrRD;
			byte last;
			if(nrSamples % 255 == 0)
			{
				nrRD = nrSamples / 255;
				last = 255;
			}
			else
			{
				nrRD = nrSamples / 255 + 1;
				last = (byte)(nrSamples % 255);
			}
			byte[] newData = new byte[nrRD*5];
			RealData inv = RealData.InvalidData;

			fixed(byte* pData = &newData[0])
			{
				RealData* data = (RealData*)pData;
				for(int i = 0; i < nrRD; i++)
				{
					data[i] = inv;
				}
				data[nrRD-1].Count = last;
			}
			
			return newData;
		}

		#endregion

		#region Adapting Read functions

		public override IChannelDataIterator Read(ref TimeRange requestedRange)
		{
			// Clips in place, so the caller sees the range that can actually be read; an empty
			// intersection returns null instead of an iterator.
			requestedRange.Intersect(AvailableTimeRange);
			if( requestedRange.IsEmpty)
				return null;
			return new AnalogCompressedRingBufferIterator(this, requestedRange);
		}
		#endregion
		#region GetValueFunctions

		public override float GetValue(long timestamp)
		{
			int cnt = 0;
			// Lookup works in server time; -1 (before origin) and -2 (at or after nextTime) both
			// give NaN.
			long index = timeSync.ClientToServer(timestamp);
			int arrIndex = this.FindIndex(index, ref cnt);
			if(arrIndex < 0)
			{
				return float.NaN;
			}
			return this.buffer[arrIndex].Value;
		}

		#endregion

		#region IndexComputationFunctions
		/// <summary>
		/// retuns the timeBuffer index of the timestamp
		/// </summary>
		/// <param name="timestamp"></param>
		/// <returns></returns>
		protected int FindIndex(long timestamp, ref int cnt)
		{
			// Returns a record index and sets cnt to the 1-based position of the sample inside
			// that run. The walk starts from whichever end is closer in time, to shorten the scan.
			if(timestamp < origin )
			{
				return -1;
			}
			if(timestamp >= nextTime)
			{
				return -2;
			}
			if(timestamp - this.origin < this.nextTime - timestamp)
			{
				return FindIndexFromBegin(timestamp, ref cnt);
			}
			return FindIndexFromEnd(timestamp, ref cnt);
		}

		/// <summary>
		/// assumes the requested element is between origin and nextTime!!
		/// </summary>
		/// <param name="timestamp"></param>
		/// <param name="cnt"></param>
		/// <returns></returns>
		protected int FindIndexFromBegin(long timestamp, ref int cnt)
		{
			// Start at the oldest record: slot 0 before the array wraps, writeIndex % size after.
			int dataIndex = 0;
			if(writeIndex >= this.size)
			{
				dataIndex = writeIndex % size;
			}
			
			// Sample offset from origin; run counts are subtracted until it drops to zero or
			// below. For example, with counts 3 then 4 and offset 5: 5-3=2, then 2-4=-2, so the
			// result is record 1 with cnt = 4-2+1 = 3. Offset 3 reaches exactly 0 and lands on the
			// first sample of the next record.
			int timeHitIndex = (int)( (timestamp - this.origin) / timebase);
			cnt = 1;
			while(timeHitIndex > 0 )
			{
				timeHitIndex -= buffer[dataIndex].Count;
				if(timeHitIndex <= 0)
				{
					if(timeHitIndex == 0)
					{
						if(dataIndex== size-1) dataIndex = 0;
						else dataIndex++;
						cnt = 1;
					}
					else
					{
						cnt =  buffer[dataIndex].Count + timeHitIndex + 1;
					}
					break;
				}
				dataIndex++;
				if(dataIndex == size) dataIndex = 0;
			}
			return dataIndex;
		}

		/// <summary>
		/// assumes the requested element is between origin and nextTime!!
		/// </summary>
		/// <param name="timestamp"></param>
		/// <param name="cnt"></param>
		/// <returns></returns>
		protected int FindIndexFromEnd(long timestamp, ref int cnt)
		{
			// Samples back from the last stored sample. A remainder of exactly one timebase gives
			// 0, meaning the last sample, and a partial step rounds down to the sample containing
			// the time.
			long remainder = this.nextTime - timestamp;
			int timeHitIndex;

			if( remainder % timebase == 0 )
				timeHitIndex = (int)(remainder / timebase) - 1;
			else
				timeHitIndex = (int)(remainder / timebase);

			// Last written record; cnt starts at its final sample and the walk goes backwards,
			// wrapping from 0 to size-1. For example, with a last run of 4 and 2 samples back:
			// 2-4=-2, so cnt = 2, the second of the run. Going 4 back lands exactly on the
			// previous record's last sample.
			int dataIndex = (writeIndex - 1) % size;;
			
			cnt = buffer[dataIndex].Count;
			while(timeHitIndex > 0 )
			{
				timeHitIndex -= buffer[dataIndex].Count;
				if(timeHitIndex <= 0)
				{
					if(timeHitIndex == 0)
					{
						if(dataIndex == 0) dataIndex = size-1;
						else dataIndex--;
						cnt = buffer[dataIndex].Count;
					}
					else
					{
						cnt = -timeHitIndex;
					}
					break;
				}
				if(dataIndex == 0) dataIndex = size-1;
				else dataIndex--;
			}
			return dataIndex;
		}
		#endregion

		#region Clone
		public override RingBuffer Clone()
		{
			RingBuffer result;

			// Same lock as Insert, so the copy never holds a partly applied insert.
			lock(cloneLock)
			{
				result = new AnalogCompressedRingBuffer(this);
			}
			return result;
		}
		/// <summary>
		/// RealData is used through pointers, so it is a struct, and Array.Copy gives the clone its
		/// own records; the time synchronizer stays shared.
		/// </summary>
		protected AnalogCompressedRingBuffer(AnalogCompressedRingBuffer src) : base(src)
		{
			this.buffer = new RealData[src.buffer.Length];
			Array.Copy(src.buffer, this.buffer, buffer.Length);
		}
		#endregion

		#region IterartorClass

		/// <summary>
		/// Cursor over one ring buffer in client time. currentIndex and currentCount locate the
		/// sample inside a run, currentX is its time, and bounds is the sample-aligned range to
		/// visit. It reads the buffer passed in directly.
		/// </summary>
		internal class AnalogCompressedRingBufferIterator : IChannelDataIterator
		{
			protected AnalogCompressedRingBuffer ringBuffer;
			protected long currentX; //client time
			protected int currentCount; 
			/// <summary>
			/// Negative after a failed lookup; then Next and NextPoint do nothing and NextX retries
			/// through GotoX.
			/// </summary>
			protected int currentIndex;
			protected TimeRange bounds;
			protected float currentValue;
			
			public AnalogCompressedRingBufferIterator(AnalogCompressedRingBuffer ringBuffer, TimeRange range)
			{
				this.ringBuffer = ringBuffer;

				this.bounds = range;
				// Snaps Begin down to the sample grid anchored at origin, and End up to the grid
				// point after it, capped at the available end. For example, origin 0, timebase
				// 10000, Begin 25000 and End 25000 give [20000, 30000) in server time.
				long begin = ringBuffer.timeSync.ClientToServer(bounds.Begin);
				long offset = begin - ringBuffer.origin;
				offset = (offset / this.Timebase) * Timebase;
				bounds.Begin = ringBuffer.timeSync.ServerToClient(ringBuffer.origin + offset);

				begin = ringBuffer.timeSync.ClientToServer(bounds.End);
				offset = begin - ringBuffer.origin;
				offset = (offset / this.Timebase) * this.Timebase + this.Timebase;
				bounds.End = ringBuffer.timeSync.ServerToClient(ringBuffer.origin + offset);
				bounds.End = Math.Min(bounds.End, ringBuffer.AvailableTimeRange.End);
				currentValue = float.NaN;
				GotoX(bounds.Begin);
			}

			#region qualeliaAnalyzer.IChannelDataIterator Members

			public int Timebase
			{
				get
				{
					return this.ringBuffer.Timebase;
				}
			}

			public long CurrentX
			{
				get
				{
					return this.currentX;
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
					float temp = this.CurrentValue;
					if(temp == float.NaN)
					{
						return false;
					}
					// NaN compares false against 0.5, so missing samples read as false.
					return temp >= 0.5f;
				}
			}

			public void GotoX(long x)
			{
				if(x == this.currentX)
				{
					return;
				}
				// A time outside the stored span retries at the later of bounds.Begin and the
				// available begin. If that also fails, the iterator is put at end of buffer with a
				// NaN value.
				long serverx = ringBuffer.timeSync.ClientToServer(x);
				currentIndex = ringBuffer.FindIndex(serverx, ref currentCount);

				if(currentIndex < 0)
				{
					currentX = Math.Max(this.bounds.Begin, ringBuffer.AvailableTimeRange.Begin);
					serverx = ringBuffer.timeSync.ClientToServer(currentX);
					currentIndex = ringBuffer.FindIndex(serverx, ref currentCount);
					if(currentIndex < 0)
					{
						currentX = bounds.End;
						currentValue = float.NaN;
						return;
					}
				}

				// Snaps currentX down to the sample grid so later Timebase steps stay aligned.
				long offset = serverx - ringBuffer.origin;
				offset = (offset / Timebase) * Timebase;
				serverx = ringBuffer.origin + offset;
				currentX = ringBuffer.timeSync.ServerToClient(serverx);
				currentValue = currentIndex >= 0 ? ringBuffer.buffer[currentIndex].Value : float.NaN;
			}

			public void NextX(long x)
			{
				if(currentIndex < 0)
				{
					GotoX(x);
					return;
				}
				if(x > bounds.End)
				{
					currentX = bounds.End;
					currentValue = float.NaN;
					return;
				}

				// Samples to advance, minus those left in the current run. For example, with run
				// count 10, currentCount 3 and 4 samples ahead: 4-7 = -3, so the cursor stays in
				// the run with currentCount 7. Otherwise the following runs are walked the same
				// way, and currentX takes x as given.
				int nrSamplestoNewX = (int)((x - this.currentX)/Timebase);
				currentX = x;
				nrSamplestoNewX -= (ringBuffer.buffer[currentIndex].Count - currentCount);
				if(nrSamplestoNewX <= 0)
				{
					currentCount = ringBuffer.buffer[currentIndex].Count + nrSamplestoNewX;
					return;
				}
				
				currentCount = 1;
				++currentIndex;
				if(currentIndex == ringBuffer.size) currentIndex = 0;
				while(nrSamplestoNewX > 0)
				{
					nrSamplestoNewX -= ringBuffer.buffer[currentIndex].Count;
					if(nrSamplestoNewX <= 0)
					{
						currentCount = ringBuffer.buffer[currentIndex].Count + nrSamplestoNewX;
						break;
					}
					++currentIndex;
					if(currentIndex == ringBuffer.size) currentIndex = 0;
				}
				currentValue = currentIndex >= 0 ? ringBuffer.buffer[currentIndex].Value : float.NaN;
			}

			public void Next()
			{
				if(currentIndex < 0) return;
				currentX += this.Timebase;
				
				// Inside a run only the position moves; the value stays the same.
				if(currentCount != ringBuffer.buffer[currentIndex].Count)
				{
					currentCount ++;
					return;
				}
				++currentIndex;
				if(currentIndex == ringBuffer.size) currentIndex = 0;
				currentCount = 1;
				
				// Reaching the write slot means the newest record has been passed, so the iterator
				// ends.
				if(currentIndex == ringBuffer.writeIndex % ringBuffer.size)
				{
					currentX = bounds.End;
					currentValue = float.NaN;
				}
				else
				{
					currentValue = ringBuffer.buffer[currentIndex].Value;
				}
			}

			public void NextPoint()
			{
				if(currentIndex < 0) return;
				// Jumps to the last sample of the current run, where its value last holds, clamped
				// one timebase below bounds.End. For example, currentX 0, timebase 10, a run of 10
				// at currentCount 1 and bounds.End 50 give currentX 40 and currentCount 5.
				int count = ringBuffer.buffer[currentIndex].Count;
				if(currentCount < count)
				{
					long newCurrentX = currentX + (long)(count - currentCount) * Timebase;
					if(currentX == (bounds.End - Timebase))
					{
						currentX = newCurrentX;
						currentCount = count;
					}
					else if(newCurrentX >= bounds.End)
					{
						newCurrentX = bounds.End - Timebase;
						int newCurrentCount = (int)((newCurrentX - currentX) / Timebase);
						currentCount += newCurrentCount;
						currentX = newCurrentX;
					}
					else
					{
						currentX = newCurrentX;
						currentCount = count;
					}
					return;
				}
				++currentIndex;
				if(currentIndex == ringBuffer.size)
				{
					currentIndex = 0;
				}
				currentX += Timebase;

				// Stepping onto the write slot moves back to the newest record and marks end of
				// buffer, so currentIndex stays on stored data.
				if(currentIndex == ringBuffer.writeIndex % ringBuffer.size)
				{
					currentIndex = (ringBuffer.writeIndex-1) % ringBuffer.size;
					currentX = bounds.End;
					currentValue = float.NaN;
				}
				else
				{
					currentValue = ringBuffer.buffer[currentIndex].Value;
				}

				currentCount = 1;
			}

			public bool IsEob()
			{
				// bounds.End is exclusive.
				return currentX >= bounds.End;
			}

			#endregion

		}

		#endregion
	}
}
