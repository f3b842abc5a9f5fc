/*
 * Produces wall-clock timestamps with finer steps than DateTime.Now. It adds elapsed Stopwatch
 * counts, converted to milliseconds, onto a DateTime captured at Initialize. The constructor fixes
 * the counts-per-millisecond rate before calling Initialize. GetNow re-anchors both base values
 * whenever its result drifts from DateTime.Now.
 */
using System;
using System.Runtime.InteropServices;

namespace qualelia.Client
{
	internal class HiResTime
	{
		DateTime startTime;
		UInt64 startCount;
		double ticksPerMsec;

		public HiResTime()
		{
			UInt64 nTicks;
			QueryPerformanceFrequency(out nTicks);
			// Example: a frequency of 10,000,000 counts per second gives 10,000 counts per
			// millisecond.
			ticksPerMsec = (nTicks / 1000.0);
			Initialize();
		}

		public void Initialize()
		{
			startTime = DateTime.Now;
			UInt64 nCount;
			QueryPerformanceCounter(out nCount);
			startCount = nCount;
		}

		public DateTime GetNow()
		{
			//iets nauwkeuriger dan Now
			UInt64 nCount;
			QueryPerformanceCounter(out nCount);
			UInt64 diff = nCount - startCount;
			double msecs = diff/ticksPerMsec;
			DateTime time = startTime.AddMilliseconds(msecs);

            var now = DateTime.Now;
            var diffTicks = Math.Abs(time.Ticks - now.Ticks);
			if (diffTicks > 10000000)
			{
				//if more than 1 sec difference, reinitialize
				Initialize();
				// The recursive call measures against the fresh anchor, whose offset from
				// DateTime.Now has just been reset.
				return GetNow();
			}
			return time;
		}

		// Stopwatch reads the same performance counter and also runs where kernel32 is absent.
		static int QueryPerformanceFrequency(out UInt64 x) { x = (UInt64)System.Diagnostics.Stopwatch.Frequency; return 1; }
		static int QueryPerformanceCounter(out UInt64 x) { x = (UInt64)System.Diagnostics.Stopwatch.GetTimestamp(); return 1; }
	}
}
