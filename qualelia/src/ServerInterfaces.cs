/*
 * Declares the contracts between client and server for I/O configuration, live I/O data,
 * diagnostics and OPC browsing, along with the keep-alive and callback interfaces and the enums
 * they exchange. IIoManager hands out the other providers: each Create method returns one and is
 * paired with a Delete method that takes no argument. Notifications run through Advise/Unadvise
 * pairs that register handler interfaces, and handler methods marked OneWay are sent without the
 * caller waiting for them to finish. IDiagnoseProvider2 and IDiagnoseProvider3 inherit the earlier
 * provider and add commands.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using qualelia.Utility.Help;
using qualelia.Server.Archiver;
using qualelia.IoConfiguration;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Messaging;
using System.Runtime.InteropServices;

namespace qualelia
{
    #region SERVERINTERFACES

    #region COMMON INTERFACES


    /// <summary>
    /// Interface defining the methods the user interface uses for
    /// keeping the server alive and user-configured
    /// </summary>
    public interface IKeepAlive
    {

        /// <summary>
        /// Used to let the server know the client is still interested
        /// </summary>
        /// <returns>true the server still exists</returns>
        bool IsAlive();
    }

    public delegate void AutoRestartStatusChangedHandler(string src, int serverStatus);

    public interface IQualeliaCallback
    {
        void Report(qualeliaMessageType type, string msg, bool bOverwrite);
        void Finished();
    }

    public interface IQualeliaCFCProgressReporter
    {
        void ReportProgress(int percent, string msg);
        void Completed(Exception error);
    }

    #endregion COMMON INTERFACES

    #region ENUMERATIONS

    /// <summary>
    /// Bit flags: RW is 3, the union of R and W, and Unknown is 0 with no bits set, so a value can
    /// carry both rights at once; SetBrowseFilter takes it as the access filter.
    /// </summary>
    [Flags]
    public enum AccessFlags
    {
        Unknown = 0x0,
        R = 0x1,
        W = 0x2,
        RW = (R | W)
    }

    /// <summary>
    /// Passed to IHPCiRequestInfoProvider.Close.
    /// </summary>
    public enum ContinueModeEnum
    {
        Continue,
        DisableInvalidAndContinue,
        Abort
    }

    /// <summary>
    /// Members take the implicit values 0 to 14 in declaration order, so if these values are stored
    /// or sent as integers, new types must be appended to keep the existing numbers.
    /// </summary>
    public enum DataType
    {
        dtBool,
        dtInt16,
        dtFloat,
        dtUInt32,
        dtByte,
        dtUInt16,
        dtInt32,
        dtMeasurex,
        dtInt16Big,
        dtUInt16Big,
        dtInt32Big,
        dtUInt32Big,
        dtFloatBig,
        dtCount4,
        dtCount8
    }

    /// <summary>
    /// Selects the command run by IDiagnoseProvider2.DoCommand and IDiagnoseProvider3.DoCommandEx;
    /// its implicit values also follow declaration order.
    /// </summary>
    public enum DiagCommandType
    {
        SetFobLinkMode,
        ResetIntCounters,
        ResetFobLinkCounters,
        SetRMSwapModeAndOffset,
        RestartHPCiRequest,
        DoDiagnoseRequest,
        SetScramnetSwapMode,
        AutodetectSDChannels,
        ResetSDDiag,
        GetSDReqChannelInfo,
        IssueCentralReport,
        GetSDDiagChannelList,
        CreateCFCAddressbook,
        ReloadAddressbooks,
        DeleteAddressbooks,
        ResetAsyncModeDiag,
        GetPluginFunctions,
        LoadPcLinkFirmware,
        IdentifyBoard,
        S7AnaTestConnection,
        S7AnaScanBus,
        S7AnaListPCCPItfs,
        S7AnaResetCounters,
        GetNdisAdapters,
        RawEtherLinkInfo
    }

    /// <summary>
    /// Implicit values follow declaration order here too, so reordering changes the number that
    /// each name maps to.
    /// </summary>
    public enum DiagnoseRequestType
    {
        RawAbsMemory,
        RawRelMemory,
        TcpIpConn,
        InterruptCounter,
        CpuUsage,
        InterruptInfo,
        S7RequestDiag,
        FobFastLinkDiag,
        Dgm200PDiag,
        HPCiCPUList,
        HPCiCPUDiag,
        HPCiCtrlDiag,
        WatchdogStatus,
        DCF77Status,
        HPCiTimeSync,
        ScramNetDiag,
        SDConfigDiag,
        SDTimingDiag,
        EthernetIPConn,
        TcpIpModule,
        AsyncModeDiag,
        OPCStats,
        PcLinkState,
        S7AnalyzerConn,
        RawEtherDiag,
        SimotionDiag
    }

    public enum HPCiCPUStatusEnum
    {
        Disconnected_InToc,
        Disconnected_NotInToc,
        Connected_InToc,
        Connected_NotInToc,
        Discovered_InToc,
        Discovered_NotInToc
    }

    public enum HPCiRequestStatusEnum
    {
        Inactive,
        Disconnected,
        Discovering,
        Discovered,
        Requesting,
        RequestOK,
        RequestError
    }

    #endregion ENUMERATIONS

    #region IO MANAGER INTERFACES

    public interface IAcqIoConfig
    {
        void Dummy();
    }

    /// <summary>
    /// Both notifications are OneWay, so the sender does not wait for the handler, and any
    /// exception the handler throws is not returned to it.
    /// </summary>
    public interface IIoManagerEventHandler
    {
        [OneWay]
        void OnIoConfigChanged(string serverName, string initiator, CIoConfig newConfig);
        [OneWay]
        void OnTechnostringReceived(string serverName, int id, string technostring);
    }

    public interface IIoManager
    {
        CIoConfig IoConfiguration
        {
            get;
        }

        IAcqIoConfig GetAcqIoConfig();

        /// <summary>
        /// ref lets the implementation pass an adjusted or replaced configuration back into the
        /// caller's variable.
        /// </summary>
        bool SetNewIOConfiguration(ref IAcqIoConfig newConfig, IValidateCallback callback);

        bool ValidateIOConfiguration(ref IAcqIoConfig newConfig, bool bLoading, IValidateCallback callback);

        IAcqIoConfig AutoDetectIOConfiguration();

        void AutoDetectOnInterface(ref IAcqIoConfig config, int itfId);

        /// <summary>
        /// Each Create is matched by a Delete that takes no argument, so the Delete call cannot
        /// name the provider it drops.
        /// </summary>
        IIoDataProvider CreateIoDataProvider(TimeSpan updateTime);
        void DeleteIoDataProvider();

        IDiagnoseProvider CreateDiagnoseProvider();
        void DeleteDiagnoseProvider();

        IOPCDiagnoseProvider CreateOPCDiagnoseProvider();
        void DeleteOPCDiagnoseProvider();

        CGlobalTechnostringConfig TechnostringConfiguration
        {
            get;
        }

        CTechnostringStatus GetTechnostringStatus(int id);

        ITechnostringDiagnoseProvider CreateTechnostringDiagnoseProvider();
        void DeleteTechnostringDiagnoseProvider();

        /// <summary>
        /// Register and remove an IIoManagerEventHandler, with a flag that selects the
        /// notifications of interest.
        /// </summary>
        void Advise(IIoManagerEventHandler eventHandler, IoManagerEventFlag flag);
        void Unadvise(IIoManagerEventHandler eventHandler, IoManagerEventFlag flag);
    }

    /// <summary>
    /// Handed to IHPCiValidateCallback.ShowHPCiValidateDialog; Close ends it with a
    /// ContinueModeEnum choice.
    /// </summary>
    public interface IHPCiRequestInfoProvider
    {
        CHPCiRequestInfo GetInfo();
        void Close(ContinueModeEnum continueMode);
    }

    public interface IHPCiValidateCallback
    {
        void ShowHPCiValidateDialog(IHPCiRequestInfoProvider infoProvider);
        void FatalErrorOccured(string msg);
    }

    #endregion IO MANAGER INTERFACES

    #region IO DATA INTERFACES

    /// <summary>
    /// Unlike the other handler interfaces here, OnNewIoData is not OneWay, so a remote sender
    /// waits for each call to return.
    /// </summary>
    public interface IIoDataEventHandler
    {
        void OnNewIoData(string serverName, IoDataMessage newData);
    }

    public interface IIoDataProvider
    {
        TimeSpan UpdateTime
        {
            get;
        }

        /// <summary>
        /// The array is passed by ref so the implementation can replace the caller's array;
        /// RemoveChannels takes its array by value.
        /// </summary>
        int AddChannels(ref SignalRequest[] requests);
        int RemoveChannels(SignalRequest[] requests);
        void Clear();

        void Advise(IIoDataEventHandler eventHandler);
        void Unadvise(IIoDataEventHandler eventHandler);
    }

    #endregion IO DATA INTERFACES

    #region DIAGNOSE INTERFACES

    /// <summary>
    /// Has the same parameters as IDiagnoseEventHandler.OnNewDiagnoseInfo, so one method can serve
    /// as either.
    /// </summary>
    public delegate void DiagnoseInfoEventHandler(string servername, int requestId, object[] info);

    public interface IDiagnoseEventHandler
    {
        [OneWay]
        void OnNewDiagnoseInfo(string serverName, int requestId, object[] info);
    }

    public interface IDiagnoseProvider
    {
        byte[] ReadMemory(int id, int offset, int size);
        void WriteMemory(int id, int offset, byte[] data);
        qualelia.Driver.PciInfo GetPciInfo(int id);
        string GetLastDriverError();
        void ResetProcessor(int id);

        /// <summary>
        /// SetRequests also receives an update time, separate from this property.
        /// </summary>
        int UpdateTime
        {
            get;
            set;
        }

        void ClearRequests();
        int SetRequests(DiagnoseRequest[] requests, int updateTime);

        void Advise(IDiagnoseEventHandler eventHandler);
        void Unadvise(IDiagnoseEventHandler eventHandler);
    }

    /// <summary>
    /// Callers that hold an IDiagnoseProvider can test for this interface with is or as before they
    /// call DoCommand.
    /// </summary>
    public interface IDiagnoseProvider2 : IDiagnoseProvider
    {
        bool DoCommand(DiagCommandType command, object commandArgs);
    }

    public interface IDiagnoseProvider3 : IDiagnoseProvider2
    {
        /// <summary>
        /// Returns an object result instead of the bool that DoCommand returns.
        /// </summary>
        object DoCommandEx(DiagCommandType command, object commandArgs);
    }

    #endregion DIAGNOSE INTERFACES

    #region OPC INTERFACES

    public interface IOPCDiagnoseProvider
    {
        string[] BrowseOPCServers(string computerName, UserAccount userAccount);
        IOPCServerProxy Connect(string opcServerName, string computerName, UserAccount userAccount);
    }

    /// <summary>
    /// Neither method is OneWay, so remote calls wait for the handler to return.
    /// </summary>
    public interface IOPCEventHandler
    {
        void OnOPCShutdown(object sender, EventArgs e);
        void OnOPCDataChange(object sender, OPCItemData[] itemData);
    }

    public interface IOPCServerProxy
    {
        void Disconnect();
        int GetMinimumTimebase();
        OPCItemInfo[] AddItems(string[] itemIDs);
        void RemoveItems(int[] serverHandles);
        /// <summary>
        /// Here the flag comes before the handler, the reverse of the Advise methods on the other
        /// interfaces.
        /// </summary>
        void Advise(OPCEventFlag flag, IOPCEventHandler eventHandler);
        void Unadvise(OPCEventFlag flag, IOPCEventHandler eventHandler);
        bool IsFlatOrganization();
        void SetBrowseFilter(string filter, VarEnum typeFilter, AccessFlags accessRights);
        int ChangeBrowsePosition(OPCBrowseDir browseDir, string name);
        /// <summary>
        /// Overload that also returns item IDs in a second out list; as out parameters, both lists
        /// must be assigned by the implementation.
        /// </summary>
        int BrowseCurrentBranch(OPCBrowseType browseType, out ArrayList names, out ArrayList itemIDs);
        OPCItemProperties[] GetItemProperties(string[] itemIDs, bool bIncludeDescription);
        int BrowseCurrentBranch(OPCBrowseType browseType, out ArrayList names);
        /// <summary>
        /// Counterpart of GetItemProperties that takes names instead of item IDs.
        /// </summary>
        OPCItemProperties[] GetItemPropertiesFromNames(string[] names, bool bIncludeDescription);
    }

    #endregion OPC INTERFACES

    #endregion SERVERINTERFACES
}
