/*
 * Declares the operations a component must offer to load a file by path, answer queries about its
 * variables, tools, bus types and commands, edit its variable list and save it again by path.
 * Results come back as strings, ints or bools, and several queries are paired as an int count plus
 * a getter that takes an int index.
 */
using System;

namespace Jalvolio.OpenPCS.PIVEditor.PIVSerializing
{
    public interface IPIVSerialize
    {
        /// <summary>
        /// Returns nothing, so callers must learn whether loading went well through Validate or
        /// through the message getters below.
        /// </summary>
        void LoadFile(String fName);
        bool Validate();

        String GetOpenPCSByName(int nVar_i);

        String GetVarByName(String strElemName_i, String strAttrName_i, int nVar_i);
        String GetElementByName(String strElemName_i, String strAttrName_i);

        int GetVariablesCount();
        int GetToolCols();

        /// <summary>
        /// The int parameter is passed by value, so an implementation cannot hand a value back to
        /// the caller through it.
        /// </summary>
        String GetToolNames(int nToolVar_o);
        String GetToolDisplaydColsName(int nToolVar_io);
        String GetToolDisplaydColsDisplay(int nToolVar_io);
        String GetToolDisplaydColsRW(int nToolVar_io);
        String GetToolDisplaydColsType(int nToolVar_io);
        String GetToolDisplaydColsCellType(int nToolVar_io);
        String GetNetworkTypeValue();

        void DeleteAllVariables();

        String GetAdressByOpenPCSName(String szName_i);

        String GetParsDLLName();

        bool ExistIECVariableInFile(String szIECName_i);
        String GetBusTypeOfVariable(String szIECName_i);

        int GetSupportedBusCount();

        String GetSupportedBusTypeAt(int countNumber);

        bool ExistVariableByName(string varName);

        void Save(string filename);

        void AddVariable(String sCurLine, String sID);
        void AddToolVariable(String sToolName, String sColumns, String sID);

        /// <summary>
        /// The last string parameter is passed by value as well, so no result reaches the caller
        /// through it.
        /// </summary>
        void AddServerInfo(String sValueMagic_i, String pstrValueOPCServer_i, String pstrValueServer_o);

        bool SupportedDifferenceBusType();

        String GetSupportedBusType();

        int GetColumnWidth(int nCol);
        string GetDataTypAtrBusType(String sCurCtlText);

        void SetBusTypeForNextVariable(String busType);
        String GetBusTypeForVariable(int nVar_i);

        bool IsNetworkBusTypeSupportedFromFile(String busType);

        String GetFirstPossibleIECType(String sBusT, String sTagtype);

        /// <summary>
        /// Pairs with GetErrorMessage, which takes an int index into the reported messages.
        /// </summary>
        int GetMessageCount();
        string GetErrorMessage(int nMessageCount);
        bool IsDatatypeSpecifiedInPivFile(String sBusT, String sTagtype);


        int GetLevel0DataStructs();
        int GetLevel0UserVars();
        String GetLevel0CommandAt(int iIndex);
        string GetLevel0UserVarAt(int iIndex);


        int LoadChildren(String strCommand);           
        String GetCommandAt(int iIndex);
	    String GetAliasName(String sCommand);
	    String GetReadOnlyFor(String strEntry);
	    String GetDatatypeFor(String strEntry);
	    String GetIndexRangeFor(String strEntry, int minmax);
    }
}
