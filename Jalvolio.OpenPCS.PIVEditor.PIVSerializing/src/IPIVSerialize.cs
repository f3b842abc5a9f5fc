/*
 * Declares the contract the editor uses on a PIV XML file: load it, query variables, tool columns,
 * bus types and server info, edit variables, save, then read duplicate-name messages. A separate
 * group walks a PPMAC command tree level by level.
 */
namespace Jalvolio.OpenPCS.PIVEditor.PIVSerializing
{
	public interface IPIVSerialize
	{
        void LoadFile(string filename);

        bool Validate();

        string GetOpenPCSByName(int nVar_i);
        string GetVarByName(string strElemName_i, string strAttrName_i, int nVar_i);
		string GetBusTypeForVariable(int nVar_i);
		string GetElementByName(string strElemName_i, string strAttrName_i);
        int GetVariablesCount();
        string GetNetworkTypeValue();
        string GetAdressByOpenPCSName(string szName_i);
        string GetParsDLLName();
        bool ExistIECVariableInFile( string szIECName_i );
        string GetBusTypeOfVariable( string szIECName_i );
		int GetToolCols();
		string GetToolDisplaydColsName(int nToolVar_io);
		string GetToolDisplaydColsDisplay(int nToolVar_io);
		string GetToolDisplaydColsRW(int nToolVar_io);
		string GetToolDisplaydColsType(int nToolVar_io);
		string GetToolDisplaydColsCellType(int nToolVar_io);
		bool SupportedDifferenceBusType();
		string GetSupportedBusType();
		int GetSupportedBusCount();
		string GetSupportedBusTypeAt(int countNumber);
		int GetColumnWidth(int nCol);
		string GetDataTypAtrBusType(string sCurSelectedBus);
		
		bool ExistVariableByName(string varName);

		string GetToolNames(int nToolVar_o);

		bool IsNetworkBusTypeSupportedFromFile(string busType);
		string GetFirstPossibleIECType(string busType, string sTagtype);
		bool IsDatatypeSpecifiedInPivFile(string busType, string sTagtype);

        void Save(string sFilename_i);

		int GetMessageCount();
		string GetErrorMessage(int nMessageCount);
		
		/// <summary>
		/// In PIVSerialize, sCurLine is split on '|' into name, type, read/write and comment, and
		/// sColumns into name and type. The bus element used comes from SetBusTypeForNextVariable
		/// when the file lists supported buses.
		/// </summary>
		void AddVariable(string sCurLine, string sID);
		void AddToolVariable(string sToolName, string sColumns, string sID);
		void DeleteAllVariables();
		void AddServerInfo(string sValueMagic_i, string sValueOPCServer_i, string pstrValueServer_o);
		void SetBusTypeForNextVariable(string busType);
		
		/// <summary>
		/// In PIVSerialize these calls keep state between calls. GetLevel0DataStructs or
		/// GetLevel0UserVars must run before the matching ...At getter, and LoadChildren moves the
		/// current level that GetCommandAt reads.
		/// </summary>
		int GetLevel0DataStructs();
		int GetLevel0UserVars();
		int LoadChildren(string strCommand);
		string GetLevel0CommandAt(int iIndex);
		string GetLevel0UserVarAt(int iIndex);
		string GetCommandAt(int iIndex);
		
		string GetAliasName(string sCommand);
		string GetDatatypeFor(string strEntry);
		string GetReadOnlyFor(string strEntry);
		string GetIndexRangeFor(string strEntry, int minmax);		
	}
}
