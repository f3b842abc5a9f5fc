using System;
using System.Globalization;

namespace Jalvolio.PowerMap
{
	/// <summary>
	/// Conversions and CANopen rules shared by the device model, the network model and the tree.
	/// </summary>
	public static class Defines
	{
		#region Enumerations

		/// <summary>
		/// Why a network is saved. The older names used by the tree map onto the same values;
		/// changeSlave and changeName are a plain save.
		/// </summary>
		public enum eSaveReason
		{
			atAddNode,
			atCloseProject,
			atSaveAll,
			atSaveAsProject,
			atDeleteNode,
			atChangeProjectProps,
			saveAll = atSaveAll,
			addNode = atAddNode,
			deleteNode = atDeleteNode,
			changeSlave = atChangeProjectProps,
			changeName = atChangeProjectProps
		}

		#endregion

		/// <summary>CANopen data type codes (CiA 301) with their IEC 61131 names.</summary>
		private static readonly string[,] dataTypes = new string[,] {
			{"1","BOOL"}, {"2","SINT"}, {"3","INT"}, {"4","DINT"}, {"5","USINT"}, {"6","UINT"},
			{"7","UDINT"}, {"8","REAL"}, {"9","STRING"}, {"10","BITSTRING"}, {"11","WSTRING"},
			{"17","LREAL"}, {"21","LINT"}, {"27","ULINT"} };

		#region Number conversion

		/// <summary>
		/// "0x..." is read as hex, anything else as decimal; bare digits that are not decimal
		/// (e.g. a mapping entry "6000011A" split off its prefix) are read as hex. "" gives 0.
		/// </summary>
		public static long ConvertToDecimal(string value)
		{
			string s = (value == null) ? "" : value.Trim();
			if (s.Length == 0)
				return 0;
			if (s.StartsWith("0x") || s.StartsWith("0X"))
				return Convert.ToInt64(s.Substring(2), 16);
			long result;
			if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
				return result;
			return Convert.ToInt64(s, 16);
		}

		/// <summary>Upper-case hex digits without "0x", e.g. 26 gives "1A".</summary>
		public static string ConvertToHexadecimalString(long value)
		{
			return value.ToString("X");
		}

		/// <summary>
		/// Evaluates a value such as "$NODEID+0x180" for a node; terms are added up.
		/// </summary>
		public static long EvaluateFormula(string formula, int nodeId)
		{
			long result = 0;
			foreach (string term in formula.ToUpper().Replace("$", "").Split('+'))
			{
				if (term.Trim() == "NODEID")
					result += nodeId;
				else
					result += ConvertToDecimal(term);
			}
			return result;
		}

		#endregion

		#region Access and data types

		/// <summary>
		/// Parameter access (XML profile) to object access (EDS/DCF): read gives ro, write wo,
		/// readWrite rw, noAccess const; unknown values pass through.
		/// </summary>
		public static string ConvertParamAccess2ObjectAccessType(string access)
		{
			switch (access.ToLower())
			{
				case "read":
					return "ro";
				case "write":
					return "wo";
				case "readwrite":
					return "rw";
				case "readwriteinput":
					return "rww";
				case "readwriteoutput":
					return "rwr";
				case "noaccess":
					return "const";
				default:
					return access;
			}
		}

		/// <summary>CANopen data type ("0x0007" or "7") to its IEC name ("UDINT").</summary>
		public static string ConvertCANopenDataTypeToIECStringType(string canOpenType)
		{
			string code = ConvertToDecimal(canOpenType).ToString();
			for (int i = 0; i < dataTypes.GetLength(0); i++)
			{
				if (dataTypes[i, 0] == code)
					return dataTypes[i, 1];
			}
			return "BYTE";
		}

		/// <summary>IEC name ("UDINT") to the CANopen data type as written in a DCF ("0x0007").</summary>
		public static string ConvertIECStringTypeToCANopenDataType(string iecType)
		{
			for (int i = 0; i < dataTypes.GetLength(0); i++)
			{
				if (dataTypes[i, 1] == iecType.ToUpper())
					return "0x" + Convert.ToInt64(dataTypes[i, 0]).ToString("X4");
			}
			return "0x0005";
		}

		/// <summary>A data type code of a variable as the IEC type name shown to the user.</summary>
		public static string ConvertDataTypeToReadable(string dataType)
		{
			return ConvertCANopenDataTypeToIECStringType(dataType);
		}

		#endregion

		#region COB-IDs and PDO indices

		/// <summary>
		/// Bit 31 set marks a PDO as not valid; a value that is no number yet (e.g. a
		/// "$NODEID+0x180" formula) is no COB-ID in use either.
		/// </summary>
		public static bool IsCOBIdActive(string cobId)
		{
			try
			{
				return ConvertToDecimal(cobId) < 0x80000000L;
			}
			catch (FormatException)
			{
				return false;
			}
		}

		/// <summary>
		/// The CAN identifiers CiA 301 restricts: NMT, 0x001-0x07F, 0x101-0x180, the SDO ranges
		/// 0x581-0x5FF and 0x601-0x67F, 0x6E0-0x6FF, NMT error control 0x701-0x77F and 0x780-0x7FF.
		/// </summary>
		public static bool IsCOBIdReserved(string cobId)
		{
			long id = ConvertToDecimal(cobId) & 0x7FF;
			return id <= 0x07F || (id >= 0x101 && id <= 0x180) || (id >= 0x581 && id <= 0x5FF)
				|| (id >= 0x601 && id <= 0x67F) || id >= 0x6E0 && id <= 0x6FF || id >= 0x701;
		}

		/// <summary>Communication parameter index to its mapping index: 1400 gives 1600, 1800 gives 1A00.</summary>
		public static string CalculateMappIndexFromCommIndex(string commIndex)
		{
			return ShiftIndex(commIndex, 0x200);
		}

		/// <summary>Mapping index to its communication parameter index: 1A00 gives 1800.</summary>
		public static string CalculateCommIndexFromMappIndex(string mappIndex)
		{
			return ShiftIndex(mappIndex, -0x200);
		}

		/// <summary>Splits "1800sub1" into the index "1800" and the subindex "1".</summary>
		public static void GetSubIndexFromODIndex(string odIndex, ref string index, ref string subIndex)
		{
			int pos = odIndex.IndexOf("sub");
			index = (pos < 0) ? odIndex : odIndex.Substring(0, pos);
			subIndex = (pos < 0) ? "" : odIndex.Substring(pos + 3);
		}

		private static string ShiftIndex(string index, int offset)
		{
			bool prefix = index.StartsWith("0x");
			string hex = prefix ? index.Substring(2) : index;
			return (prefix ? "0x" : "") + (Convert.ToInt64(hex, 16) + offset).ToString("X4");
		}

		#endregion
	}
}
