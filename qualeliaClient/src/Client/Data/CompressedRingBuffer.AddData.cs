using System;

namespace qualelia.Client.Data
{
	internal partial class AnalogCompressedRingBuffer
	{
		/// <summary>
		/// Appends the 5-byte RealData records at writeIndex. Once the ring is full the oldest
		/// record is overwritten and origin moves past the samples it held.
		/// </summary>
		protected unsafe void AddData(byte[] newData)
		{
			int nrNewVals = newData.Length / 5;
			if (nrNewVals == 0)
				return;
			fixed (byte* pBuf = &newData[0])
			{
				RealData* newVals = (RealData*)pBuf;
				for (int i = 0; i < nrNewVals; ++i)
				{
					int index = writeIndex % size;
					if (writeIndex >= size)
						origin += (long)buffer[index].Count * timebase;
					buffer[index] = newVals[i];
					writeIndex++;
				}
			}
		}
	}

	partial class DigitalCompressedRingBuffer
	{
		/// <summary>
		/// Appends the 2-byte BoolData blocks at writeIndex. Once the ring is full the oldest
		/// block is overwritten and origin moves past the samples it held.
		/// </summary>
		protected unsafe void AddData(byte[] newData)
		{
			int numBlocks = newData.Length / sizeof(short);
			if (numBlocks == 0)
				return;
			fixed (byte* pBuf = &newData[0])
			{
				BoolData* newBlocks = (BoolData*)pBuf;
				for (int i = 0; i < numBlocks; ++i)
				{
					int index = writeIndex % size;
					if (writeIndex >= size)
						origin += (long)buffer[index].Count * timebase;
					buffer[index] = newBlocks[i];
					writeIndex++;
				}
			}
		}
	}
}
