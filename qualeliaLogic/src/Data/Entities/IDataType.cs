/*
 * Contract for managing data type definitions. It offers a data set view with write-back, DataSet
 * list queries narrowed by a condition string, and calls to create, modify and delete types,
 * structure elements and enum values, plus a change event. Most calls address a type by name; the
 * enum element query takes a numeric id instead. Overloads that differ by parameter shape let one
 * operation cover types with only a default, a min and max range, a size or a bounds string.
 */
using System.Data;

using qualelia.qualeliaLogic.Data.Sql;

using qualelia.qualeliaLogic.IEC.DataTypes;

namespace qualelia.qualeliaLogic.Data.Entities
{
	public delegate void DataTypeChangedEventHandler (object sender, DataTypeChangedEventArgs e);
	/// <summary>
	/// Summary description for IDataType.
	/// </summary>
	public interface IDataType
	{
		DataTypeDs DataTypeDs			{	get;	}
		/// <summary>
		/// The data set is passed by value, not by ref as in the other Write...Ds methods of these
		/// interfaces, so a caller sees changes made to the same instance but cannot receive a
		/// replacement instance.
		/// </summary>
		bool WriteDataTypeDs(DataTypeDs dsDataType);

		#region functions for combo boxes etc
		/// <summary>
		/// These list queries return DataSet objects for filling selection controls, each narrowed
		/// by a caller-supplied condition string.
		/// </summary>
		DataSet GetDataTypeGroupList( string sCondition );
		DataSet GetDataTypeNameList( string sCondition );
		DataSet GetDataTypeList( string sCondition );
		DataSet GetDataTypeTree( string sCondition );
		/// <summary>
		/// Unlike the other list queries, this one is also scoped to a single type by its numeric
		/// id.
		/// </summary>
		DataSet GetDataTypeEnumElemList( int iDataTypeId, string sCondition );
		DataSet GetElemVarTypePropList();		
		#endregion

		
		#region public DataType functions		
		int SetDataType( string sNameDataType, string sStructName );

		/// <summary>
		/// Create returns an int while Delete and Modify return bool; Modify takes both the old and
		/// the new name, so a type can be renamed in the same call.
		/// </summary>
		int		CreateDataType			(	DataTypeGroup	eGroupType,
											string		sNameDataType,
											string		sDescription);
		bool	DeleteDataType			(	string		sNameDataType );
		bool	ModifyDataType			(	string		sNameDataTypeOld,
											string		sNameDataTypeNew,
											string		sDescription);

		/// <summary>
		/// Four overloads are chosen by argument shape: default only; min and max plus default; int
		/// size plus default; bounds string plus default. The size and bounds forms differ only in
		/// the third argument's type, so ("T","STRING",80,"''") binds to the size form and
		/// ("T","ARRAY","1..10","0") to the bounds form.
		/// </summary>
		bool ModifyDataTypeParams(	string		sName,
											string		sTypeDerivedName,
											string		sValDflt);
		bool ModifyDataTypeParams(	string		sName,
											string		sTypeDerivedName,
											string		sValMin,
											string		sValMax,
											string		sValDflt);

		bool ModifyDataTypeParams(	string		sName,
											string		sTypeDerivedName,
											int			iValSize,
											string		sValDflt);

		bool ModifyDataTypeParams(	string		sName,
											string		sTypeDerivedName,
											string		sBoundries,
											string		sValDflt);

		/// <summary>
		/// Five overloads follow the ModifyDataTypeParams shapes with a description added; the
		/// two-argument form gives only the structure and element names.
		/// </summary>
		bool CreateStructElem(		string		sStructName,
											string		sElemName);
		bool CreateStructElem(		string		sStructName,
											string		sElemName,
											string		sDescription,
											string		sDataTypeDrvdName,
											string		sValDflt);

		bool CreateStructElem(		string		sStructName,
											string		sElemName,
											string		SDescription,
											string		sDataTypeDrvdName,
											string		sValMin,
											string		sValMax,
											string		sValDflt);

		bool CreateStructElem(		string		sStructName,
											string		sElemName,
											string		sDescription,
											string		sDataTypeDrvdName,
											int			iValSize,
											string		sValDflt);

		bool CreateStructElem(		string		sStructName,
											string		sElemName,
											string		sDescription,
											string		sDataTypeDrvdName,
											string		sBoundries,
											string		sValDflt);

		bool DeleteStructElem(		string		sStructName,
											string		sName);

		/// <summary>
		/// Unlike CreateStructElem, these four overloads take no description, and each finds the
		/// element by structure name plus element name.
		/// </summary>
		bool ModifyStructElem(		string		sStructName,
											string		sName,
											string		sTypeDerivedName,
											string		sValDflt);
		bool ModifyStructElem(		string		sStructName,
											string		sName,
											string		sTypeDerivedName,
											string		sValMin,
											string		sValMax,
											string		sValDflt);
		bool ModifyStructElem(		string		sStructName,
											string		sName,
											string		sTypeDerivedName,
											int			iValSize,
											string		sValDflt);
		
		bool ModifyStructElem(		string		sStructName,
											string		sName,
											string		sTypeDerivedName,
											string		sBoundries,
											string		sValDflt);

		/// <summary>
		/// Enum values are addressed by the type name and the value name; ModifyEnumValue renames a
		/// value from the old text to the new.
		/// </summary>
		bool AddEnumValue(			string		sName,
											string		sValueName);

		bool DeleteEnumValue(		string		sName,
											string		sValueName);
		
		bool ModifyEnumValue(		string		sName,
											string		sValueNameOld,
											string		sValueNameNew);
		#endregion
		
		event DataTypeChangedEventHandler DataTypeChanged;
	}
}
