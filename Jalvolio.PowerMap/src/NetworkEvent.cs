/*
 * Wraps a NetworkTreeCtrl handed to Initialize and exposes it to COM clients as a class with a
 * dual interface, whose events are described by INetworkCtrl_Event. Host calls such as adding
 * devices, querying networks and printing go straight to the tree. Events raised by the tree are
 * caught by the onTree_ and networkTree_ handlers and raised again through this class's own
 * events. The tree reference and the PCS flag are the only state and only Initialize sets them, so
 * that call must come first; some methods check for a missing tree and return defaults, others do
 * not.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;

namespace Jalvolio.PowerMap
{

    /// <summary>
    /// AutoDual gives COM clients a class interface usable by both early and late binding;
    /// ComSourceInterfaces names INetworkCtrl_Event as the outgoing interface that COM sinks
    /// connect to for this class's events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("24F279CB-D9BA-4ca4-95CD-2F2338443088"), ComSourceInterfaces(typeof(INetworkCtrl_Event))]
    public class NetworkEvent : INetworkTreeCtrl_Methods
    {
        /// <summary>
        /// Stores the PCS flag, then, if the control is a NetworkTreeCtrl, initializes it with the
        /// path and flag and subscribes the forwarding handlers to its events.
        /// </summary>
        public void Initialize(string path, Control hwnd, bool isOpenPCS)
        {
            try
            {
                this.isOpenPCS = isOpenPCS;

                if (hwnd != null)
                {
                    // The as cast yields null when the control is some other type, which leaves
                    // networkTree null.
                    this.networkTree = hwnd as NetworkTreeCtrl;

                    if (networkTree != null)
                        networkTree.Initialize(path, this.isOpenPCS);

                    // Event handling
                    this.networkTree.DoubleClick_Event += new openPowerMapEditor_delegate(onTreeDoubleClick_Event);
                    this.networkTree.OpenDialog_Event += new openDialog_delegate(onTree_OpenDialog_Event);
                    this.networkTree.LinkToActiveResource_event += new openDialog_delegate(onTree_LinkToResource_Event);
                    this.networkTree.GetActiveHardwareSetting_event += new askFrame_delegate(onTree_HardwareSetting_Event);
                    this.networkTree.GetActiveHardwareSetting_event += new askFrame_delegate(onTree_HardwareSetting_Event);
                    this.networkTree.NetworkVarToIEC_event += new networkVarToIEC_delegate(onTree_NetworkVarLinking_Event);
                    this.networkTree.SendNewMessageToFrame_event += new openDialog_delegate(onTree_SendMessageToFrame_Event);
                    this.networkTree.NetworkIdHasChange_event += new Jalvolio.PowerMap.FieldBusProcessor.emptyParameter_delegate(networkTree_NetworkIdHasChange_event);
                    this.networkTree.PrintDevice_Event += new openPowerMapEditor_delegate(networkTree_PrintDevice_Event);
                    this.networkTree.PrintPreviewDevice_Event += new openPowerMapEditor_delegate(networkTree_PrintPreviewDevice_Event);
                }
            }
            catch (Exception ex)
            {
                // Failures during setup are only written to Trace, so the caller gets no exception
                // and networkTree may be left null or only partly wired.
                Trace.WriteLine(ex.Message + ex.StackTrace);
            }
        }

        public object GetSelectedFieldBus()
        {
            return this.networkTree.GetFieldBus();
        }

        public void AddDeviceNode(string filename)
        {
            // Every call from here passes true as the tree's second argument.
            this.networkTree.AddDeviceNode(filename, true);
        }

        public void AddNewNetwork(string filename)
        {
            this.networkTree.NewNetwork(filename, "");
        }

        public string GetCurNetworkDir()
        {
            return this.networkTree.GetSelectedNetworkName();
        }

        public void SetActiveFieldbusFromResource(String sFieldbus)
        {
            this.networkTree.SetActiveFieldbusFromResource(sFieldbus);
        }

        public bool IsValidConfigFile(String sDCFFileName)
        {
            return this.networkTree.IsValidConfigFile(sDCFFileName);
        }

        public void ResizeCtrl(int heigth, int width)
        {
            if (this.networkTree != null)
            {
                this.networkTree.ResizeCtrl(heigth, width);
            }
        }

        /// <summary>
        /// Returns an empty string instead of throwing when Initialize has not set a tree.
        /// </summary>
        public String GetSlaveNames(String networkName)
        {
            if (this.networkTree != null)
            {
                return networkTree.GetSlaveNames(networkName);
            }
            return "";
        }

        public String GetMasterDcfFileName(String networkName)
        {
            if (this.networkTree != null)
            {
                return networkTree.GetMasterDcfFileName(networkName);
            }
            return "";
        }

        /// <summary>
        /// Returns -1 as a sentinel when no tree is set; otherwise returns whatever ID the tree
        /// holds for networkName.
        /// </summary>
        public int GetNetworkID(String networkName)
        {
            if (this.networkTree != null)
            {
                return networkTree.GetNetworkID(networkName);
            }
            return -1;
        }

        public void Print()
        {
            this.networkTree.Print();
        }

        public void PrintPreview()
        {
            this.networkTree.PrintPreview();
        }

        #region events Methods
        /// <summary>
        /// Raises openPowerMapEditor_event with no subscriber check; any exception while raising,
        /// including when no handler is attached, is written to Trace and not passed to the caller.
        /// </summary>
        public void fireOpenPowerMapEditor_event(String arg)
        {
            try
            {
                this.openPowerMapEditor_event(arg);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Subscribed in Initialize so the tree's double-click has a receiver, but it raises
        /// nothing.
        /// </summary>
        public void onTreeDoubleClick_Event(String arg)
        {
            //Nothing to do  
        }

        /// <summary>
        /// Each forwarder from here re-raises only when a subscriber exists, so a tree event with
        /// no listener is dropped.
        /// </summary>
        public void onTree_OpenDialog_Event(String arg)
        {
            if (this.openDialog_event != null)
            {
                this.openDialog_event(arg);
            }
        }

        public void onTree_LinkToResource_Event(String filename)
        {
            if (this.linkToActiveResource_event != null)
            {
                this.linkToActiveResource_event(filename);
            }
        }

        public void onTree_HardwareSetting_Event()
        {
            if (this.getActiveHardwareSetting_event != null)
            {
                this.getActiveHardwareSetting_event();
            }
        }

        /// <summary>
        /// Passes the variable's name, address, data type and read-only flag on unchanged; with no
        /// subscriber it traces a notice instead.
        /// </summary>
        public void onTree_NetworkVarLinking_Event(string name, string adress, string DataType, bool bReadonly)
        {

            if (this.networkVarToIEC_event != null)
            {

                this.networkVarToIEC_event(name, adress, DataType, bReadonly);
            }
            else
                Trace.WriteLine("IEC Linking Event not Initialize");

        }

        /// <summary>
        /// Clears the output window first only when the tree reports zero errors and zero warnings,
        /// then appends a newline to the message, so "Done" with counts 0 and 0 clears the window
        /// and sends "Done\n", while one warning keeps the earlier output.
        /// </summary>
        public void onTree_SendMessageToFrame_Event(String msg)
        {
            if (networkTree.ErrorMessages.ErrorMessageCount == 0 && networkTree.ErrorMessages.WarningMessageCount == 0)
            {
                if (this.clearOutputWindow_event != null)
                {
                    this.clearOutputWindow_event();
                }
            }
            if (this.sendNewMessageToFrame_event != null)
            {
                this.sendNewMessageToFrame_event(msg + "\n");
            }
        }

        public void networkTree_NetworkIdHasChange_event()
        {
            if (this.NetworkIdHasChange_event != null)
            {
                this.NetworkIdHasChange_event();
            }
        }

        public void networkTree_PrintDevice_Event(string msg)
        {
            if (this.PrintDevice_Event != null)
            {
                this.PrintDevice_Event(msg);
            }
        }

        public void networkTree_PrintPreviewDevice_Event(string msg)
        {
            if (this.PrintPreviewDevice_Event != null)
            {
                this.PrintPreviewDevice_Event(msg);
            }
        }
        #endregion

        #region events
        /// <summary>
        /// Each event is raised only from the methods above, where a null event means nobody has
        /// subscribed.
        /// </summary>
        public event openPowerMapEditor_delegate openPowerMapEditor_event;

        public event openDialog_delegate openDialog_event;

        public event openDialog_delegate linkToActiveResource_event;

        public event askFrame_delegate getActiveHardwareSetting_event;

        public event networkVarToIEC_delegate networkVarToIEC_event;

        public event openDialog_delegate sendNewMessageToFrame_event;

        public event askFrame_delegate clearOutputWindow_event;

        public event askFrame_delegate NetworkIdHasChange_event;

        public event openPowerMapEditor_delegate PrintDevice_Event;

        public event openPowerMapEditor_delegate PrintPreviewDevice_Event;
        #endregion
        #region member
        /// <summary>
        /// Null until Initialize receives a NetworkTreeCtrl; methods without a null check depend on
        /// it being set.
        /// </summary>
        NetworkTreeCtrl networkTree;
        /// <summary>
        /// Copy of the flag passed to the tree, read only in Initialize.
        /// </summary>
        bool isOpenPCS;
        #endregion
    }
}
