/*
 * Declares the EPL counterpart of the CANopen configuration contract, together with delegates for
 * PDO and network-variable notifications. Its object dictionary, attribute and variable members
 * mirror the CANopen interface. The mapping section adds separate transmit and receive lists of
 * PDO mapping and communication object indices, plus a sub-entry lookup that skips sub-index 0.
 */
using System.Collections;

namespace Jalvolio.PowerMap.FieldBusProcessor
{
    #region delegates

    public delegate void tPDOObject_delegate(string objectIndex, bool rPDO);
    /// <summary>
    /// Same as tPDOObject_delegate, but it also carries a SenderId.
    /// </summary>
    public delegate void tPDOObjectByID_delegate(int SenderId, string objectIndex, bool rPDO);

    public delegate void networkVariable_delegate(string nvIndex);

    #endregion


    public interface IEplConfiguration
{
        #region get and set methods

        /// <summary>
        /// Write-only: the node ID can be set through this interface but not read back.
        /// </summary>
        int DeviceNodeID { set; }

        //general
        string					GetName();
		bool					IsIECRelevant();

		//object dictionary	
		int						GetIndexCount();
        string                  GetIndexValue(int internIdx);
		int						GetSubObjectCount(int internIndex);
		int						GetSubObjectCount(string index);		
        string                  GetSubIndexValue(string indexValue, int subIdx);
		int						GetAttribCount(string index, bool isSubIndex);
        string[]                GetAttribute(string index, int countNumber, bool isSubIndex);
		string[]				GetParameterActualValue( string uniqueID );		
		string[]				GetParameterDenotation( string strUniqueID );
		string[]				GetParameterDefaultValue( string strUniqueID );
		string[]				GetParameterRangeValues( string strUniqueID );


		int						GetFileAttributeCount();
        string                  GetFileAttributeName(int index);
        string                  GetFileAttributeValue(int index);
		int						GetGeneralFeaturesCount();
        string                  GetGeneralFeatureName(int index);
        string                  GetGeneralFeatureValue(int index);		
		bool					ExistIndex(string index);


        void					AppendObject(string[] values);
		void					RemoveObject(string strIndex);
		void					RemoveSubObject(string objIndex, string subIndex);
		string					GetSubObjectAttributeValue(string objIndex, string subIndex, string attributeName);
		bool					AppendSubObject(string[] strValues);
		void					EditObject(string index, string subIndex, string newName, string newValue);

		void					SetDescription(string index, string subIndex, string parameter, string description);
		string					GetDescription(string sUniqueID);


		//variables
		int						GetNetworkVarCount();
        System.Collections.ArrayList GetNetworkVars();

		//misc
        string                  GetAttributeValue(string index, string xmlAttrName);

        /// <summary>
        /// Unlike the CANopen version, commissioning takes no baud rate, and the network number is
        /// an int.
        /// </summary>
        void                    SetDeviceCommisioning(int nodeID, string nodeName, int networkNumber, string sNetworkName, bool isManager);
        bool                    IsModified();

        //mapping
        ArrayList GetSubObjectIndecesWithoutSub0(string mainIndexHex);


		//validation
		bool					IsValidEDS();


		//mainly for xdd
		ArrayList				GetTxPDOMappingObjectIndices();
		ArrayList				GetTxPDOCommunicationObjectIndices();

		ArrayList				GetRxPDOMappingObjectIndices();
		ArrayList				GetRxPDOCommunicationObjectIndices();

        #endregion
	}
}
