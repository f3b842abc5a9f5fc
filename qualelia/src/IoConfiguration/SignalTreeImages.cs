using System.Xml.Serialization;

namespace qualelia.IoConfiguration
{
    /// <summary>
    /// Enumeration for ImageIndexes in SignalTree
    /// </summary>
    public enum SignalTreeImages
    {
        /// <summary>
        /// Image of an analog Module
        /// </summary>
        Analog = 0,

        /// <summary>
        /// Image of a digital Module
        /// </summary>
        Digital = 1,

        /// <summary>
        /// Image of the default Module for custom signals
        /// </summary>
        Group = 2,

        /// <summary>
        /// Image of a Module with error
        /// </summary>
        Error = 23,

        /// <summary>
        ///  Image of a Module representing a technostring interface
        /// </summary>
        Connector = 50,

        /// <summary>
        /// Image of an error message
        /// </summary>
        ErrorMsg = 52,

        /// <summary>
        /// Image of an warning message
        /// </summary>
        WarningMsg = 53,

        /// <summary>
        /// Image of an info message
        /// </summary>
        InfoMsg = 54,

        /// <summary>
        /// Image of an debug message
        /// </summary>
        DebugMsg = 55,

        /// <summary>
        /// Image of an icon representing a running Server
        /// </summary>
        Running = 59,

        /// <summary>
        /// Image of an icon representing a stopped Server
        /// </summary>
        Stopped = 60,

        /// <summary>
        /// Image of a generic module
        /// </summary>
        Module = 62
    }

}
