/*
 * Manages one fieldbus network in two layers: a NetworkData store that holds the saved project
 * (nodes, network variables, PDO mappings, COB ids), and an in-memory ArrayList of DataInfoElement
 * nodes built from that store. LoadNetwork reads the file, caches the CANopen bus settings,
 * switches to EPL mode when the network type reads "EPL", and rebuilds one node per stored record.
 * AddNode builds a node from a device file, picks internal and device node IDs, and hands it to a
 * protocol-specific analysis that writes its variables, PDOs and COB ids into the store. Node
 * events are relayed through three lock-free events. The add-node and save-all paths of
 * SaveNetwork index canOpenSynchronization, which is set only by LoadNetwork, a full
 * ReloadConfiguration(-1) or SetSynchronization.
 */
#region imports

using System;
using System.IO;
using System.Collections;
using Jalvolio.PowerMap.FieldBusProcessor.EPL;
using System.Diagnostics;

using Jalvolio.PowerMap.PMCData;

#endregion

namespace Jalvolio.PowerMap.FieldBusProcessor
{
    public class FieldBusNetwork : IFieldBus
    {
        #region member variables

        /// <summary>
        /// Picks the protocol branch in SetNodeInformation, ReloadConfiguration and AddNode; it
        /// starts as CANopen and only LoadNetwork assigns EPL, so an instance stays in EPL mode
        /// once an EPL network has been loaded.
        /// </summary>
        private enum eProtocolType { CANopen, EPL };

        /// <summary>
        /// Backing delegate for UpdateVisibleData_event; null while nobody is subscribed, which is
        /// why every raise checks it first; handlers get the network ID and a node's internal
        /// index.
        /// </summary>
        private updateVisibleData_delegate updateVisibleData_event = null;
        /// <summary>
        /// Backing delegate for IsNetworkIDAlreadyExist_event; IsNetworkIDAlreadyExist answers
        /// false when it is null.
        /// </summary>
        private checkNetworkID_delegate isNetworkIDAlreadyExist_event = null;
        /// <summary>
        /// Raised by SetNetworkID after the network ID is stored; it is exposed as
        /// NetworkIdHasChange_event.
        /// </summary>
        private emptyParameter_delegate deviceNodeIDHasChange_event = null;

        /// <summary>
        /// Path of the IEC PIV file; assigned only when LoadNetwork succeeds, so it stays "" after
        /// a failed or missing load.
        /// </summary>
        private string iecConfigFile = "";
        /// <summary>
        /// Persisted network store that almost every method goes through; it is replaced by
        /// ReloadConfiguration(-1) and set to null by DeleteNetwork, after which calls that use it
        /// throw NullReferenceException until Initialize runs again.
        /// </summary>
        private Jalvolio.PowerMap.PMCData.NetworkData pmcData;
        /// <summary>
        /// Project file path; set by LoadNetwork before loading and replaced by the path
        /// SetNetworkName returns, and ReloadConfiguration(-1) rereads from it.
        /// </summary>
        private string sFileName = "";
        /// <summary>
        /// Stays -1 until LoadNetwork succeeds or SetNetworkID runs; it is the network number sent
        /// with every UpdateVisibleData raise.
        /// </summary>
        private int networkID = -1;
        /// <summary>
        /// Base folder for node files; each node's working path is this plus "$" + network name +
        /// "$\\", e.g. "C:\proj\" and network "Net1" give "C:\proj\$Net1$\", so it must be set
        /// before LoadNetwork or AddNode build those paths.
        /// </summary>
        private string workingPath = "";

        /// <summary>
        /// Holds DataInfoElement objects; nodes are identified by their internal index, which is
        /// independent of both their list position and their device node ID.
        /// </summary>
        private ArrayList      networkElements;
        /// <summary>
        /// Set from outside through SetErrorMessageList; only stored and handed back here.
        /// </summary>
        private ErrorMessageList errorMessages;

        /// <summary>
        /// Three-element array from the store; an empty or null element 0 means no synchronization,
        /// and the elements are passed to SetSynchronistion in the order 2, 1, 0.
        /// </summary>
        private string[]      canOpenSynchronization = null;
        /// <summary>
        /// Default until LoadNetwork or SetBaudrate replaces it; it goes into each node's
        /// commissioning data and is written back on a save-all.
        /// </summary>
        private string        canOpenBaudrate        = "500";
        private string        canOpenNetworkDescription = null;

        /// <summary>
        /// Exclusive bound of the device node ID search in AddNode: 128 allows 1..127, and
        /// LoadNetwork raises it to 256 for EPL, allowing 1..255.
        /// </summary>
        private int                maxDevicesNumber  = 128;

        private eProtocolType      busProtocol       = eProtocolType.CANopen;
        /// <summary>
        /// Created only by LoadNetwork in EPL mode; SetNodeInformation and ReloadConfiguration use
        /// it on their EPL branches.
        /// </summary>
        private EplFieldBus        eplFieldBus       = null;
        #endregion

        #region constructors / destructor

        public FieldBusNetwork()
        {
            // Creates an empty store and node list, so the properties return objects rather than
            // null before any load.
            Initialize();
        }

	
        #endregion

        #region methods

        #region IFieldbus impl

        #region Enumerations

        #endregion

        #region Events

        public event updateVisibleData_delegate UpdateVisibleData_event
        {
            // Lock-free subscribe: read the current delegate, build the combined one, and install
            // it only if the field still holds what was read; if another thread changed it in
            // between, loop with the new value so neither change is lost.
            add
            {
                updateVisibleData_delegate previousHandler;
                updateVisibleData_delegate currentHandler = this.updateVisibleData_event;
                do
                {
                    previousHandler = currentHandler;
                    updateVisibleData_delegate newHandler = (updateVisibleData_delegate)System.Delegate.Combine(previousHandler, value);
                    // CompareExchange returns the value that was in the field; it equals
                    // previousHandler only when the swap took place, and the loop test compares
                    // these as object references so that an equal but different delegate from
                    // another thread still forces a retry.
                    currentHandler = System.Threading.Interlocked.CompareExchange<updateVisibleData_delegate>(ref this.updateVisibleData_event, newHandler, previousHandler);
                }
                while ((object)currentHandler != (object)previousHandler);
            }

            // Same compare-and-retry loop as add; Delegate.Remove drops the last matching entry of
            // the invocation list and leaves the list unchanged when the handler was never added.
            remove
            {
                updateVisibleData_delegate previousHandler;
                updateVisibleData_delegate currentHandler = this.updateVisibleData_event;
                do
                {
                    previousHandler = currentHandler;
                    updateVisibleData_delegate newHandler = (updateVisibleData_delegate)System.Delegate.Remove(previousHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<updateVisibleData_delegate>(ref this.updateVisibleData_event, newHandler, previousHandler);
                }
                while ((object)currentHandler != (object)previousHandler);
            }
        }

        public event checkNetworkID_delegate IsNetworkIDAlreadyExist_event
        {
            // Same lock-free compare-exchange pattern as UpdateVisibleData_event.
            add
            {
                checkNetworkID_delegate previousHandler;
                checkNetworkID_delegate currentHandler = this.isNetworkIDAlreadyExist_event;
                do
                {
                    previousHandler = currentHandler;
                    checkNetworkID_delegate newHandler = (checkNetworkID_delegate)System.Delegate.Combine(previousHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<checkNetworkID_delegate>(ref this.isNetworkIDAlreadyExist_event, newHandler, previousHandler);
                }
                while ((object)currentHandler != (object)previousHandler);
            }

            remove
            {
                checkNetworkID_delegate previousHandler;
                checkNetworkID_delegate currentHandler = this.isNetworkIDAlreadyExist_event;
                do
                {
                    previousHandler = currentHandler;
                    checkNetworkID_delegate newHandler = (checkNetworkID_delegate)System.Delegate.Remove(previousHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<checkNetworkID_delegate>(ref this.isNetworkIDAlreadyExist_event, newHandler, previousHandler);
                }
                while ((object)currentHandler != (object)previousHandler);
            }
        }

        public event emptyParameter_delegate NetworkIdHasChange_event
        {
            // Same lock-free compare-exchange pattern; the field behind this event is
            // deviceNodeIDHasChange_event.
            add
            {
                emptyParameter_delegate previousHandler;
                emptyParameter_delegate currentHandler = this.deviceNodeIDHasChange_event;
                do
                {
                    previousHandler = currentHandler;
                    emptyParameter_delegate newHandler = (emptyParameter_delegate)System.Delegate.Combine(previousHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<emptyParameter_delegate>(ref this.deviceNodeIDHasChange_event, newHandler, previousHandler);
                }
                while ((object)currentHandler != (object)previousHandler);
            }

            remove
            {
                emptyParameter_delegate previousHandler;
                emptyParameter_delegate currentHandler = this.deviceNodeIDHasChange_event;
                do
                {
                    previousHandler = currentHandler;
                    emptyParameter_delegate newHandler = (emptyParameter_delegate)System.Delegate.Remove(previousHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<emptyParameter_delegate>(ref this.deviceNodeIDHasChange_event, newHandler, previousHandler);
                }
                while ((object)currentHandler != (object)previousHandler);
            }
        }
        #endregion

        #region Properties

        public string WorkingPath
        {
          // Read when node working paths are built, so changing it later affects only paths
          // computed afterwards (save-as, rename, AddNode).
          set
          {
              workingPath = value;
          }

          get
          {
              return workingPath;
          }
        }

        public int MaxDevicesNumber
        {
            get
            {
                // 128 by default and 256 after loading an EPL network.
                return maxDevicesNumber;
            }
        }

        public ArrayList DataInfoElementList
        {
            get
            {
                // Returns the live node list itself, so a caller that adds or removes entries
                // changes this network's nodes.
                return networkElements;
            }
        }

        public NetworkData PMCDatabase
        {
            get
            {
                return pmcData;
            }
        }
        #endregion

        #region protected methods

        /// <summary>
        /// Replaces the store and node list with empty ones; networkID, busProtocol, eplFieldBus
        /// and the cached bus settings keep their values.
        /// </summary>
        public void Initialize()
        {
            this.pmcData = new Jalvolio.PowerMap.PMCData.NetworkData();
            this.networkElements = new ArrayList();
        }

        /// <summary>
        /// Projekt wird vom Dateisystem geladen
        /// </summary>
        /// <param name="strFName">Pfad und Name des Projektes</param>
        /// <returns>im Erfolgsfall wird "" zurück geliefert</returns>
        public string LoadNetwork(string strFName)
        {
            // Recorded before the load so a later ReloadConfiguration(-1) rereads the same path
            // even if this load fails.
            this.sFileName = strFName;
            string  strRet = this.pmcData.LoadNetwork(sFileName);

            // Copied before the result is checked, so the cached bus settings come from the store
            // even when the load reports an error.
            this.canOpenBaudrate             = pmcData.GetBaudrate();
            this.canOpenNetworkDescription   = pmcData.GetNetworkDescription();
            this.canOpenSynchronization      = pmcData.GetSynchronization();
            
            if (strRet == "")
            {
                this.iecConfigFile = pmcData.GetPIVFile();
                this.networkID     = pmcData.GetNetworkID();

                // Case-sensitive match on the stored network type; any other value keeps CANopen
                // mode and the 128 limit.
                if (GetBusProtocolName().Equals("EPL"))
                {
                    maxDevicesNumber = 256;
                    this.busProtocol = eProtocolType.EPL;
                    eplFieldBus      = new EplFieldBus(this);
                }

                // j is the store's record position; each record's own internal index comes from
                // GetNodeIndex(j) and can differ from j.
                for (int j = 0; j < this.pmcData.GetNodeCount(); j++)
                {
                    DataInfoElement newNode = new DataInfoElement(this.pmcData.GetNetworkType());

                    // Subscribing each node lets its display updates reach this network's
                    // subscribers and its PDO removals reach the store.
                    newNode.UpdateVisibleData_event += new dataPointElement_delegate(datainfo_onUpdateVisibleData_event);
                    newNode.RemovePDOObject_event   += new tPDOObjectByID_delegate(datainfo_removePDOObject_event);
                    newNode.RemoveMappedObjectFromPDO_event += new tPDOObjectByID_delegate(datainfo_removeMappedObjectFromPDO_event);
                    
                    // Same working-path rule as AddNode and the save-as path: WorkingPath + "$" +
                    // network name + "$\\".
                    newNode.WorkingPath           = this.WorkingPath + "$" + this.GetNetworkName() + "$\\";
                    newNode.SetInternalIndex(this.pmcData.GetNodeIndex(j));
                    newNode.SetLevel(pmcData.GetNodeLevel(j));
                    newNode.SetConfigurationFile(pmcData.GetNodeConfigFile(j));
                    newNode.SetConfigurationName(pmcData.GetNodeNameByCount(j));
                    newNode.setMaster(pmcData.IsMaster(j));
                    newNode.SetDeviceNodeID(pmcData.GetNodeNumber(j), false);
                    newNode.SetDeviceDescription(pmcData.GetNodeDescription(j));                    
                    
                    // COB ids are looked up by internal index; each entry is a three-string array
                    // passed positionally to ChangePDOcobID.
                    ArrayList cobIdList = pmcData.GetCOBIds(newNode.GetInternalIndex());
                    foreach (string [] s in cobIdList)
                    {
                        newNode.ChangePDOcobID(s[0], s[1], s[2]);
                    } // foreach

                    // Data points are rebuilt from the network variables saved in the store rather
                    // than from the device file, with RegisterDataPoint's second argument true.
                    for (int i = 0; i < pmcData.GetNetworkVarCount(newNode.GetInternalIndex()); i++)
                    {
                        DataPointElement tmpNetworkElement = new DataPointElement();
                        tmpNetworkElement.SetName(pmcData.GetNodeNWName(newNode.GetInternalIndex(), i));
                        tmpNetworkElement.SetDatatype(pmcData.GetNodeNWType(newNode.GetInternalIndex(), i));
                        tmpNetworkElement.SetAdress(pmcData.GetNodeNWAdress(newNode.GetInternalIndex(), i));
                        tmpNetworkElement.SetInternalID(pmcData.GetNodeNWID(newNode.GetInternalIndex(), i));
                        tmpNetworkElement.SetAccessType(pmcData.GetNodeNWAccessType(newNode.GetInternalIndex(), i));
                        tmpNetworkElement.SetNWArrayStartIndex(pmcData.GetNodeNWArrayStartIndex(newNode.GetInternalIndex(), i));
                        tmpNetworkElement.IsInput = pmcData.IsNodeNWInput(newNode.GetInternalIndex(), i);

                        newNode.RegisterDataPoint(tmpNetworkElement, true);
                    }

                    // Note the argument order of GetUserDefIndex here: position first, internal
                    // index second.
                    for (int i = 0; i < pmcData.GetUserDefIndexCount(newNode.GetInternalIndex()); i++)
                    {
                        newNode.InsertUserDefObjects(pmcData.GetUserDefIndex(i, newNode.GetInternalIndex()));
                    }

                    // Nodes are appended in store order, which the save-all path relies on when it
                    // pairs list position i with the store's i-th node.
                    RegisterElement(newNode);
                }
            }

            return (strRet);
        }

        /// <summary>
        /// Each reason does its own preparation, then every case falls through to one
        /// pmcData.SaveNetwork whose result is returned; atDeleteNode and atChangeProjectProps do
        /// only that final save, and atCloseProject saves twice.
        /// </summary>
        public bool SaveNetwork(Defines.eSaveReason reason)
        {
            switch(reason)
            {
                // after add node
                case Defines.eSaveReason.atAddNode:
                    Trace.WriteLine("FieldbusProcessor:SaveNetwork (AddNode)");

                    // Takes the newest node as the last list entry, which is where AddNode's
                    // RegisterElement puts it; on an empty list the index -1 throws
                    // ArgumentOutOfRangeException.
                    DataInfoElement newElem = (DataInfoElement)this.networkElements[this.networkElements.Count - 1];
                    if (newElem != null)
                    {
                        // Synchronization is applied when element 0 holds text and removed
                        // otherwise, so the node reflects the network's current setting either
                        // way.
                        if (canOpenSynchronization[0] != null && canOpenSynchronization[0].Length > 0)
                            newElem.SetSynchronistion(canOpenSynchronization[2], canOpenSynchronization[1], canOpenSynchronization[0]);
                        else
                            newElem.RemoveSynchronistion();

                        // The device configuration is written only when the node reports a change,
                        // avoiding a rewrite of unchanged files.
                        if (newElem.IsConfigurationModified())
                        {
                            newElem.SaveConfiguration();
                        }
                    }
                    break;

                // before close project
                case Defines.eSaveReason.atCloseProject:
                    pmcData.SaveNetwork();
                    break;

                // after change canOpenNodeProps
                case Defines.eSaveReason.atSaveAll:
                    Trace.WriteLine("FieldbusProcessor:SaveNetwork (SaveAll)");
                    // List position i is paired with the store's i-th node, so the list and the
                    // store must keep nodes in the same order.
                    for (int i = 0; i < networkElements.Count; i++)
                    {
                        DataInfoElement elem = (DataInfoElement)this.networkElements[i];
                        elem.SetConfigurationFile( pmcData.GetNodeConfigFile(i) );
                        // Regenerates this node's configuration from its device file and may save
                        // the store itself before the final save below.
                        this.SetNodeInformation(elem.GetDeviceNodeID());

                        if (canOpenSynchronization[0] != null && canOpenSynchronization[0].Length > 0)
                            elem.SetSynchronistion(canOpenSynchronization[2], canOpenSynchronization[1], canOpenSynchronization[0]);
                        else
                            elem.RemoveSynchronistion();
                    }

                    // The cached bus settings are pushed into the store only here, so SetBaudrate,
                    // SetDescription and SetSynchronization are persisted by a save-all.
                    pmcData.SetBaudrate(canOpenBaudrate);
                    pmcData.SetDescription(canOpenNetworkDescription);
                    pmcData.SetSynchronization(canOpenSynchronization);
                    break;

                case Defines.eSaveReason.atSaveAsProject:
                    // After save-as the network name may differ, so each node's working path is
                    // rebuilt from it.
                    for (int i = 0; i < this.networkElements.Count; i++)
                    {
                        DataInfoElement elem = (DataInfoElement)networkElements[i];
                        elem.WorkingPath = this.workingPath + "$" + GetNetworkName() + "$\\";
                    }
                    break;

                case Defines.eSaveReason.atDeleteNode:
                    break;

                case Defines.eSaveReason.atChangeProjectProps:
                break;

            }

            return this.pmcData.SaveNetwork();
        }

        
        /// <summary>
        /// Finds a node by device node ID, not internal index, regenerates its protocol
        /// configuration, saves what changed, and returns true whenever it completes.
        /// </summary>
        public bool SetNodeInformation(int deviceNodeID)
        {
            Trace.WriteLine("FieldbusProcessor:SetNodeInformation (deviceNodeID: " + deviceNodeID + ")");
            DataInfoElement elem = null;
            
            // Linear search that stops at the first node whose device node ID matches.
            for (int i = 0; i < networkElements.Count; i++)
            {
                elem = (DataInfoElement)networkElements[i];

                if (elem.GetDeviceNodeID() == deviceNodeID)
                    break;
            } // for(... networkElements)

            // Display updates are switched off while every data point is re-added, so the
            // interface is not refreshed once per point; they are switched back on at the end.
            elem.EnableUpdateVisibleData = false; // Prevent update of user interface
            elem.AddAllDataPointToObjectDictionary();

            // User-defined object indices are pushed into the store before the configuration is
            // regenerated.
            ArrayList udObjects = elem.GetUserDefObjects();
            this.pmcData.UpdateObjectIndizes(elem.GetInternalIndex(), udObjects);


            switch (busProtocol)
            {
                case eProtocolType.CANopen:
                    // false marks this as a regeneration, not the first analysis done by
                    // AnalyseCANopenConfigFile.
                    UpdateCANopenConfigFile(elem, false);

                    if (elem.IsConfigurationModified())
                    {
                        elem.SaveConfiguration();
                    }

                    // The syntax check runs after the configuration is saved, so it sees the
                    // regenerated data for this node's internal index.
                    CANopen.CANopenSyntaxcheck cheker = new CANopen.CANopenSyntaxcheck(this, elem.GetInternalIndex());
                    cheker.CheckSyntax();
                    break;
                case eProtocolType.EPL:
                    eplFieldBus.UpdateEplConfigFile(elem, false);

                    if (elem.IsConfigurationModified())
                    {
                        elem.SaveConfiguration();
                    }

                    break;
            }

            // The store is written only when it reports a modification.
            if (this.pmcData.IsNetworkModified())
                this.pmcData.SaveNetwork();

            elem.EnableUpdateVisibleData = true;

            return true;
        }

        /// <summary>
        /// Neues Projekt wird erzeugt
        /// </summary>
        /// <param name="strFName">Pfad und Name des Projektes</param>
        /// <returns></returns>
        public string NewNetwork(string strFName, string strTyp)
        {
            // Only the store is replaced; nodes already in the list and the cached bus settings
            // are left as they were.
            string strRet = this.pmcData.NewNetwork(strFName, strTyp);
            return (strRet);
        }

        /// <summary>
        /// Two modes: a real internal index reloads and regenerates one node, and -1 rereads the
        /// whole store from sFileName.
        /// </summary>
        public void ReloadConfiguration(int internalNodeId)
        {
            if (internalNodeId != -1)
            { 
                // The index must belong to a registered node; GetFieldBusDataInfoAt returns null
                // otherwise.
                DataInfoElement theElement = (DataInfoElement)GetFieldBusDataInfoAt(internalNodeId);
                theElement.ReloadConfiguration();
                // Network variables are cleared first so the regeneration below registers them
                // again from the freshly read file.
                theElement.ClearAllNWVars(false);

                switch (busProtocol)
                {
                    case eProtocolType.CANopen:
                        UpdateCANopenConfigFile(theElement, false);
                        break;
                    case eProtocolType.EPL:
                        eplFieldBus.UpdateEplConfigFile(theElement, false);
                        break;
                }

                // Listeners are told about the node once it has been regenerated, before the store
                // is saved.
                if (updateVisibleData_event != null)
                    updateVisibleData_event(this.networkID, internalNodeId);

                pmcData.SaveNetwork();
            }
            else
            {
                // A fresh store is loaded from the recorded path; its result is not checked, and
                // the node list is not rebuilt, so in-memory nodes stay as they were.
                this.pmcData = null;
                this.pmcData = new NetworkData();
                this.pmcData.LoadNetwork(sFileName);

                // Only CANopen mode rereads the cached bus settings; in EPL mode they keep their
                // old values.
                switch (busProtocol)
                {
                    case eProtocolType.CANopen:
                        this.canOpenBaudrate            = pmcData.GetBaudrate();
                        this.canOpenNetworkDescription  = pmcData.GetNetworkDescription();
                        this.canOpenSynchronization     = pmcData.GetSynchronization();
                        break;
                }
            }
        }

        public string GetNetworkName()
        {
            return this.pmcData.GetNetworkName();
        }

        /// <summary>
        /// Aendert den Namen des Projektes
        /// </summary>
        /// <param name="name">Name ohne Endung</param>
        /// <param name="isOpenPCS">Projekt wird ueber start.exe aufgerufen (dann wird ggf. der Pfad geaendert)</param>
        public void SetNetworkName(string name, bool isOpenPCS)
        {
            // The store performs the rename and returns the new project path, which becomes
            // sFileName.
            this.sFileName = this.pmcData.SetNetworkName(name, isOpenPCS);
            // The device files moved along to the "$name$" folder; a loaded configuration still
            // names the old one, so it is read again from the new folder when next used.
            foreach (DataInfoElement elem in networkElements)
            {
                elem.WorkingPath = this.workingPath + "$" + GetNetworkName() + "$\\";
                elem.ReloadConfiguration();
            }
        }

        public int GetNetworkID()
        {
            return (this.networkID);
        }

        /// <summary>
        /// Stores the ID, pushes it to the store and raises the change event; it does not call
        /// IsNetworkIDAlreadyExist.
        /// </summary>
        public void SetNetworkID(int networkID)
        {
            this.networkID = networkID;
            this.pmcData.SetNetworkID(this.networkID);
            if (deviceNodeIDHasChange_event != null)
                deviceNodeIDHasChange_event();
        }

        public string GetBusProtocolName()
        {
            // The protocol name is the store's network type; AddNode, AnalyseCANopenConfigFile and
            // LoadNetwork compare it case-sensitively with "CANopen" or "EPL".
            return this.pmcData.GetNetworkType();
        }

        public int GetDataInfoCount()
        {
            return this.networkElements.Count;
        }

        public bool IsNetworkModified()
        {
            return (this.pmcData.IsNetworkModified());
        }

        /// <summary>
        /// Searches by internal index and returns null when no node has it; GetDataInfoAtByCountIdx
        /// below indexes by list position instead and throws on an out-of-range position.
        /// </summary>
        public IFieldBusDataInfo GetFieldBusDataInfoAt(int internIdx)
        {
            for (int i = 0; i < networkElements.Count; i++)
            {
                IFieldBusDataInfo searchedInfo = (IFieldBusDataInfo)networkElements[i];
                if (searchedInfo.GetInternalIndex() == internIdx)
                {
                    return (IFieldBusDataInfo)(this.networkElements[i]);
                }
            }
            
            return null;
        }
        
        public IFieldBusDataInfo GetDataInfoAtByCountIdx(int countIndex)
        {
            return (IFieldBusDataInfo)(this.networkElements[countIndex]);
        }

        /// <summary>
        /// Liefert Pfad und Name der IEC-PIV-Datei
        /// </summary>
        /// <returns></returns>
        public string GetIECConfigurationFile()
        {
            // "" unless a successful LoadNetwork supplied the path.
            return (iecConfigFile);
        }

        /// <summary>
        /// Liefert Pfad und Name des FieldbusNetwork
        /// </summary>
        /// <returns></returns>
        public string GetNetworkFile()
        {
            return (sFileName);
        }

        /// <summary>
        /// Matches the configuration file string exactly (case-sensitive) and loads the first
        /// matching node's configuration; null when none match.
        /// </summary>
        public object GetConfiguration(string confpath)
        {
            for (int i = 0; i < this.networkElements.Count; i++)
            {
                if ((this.networkElements[i] as IFieldBusDataInfo).GetConfigurationFile() == confpath)
                {
                    return (this.networkElements[i] as IFieldBusDataInfo).LoadConfiguration();
                }
            }
            return null;
        }

        // Set protocol specific boot-node paramaters
        public void SetSynchronization(string[] sync)
        {
            // These setters only update the cache; the store receives the values on
            // SaveNetwork(atSaveAll).
            this.canOpenSynchronization = sync;
        }
        
        public void SetBaudrate(string rate)
        {
            this.canOpenBaudrate = rate;
        }
    
        public void SetDescription(string description)
        {
            this.canOpenNetworkDescription = description;
        }

        /// <summary>
        /// Any exception is swallowed, so an unknown internal index (null lookup, then
        /// NullReferenceException) silently does nothing.
        /// </summary>
        public void InsertUserDefiniedIndex(string index, int intIndex)
        {
            try
            {
                DataInfoElement theDataInfo = (DataInfoElement)GetFieldBusDataInfoAt(intIndex);
                theDataInfo.InsertUserDefObjects(index);
            }
            catch
            {}
        }

        public ArrayList GetUserDefiniedIndizes(int intIndex)
        {
            // Unlike InsertUserDefiniedIndex, this and RemoveUserDefIndex throw when no node has
            // the index.
            DataInfoElement theDataInfo = (DataInfoElement)GetFieldBusDataInfoAt(intIndex);
            return theDataInfo.GetUserDefObjects();
        }

        public void RemoveUserDefIndex(string userIndex, int elemID)
        {
            DataInfoElement theDataInfo = (DataInfoElement)GetFieldBusDataInfoAt(elemID);
            theDataInfo.RemoveUserDefObject(userIndex);
        }
        
        /// <summary>
        /// Same exact path match as GetConfiguration; -1 when no node uses the file.
        /// </summary>
        public int GetIntIndexByPath(string confpath)
        {
            for (int i = 0; i < this.networkElements.Count; i++)
            {
                if ((this.networkElements[i] as IFieldBusDataInfo).GetConfigurationFile() == confpath)
                {
                    return (this.networkElements[i] as IFieldBusDataInfo).GetInternalIndex();
                }
            }
            return (-1);
        }

        /// <summary>
        /// One pass clears the old master (skipped for -1) and gives the new one bMaster, in both
        /// node and store; if old and new are the same node with bMaster true, the clear comes
        /// first in that iteration, so the node ends up master.
        /// </summary>
        public void ChangeMaster(int newMasterId, int oldMasterId, bool bMaster)
        {
            for (int i = 0; i < this.networkElements.Count; i++)
            {
                if (oldMasterId != -1 && (this.networkElements[i] as IFieldBusDataInfo).GetInternalIndex() == oldMasterId)
                {
                    (this.networkElements[i] as DataInfoElement).setMaster(false);
                    this.pmcData.UpdateMasterAttribute(oldMasterId, false);
                }

                if ((this.networkElements[i] as IFieldBusDataInfo).GetInternalIndex() == newMasterId)
                {
                    (this.networkElements[i] as DataInfoElement).setMaster(bMaster);
                    this.pmcData.UpdateMasterAttribute(newMasterId, bMaster);
                }
            }
        }

        // Node modifications 
        public int AddNode(string fileName, bool bSave)
        {
            // FileInfo is built from the path as given, so the configuration file name stored
            // below keeps its original case.
            FileInfo fileNameInfo = new FileInfo(fileName);

            // Lowest internal index from 1 to 127 not yet in use, e.g. internal indices 1, 2 and 4
            // in use give 3; -1 when all are taken.
            int            newNodeID = this.GetNextFreeID();            
            DataInfoElement elem     = new DataInfoElement(GetBusProtocolName());
            
            elem.WorkingPath = this.WorkingPath + "$" + GetNetworkName() + "$\\";
            elem.SetInternalIndex(newNodeID);
            
            // The lower-cased path is used for the extension test and is the path passed to the
            // protocol analysis.
            fileName = fileName.ToLower();
            elem.SetLevel(1);
            
            fileName.ToLower();
            // Only .dcf and .eds files set the configuration file, name and device node ID; other
            // files still get a registered node and the analysis.
            if (fileName.EndsWith(".dcf") || fileName.EndsWith(".eds"))
            {
                elem.SetConfigurationFile(fileNameInfo.Name);
                // Removes the four-character extension: "Drive.EDS" has its last dot at 5, so
                // removing 4 characters from there leaves "Drive".
                elem.SetConfigurationName(fileNameInfo.Name.Remove(fileNameInfo.Name.LastIndexOf("."),4));

                bool searchFreeNodeID    = true;
                int  deviceDefNodeID = -1;

                // Only CANopen reads a preferred node ID from the device file; EPL keeps -1 and
                // goes straight to the search.
                if (GetBusProtocolName().Equals("CANopen"))
                {
                    ICANopenConfiguration canConf = elem.LoadConfiguration() as ICANopenConfiguration;
                    deviceDefNodeID = (int)Defines.ConvertToDecimal(canConf.GetNodeID());
                }

                // The file's node ID is used only if it is positive and no registered node already
                // has it; otherwise the search below runs.
                if (deviceDefNodeID > 0)
                {
                    bool isNodeIDFree = true;
                    foreach (DataInfoElement curElem in this.networkElements)
                    {
                        if (curElem.GetDeviceNodeID() == deviceDefNodeID)
                        {
                            isNodeIDFree = false;
                            break;
                        }
                    }
                    if (isNodeIDFree) // NodeId is free
                    {
                        elem.SetDeviceNodeID(deviceDefNodeID, true);
                        searchFreeNodeID = false;
                    }
                }

                // search next free nodeId
                if (searchFreeNodeID)
                {
                    // Takes the first unused device node ID from 1 to maxDevicesNumber - 1, e.g.
                    // IDs 1, 2 and 5 taken give 3; if every ID is taken, none is set here.
                    for (int i = 1; i < this.maxDevicesNumber; i++)
                    {
                        bool isNodeIDFree = true;
                        foreach (DataInfoElement curElem in this.networkElements)
                        {
                            if (curElem.GetDeviceNodeID() == i)
                            {
                                isNodeIDFree = false;
                                break;
                            }
                        }
                        if (isNodeIDFree) // NodeId is free
                        {
                            elem.SetDeviceNodeID(i, true);
                            break;
                        }
                    }
                }
            }

            elem.UpdateVisibleData_event            += new dataPointElement_delegate(datainfo_onUpdateVisibleData_event);
            elem.RemoveMappedObjectFromPDO_event    += new tPDOObjectByID_delegate(datainfo_removeMappedObjectFromPDO_event);
            elem.RemovePDOObject_event              += new tPDOObjectByID_delegate(datainfo_removePDOObject_event);
            
            // Registering before the analysis matters because AnalyseCANopenConfigFile reads the
            // last list entry, and removes it again if the EDS is invalid.
            RegisterElement(elem);

            bool bAnalysisOK = false;

            switch (busProtocol)
            {
                case eProtocolType.CANopen:
                    bAnalysisOK = AnalyseCANopenConfigFile(fileName, newNodeID, elem, bSave);
                    break;
                case eProtocolType.EPL:
                    // A new EplFieldBus is made for this call rather than using the eplFieldBus
                    // field.
                    EplFieldBus eplBus = new EplFieldBus(this);
                    bAnalysisOK = eplBus.AnalyseEplConfigFile(fileName, newNodeID, elem);
                    break;
                default:
                    break;
            }

            // On success listeners are notified and the internal index is returned; -1 is returned
            // when the analysis reports failure.
            if (bAnalysisOK)
            {
                FireUpdateVisibleData(this.networkID, elem.GetInternalIndex());
                return newNodeID;
            }

            return -1;
        }

        /// <summary>
        /// Removes the first node with this internal index from both list and store; nothing
        /// happens when none matches.
        /// </summary>
        public void DeleteNode(int index)
        {
            for (int i = 0; i < this.networkElements.Count; i++)
            {
                if ((this.networkElements[i] as IFieldBusDataInfo).GetInternalIndex() == index)
                {
                    this.networkElements.RemoveAt(i);
                    this.pmcData.DeleteNode(index);
                    break;
                }
            }
        }

        public void RenameNode(int index, string newName)
        {
            // The store is renamed first, then the node's configuration name.
            this.pmcData.RenameNode(index, newName);
            GetFieldBusDataInfoAt(index).SetConfigurationName(newName);
        }

        public void ChangeDeviceDescription(int index, string newDescription)
        {
            this.pmcData.ChangeNodeDescription(index, newDescription);
            GetFieldBusDataInfoAt(index).SetDeviceDescription(newDescription);
        }

        /// <summary>
        /// Unlike rename and description changes, a new device number is saved to the store at
        /// once.
        /// </summary>
        public void ChangeDeviceNumber(int index, int newNumber)
        {
            this.pmcData.ChangeNodeNumber(index, newNumber);
            GetFieldBusDataInfoAt(index).SetDeviceNodeID(newNumber, true);
            this.pmcData.SaveNetwork();
        }

        public void DeleteNetwork()
        {
            // After this the store is null and most methods throw until Initialize creates a new
            // one.
            this.pmcData.DeleteNetwork();
            this.networkElements.Clear();
            this.pmcData = null;
        }

        // Extended node modifications 
        public ArrayList GetPDOMapMainIndices(int internalID, bool bForRPDO)
        {
            // This and the PDO and connection methods that follow forward to the store, keyed by
            // the node's internal ID; they do not touch the in-memory nodes.
            return (this.pmcData.GetPDOMapMainIndices(internalID, bForRPDO));
        }

        public string GetPDOMapParameter(int internalID, string sMappingIndex, string sAttribute)
        {
            return (this.pmcData.GetPDOMapParameter(internalID, sMappingIndex, sAttribute));
        }

        public ArrayList GetPDOMapSubIndices(int internalID, string sPDO, bool bForRPDO)
        {
            return (this.pmcData.GetPDOMapSubIndices(internalID, sPDO, bForRPDO));
        }

        public string GetPDOComParameter(int internalID, string sPDOIndex, string sName)
        {
            return (this.pmcData.GetPDOComParameter(internalID, sPDOIndex, sName));
        }

        public void SetPDOMapObject(int internalID, string odIndex, string odSubIndex, string[] sValues, bool rPDO)
        {
            this.pmcData.SetPDOMapObject(internalID, odIndex, odSubIndex, sValues, rPDO);
        }

        public void SetPDOComParameter(int internalID, string sODIndex, string[] slParamter)
        {
            this.pmcData.SetPDOComParameter(internalID, sODIndex, slParamter);
        }

        public string[] GetTxPDOComParameterIndices(int internalID)
        {
            return (pmcData.GetTxPDOComParameterIndices(internalID));
        }

        public void RemoveTxPDOComParameter(int internalID, string sODIndex)
        {
            this.pmcData.RemoveTxPDOComParameter(internalID, sODIndex);
        }

        public void RemoveTxPDO(int internalID, string sODIndex, bool rPDO)
        {
            this.pmcData.RemoveTxPDO(internalID, sODIndex, rPDO);
        }

        public string[] GetRxPDOComParameterIndices(int internalID)
        {
            return (pmcData.GetRxPDOComParameterIndices(internalID));
        }

        public void RemoveMapping(int internalID)
        {
            this.pmcData.RemoveMapping(internalID);
        }

        public void RemoveAllMapTxPDO(int internalID)
        {
        }

        public void RemoveAllComParameter(int internalID)
        {
        }

        public void RemoveAllNetworkVariables(int internalID)
        {
            this.pmcData.RemoveAllNetworkVariables(internalID);
        }

        public int GetDeviceIDByInternalID(int internalID)
        {
            // Conversion between device node IDs and internal IDs is done entirely by the store.
            return (this.pmcData.GetDeviceIDByInternalID(internalID));
        }

        public int GetInternalIDByDeviceID(int deviceID)
        {
            return (this.pmcData.GetInternalIDByDeviceID(deviceID));
        }

        public bool ExistConTxPDOToRxPDO(int ownInternalID, string rPDOComIndex)
        {
            return (this.pmcData.ExistConTxPDOToRxPDO(ownInternalID, rPDOComIndex));
        }

        public bool ExistConRxPDOToTxPDO(int ownInternalID, string tPDOComIndex)
        {
            return (this.pmcData.ExistConRxPDOToTxPDO(ownInternalID, tPDOComIndex));
        }

        public int GetConInternalNodeIdByPDO(int ownInternalID, string rPDOComIndex, bool rxPDO_ref)
        {
            return (this.pmcData.GetConInternalNodeIdByPDO(ownInternalID, rPDOComIndex, rxPDO_ref));
        }

        public string GetConPDOMapIndexByPDO(int ownInternalID, string rPDOComIndex, bool rxPDO_ref)
        {
            return (this.pmcData.GetConPDOMapIndexByPDO(ownInternalID, rPDOComIndex, rxPDO_ref));
        }

        public void SetConRxPDOToTxPDOMapIndex(int ownInternalID, string rPDOComIndex, int internalIDOfForeignNode,
                                               string tPDOMapIndexOfForeignNode)
        {
            this.pmcData.SetConRxPDOToTxPDOMapIndex(ownInternalID, rPDOComIndex, internalIDOfForeignNode,
                                                    tPDOMapIndexOfForeignNode);
        }

        public void SetConTxPDOToRxPDOMapIndex(int ownInternalID, string tPDOComIndex, int internalIDOfForeignNode,
                                               string rPDOMapIndexOfForeignNode)
        {
            this.pmcData.SetConTxPDOToRxPDOMapIndex(ownInternalID, tPDOComIndex, internalIDOfForeignNode,
                                                    rPDOMapIndexOfForeignNode);
        }

        public void DelConRxPDOToTxPDOMapIndex(int ownInternalID, string rPDOComIndex, int internalIDOfForeignNode,
                                               string tPDOMapIndexOfForeignNode)
        {
            this.pmcData.DelConRxPDOToTxPDOMapIndex(ownInternalID, rPDOComIndex, internalIDOfForeignNode,
                                                    tPDOMapIndexOfForeignNode);
        }

        public void SetErrorMessageList(ErrorMessageList errorMessages)
        {
            this.errorMessages = errorMessages;
        }

        public ErrorMessageList GetErrorMessageList()
        {
            return this.errorMessages;
        }

        public int ExistTxPDOCOBIdInNetwork(string sCobId)
        {
            return (pmcData.ExistTxPDOCOBIdInNetwork(sCobId));
        }

        public ArrayList GetMappedIOInformation(int ownInternalID, string referenceIOName)
        {
            return (pmcData.GetMappedIOInformation(ownInternalID, referenceIOName));
        }

        /// <summary>
        /// Concatenates every node's CobIdList in list order; any exception during the walk yields
        /// null rather than a partial list.
        /// </summary>
        public ArrayList GetAllUsedCobIds()
        {
            try
            {
                ArrayList allCobIds = new ArrayList();
                for (int index = 0; index < networkElements.Count; index++)
                {
                    allCobIds.AddRange(((DataInfoElement)networkElements[index]).CobIdList);
                }
                return allCobIds;
            }
            catch
            {
                return null;
            }
        }

        public IFieldBusDataInfo GetDataInfoElementToUniqueCOBId(string cobId)
        {
            // Proceeds only when ExistTxPDOCOBIdInNetwork returns exactly 1; any other count gives
            // null.
            if (pmcData.ExistTxPDOCOBIdInNetwork(cobId) != 1)
            {
                return null;
            }
            else
            {
                int intId = pmcData.GetInternalIdFromUniqueCOBId(cobId);
                return GetFieldBusDataInfoAt(intId);
            }
        }

        public string[] GetSynchronization()
        {
            // These return the cached values, which can differ from the store until a save-all.
            return (this.canOpenSynchronization);
        }

        public string GetBaudrate()
        {
            return (this.canOpenBaudrate);
        }
    
        public string GetDescription()
        {
            return (this.canOpenNetworkDescription);
        }
        #endregion

        /// <summary>
        /// True as soon as any node carries the master flag; UpdateCANopenConfigFile uses it to
        /// make the first IEC-relevant node master.
        /// </summary>
        public bool ExistAMaster()
        {
            for (int i = 0; i < networkElements.Count; i++)
            {
                DataInfoElement elem = (DataInfoElement)this.networkElements[i];
                if (elem.IsMaster())
                    return true;
            }

            return false;
        }

        #region Eventhandler, die von den Knotenobjekten aufgerufen werden

        private void datainfo_onUpdateVisibleData_event(int nDataInfoElemID)
        {
            // Adds this network's ID to the node's internal index before relaying to subscribers.
            if (updateVisibleData_event != null)
                updateVisibleData_event(this.networkID, nDataInfoElemID);
        }

        private void datainfo_removePDOObject_event(int nSenderId, string objectIndex, bool rPDO)
        {
            // PDO removals requested by a node go through RemoveTxPDO, passing the node's rPDO
            // flag along.
            this.RemoveTxPDO(nSenderId, objectIndex, rPDO);
        }

        private void datainfo_removeMappedObjectFromPDO_event(int nSenderId, string objectIndex, bool rPDO)
        {
            this.pmcData.RemoveMappingObjectFromPDO(nSenderId, objectIndex, rPDO);
        }


        #endregion

        #region Fire-Methoden (das Netzwerk ruft darüber alle registrierten Eventhandler auf)

        public void FireUpdateVisibleData(int networkID, int intID)
        {
            // Uses the networkID argument, not the field, so callers choose which network number
            // listeners see.
            if (updateVisibleData_event != null)
                updateVisibleData_event(networkID, intID);
        }
        
        public bool IsNetworkIDAlreadyExist(int currentNetworkID, int newNetworkID)
        {
            // With several subscribers, a multicast delegate returns the last handler's answer;
            // with none the answer is false.
            if (isNetworkIDAlreadyExist_event != null)
                return isNetworkIDAlreadyExist_event(currentNetworkID, newNetworkID);
            else
                return false;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Sucht nach der internen ID des Eltern-Knotens
        /// </summary>
        /// <param name="nParentIdx">interne ID</param>
        /// <returns>das Elternelement (networkElement-Knoten)</returns>
        private IFieldBusDataInfo FindParentElement(int nParentIdx)
        {
            // Searches the children of every node, two levels deep, for the given internal index
            // and returns the first match, or null.
            int nIntID;

            for (int i = 0; i < networkElements.Count; i++)
            {
                for (int j = 0; j < (networkElements[i] as IFieldBusDataInfo).GetDataInfoCount(); j++)
                {
                    nIntID = (networkElements[i] as IFieldBusDataInfo).GetFieldBusDataInfoAt(j).GetInternalIndex();
                    if (nIntID == nParentIdx)
                        return (networkElements[i] as IFieldBusDataInfo).GetFieldBusDataInfoAt(j);
                }
            }
            
            return null;
        }
        
        private int GetNextFreeID()
        {
            // The range is fixed at 1..127 regardless of maxDevicesNumber.
            for (int i = 1; i < 128; i++)
            {
                bool existing = false;
                foreach (DataInfoElement existingElem in networkElements)
                {
                    if (i == existingElem.GetInternalIndex())
                    {
                        existing = true;
                        break;
                    }
                }            
                if (!existing)
                {
                    return i;
                }
            }

            return -1;
        }

        private bool AnalyseCANopenConfigFile(string fileName, int nIndex, DataInfoElement elem, bool bSave)
        {
            // Works on the last list entry, which AddNode has just registered; it also reads elem
            // for the device node ID and the save, and on that path both refer to the same node.
            DataInfoElement newElem = (DataInfoElement)this.networkElements[this.networkElements.Count - 1];

            if (GetBusProtocolName().Equals("CANopen"))
            {
                ICANopenConfiguration canOpenConfiguration = newElem.LoadConfiguration() as ICANopenConfiguration;
                // An invalid EDS removes the node from the list and returns false before anything
                // is appended to the store.
                if (!canOpenConfiguration.IsValidEDS())
                {
                    networkElements.RemoveAt(networkElements.Count - 1);
                    return false;
                }
                FileInfo fi = new FileInfo(newElem.GetConfigurationFile());                    
                // The node is appended to the store under its file name and internal index, then
                // given the device node ID chosen in AddNode.
                pmcData.AppendNode(fi.Name, nIndex);
            
                pmcData.ChangeNodeNumber(nIndex, elem.GetDeviceNodeID());
                // true marks this as the first analysis of the node's configuration.
                UpdateCANopenConfigFile(newElem, true);

                // bSave decides whether the device configuration and the store are written now or
                // left for a later SaveNetwork.
                if (bSave)
                {
                    elem.SaveConfiguration();
                    this.pmcData.SaveNetwork();
                }
            }

            // A non-CANopen network returns true without any change to the store.
            return true;                            
        }

        /// <summary>
        /// Alle Netzwerkvariablen aus der neuen Datei erzeugen und Inhalt in PMCDaten anpassen
        /// </summary>
        private void UpdateCANopenConfigFile(DataInfoElement elem, bool initCall)
        {
            // Regenerates the store from the device configuration in a fixed order: network
            // variables (only for IEC-relevant devices), Tx mapping, Tx communication parameters,
            // Rx communication parameters, Rx mapping, COB ids, and finally commissioning data.
            ICANopenConfiguration canOpenLoadedConfiguration = elem.LoadConfiguration() as ICANopenConfiguration;

            // lies EDS-File
            if (canOpenLoadedConfiguration.IsIECRelevant())
            {
                // The first IEC-relevant node added to a network without a master becomes master.
                if (!ExistAMaster())
                    this.ChangeMaster(elem.GetInternalIndex(), -1, true);

                // Old variables are removed first so the loop below does not add duplicates in the
                // store.
                this.RemoveAllNetworkVariables(elem.GetInternalIndex());

                // Zugriff auf die Netzwerkvariablen
                int nNetwVarCount = canOpenLoadedConfiguration.GetNetworkVarCount();
                string[] oNetwVarList = canOpenLoadedConfiguration.GetNetworkVars();

                for (int i = 0; i < nNetwVarCount; i++)
                {
                    // Name, Index, DataType, AccessRights, PDO

                    DataPointElement dataPoint = new DataPointElement();

                    // Each variable's address is the configuration's own key for it, and its name
                    // is read as an attribute of that key.
                    dataPoint.SetAdress(oNetwVarList[i]);
                    dataPoint.SetName(canOpenLoadedConfiguration.GetAttributeValue(oNetwVarList[i], "name"));
                    dataPoint.SetLevel("2");
                    int idSuffix = 100 + i;
                    // Joins the internal index and 100 + i as text: node 3, variable 0 gives
                    // "3100"; node 31, variable 12 gives "31112".
                    dataPoint.SetInternalID(elem.GetInternalIndex() + "" + idSuffix);

                    string acType = canOpenLoadedConfiguration.GetAttributeValue( oNetwVarList[i], "AccessType");
                    // Only "ro" and "rwr" mark a variable as input; any other access type leaves
                    // IsInput as the DataPointElement default.
                    if ( (acType == "ro") || (acType == "rwr"))
                        dataPoint.IsInput = true;

                    dataPoint.SetDatatype(canOpenLoadedConfiguration.GetAttributeValue( oNetwVarList[i], "dataType"));
                    dataPoint.SetAccessType(canOpenLoadedConfiguration.GetAttributeValue( oNetwVarList[i], "AccessType"));

                    // Split treats "sub" as three separate characters, so "6000sub1" gives "6000",
                    // "", "", "1"; element 0 is the main index either way.
                    string[] mainIndex = dataPoint.GetAddress().Split("sub".ToCharArray());
                    dataPoint.SetNWArrayStartIndex(
                        canOpenLoadedConfiguration.GetDynChannelStartIndex(mainIndex[0]));
                    
                    elem.RegisterDataPoint(dataPoint, initCall);

                    // The store reads this array by position: address, name, internal ID, data
                    // type, IsInput as "True"/"False", access type, array start index.
                    string[] values = new string[7] {   dataPoint.GetAddress(),
                                                        dataPoint.GetName(),
                                                        dataPoint.GetInternalID(),
                                                        dataPoint.GetDataType(),
                                                        dataPoint.IsInput.ToString(),
                                                        dataPoint.GetAccessType(),
                                                        dataPoint.GetNWArrayStartIndex()
                                                    };

                    this.pmcData.SetNetworkVar(elem.GetInternalIndex(), values);
                }
            }

            // Objekte, die auf den Bus gesendet werden
            this.RemoveAllMapTxPDO(elem.GetInternalIndex());
            this.RemoveAllComParameter(elem.GetInternalIndex());

            // Tx mapping entries are read from each mapping index's subindices; a null list skips
            // this block.
            ArrayList txMapIndex = canOpenLoadedConfiguration.GetTxPDOMappingIndexList();
            if (txMapIndex != null)
            {
                for (int i = 0; i < txMapIndex.Count; i++)
                {
                    string[] subIndizes = canOpenLoadedConfiguration.GetSubIndexList(txMapIndex[i].ToString());
                    foreach (string szSub in subIndizes)
                    {
                        // The actual value wins and the default is the fallback, the same rule
                        // used for every attribute read below.
                        string strValue = canOpenLoadedConfiguration.GetAttributeValue(szSub, "actualValue");
                        if (strValue.Equals(""))
                        {
                            strValue = canOpenLoadedConfiguration.GetAttributeValue(szSub, "DefaultValue");
                        }

                        // Keeps the text after the last 'x', so "0x60000108" becomes "60000108"
                        // and a value without a prefix stays as it is; entries that convert to
                        // zero are unused and skipped.
                        string[] values = strValue.Split('x');
                        long devrefvalue = Defines.ConvertToDecimal(values[values.Length - 1]);

                        if (devrefvalue != 0)
                        {
                            string mapEntryStr = values[values.Length - 1];
                            // Characters 0-3 are the object index and 4-5 the subindex with one
                            // leading zero dropped: "60000108" gives "6000sub1", "60000008" gives
                            // plain "6000" because subindex "0" adds no suffix.
                            string localsubIndex = mapEntryStr.Substring(4, 2);
                            if (localsubIndex.StartsWith("0"))
                            {
                                localsubIndex = mapEntryStr.Substring(5, 1);
                            }
                            string localIndex = mapEntryStr.Substring(0, 4);
                            if (!localsubIndex.Equals("0"))
                            {
                                localIndex = localIndex + "sub" + localsubIndex;
                            }

                            string dictName = canOpenLoadedConfiguration.GetAttributeValue(localIndex, "name");
                            string accessType = canOpenLoadedConfiguration.GetAttributeValue(localIndex, "AccessType");
                            string dataType = canOpenLoadedConfiguration.GetAttributeValue(localIndex, "dataType");

                            // Name, access type and data type are looked up on the mapped object,
                            // not on the mapping entry itself.
                            string[] refs = new string[4] { localIndex, dictName, accessType, dataType };
                            // false files these entries as Tx mappings.
                            this.SetPDOMapObject(elem.GetInternalIndex(), txMapIndex[i].ToString(), szSub, refs, false);
                        }
                    }
                }
            }

            // For each Tx communication index the attributes of subindices 1, 2, 3 and 5 are
            // collected; subindex 1 also becomes a node COB id labelled with the index's parameter
            // name.
            string[] pdoComTxIndexes = canOpenLoadedConfiguration.GetTxPDOComIndexList();

            // Informationen, die auf den Bus gesendete Objekte beschreiben
            if (pdoComTxIndexes != null)
            {
                // One array is refilled on each pass, with all four slots overwritten before it is
                // handed to SetPDOComParameter.
                string[] paramter = new string[4];
                for (int i = 0; i < pdoComTxIndexes.Length; i++)
                {
                    string pdoComSubIndex = pdoComTxIndexes[i] + "sub";

                    paramter[0] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "1", "actualValue");
                    if (paramter[0].Equals(""))
                    {
                        paramter[0] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "1", "DefaultValue");
                    }

                    string pdoName = canOpenLoadedConfiguration.GetAttributeValue(pdoComTxIndexes[i], "ParameterName");
                    elem.ChangePDOcobID(paramter[0], pdoComSubIndex + "1", pdoName);

                    paramter[1] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "2", "actualValue");
                    if (paramter[1].Equals(""))
                    {
                        paramter[1] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "2", "DefaultValue");
                    }

                    paramter[2] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "3", "actualValue");
                    if (paramter[2].Equals(""))
                    {
                        paramter[2] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "3", "DefaultValue");
                    }

                    paramter[3] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "5", "actualValue");
                    if (paramter[3].Equals(""))
                    {
                        paramter[3] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "5", "DefaultValue");
                    }

                    this.SetPDOComParameter(elem.GetInternalIndex(), pdoComTxIndexes[i], paramter);
                }
            }

            //##########################
            //Start RxPDO

            // Informationen zu Empfangsbestätigungen
            ArrayList pdoComRxIndizes = canOpenLoadedConfiguration.GetRxPDOComIndexList();
            // Rx communication parameters follow the same pattern as Tx, with the same reused
            // four-slot array.
            string[] parameter = new string[4];
            // rxCount moves in step with the foreach, so pdoComRxIndizes[rxCount] is the same
            // entry as pdoComIndex.
            int rxCount = 0;

            foreach (string pdoComIndex in pdoComRxIndizes)
            {
                string pdoComSubIndex = pdoComIndex + "sub";

                parameter[0] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "1", "actualValue");
                if (parameter[0].Equals(""))
                {
                    parameter[0] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "1", "DefaultValue");
                }

                string pdoName = canOpenLoadedConfiguration.GetAttributeValue(pdoComIndex, "ParameterName");
                elem.ChangePDOcobID(parameter[0], pdoComSubIndex + "1", pdoName);

                parameter[1] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "2", "actualValue");
                if (parameter[1].Equals(""))
                {
                    parameter[1] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "2", "DefaultValue");
                }

                parameter[2] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "3", "actualValue");
                if (parameter[2].Equals(""))
                {
                    parameter[2] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "3", "DefaultValue");
                }

                parameter[3] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "5", "actualValue");
                if (parameter[3].Equals(""))
                {
                    parameter[3] = canOpenLoadedConfiguration.GetAttributeValue(pdoComSubIndex + "5", "DefaultValue");
                }

                this.SetPDOComParameter(elem.GetInternalIndex(), (string)pdoComRxIndizes[rxCount], parameter);
                rxCount++;
            }

            // Objekte, die dieses Geraet uebernimmt
            ArrayList rxMapIndex = canOpenLoadedConfiguration.GetRxPDOMappingIndexList();
            // Rx mappings use the same entry decoding as Tx, stored with rPDO set to true.
            if (rxMapIndex != null)
            {
                for (int i = 0; i < rxMapIndex.Count; i++)
                {
                    string[] subIndizes = canOpenLoadedConfiguration.GetSubIndexList((string)rxMapIndex[i]);
                    foreach (string szSub in subIndizes)
                    {
                        string strValue = canOpenLoadedConfiguration.GetAttributeValue(szSub, "actualValue");
                        if (strValue.Equals(""))
                        {
                            strValue = canOpenLoadedConfiguration.GetAttributeValue(szSub, "DefaultValue");
                        }

                        string[] values = strValue.Split('x');
                        long devrefvalue = Defines.ConvertToDecimal(values[values.Length - 1]);

                        if (devrefvalue != 0)
                        {
                            string mapEntryStr = values[values.Length - 1];
                            string localsubIndex = mapEntryStr.Substring(4, 2);
                            if (localsubIndex.StartsWith("0"))
                            {
                                localsubIndex = mapEntryStr.Substring(5, 1);
                            }
                            string localIndex = mapEntryStr.Substring(0, 4);
                            if (!localsubIndex.Equals("0"))
                            {
                                localIndex = localIndex + "sub" + localsubIndex;
                            }

                            string dictName = canOpenLoadedConfiguration.GetAttributeValue(localIndex, "name");
                            string accessType = canOpenLoadedConfiguration.GetAttributeValue(localIndex, "AccessType");
                            string dataType = canOpenLoadedConfiguration.GetAttributeValue(localIndex, "dataType");

                            string[] refs = new string[4] { localIndex, dictName, accessType, dataType };
                            this.SetPDOMapObject(elem.GetInternalIndex(), rxMapIndex[i].ToString(), szSub, refs, true);
                        }
                    }
                }
            }

            // Runs after every ChangePDOcobID above, so every COB id the node now holds is written
            // to the store under its internal index; the commissioning call that follows hands the
            // device node ID, name, cached baud rate, network ID, network name and master flag to
            // the configuration.
            foreach (COBIdInformation ci in elem.CobIdList)
            {
                this.pmcData.SetCOBIds(elem.GetInternalIndex(), ci.CobID, ci.Index, ci.ParameterName);
            }

            // Geraeteparameter Boot-Datei
            canOpenLoadedConfiguration.SetDeviceCommisioning(
                    elem.GetDeviceNodeID(),
                    elem.GetConfigurationName(),
                    this.canOpenBaudrate,
                    this.networkID,
                    this.GetNetworkName(),
                    elem.IsMaster()
                );

        }

        private void RegisterElement(DataInfoElement elem)
        {
            // Contains prevents adding the same node twice; LoadNetwork and AddNode both append
            // through here.
            if (this.networkElements.Contains(elem) == false)
                this.networkElements.Add(elem);
        }

        private void UnRegisterElement(DataInfoElement elem)
        {
            // Removes only the first entry that is the same object, and stops there.
            for (int i = 0; i < this.networkElements.Count; i++)
            {
                if(elem == this.networkElements[i])
                {
                    this.networkElements.RemoveAt(i);
                    break;
                }
            }
        }

        #endregion



        #endregion

        #endregion
    }
}
