namespace qualelia.Server.Archiver
{
    /// <summary>
    /// Describes how subsequent trigger events should be handled
    /// </summary>
    public enum TriggerHandlingMode
    {
        /// <summary>
        /// Ignore subsequent triggers while recording
        /// </summary>
        Ignore = 0,
        
        /// <summary>
        /// Create overlapping file
        /// </summary>
        Overlapped = 1,

        /// <summary>
        /// Extend existing file
        /// </summary>
        Extend = 2,

        /// <summary>
        /// Start a new file and finish the original
        /// </summary>
        StartNew = 3,
    }
}
