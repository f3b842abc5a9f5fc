namespace qualelia.Client.Data
{
	/// <summary>
	/// Interface to the collection of channels.
	/// </summary>
    public interface IDataProvider
    {
        /// <summary>
        /// Add references to channel information.<br></br>
		/// The channel information objects contain information and data accessors about
		/// the specified channels. For each unknown channel a new reference is created.<br></br>
		/// For each channel, for which a reference already existed, AddReference is also called, but
		/// the returned object will typically be identical to the object that was already known before calling
		/// this method.
        /// </summary>
        /// <param name="ids">The ids of the channels.</param>
        /// <returns>Information about the specified channels.</returns>
        IChannelInfo[] AddReferences(string[] ids);

        /// <summary>
        /// Remove references from channel information.<br></br>
        /// The IChannelInfo objects for the specified channels can be deleted,
        /// unless AddReferences is called.
        /// </summary>
        /// <param name="ids">The ids of the channels for which a reference can be removed.</param>
        void RemoveReferences(string[] ids);

        /// <summary>
        /// Checks wether a channel is digital.
        /// </summary>
        /// <param name="id">The id of the channel.</param>
        /// <returns>True iff the specified channel is a digital channel.</returns>
        bool IsDigital(string id);
    }
}
