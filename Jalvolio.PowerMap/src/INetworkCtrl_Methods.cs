using System;
using System.Runtime.InteropServices;
using System.Drawing.Printing;

using System.Windows.Forms;
using Jalvolio.PowerMap.ReportPrinting;

namespace Jalvolio.PowerMap 
{
	/// <summary>
	/// Delegate declarations are based on Message Trigger numbers:
	/// </summary>
	[ComVisibleAttribute(false)]
	public delegate void openPowerMapEditor_delegate(string msg);
	
	public delegate void openDialog_delegate(string msg);
	
	public delegate void askFrame_delegate();

    /// <summary>
    /// Parameters mirror networkVarToIEC_event, which the host receives when a browser variable is
    /// exposed to IEC code.
    /// </summary>
    public delegate void networkVarToIEC_delegate(string sName, string sAdress, string sDT, bool bReadonly);

    /// <summary>
    /// Fixed GUID and DispIds form the COM contract with the host frame; changing either breaks
    /// existing event sinks.
    /// </summary>
    [Guid("2A40AD97-6113-47b2-B8E3-62C9CDCDAC4F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetworkCtrl_Event
    {
        /// <summary>
        /// DispIds are matched by number on the host side, so events may be renamed but not
        /// renumbered or reordered.
        /// </summary>
        [DispId(1)]
        void openPowerMapEditor_event(string msg);

        [DispId(2)]
        void openDialog_event(string msg);

        [DispId(3)]
        void linkToActiveResource_event(string msg);

        [DispId(4)]
        void getActiveHardwareSetting_event();

        /// <summary>
        /// Das Ereignis networkVarToIEC tritt ein, wenn eine Netzwerkvariable im Browser für den IEC-Code verfügbar gemacht werden soll.
        /// </summary>
        [DispId(5)]
        void networkVarToIEC_event(string name, string adress, string DataType, bool bReadOnly);

        [DispId(6)]
        void sendNewMessageToFrame_event(string message);

        [DispId(7)]
        void clearOutputWindow_event();

        [DispId(8)]
        void NetworkIdHasChange_event();

        [DispId(9)]
        void PrintDevice_Event(string msg);

        [DispId(10)]
        void PrintPreviewDevice_Event(string msg);

    }
    /// <summary>
    ///Interface zur Steuerung des Netzwerk-Browsers im Parent-Frame.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetworkTreeCtrl_Methods
    {
        /// <summary>
        ///  Intialisierung des Netzwerk-Browsers
        /// </summary>
        [DispId(1)]
        void Initialize(string path, Control hwnd, bool isOpenPCS);

        /// <summary>
        /// Returned as object so it crosses IDispatch; the host must query the actual fieldbus
        /// interface itself.
        /// </summary>
        [DispId(2)]
        object GetSelectedFieldBus();

        /// <summary>
        /// Fügt den Frame ein Device an die Übergebene Datei an
        /// </summary>
        [DispId(3)]
        void AddDeviceNode(string filename);

        /// <summary>
        /// Fügt dem View das Übergebende Netzwerk (.xnd) hinzu.
        /// </summary>
        [DispId(4)]
        void AddNewNetwork(string filename);

        [DispId(5)]
        string GetCurNetworkDir();

        [DispId(6)]
        void SetActiveFieldbusFromResource(string sFieldbus);

        [DispId(7)]
        bool IsValidConfigFile(string sDCFFileName);

        /// <summary>
        /// Parameter order is height then width, the reverse of the usual Size(width, height).
        /// </summary>
        [DispId(8)]
        void ResizeCtrl(int heigth, int width);

        [DispId(9)]
        string GetSlaveNames(string networkName);

        [DispId(10)]
        string GetMasterDcfFileName(string networkName);

        [DispId(11)]
        int GetNetworkID(string networkName);

        [DispId(12)]
        void Print();

        [DispId(13)]
        void PrintPreview();
    }
}
