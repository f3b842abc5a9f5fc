using System;

namespace qualelia.Client.Data
{
    /// <summary>
    /// A start- and endtime in ticks
    /// </summary>
    [Serializable]
    public struct TimeRange
    {
        /// <summary>
        /// Construct a time range. 
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        public TimeRange(long begin, long end)
        {
            // No ordering is enforced, so a range with End before Begin can be built; IsEmpty
            // reports it as empty.
            Begin = begin;
            End = end;
        }

        /// <summary>
        /// Construct a time range. 
        /// </summary>
        /// <param name="begin">Begin-time in ticks.</param>
        /// <param name="length">Length of the time range.</param>
        public TimeRange(long begin, TimeSpan length)
        {
            Begin = begin;
            // With a negative length, End lands before Begin and the range counts as empty.
            End = begin + length.Ticks;
        }

        /// <summary>
        /// Begin-time of the time range.
        /// </summary>
        public long Begin;
        /// <summary>
        /// End-time of the time range.
        /// </summary>
        public long End;

        /// <summary>
        /// The range of the time range.
        /// </summary>
        public TimeSpan Range
        {
            get
            {
                // Negative when End is before Begin, because the difference is not clamped.
                return TimeSpan.FromTicks(End - Begin);
            }
        }

        public bool IsEmpty
        {
            get
            {
                // A zero-length range also counts as empty, so a single instant never has content
                // here.
                return Begin >= End;
            }
        }

        /// <summary>
        /// Test for equality.
        /// </summary>
        /// <param name="t1">First argument to test for equality.</param>
        /// <param name="t2">Second argument to test for equality.</param>
        /// <returns>True iff their Begin and End values are equal.</returns>
        public static bool operator ==(TimeRange t1, TimeRange t2)
        {
            return t1.Begin == t2.Begin && t1.End == t2.End;
        }
        /// <summary>
        /// Test for inequality.
        /// </summary>
        /// <param name="t1">First argument to test for inequality.</param>
        /// <param name="t2">Second argument to test for inequality.</param>
        /// <returns>True iff their Begin ore End values are not equal.</returns>
        public static bool operator !=(TimeRange t1, TimeRange t2)
        {
            return (t1.Begin != t2.Begin || t1.End != t2.End);
        }
        /// <summary>
        /// Test for equality.
        /// </summary>
        /// <param name="obj">The object to test for equality.</param>
        /// <returns>True iff this equals obj.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is TimeRange))
                return false;
            TimeRange t = (TimeRange)obj;
            return this == t;
        }

        /// <summary>
        /// Get the hash code for this timerange.
        /// </summary>
        /// <returns>A hash code.</returns>
        public override int GetHashCode()
        {
            // Combines Begin scaled down by a million with the negated length; equal ranges give
            // equal hashes because both terms come only from Begin and End.
            return (int)(Begin / 1000000 + (Begin - End));
        }

        /// <summary>
        /// Narrows this range in place to the overlap; if the ranges do not overlap, Begin ends at
        /// or after End and IsEmpty becomes true.
        /// </summary>
        public void Intersect(TimeRange t)
        {
            Begin = Math.Max(Begin, t.Begin);
            End = Math.Min(End, t.End);
        }

        public override string ToString()
        {
            DateTime dt1, dt2;
            // Ticks are read as DateTime ticks, so values outside the DateTime range throw here.
            dt1 = new DateTime(Begin);
            dt2 = new DateTime(End);
            // Only the time of day is shown, so ranges on different days can print the same.
            return string.Format("{0} -> {1}", dt1.ToString("HH:mm:ss.ffffff"), dt2.ToString("HH:mm:ss.ffffff"));
        }

        public string DebugString { get { return ToString(); } }
    }
}
