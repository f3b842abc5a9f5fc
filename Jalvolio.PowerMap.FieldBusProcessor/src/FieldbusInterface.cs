/*
 * Declares the contracts between a field-bus network, its device entries and their data points,
 * plus the plug-in and notification delegates around them. IFieldBus manages a whole network and
 * its nodes. IFieldBusDataInfo represents one device entry that holds data points and a
 * configuration object. IFieldBusDataPoint describes one variable. Devices are addressed by an
 * internal index that is separate from the device node ID, and IFieldBus converts between the two.
 */
using System.Collections;

namespace Jalvolio.PowerMap.FieldBusProcessor
{
    #region delegates

    /// <summary>
    /// Carries a network ID and an internal node ID, the same pair that FireUpdateVisibleData
    /// takes.
    /// </summary>
    public delegate void updateVisibleData_delegate(int networkID, int internalID);

    /// <summary>
    /// Returns a bool, so handlers answer a question rather than only being notified;
    /// IsNetworkIDAlreadyExist has the same signature.
    /// </summary>
    public delegate bool checkNetworkID_delegate(int currentNetworkID, int newNetworkID);
    public delegate void emptyParameter_delegate();

    #endregion

    #region IFieldbusdatapoint_interface
    
    /// <summary>
    /// A data point is identified both by its address inside the configuration and by an internal
    /// ID string, and IsInput marks it as an input.
    /// </summary>
    public interface IFieldBusDataPoint
	{
		bool IsInput
		{
			get;
			set;
		}

		string GetDataType();
		string GetName();
		string GetInternalID();
		void SetInternalID(string id);

		string GetLevel();
		void SetName(string name);

		string GetAddress();
		void SetAdress(string adr);

		void SetNWArrayStartIndex( string startIndex);
		string GetNWArrayStartIndex();

		void SetAccessType( string accessType);
		string GetAccessType( );

		void SetDatatype(string dataType);

				
	}
	#endregion

	#region IFieldbusdatainfo_interface

    /// <summary>
    /// LoadConfiguration returns a plain object that callers cast to the protocol-specific
    /// configuration interface; EplFieldBus casts it to IEplConfiguration.
    /// </summary>
    public interface IFieldBusDataInfo
    {
        #region get and set methods
        string                          GetDeviceDescription();
        void                            SetDeviceDescription(string description);


        int                             GetDeviceNodeID();
		void							SetDeviceNodeID(int number, bool bDoSave);

        bool							IsConfigurationModified();
		object							LoadConfiguration();
		void							ReloadConfiguration();
		void							SaveConfiguration();			

        string							GetConfigurationName();
        void							SetConfigurationName(string name);
        string							GetConfigurationFile();
        void							SetConfigurationFile(string filename);

		bool							IsMaster();

		int								GetDataPointCount();
		/// <summary>
		/// GetDataPointAt takes an internal index, while GetDataPointAtCount takes a position
		/// counted up to GetDataPointCount.
		/// </summary>
		IFieldBusDataPoint				GetDataPointAt( int internIdx );
		IFieldBusDataPoint				GetDataPointAtCount( int nCount );
        IFieldBusDataInfo GetDataInfoAtByCountIdx(int countIndex);
        int GetDataInfoCount();
        IFieldBusDataInfo GetFieldBusDataInfoAt(int Idx);
		int								GetInternalIndex();

		void							RemoveUserDefObject( string userIndex );	
		void							SetSynchronistion(string sWindowLength, string sCyclePeriode, string sSyncManager);
		void							RemoveSynchronistion();

		void 							ClearAllNWVars( bool removeFromOD );
		void							SetDataPointElement( IFieldBusDataPoint dataPoint, bool bWriteODEntry );

		/// <summary>
		/// Read-only list; EplFieldBus iterates a CobIdList as COBIdInformation items and reads
		/// their CobID, Index and ParameterName.
		/// </summary>
		ArrayList						CobIdList{get;}
		

		/// <summary>
		/// Takes a COB-ID value, the object key it was read from and a parameter name.
		/// </summary>
		void							ChangePDOcobID( string cobPDO, string index, string parameterName );		

		bool							IsOpenInEditor{ get; set; }
		bool							EnableUpdateVisibleData{ get; set; }

        void							AddAllDataPointToObjectDictionary();
        IFieldBusDataPoint				GetDataPointByAdress(string adressIndex);
        bool							ExistNetworkVariableWithName(string nwName);

		void							SyncDeviceDataWithDcfFile();
        void							RemoveDataPointElement( IFieldBusDataPoint dataPoint );
        string                          GetOrderCode();
        #endregion
    }	
	#endregion

	/// <summary>
	/// Network-level contract: load, create, save and delete a network, manage nodes by internal
	/// index, and keep PDO mappings, communication parameters, network variables and PDO
	/// connections between nodes.
	/// </summary>
	public interface IFieldBus
	{
		#region methodes
        bool IsNetworkModified();
        string LoadNetwork(string strFName);

        string NewNetwork(string strFName, string strTyp);

        void ReloadConfiguration(int internalNodeId);

        bool SaveNetwork(Defines.eSaveReason reason);

        string GetNetworkName();

        int GetNetworkID();

        string GetNetworkFile();

        void SetNetworkID(int networkID);

        void SetNetworkName(string name, bool isOpenPCS);

        string GetBusProtocolName();

        void InsertUserDefiniedIndex(string index, int intIndex);

        ArrayList GetUserDefiniedIndizes(int intIndex);

        void RemoveUserDefIndex(string userIndex, int intIndex);

        void DeleteNetwork();

        void SetBaudrate(string sBaudRate);

        void SetDescription(string sDescription);

        void SetSynchronization(string[] sync);

        string[] GetSynchronization();

        string GetDescription();

        string GetBaudrate();

        ArrayList GetAllUsedCobIds();

        int GetDataInfoCount();

        IFieldBusDataInfo GetFieldBusDataInfoAt(int internIdx);

        IFieldBusDataInfo GetDataInfoAtByCountIdx(int countIndex);

        int AddNode(string fileName, bool save);

        void DeleteNode(int index);

        void RenameNode(int index, string newName);

        bool SetNodeInformation(int deviceNodeID);

        string GetIECConfigurationFile();

        object GetConfiguration(string confpath);

        int GetIntIndexByPath(string confpath);

        void ChangeMaster(int newMasterId, int oldMasterId, bool bMaster);

        void ChangeDeviceDescription(int index, string newDescription);

        void ChangeDeviceNumber(int index, int newNodeID);

        /// <summary>
        /// These two methods convert between an internal ID and a device node ID, one in each
        /// direction.
        /// </summary>
        int GetDeviceIDByInternalID(int internalID);

        int GetInternalIDByDeviceID(int deviceID);

        IFieldBusDataInfo GetDataInfoElementToUniqueCOBId(string cobId);

        /// <summary>
        /// Throughout these PDO members, rPDO or bForRPDO selects receive objects instead of
        /// transmit objects.
        /// </summary>
        void SetPDOMapObject(int internalID, string odIndex, string odSubIndex, string[] sValues, bool rPDO);

        void SetPDOComParameter(int internalID, string sTxPDO, string[] slParamter);

        ArrayList GetPDOMapMainIndices(int internalID, bool rPDO);

        string GetPDOMapParameter(int internalID, string sMappingIndex, string sAttribute);

        ArrayList GetPDOMapSubIndices(int internalID, string sTxPDO, bool bForRPDO);

        string GetPDOComParameter(int internalID, string sPDOIndex, string sName);

        string[] GetTxPDOComParameterIndices(int internalID);

        void RemoveTxPDOComParameter(int internalID, string sODIndex);

        void RemoveTxPDO(int internalID, string sODIndex, bool rPDO);

        string[] GetRxPDOComParameterIndices(int internalID);

        void RemoveMapping(int internalID);

        void RemoveAllMapTxPDO(int internalID);

        void RemoveAllComParameter(int internalID);

        void RemoveAllNetworkVariables(int internalID);

        int ExistTxPDOCOBIdInNetwork(string sCobId);

        ArrayList GetMappedIOInformation(int ownInternalID, string referenceIOName);

        bool ExistConTxPDOToRxPDO(int ownInternalID, string rPDOComIndex);

        bool ExistConRxPDOToTxPDO(int ownInternalID, string tPDOComIndex);

        /// <summary>
        /// The connection members link one node's PDO communication index to the mapping index of a
        /// foreign node, which is identified by its internal ID.
        /// </summary>
        int GetConInternalNodeIdByPDO(int ownInternalID, string rPDOComIndex, bool rxPDO_ref);

        string GetConPDOMapIndexByPDO(int ownInternalID, string rPDOComIndex, bool rxPDO_ref);

        void SetConRxPDOToTxPDOMapIndex(int ownInternalID, string rPDOComIndex, int internalIDOfForeignNode, string tPDOMapIndexOfForeignNode);

        void SetConTxPDOToRxPDOMapIndex(int ownInternalID, string tPDOComIndex, int internalIDOfForeignNode, string rPDOMapIndexOfForeignNode);

        void DelConRxPDOToTxPDOMapIndex(int ownInternalID, string rPDOComIndex, int internalIDOfForeignNode, string tPDOMapIndexOfForeignNode);

        void FireUpdateVisibleData(int networkID, int internalNodeID);

        #endregion

        #region properties

        /// <summary>
        /// Takes the same parameters and returns the same result as checkNetworkID_delegate, the
        /// type of IsNetworkIDAlreadyExist_event.
        /// </summary>
        bool IsNetworkIDAlreadyExist(int currentNetworkID, int newNetworkID);

        void SetErrorMessageList(ErrorMessageList errorMessages);

        ErrorMessageList GetErrorMessageList();


		string							WorkingPath{ get; set; }
        int MaxDevicesNumber { get; }
		#endregion

		#region events

        event checkNetworkID_delegate IsNetworkIDAlreadyExist_event;

        //this event is for fire the handler for the network id has changed
        event emptyParameter_delegate NetworkIdHasChange_event;

		event updateVisibleData_delegate UpdateVisibleData_event;

		#endregion
	}

	/// <summary>
	/// Takes one int element ID; newErrorMessageInList_delegate takes no arguments.
	/// </summary>
	public delegate void dataPointElement_delegate(int infoElemID);
	public delegate void newErrorMessageInList_delegate();

    /// <summary>
    /// A plug-in view bound through Initialize to one device of a field bus, given by its internal
    /// ID; UpdateView takes an index string, the same argument that UpdateView_delegate carries.
    /// </summary>
    public interface IOEMPlugin
    {
        #region methodes
        void Initialize(IFieldBus fieldbus, int nInternalIDofDevice);

        void ResizeCtrl(int Width, int Hight);

        void Save();

        void UpdateView(string index);

        void Close();

        void UpdateViewCallThread();

        ArrayList GetSupportedBusProtocol();
        #endregion

        #region properties

        string LastChangedIndexFromOtherTab { get; set; }
        #endregion

    }
}
