using System;
using qualelia.Server.Archiver;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

namespace qualelia
{
    #region EVENT FLAGS

    /// <summary>
    /// Bits combine. All is 0x7, the three events together.
    /// </summary>
    [FlagsAttribute]
    public enum ArchiverEventFlag
    {
        None = 0,
        ArchiverStarted = 0x1,
        ArchiverStopped = 0x2,
        ConfigChanged = 0x4,
        All = (ArchiverStarted | ArchiverStopped | ConfigChanged),
        Started = ArchiverStarted,
        Stopped = ArchiverStopped
    }

    #endregion

    #region EVENT HANDLER INTERFACE

    public interface IArchiverEventHandler
    {
        /// <summary>
        /// OneWay: the server does not wait for the client's handler and does not see exceptions it
        /// throws.
        /// </summary>
        [OneWay]
        void OnArchiverStarted(String serverName);
        [OneWay]
        void OnArchiverStopped(String serverName);
        [OneWay]
        void OnArchiverConfigChanged(String serverName, String initiator);
    }


    #endregion EVENT HANDLER INTERFACE

    #region SERVER INTERFACE

    /// <summary>
    /// Set and Validate take the configuration by ref, so the server can hand back a changed object
    /// in place of the one passed.
    /// </summary>
    public interface IArchiver
    {
        #region ARCHIVER CONFIGURATION


        /// <summary>
        /// Gets the archiver configuration
        /// </summary>
        /// <returns>archiver configuration</returns>
        ArchiverConfiguration ArchiverConfig
        {
            get;
        }


        /// <summary>
        /// Try to set a new archiver configuration
        /// </summary>
        /// <param name="newConfig">new archiver configuration</param>
        /// <param name="callback">gives feedback to user interface</param>
        /// <returns>true if succeeded, false if failed</returns>
        bool SetNewArchiverConfiguration(ref ArchiverConfiguration newConfig,
            IValidateCallback callback);


        /// <summary>
        /// Validate a new archiver configuration
        /// </summary>
        /// <param name="newConfig">new archiver configuration</param>
        /// <param name="callback">gives feedback to user interface</param>
        /// <returns>true if succeeded, false if failed</returns>
        bool ValidateArchiverConfiguration(ref ArchiverConfiguration newConfig,
            IValidateCallback callback);


        void ManualTrigger(int levelIndex, bool bStart);

        bool TestPath(string path, string username, string password, bool bCreatePath, out string errorMsg);

        ArchStatus ArchiverStatus { get; }
        #endregion


        #region EVENT HANDLING METHODS

        /// <summary>
        /// Adds an event handler
        /// </summary>
        /// <param name="eventHandler">eventhandler to add</param>
        /// <param name="flag">flags defining which events are of interest</param>
        void Advise(IArchiverEventHandler eventHandler, ArchiverEventFlag flag);

        /// <summary>
        /// Remove an event handler
        /// </summary>
        /// <param name="eventHandler">eventhandler to remove</param>
        /// <param name="flag">flags used when eventhandler was added</param>
        void Unadvise(IArchiverEventHandler eventHandler, ArchiverEventFlag flag);
        #endregion
    }

    #endregion
}
