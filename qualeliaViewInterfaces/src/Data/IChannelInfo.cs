namespace qualelia.Client.Data
{
	/// <summary>
    /// Interface holding information about a channel.
	/// </summary>
    public interface IChannelInfo
    {
        /// <summary>
        /// The id of this channel.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Information about this channel.
        /// </summary>
        IChannel Channel { get; }

        /// <summary>
        /// Whether this channel info is still valid.<br></br>
        /// This is true when this channel exists in the corresponding location.<br></br>
        /// When refreshing locations, this flag is automatically set.
        /// </summary>
        bool Valid { get; set; }

        /// <summary>
        /// Get a data-accessor for this channel.
        /// </summary>
        IChannelData Data { get; }

        /// <summary>
        /// Gives a separate data accessor, unlike Data, which is one shared instance.
        /// </summary>
        IChannelData CloneData();
    }
}
