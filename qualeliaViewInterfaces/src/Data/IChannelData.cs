namespace qualelia.Client.Data
{
	/// <summary>
	/// Interface for reading data of a channel.
	/// </summary>
    public interface IChannelData
    {
        /// <summary>
        /// Get the data.<br></br>
        /// No read-tasks are started.
        /// </summary>
        /// <param name="requestedRange">The requested timerange in locaction-independent time.</param>
        /// <returns>Data for the requested timerange.</returns>
        IChannelDataIterator Read(ref TimeRange requestedRange);

        /// <summary>
        /// The timebase of the data.
        /// </summary>
        int Timebase { get; }

        /// <summary>
        /// The total available timerange in this location.
        /// </summary>
        TimeRange AvailableTimeRange { get; }

        /// <summary>
        /// Interpolate a value.<br></br>
        /// No read-tasks are started.
        /// </summary>
        /// <param name="timestamp">Time for the interpolation.</param>
        /// <returns>The interpolated value.</returns>
        float GetValue(long timestamp);
    }

    /// <summary>
    /// Interface for iterating over a chunk of data.
    /// </summary>
    public interface IChannelDataIterator
    {
        /// <summary>
        /// The timebase of the data.
        /// </summary>
        int Timebase { get; }

        /// <summary>
        /// The current timestamp.
        /// </summary>
        long CurrentX { get; }
        /// <summary>
        /// The current value.
        /// </summary>
        float CurrentValue { get; }
        /// <summary>
        /// The current boolean value.
        /// </summary>
        bool CurrentBool { get; }

        /// <summary>
        /// Sets the iterator so the current point becomes 
        /// the nearest point to the argument.
        /// </summary>
        /// <param name="x">The timestamp to go to.</param>
        void GotoX(long x);

        /// <summary>
        /// Go to the next point, and only return it 
        /// if the point lies at timestamp x or later.
        /// </summary>
        /// <param name="x">Htw minimum timestamp for the returned point.</param>
        void NextX(long x);

        /// <summary>
        /// Go to the next point.
        /// </summary>
        void Next();

        /// <summary>
        /// Go to the next point (not the next raw sample).
        /// </summary>
        void NextPoint();

        /// <summary>
        /// Test if iteration is finished. (End-of-buffer).
        /// </summary>
        /// <returns>True iff the interator is at the end of iteration.</returns>
        bool IsEob();
    }
}
