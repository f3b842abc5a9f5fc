/*
 * Declares the contract for reading and editing a CANopen device configuration: its object
 * dictionary of indices, sub-indices and attributes, file and feature metadata, PDO lists, dynamic
 * channels and commissioning data. Objects are addressed either by an internal position or by an
 * index string. Change notifications go out through updateView_event, whose handlers receive an
 * object index string.
 */
using System.Collections;

namespace Jalvolio.PowerMap.FieldBusProcessor
{
	/// <summary>
	/// Handlers receive the object index as a string, the same form that the index-string members
	/// of the interface take.
	/// </summary>
	public delegate void UpdateView_delegate(string objectIndex);

	public interface ICANopenConfiguration
	{
		string					GetName();
		int						GetIndexCount();
		string					GetIndexValue(int internIdx);
		/// <summary>
		/// The two overloads count the sub-objects of one object, chosen either by internal
		/// position or by its index string.
		/// </summary>
		int						GetSubObjectCount(int internIndex);
		int						GetSubObjectCount(string index);		
		string					GetSubIndexValue(string indexValue, int subIdx);
		/// <summary>
		/// isSubIndex selects whether index names a main object or a sub-object; GetAttribute takes
		/// the same flag together with a count position.
		/// </summary>
		int						GetAttribCount(string index, bool isSubIndex);
		string[]				GetAttribute(string index, int countNumber, bool isSubIndex);		

		string[]				GetParameterActualValue( string uniqueID );		
		string[]				GetParameterDenotation( string strUniqueID );
		string[]				GetParameterDefaultValue( string strUniqueID );
		string[]				GetParameterRangeValues( string strUniqueID );		

		int						GetFileAttributeCount();
		string					GetFileAttributeName(int index);
		string					GetFileAttributeValue(int index);
		int						GetGeneralFeaturesCount();
		string					GetGeneralFeatureName(int index);
		string					GetGeneralFeatureValue(int index);

		string					GetNodeID();
		bool					ExistIndex(string index);

		void					AppendCANopenObject(string[] values);
		void					RemoveObject(string strIndex);
		void					RemoveSubObject(string objIndex, string subIndex);
		string					GetSubObjectAttributeValue(string objIndex, string subIndex, string attributeName);

		bool					AppendCANopenSubObject(string[] strValues);

		void					EditCANOpenObject(string index, string subIndex, string newName, string newValue);		
		void					EditCANOpenObjectSubIndex(string index, string subIndex, string newName, string newSubIndex);
		void					SetDescription(string index, string subIndex, string parameter, string description);
		string					GetDescription(string sUniqueID);

        bool					IsIECRelevant( );
		int						GetNetworkVarCount();
		string[]			    GetNetworkVars();
		
		string					GetAttributeValue(string index, string xmlAttrName);
        bool                    SetAttributeValue(string index, string xmlAttrName, string value);		
		/// <summary>
		/// Unlike the EPL counterpart, commissioning here also carries the baud rate, passed as a
		/// string.
		/// </summary>
		void					SetDeviceCommisioning(int nodeID, string nodeName, string sBaudRate, int networkNumber, string sNetworkName, bool isManager);
        bool                    IsModified();

		void					SetSynchronisationObject(string sWindowLength, string sCyclePeriode, string sSyncManager);
		void					RemoveSynchronisationObject(); 		

        string[]				GetSubIndexList(string hexIndex); 
		
		bool 					IsValidEDS();
		
		string[]				GetSuppDummyEntries();

		bool					ExistDynamicChannel(string startIndex);
		ArrayList				GetSortedDynamicChannelIndices();
		string					GetDynChannelAttributeValue( string index, string xmlAttrName );
		string					GetDynChannelStartIndex(string mainIndex);

		ArrayList				GetSupportedBautrate();

		/// <summary>
		/// Transmit and receive PDO lists come back in mixed forms: the transmit communication
		/// indices as a string array, all other lists as ArrayList.
		/// </summary>
		ArrayList  				GetTxPDOMappingIndexList( );
		string[]				GetTxPDOComIndexList( );		
		int						GetMaxTxPDO( );

		int						GetMaxRxPDO( );		
		ArrayList  				GetRxPDOComIndexList( );		
		ArrayList				GetRxPDOMappingIndexList();

		void					SyncDeviceDataWithDcfFile();

		event UpdateView_delegate updateView_event;
	}		
}
