/*
 * Wraps an XmlDocument loaded from a PIV file and answers queries on it with XPath; LoadFile binds
 * the 'piv' prefix to the file's namespace and must run before any other member. Most getters
 * catch their own exceptions and return an empty string, zero or false, and list results are
 * joined with '#' or '|'. Edits add or overwrite Variable elements under Info_Variables, naming
 * the bus element from SetBusTypeForNextVariable when a BusSupport list exists. Save writes the
 * document and then scans for duplicate names. A separate PPMAC group browses unprefixed POWERPMAC
 * elements, keeping the current level and a user-variable flag in fields between calls.
 */
using System;
using System.Collections;
using System.Xml;
using System.Diagnostics;

namespace Jalvolio.OpenPCS.PIVEditor.PIVSerializing
{
    public class PIVSerialize : IPIVSerialize
	{

		#region Const variables
		
		#region namespace and others
		/// <summary>
		/// Namespace URI bound to the 'piv' prefix. The XPath queries and the elements created in
		/// AddVariable and AddToolVariable all use it, so elements in another namespace match
		/// nothing.
		/// </summary>
		private readonly string XML_NAMESPACE  = "http://www.plcopen.org/xml/Modale.xsd";
		private readonly string XML_WHOLE_INFO = "The_Whole_Info";
		private readonly string XML_INFO_VARIABLES = "Info_Variables";
		private readonly string XML_OPC = "OPC";
		private readonly string XML_TOOL_TYPE = "Type";
		/// <summary>
		/// Attribute name reused across element kinds: NewTool variable names, Bus and BusSupport
		/// entry names and IECType names are all read through it.
		/// </summary>
		private readonly string XML_TOOL_NAME = "Name";
		private readonly string XML_VARIABLE_NAME    = "OPC_Name";
		private readonly string XML_VARIABLE_TYPE    = "OPC_Type";
		private readonly string XML_VARIABLE_RW      = "OPC_RW";
		private readonly string XML_VARIABLE_COMMENT = "OPC_Comment";
		private readonly string NEWTOOLS_COLUMN_T = "Column";
		private readonly string XML_VARIABLES        = "Variable";
		private readonly string XML_NETWORK_TYPE     =  "networkType";
		private readonly string XML_PARS_DLL         =  "parserFileName";
		private readonly string XML_NEWTOOLS_NAME   =  "name";
		private readonly string XML_NEWTOOLS_WRITE  =  "Write";
		private readonly string XML_NEWTOOLS_DISPLAY =  "Display";
		private readonly string XML_NEWTOOLS_TYPES  = "Types";
		private readonly string XML_ID              = "id";
		private readonly string XML_TOOL            = "Tool";
		private readonly string XML_NEW_TOOL        = "NewTool";
		/// <summary>
		/// Tool attribute value that marks the NewTool entry holding the IEC-side name; the lookups
		/// by IEC name filter on it.
		/// </summary>
		private readonly string XML_OPENPCS      = "OpenPCS";
		private readonly string XML_INFO_SERVER  = "Info_Server";
		private readonly string XML_NAME_OPCSERVER = "Name_OPCServer";
		private readonly string XML_NAME_SERVER = "Name_Server";
		private readonly string XML_INFO_MAGIC = "Magic";
		private readonly string XML_NAME_MAGIC = "Name_Magic";
		private readonly string XML_INFO_OPCSERVER = "OPC_Server";
		private readonly string XML_INFO_SERVERTYP = "Server";
		private readonly string SUPPORTED_BUS_TYPE = "BusSupport";
		private readonly string XML_BUS   = "Bus";
		private readonly string XML_NEWTOOLS_CELLTYPE = "CellType";
		private readonly string XML_DATA_TYPES = "Datatypes";
		private readonly string XML_ID_REF = "ID_ref";
		private readonly string XML_IEC_TYPE = "IECType";
		
		#endregion namespace and others
		#region PPMAC
		
		/// <summary>
		/// The PPMAC names are queried without the 'piv' prefix or the namespace manager, so these
		/// elements must be in no namespace to match.
		/// </summary>
		private readonly string XML_PPMAC_POWERPMAC    = "POWERPMAC";
		private readonly string XML_PPMAC_DATASTRUCTURES = "DataStructures";
		private readonly string XML_PPMAC_USERVARIABLE = "Uservariable";
		private readonly string XML_PPMAC_LEVEL0 = "Level0";
		private readonly string XML_PPMAC_COMMAND = "Command";
		private readonly string XML_PPMAC_NAME = "name";
		private readonly string XML_PPMAC_DATATYPE = "datatype";
		private readonly string XML_PPMAC_MIN = "min";
		private readonly string XML_PPMAC_MAX = "max";
		private readonly string XML_PPMAC_ALIAS = "Alias";
		private readonly string XML_PPMAC_READONLY = "ReadOnly";
		#endregion PPMAC
		#endregion Const variables

		#region Member variables
		
		/// <summary>
		/// Path from the last LoadFile call; Validate reopens the file from it.
		/// </summary>
		private string filename = "";
		/// <summary>
		/// Element name for the bus-specific child of the next Variable. AddVariable and
		/// AddToolVariable use it instead of OPC only when SupportedDifferenceBusType is true, so
		/// it must be set before both calls for the same variable.
		/// </summary>
		private string busTypeForNextVariable = "";
		private XmlDocument pivXmlDoc;
		private XmlNamespaceManager nsManager;
		/// <summary>
		/// Level0 lists cached by GetLevel0DataStructs and GetLevel0UserVars. The ...At getters
		/// read them without a null check, so the loading call must come first.
		/// </summary>
		private XmlNodeList m_ppmacLevel0Nodes = null;
		private XmlNodeList m_ppmacLevel0NodesUserVar = null;
		/// <summary>
		/// Node list of the PPMAC level being browsed. It starts at the data-structure Level0 list
		/// and is replaced by a child list on each successful LoadChildren.
		/// </summary>
		private XmlNodeList m_currLevelNodes = null;
		/// <summary>
		/// Set by GetLevel0UserVars and cleared by LoadChildren. While set, the datatype, read-only
		/// and range lookups fall back to the user-variable list.
		/// </summary>
		private bool m_UserVarsSelected = false;
		/// <summary>
		/// Duplicate-name messages filled by AnalyseMultiDeclaredVar; only Save clears it.
		/// </summary>
		ArrayList errorMessageList = new ArrayList();
		
		#endregion Member variables
		
		public PIVSerialize()
		{
		}

        public void LoadFile(string fName)
		{
			filename = fName;
			// Any exception from loading is caught and dropped here, so this call never reports a
			// bad file. pivXmlDoc has already been replaced by a new document when Load fails.
			try
			{
				pivXmlDoc = new XmlDocument();
				// With the resolver set to null, no external resources are resolved while loading.
				pivXmlDoc.XmlResolver = null;
				pivXmlDoc.Load(filename);
				nsManager = new XmlNamespaceManager(pivXmlDoc.NameTable);
				nsManager.AddNamespace("piv", XML_NAMESPACE);
			}
			catch{}
		}
		
		public bool Validate()
		{
			XmlTextReader txtReader = new XmlTextReader(filename);
			XmlValidatingReader validatingReader = new XmlValidatingReader(txtReader);
			
			validatingReader.Close();
			
			return true;
		}
		
		/// <summary>
		/// Reads only the first NewTool inside the Variable whose id equals nVar_i, whatever its
		/// Tool attribute, and returns "name|type|". For example, Name="Speed" and Type="INT" give
		/// "Speed|INT|". Both attributes empty, no match, or a missing attribute all give "".
		/// </summary>
		public string GetOpenPCSByName(int nVar_i)
		{
			string strGetOpenPCSByName;
			string strXPath =  "//piv:" +XML_VARIABLES +"[@" +XML_ID +"='" +nVar_i.ToString() +"']//piv:" +XML_NEW_TOOL;
			try
			{
				XmlNodeList retnodes = pivXmlDoc.SelectNodes(strXPath, nsManager);
				for (int i =0; i < retnodes.Count; i++)
				{
					string tool_type = retnodes[i].Attributes[XML_TOOL_TYPE].Value;
					string tool_name = retnodes[i].Attributes[XML_TOOL_NAME].Value;
					if("" == tool_name && "" == tool_type)
					{
						strGetOpenPCSByName = "";
					}
					else
					{
						strGetOpenPCSByName = tool_name + "|" + tool_type + "|";
					}
					return strGetOpenPCSByName;
				}
			}
			catch
			{
				strGetOpenPCSByName = "";
				return strGetOpenPCSByName;
			}
			
			return "";
		}
		
		/// <summary>
		/// nVar_i is a 1-based position among all elements named strElemName_i in document order,
		/// not an id: nVar_i = 1 reads retnodes[0]. The four OPC_ attributes come from that
		/// element's first child and are joined as "name|type|rw|comment|". An out-of-range
		/// position or a missing attribute returns "".
		/// </summary>
		public string GetVarByName(string strElemName_i, string strAttrName_i, int nVar_i)
		{
			string strGetVarByName = "";
			string strXPath = "//piv:" +strElemName_i;
			
			try
			{
				XmlNodeList retnodes = pivXmlDoc.SelectNodes(strXPath, nsManager);
				XmlNode node = retnodes[nVar_i - 1];
				string varName = node.ChildNodes[0].Attributes[XML_VARIABLE_NAME].Value;
				string varType = node.ChildNodes[0].Attributes[XML_VARIABLE_TYPE].Value;
				string varRW   = node.ChildNodes[0].Attributes[XML_VARIABLE_RW].Value;
				string varComment = node.ChildNodes[0].Attributes[XML_VARIABLE_COMMENT].Value;
				strGetVarByName = varName + "|" +varType + "|" + varRW + "|" +varComment + "|"; 
				return strGetVarByName;
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Returns the element name of the first child of the Variable with this id, which
		/// AddVariable makes either OPC or the bus type. It returns "" when no such Variable
		/// exists.
		/// </summary>
		public string GetBusTypeForVariable(int nVar_i)
		{
			string strXPath =  "//piv:" +XML_VARIABLES +"[@" +XML_ID +"='" +nVar_i.ToString() +"']";
			try
			{
				XmlNode node = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
				return node.ChildNodes[0].Name;
			}
			catch
			{
				return "";
			}
		}
		
		/// <summary>
		/// Returns the attribute only when exactly one element has that name; zero or several
		/// matches give "". There is no catch here, so a missing attribute on the single match
		/// throws to the caller.
		/// </summary>
		public string GetElementByName(string strElemName_i, string strAttrName_i)
		{
			string strXPath = "//piv:" +strElemName_i;
			XmlNodeList retnodes = pivXmlDoc.SelectNodes(strXPath, nsManager);
			if( 1 == retnodes.Count)
			{
				return retnodes[0].Attributes[strAttrName_i].Value;
			}
			return "";
		}
		
		/// <summary>
		/// Counts every Variable element in the document. When GetVarByName is called with
		/// "Variable", its 1-based position runs from 1 up to this count.
		/// </summary>
		public int GetVariablesCount()
		{
			string strXPath =  "//piv:" +XML_VARIABLES;
			XmlNodeList results = pivXmlDoc.SelectNodes(strXPath, nsManager);
			
			return results.Count;
		}
		
		/// <summary>
		/// This getter and the GetToolDisplaydCols getters address Column elements by 0-based
		/// position in document order. GetColumnWidth looks them up by their id attribute.
		/// </summary>
		public int GetToolCols()
		{
			string strXPath = "//piv:" +NEWTOOLS_COLUMN_T;
			try
			{
				XmlNodeList results = pivXmlDoc.SelectNodes(strXPath, nsManager);
				return results.Count;
			}
			catch
			{
				return 0;
			}
		}
		
		public string GetToolDisplaydColsName(int nToolVar_io)
		{
			string strXPath = "//piv:" +NEWTOOLS_COLUMN_T;
			try
			{
				XmlNodeList results = pivXmlDoc.SelectNodes(strXPath, nsManager);
				XmlNode result = results[nToolVar_io];
				return result.Attributes[XML_NEWTOOLS_NAME].Value;
			}
			catch
			{
				return "";
			}
		}

		public string GetToolDisplaydColsDisplay(int nToolVar_io)
		{
			string strXPath = "//piv:" +NEWTOOLS_COLUMN_T;
			try
			{
				XmlNodeList results = pivXmlDoc.SelectNodes(strXPath, nsManager);
				XmlNode result = results[nToolVar_io];
				return result.Attributes[XML_NEWTOOLS_DISPLAY].Value;
			}
			catch
			{
				return "";
			}
		}
		
		public string GetToolDisplaydColsRW(int nToolVar_io)
		{
			string strXPath = "//piv:" +NEWTOOLS_COLUMN_T;
			try
			{
				XmlNodeList results = pivXmlDoc.SelectNodes(strXPath, nsManager);
				XmlNode result = results[nToolVar_io];
				return result.Attributes[XML_NEWTOOLS_WRITE].Value;
			}
			catch
			{
				return "";
			}
		}
		
		public string GetToolDisplaydColsType(int nToolVar_io)
		{
			string strXPath = "//piv:" +NEWTOOLS_COLUMN_T;
			try
			{
				XmlNodeList results = pivXmlDoc.SelectNodes(strXPath, nsManager);
				XmlNode result = results[nToolVar_io];
				string getstring = result.Attributes[XML_NEWTOOLS_TYPES].Value;
				if(getstring.Equals(""))
				{
					return "";
				}
				// Without a BusSupport list the Types attribute is returned as stored. With one,
				// "Selected_Bus_Name" expands to the Type attributes of the children of the Bus
				// named OPC. Any other value is taken as an element name, and the Name attributes
				// of its matches are listed. Either list is joined with '#', e.g. "INT#BOOL".
				if(this.SupportedDifferenceBusType())
				{
					if(getstring.Equals("Selected_Bus_Name"))
					{
						string strXPathBus =  "//piv:" +XML_BUS +"[@Name='OPC']/*";
						XmlNodeList resultBus = pivXmlDoc.SelectNodes(strXPathBus, nsManager);
						getstring = "";
						foreach (XmlNode result1 in resultBus)
						{
							getstring = getstring + result1.Attributes[XML_TOOL_TYPE].Value + "#";
						}
					}
					else
					{
						strXPath = "//piv:" +getstring;
						XmlNodeList retnodes = pivXmlDoc.SelectNodes(strXPath, nsManager);
						getstring = "";
						foreach (XmlNode result1 in retnodes)
						{
							getstring = getstring + result1.Attributes[XML_TOOL_NAME].Value + "#";
						}
					}
					// Drops the trailing '#'. If nothing matched, the string is empty, Remove
					// throws, and the catch returns "".
					return getstring.Remove(getstring.Length-1, 1);
				}				
				return getstring;
			}
			catch
			{
				return "";
			}
		}
		
		public string GetToolDisplaydColsCellType(int nToolVar_io)
		{
			string strXPath = "//piv:" +NEWTOOLS_COLUMN_T;
			try
			{
				XmlNodeList results = pivXmlDoc.SelectNodes(strXPath, nsManager);
				XmlNode result = results[nToolVar_io];
				return result.Attributes[XML_NEWTOOLS_CELLTYPE].Value;
			}
			catch
			{
				return "";
			}
		}
		
		public string GetNetworkTypeValue()
		{
			try
			{
				string strXPath =  "//piv:" +XML_WHOLE_INFO;
				XmlNode node = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
				
				return node.Attributes[XML_NETWORK_TYPE].Value;
			}
			catch{}
			
			return "";
		}
		
		/// <summary>
		/// Matches the Name of OpenPCS-tagged NewTool entries case-insensitively and returns
		/// OPC_Name from the parent, the bus element that AddToolVariable appends tools to. An
		/// exception yields the fixed error text instead of "".
		/// </summary>
		public string GetAdressByOpenPCSName(string szName_i)
		{
			string strXPath =  "//piv:" +XML_NEW_TOOL +"[@" +XML_TOOL+"='" +XML_OPENPCS + "']";
			XmlNodeList results;
			try
			{
				results = pivXmlDoc.SelectNodes(strXPath, nsManager);
				foreach (XmlNode result in results )
				{
					string varName = result.Attributes[XML_TOOL_NAME].Value;
					if( varName.ToUpper() == szName_i.ToUpper() )
					{
						return result.ParentNode.Attributes[XML_VARIABLE_NAME].Value;
					}
				}
			}
			catch
			{
				return "Error: Could not found element";
			}
			return "";
		}
		
		public string GetParsDLLName()
		{
			try
			{
				string strXPath =  "//piv:" +XML_WHOLE_INFO;
				XmlNode node = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
				return node.Attributes[XML_PARS_DLL].Value;
			}
			catch{}
			return "";
		}
		
		/// <summary>
		/// Uses the same case-insensitive OpenPCS filter as GetAdressByOpenPCSName but reports only
		/// whether a match exists. ExistVariableByName instead checks NewTool entries of every
		/// tool.
		/// </summary>
		public bool ExistIECVariableInFile( string szIECName_i )
		{
			string strXPath =  "//piv:" +XML_NEW_TOOL +"[@" +XML_TOOL+"='" +XML_OPENPCS + "']";
			XmlNodeList results;
			try
			{
				results = pivXmlDoc.SelectNodes(strXPath, nsManager);
				foreach (XmlNode result in results )
				{
					string varName = result.Attributes[XML_TOOL_NAME].Value;
					if( varName.ToUpper() == szIECName_i.ToUpper() )
					{
						return true;
					}
				}
			}
			catch
			{
				return false;
			}
			return false;
		}
		
		/// <summary>
		/// Returns the parent element's name: OPC or the bus-type element that the matching tool
		/// entry sits under.
		/// </summary>
		public string GetBusTypeOfVariable( string szIECName_i )
		{
			string strXPath =  "//piv:" +XML_NEW_TOOL +"[@" +XML_TOOL+"='" +XML_OPENPCS + "']";
			XmlNodeList results;
			string strGetBusTypeOfVariable;
			try
			{
				results = pivXmlDoc.SelectNodes(strXPath, nsManager);
				foreach (XmlNode result in results )
				{
					string varName = result.Attributes[XML_TOOL_NAME].Value;
					if( varName.ToUpper() == szIECName_i.ToUpper() )
					{
						XmlNode parentNode = result.ParentNode;
						strGetBusTypeOfVariable = parentNode.Name;
						return strGetBusTypeOfVariable;
					}
				}
			}
			catch
			{
				strGetBusTypeOfVariable = "";
				return strGetBusTypeOfVariable;
			}
			return "";
		}
		
		public string GetToolNames(int nToolVar_o)
		{
			string strXPath =  "//piv:" +NEWTOOLS_COLUMN_T;
			try
			{
				XmlNodeList results = pivXmlDoc.SelectNodes(strXPath, nsManager);
				XmlNode result = results[nToolVar_o];
				return result.Attributes[XML_NEWTOOLS_NAME].Value; 
			}
			catch
			{
				return "";
			}
		}
		
		/// <summary>
		/// True only when a BusSupport element exists and has children; a missing element throws
		/// inside and gives false. AddVariable, AddToolVariable and GetToolDisplaydColsType switch
		/// from fixed OPC handling to per-bus handling on this result.
		/// </summary>
		public bool SupportedDifferenceBusType()
		{
			try
			{
				string strXPath =  "//piv:" +SUPPORTED_BUS_TYPE;
				XmlNode result = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
				return result.HasChildNodes;
			}
			catch
			{
				return false;
			}
		}
		
		/// <summary>
		/// Joins each BusSupport child's Name with '#', so children named A and B give "A#B". An
		/// empty or missing list makes the loop or Remove throw, and "" is returned.
		/// </summary>
		public string GetSupportedBusType()
		{
			string ssGetSupportedBusType;
			try
			{
				string strXPath =  "//piv:" +SUPPORTED_BUS_TYPE;
				string busTypes = "";
				XmlNode result = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
				foreach (XmlNode childNode in result.ChildNodes)
				{
					busTypes = busTypes + childNode.Attributes[XML_TOOL_NAME].Value + "#";
				}
				ssGetSupportedBusType = busTypes.Remove(busTypes.Length-1, 1);
			}
			catch
			{
				ssGetSupportedBusType = "";
			}
			return ssGetSupportedBusType;
		}
		
		public int GetSupportedBusCount()
		{
			try
			{
				string strXPath =  "//piv:" +SUPPORTED_BUS_TYPE;
				XmlNode result = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
				return result.ChildNodes.Count;
			}
			catch
			{
				return 0;
			}
		}
		
		/// <summary>
		/// countNumber is a 0-based index into BusSupport's children, from 0 to
		/// GetSupportedBusCount()-1; an out-of-range index returns "".
		/// </summary>
		public string GetSupportedBusTypeAt(int countNumber)
		{
			try
			{
				string strXPath =  "//piv:" +SUPPORTED_BUS_TYPE;
				XmlNode result = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
				return result.ChildNodes[countNumber].Attributes[XML_TOOL_NAME].Value;
			}
			catch
			{
				return "";
			}
		}
		
		/// <summary>
		/// Looks the Column up by its id attribute, not by position. The width is parsed with
		/// Convert.ToInt16, so a missing attribute, non-numeric text or a value outside
		/// -32768..32767 leaves the result at 0.
		/// </summary>
		public int GetColumnWidth(int nCol)
		{
			int nRetval = 0;
			try
			{
				string strXPath = "//piv:" + NEWTOOLS_COLUMN_T +"[@id='"+nCol.ToString()+ "']";
				XmlNode node = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
				nRetval = Convert.ToInt16(node.Attributes["width"].Value);
				return nRetval;
			}
			catch{}
			return nRetval;
		}
		
		/// <summary>
		/// Returns the Type attribute of each child of the Bus named sCurSelectedBus, joined with
		/// '#'. With no match, Remove throws and the catch returns the still-empty retVal.
		/// </summary>
		public string GetDataTypAtrBusType(string sCurSelectedBus)
		{
			string retVal = "";
			try
			{
				string strXPath =  "//piv:" +XML_BUS +"[@Name='" +sCurSelectedBus +"']/*";
				XmlNodeList retnodes = pivXmlDoc.SelectNodes(strXPath, nsManager);
				foreach (XmlNode node in retnodes)
				{
					retVal = retVal + node.Attributes[XML_TOOL_TYPE].Value + "#";
				}
				return retVal.Remove(retVal.Length-1, 1);;
			}
			catch
			{
				return retVal;
			}
		}
		
		public bool IsNetworkBusTypeSupportedFromFile(string busType)
		{
			string strXPathBus;
			XmlNode networkResult;
			try
			{
				strXPathBus = "//piv:" +this.XML_BUS + "[@" + this.XML_TOOL_NAME + "='" + busType + "']";
				networkResult = pivXmlDoc.SelectSingleNode(strXPathBus, nsManager);				
				if(networkResult != null)
				{
					return true;
				}
				else
				{
					return false;
				}
			}			
			catch
			{
			}
			return false;
		}
		
		/// <summary>
		/// Two-step lookup: the first child of the Datatypes entry with Type sTagtype under the
		/// named Bus supplies an ID_ref. The IECType whose id equals that ID_ref supplies the
		/// returned Name. Only the first candidate is used, and a failure at any step ends in the
		/// catch and returns "".
		/// </summary>
		public string GetFirstPossibleIECType(string busType, string sTagtype)
		{
			string strXPath;
			XmlNodeList results;
			XmlAttribute att;
					
			string ID_ref;
			XmlNode IEC_Result;
			string IECTyp;
			try
			{
				strXPath =  "//piv:" +this.XML_BUS +"[@" + this.XML_TOOL_NAME + "='" + busType + "']" + "//piv:" + this.XML_DATA_TYPES + "[@" + this.XML_TOOL_TYPE + "='" + sTagtype + "']/*";
				results = pivXmlDoc.SelectNodes(strXPath, nsManager); 						
				if(results != null)
				{
					att = results[0].Attributes[XML_ID_REF];
					ID_ref = att.Value;
					strXPath = "//piv:" +this.XML_IEC_TYPE + "[@" + this.XML_ID + "='" + ID_ref + "']";
					IEC_Result = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
					IECTyp = IEC_Result.Attributes[this.XML_TOOL_NAME].Value;
					return IECTyp;
				}
			}
			catch
			{
				
			}
			return "";
		}	
		
		/// <summary>
		/// Follows the same Bus, Datatypes, ID_ref, IECType chain as GetFirstPossibleIECType but
		/// only reports whether the referenced IECType exists; a failure at any step gives false.
		/// </summary>
		public bool IsDatatypeSpecifiedInPivFile( string busType, string sTagtype )
		{
			string strXPath;
			XmlNodeList results;
			XmlAttribute att;
					
			string ID_ref;
			XmlNode IEC_Result;

			try
			{
				strXPath =  "//piv:" +this.XML_BUS +"[@" + this.XML_TOOL_NAME + "='" + busType + "']" + "//piv:" + this.XML_DATA_TYPES + "[@" + this.XML_TOOL_TYPE + "='" + sTagtype + "']/*";
				results = pivXmlDoc.SelectNodes(strXPath, nsManager); 						
				if(results != null)
				{
					att = results[0].Attributes[XML_ID_REF];
					ID_ref = att.Value;
					strXPath = "//piv:" +this.XML_IEC_TYPE + "[@" + this.XML_ID + "='" + ID_ref + "']";
					IEC_Result = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
					if( IEC_Result != null )
					{
						return true;
					}
				}
			}
			catch{}
			return false;
		}
		/// <summary>
		/// Matches NewTool Names of every tool case-insensitively. Unlike the other lookups it has
		/// no catch, so a NewTool without a Name attribute throws to the caller.
		/// </summary>
		public bool ExistVariableByName(string varName)
		{
			string strXPath =  "//piv:" +XML_NEW_TOOL;
			XmlNodeList results = pivXmlDoc.SelectNodes(strXPath, nsManager);
			foreach (XmlNode result in results )
			{
				string tool_name = result.Attributes[XML_TOOL_NAME].Value;
				if( tool_name.ToUpper().Equals(varName.ToUpper()) )
				{
					return true;
				}
			}
			return false;
		}
		
		public void Save(string sFilename_i)
		{
			// The save runs before the duplicate check, so duplicates are reported but never
			// stop writing the file; a failed write throws to the caller.
			errorMessageList.Clear();
			pivXmlDoc.Save(sFilename_i);
			try
			{
				AnalyseMultiDeclaredVar();
			}
			catch{}
		}

		/// <summary>
		/// Reruns the duplicate scan without clearing, so messages from earlier scans stay until
		/// the next Save. The Contains check in the scan keeps repeats out.
		/// </summary>
		public int GetMessageCount()
		{
			AnalyseMultiDeclaredVar();
			return errorMessageList.Count;
		}

		/// <summary>
		/// The index is 0-based and below GetMessageCount(). Each message gets a trailing newline,
		/// and an out-of-range index throws from the ArrayList.
		/// </summary>
		public string GetErrorMessage(int nMessageCount)
		{
			return (string)errorMessageList[nMessageCount] + "\n";
		}
		
		public void AddVariable(string sCurLine, string sID)
		{
			string strXPath =  "//piv:" +XML_INFO_VARIABLES;
			try
			{
				// sCurLine must carry at least four '|'-separated fields. For example,
				// "Speed|INT|R|speed value" gives name Speed, type INT, rw R and comment "speed
				// value". Fewer fields throw, and the catch ends the call.
				string[] values = sCurLine.Split("|".ToCharArray());
				
				// check at first if the variable exists and overwrite it
				// OPC
				string strXPathVarExist;
				strXPathVarExist = "//piv:" +XML_OPC + "[@" + XML_VARIABLE_NAME + "='" + values[0] + "']";
				// The search for an existing variable looks in OPC elements, or in elements named
				// by busTypeForNextVariable when a BusSupport list exists, matching OPC_Name
				// exactly. A hit is overwritten in place and keeps its old id, so sID is used only
				// for new variables.
				if(this.SupportedDifferenceBusType())
				{
					strXPathVarExist = "//piv:" + busTypeForNextVariable + "[@" + XML_VARIABLE_NAME + "='" + values[0] + "']";
				}
				XmlNode node = pivXmlDoc.SelectSingleNode(strXPathVarExist, nsManager);
				if(node != null)
				{
					node.Attributes[XML_VARIABLE_NAME].Value    = values[0].ToString();
					node.Attributes[XML_VARIABLE_TYPE].Value    = values[1].ToString();
					node.Attributes[XML_VARIABLE_RW].Value      = values[2].ToString();
					node.Attributes[XML_VARIABLE_COMMENT].Value = values[3].ToString();
					return;
				}
				// create new node
				// add to XPath location
				XmlNode newChild = pivXmlDoc.CreateElement(XML_VARIABLES, XML_NAMESPACE);
				
				//write introducing tag
				XmlAttribute newAttribute;
				newAttribute = pivXmlDoc.CreateAttribute(XML_ID);
				newAttribute.Value = sID;
				newChild.Attributes.Append(newAttribute);
				XmlNode grandChild;
				// The child element is named OPC or the pending bus type; this name is what
				// GetBusTypeForVariable and GetBusTypeOfVariable later report.
				if(!this.SupportedDifferenceBusType())
				{
					grandChild = pivXmlDoc.CreateElement(XML_OPC, XML_NAMESPACE);
				}
				else
				{
					grandChild = pivXmlDoc.CreateElement(busTypeForNextVariable, XML_NAMESPACE);
				}
				
				// add attributes to opc node
				newAttribute = pivXmlDoc.CreateAttribute(XML_VARIABLE_NAME);
				newAttribute.Value = values[0].ToString();
				grandChild.Attributes.Append(newAttribute);

				newAttribute = pivXmlDoc.CreateAttribute(XML_VARIABLE_TYPE);
				newAttribute.Value = values[1].ToString();
				grandChild.Attributes.Append(newAttribute);

				newAttribute = pivXmlDoc.CreateAttribute(XML_VARIABLE_RW);
				newAttribute.Value = values[2].ToString();
				grandChild.Attributes.Append(newAttribute);

				newAttribute = pivXmlDoc.CreateAttribute(XML_VARIABLE_COMMENT);
				newAttribute.Value = values[3];
				grandChild.Attributes.Append(newAttribute);

				// create GrandChild
				newChild.AppendChild(grandChild);
				// The new Variable is appended as the last child of Info_Variables. If that
				// element is missing, AppendChild on null throws and nothing is added.
				XmlNode list = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
				list.AppendChild(newChild);
			}
			catch{}
		}
		
		public void AddToolVariable(string sToolName, string sColumns, string sID)
		{
			string strXPath;
			strXPath = "//piv:" +XML_VARIABLES + "[@" + XML_ID + "='" + sID + "']/piv:" + XML_OPC;
			if(this.SupportedDifferenceBusType())
			{
				strXPath = "//piv:" +XML_VARIABLES + "[@" + XML_ID + "='" + sID + "']/piv:" + busTypeForNextVariable;
			}
			// The parent is the OPC or bus element of the Variable with id sID, so AddVariable
			// must have run first for that id with the same bus type. This lookup sits outside the
			// try, so its exceptions reach the caller.
			XmlNode nodeParentNode = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
			try
			{
				// sColumns supplies the tool's Name and Type as its first two '|' fields, e.g.
				// "Speed|INT".
				string[] toolcolumns = sColumns.Split("|".ToCharArray());
				string strXPathToolNode = strXPath + "/piv:" + XML_NEW_TOOL + "[@" + XML_TOOL + "='" + sToolName + "']";
				XmlNode nodeTool = pivXmlDoc.SelectSingleNode(strXPathToolNode, nsManager);
				// An existing NewTool with the same Tool value is updated in place, so this method
				// adds each tool only once per variable. Otherwise a new entry is created and
				// appended; a missing parent makes that append throw into the catch.
				if(nodeTool != null)
				{
					nodeTool.Attributes[XML_TOOL_NAME].Value = toolcolumns[0].ToString();
					nodeTool.Attributes[XML_TOOL_TYPE].Value = toolcolumns[1].ToString();
					return;
				}
				XmlNode newToolChild = pivXmlDoc.CreateElement(XML_NEW_TOOL, XML_NAMESPACE);
				XmlAttribute newAttTool = pivXmlDoc.CreateAttribute(XML_TOOL);
				newAttTool.Value = sToolName;
				newToolChild.Attributes.Append(newAttTool);
				
				newAttTool = pivXmlDoc.CreateAttribute(XML_TOOL_NAME);
				newAttTool.Value = toolcolumns[0].ToString();
				newToolChild.Attributes.Append(newAttTool);
				
				newAttTool = pivXmlDoc.CreateAttribute(XML_TOOL_TYPE);
				newAttTool.Value = toolcolumns[1].ToString();
				newToolChild.Attributes.Append(newAttTool);
				
				nodeParentNode.AppendChild(newToolChild);
			}
			catch{}
		}
		
		/// <summary>
		/// RemoveAll drops both the children and any attributes of Info_Variables but keeps the
		/// element itself, so AddVariable can append to it again. Failures are only traced.
		/// </summary>
		public void DeleteAllVariables()
		{
			try
			{
				string strXPath =  "//piv:" +XML_INFO_VARIABLES;
				XmlNode nodeInfoVars = pivXmlDoc.SelectSingleNode(strXPath, nsManager);
				nodeInfoVars.RemoveAll();
			}
			catch(Exception e1)
			{
				Trace.WriteLine( e1.Message + e1.StackTrace );
			}
		}
		
		/// <summary>
		/// Only updates Magic, OPC_Server and Server entries that already exist under Info_Server;
		/// nothing is created. An entry lacking its Name_ attribute throws, the remaining updates
		/// are skipped, and the error is only traced.
		/// </summary>
		public void AddServerInfo(string sValueMagic_i, string sValueOPCServer_i, string pstrValueServer_o)
		{
			try
			{
				string strXPath = "//piv:" +XML_INFO_SERVER;
				XmlNode node = pivXmlDoc.SelectSingleNode(strXPath + "/piv:" + XML_INFO_MAGIC, nsManager);
				if(node != null)
				{
					node.Attributes[XML_NAME_MAGIC].Value = sValueMagic_i;
				}
				node = pivXmlDoc.SelectSingleNode(strXPath + "/piv:" + XML_INFO_OPCSERVER, nsManager);
				if(node != null)
				{
					node.Attributes[XML_NAME_OPCSERVER].Value = sValueOPCServer_i;
				}
				node = pivXmlDoc.SelectSingleNode(strXPath + "/piv:"+XML_INFO_SERVERTYP, nsManager);
				if(node != null)
				{
					
					node.Attributes[XML_NAME_SERVER].Value = pstrValueServer_o;
				}
			}
			catch(Exception e1)
			{
				Trace.WriteLine( e1.Message + e1.StackTrace );
			}
		}
		
		public void SetBusTypeForNextVariable(string busType)
		{
			this.busTypeForNextVariable = busType;
		}
		
		#region private functions
		/// <summary>
		/// Quadratic scan: for each NewTool, the Names of all NewTool entries, of any tool, are
		/// counted case-insensitively, so "Speed" and "SPEED" each get a count of 2. The Contains
		/// check adds one message per name, spelled as first met in document order.
		/// </summary>
		private void AnalyseMultiDeclaredVar()
		{
			string strXPath =  "//piv:" +XML_NEW_TOOL;
			XmlNodeList retnodes = pivXmlDoc.SelectNodes(strXPath, nsManager);
			for( int nVarCnt = 0; nVarCnt < retnodes.Count; nVarCnt ++)
			{
				string actVarName = retnodes[nVarCnt].Attributes[XML_TOOL_NAME].Value;
				string strXPathS =  "//piv:" +XML_NEW_TOOL;
				int amount = 0;
				XmlNodeList results = pivXmlDoc.SelectNodes(strXPathS, nsManager);
				foreach (XmlNode result in results )
				{
					string varName = result.Attributes[XML_TOOL_NAME].Value;
					if( actVarName.ToUpper().Equals(varName.ToUpper()) )
					{
						amount++;
					}
				}

				if(amount > 1)
				{
					string message = "Variable '" + actVarName + "' is multiple defined.";
					if(!errorMessageList.Contains(message))
					{
						errorMessageList.Add(message);
					}
				}
			}
		}
		
		#endregion private functions
		
		#region PPMAC
		
		/// <summary>
		/// Starts a browse at /POWERPMAC/DataStructures/Level0 and makes that list the current
		/// level, so LoadChildren and GetCommandAt start from the top again after each call.
		/// </summary>
		public int GetLevel0DataStructs()
		{
			try
			{
				string strXPath = "/"+XML_PPMAC_POWERPMAC + "/" + XML_PPMAC_DATASTRUCTURES + "/" + XML_PPMAC_LEVEL0;
				m_ppmacLevel0Nodes = pivXmlDoc.SelectNodes(strXPath);
			}
			catch
			{
				return 0;
			}
			m_currLevelNodes = m_ppmacLevel0Nodes;
			return m_ppmacLevel0Nodes.Count;
		}
		
		/// <summary>
		/// Caches the user-variable Level0 list and sets the flag that makes the datatype,
		/// read-only and range lookups fall back to it; the current level is left unchanged.
		/// </summary>
		public int GetLevel0UserVars()
		{
			try
			{
				string strXPath = "/"+XML_PPMAC_POWERPMAC + "/" + XML_PPMAC_USERVARIABLE + "/" + XML_PPMAC_LEVEL0;
				m_ppmacLevel0NodesUserVar = pivXmlDoc.SelectNodes(strXPath);
			}
			catch
			{
				return 0;
			}
			m_UserVarsSelected = true;
			return m_ppmacLevel0NodesUserVar.Count;
		}
		
		/// <summary>
		/// Indexes the cached data-structure list from 0 and returns "" past the end or when the
		/// node has no Command attribute. Without a prior GetLevel0DataStructs the cached list is
		/// null and this throws.
		/// </summary>
		public  string GetLevel0CommandAt(int iIndex)
		{
			if(m_ppmacLevel0Nodes.Count > iIndex && m_ppmacLevel0Nodes[iIndex].Attributes[XML_PPMAC_COMMAND] != null)
			{
					return m_ppmacLevel0Nodes[iIndex].Attributes[XML_PPMAC_COMMAND].Value;
			}
			return "";
		}
		public  string GetLevel0UserVarAt(int iIndex)
		{
			if(m_ppmacLevel0NodesUserVar.Count > iIndex && m_ppmacLevel0NodesUserVar[iIndex].Attributes[XML_PPMAC_NAME] != null)
			{
				return m_ppmacLevel0NodesUserVar[iIndex].Attributes[XML_PPMAC_NAME].Value;
			}
			return "";
		}
		
		/// <summary>
		/// Finds the node in the current level whose Command equals strCommand, ignoring case, then
		/// descends into its children and returns their count. With no match the level stays and 0
		/// is returned. Every call clears the user-variable fallback flag, even when nothing
		/// matches.
		/// </summary>
		public int LoadChildren(string strCommand)
		{
			m_UserVarsSelected = false;
			try
			{
				foreach(XmlNode oneNode in m_currLevelNodes)
				{
					if(oneNode.Attributes[XML_PPMAC_COMMAND] != null && strCommand.ToUpper().Equals(oneNode.Attributes[XML_PPMAC_COMMAND].Value.ToUpper()))
					{
						m_currLevelNodes = oneNode.ChildNodes;
						return m_currLevelNodes.Count;
					}
				}
			}
			catch
			{
				return 0;
			}
			return 0;
		}
		
		/// <summary>
		/// Reads the current level, as set by GetLevel0DataStructs and LoadChildren, by 0-based
		/// index.
		/// </summary>
		public  string GetCommandAt(int iIndex)
		{
			if(m_currLevelNodes.Count > iIndex && m_currLevelNodes[iIndex].Attributes[XML_PPMAC_COMMAND] != null)
			{
				return m_currLevelNodes[iIndex].Attributes[XML_PPMAC_COMMAND].Value;
			}
			return "";
		}
		
		public  string GetAliasName(string sCommand)
		{
			return GetPPMACAttribute(sCommand, XML_PPMAC_COMMAND, XML_PPMAC_ALIAS, m_currLevelNodes);
		}
		
		/// <summary>
		/// Looks up by Command in the current level first. Only when that gives "" and user
		/// variables are selected does it search the user-variable list by its name attribute
		/// instead.
		/// </summary>
		public string GetDatatypeFor(string strEntry)
		{
			string retVal = GetPPMACAttribute(strEntry, XML_PPMAC_COMMAND, XML_PPMAC_DATATYPE, m_currLevelNodes);
			if(m_UserVarsSelected && retVal.CompareTo("") == 0)
			{
				retVal = GetPPMACAttribute(strEntry, XML_PPMAC_NAME, XML_PPMAC_DATATYPE, m_ppmacLevel0NodesUserVar);
			}
			return retVal;
		}

		public string GetReadOnlyFor(string strEntry)
		{
			string retVal = GetPPMACAttribute(strEntry, XML_PPMAC_COMMAND, XML_PPMAC_READONLY, m_currLevelNodes);
			if(m_UserVarsSelected && retVal.CompareTo("") == 0)
			{
				retVal = GetPPMACAttribute(strEntry, XML_PPMAC_NAME, XML_PPMAC_READONLY, m_ppmacLevel0NodesUserVar);
			}
			return retVal;
		}
		
		/// <summary>
		/// A minmax of 1 reads the max attribute and any other value reads min, with the same
		/// user-variable fallback as GetDatatypeFor.
		/// </summary>
		public string GetIndexRangeFor(string strEntry, int minmax)
		{
			string retVal;
			if( minmax == 1)
			{
				retVal = GetPPMACAttribute(strEntry, XML_PPMAC_COMMAND, XML_PPMAC_MAX, m_currLevelNodes);
			}
			else
			{
				retVal = GetPPMACAttribute(strEntry, XML_PPMAC_COMMAND, XML_PPMAC_MIN, m_currLevelNodes);
			}
				
			if(m_UserVarsSelected && retVal.CompareTo("") == 0)
			{
				if( minmax == 1)
				{
					retVal = GetPPMACAttribute(strEntry, XML_PPMAC_NAME, XML_PPMAC_MAX, m_ppmacLevel0NodesUserVar);
				}
				else
				{
					retVal = GetPPMACAttribute(strEntry, XML_PPMAC_NAME, XML_PPMAC_MIN, m_ppmacLevel0NodesUserVar);
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Returns the wanted attribute of the first node whose sCompareAttribute equals sEntry,
		/// ignoring case, or "" if none matches or the attribute is absent. Every node scanned
		/// before the match must carry sCompareAttribute, or the .Value access throws to the
		/// caller.
		/// </summary>
		protected string GetPPMACAttribute(string sEntry, string sCompareAttribute, string sAttributeName, XmlNodeList pNodeList)
		{
			foreach(XmlNode oneNode in pNodeList)
			{
				string nodeValue = oneNode.Attributes[sCompareAttribute].Value;
				if(nodeValue.ToUpper() == sEntry.ToUpper())
				{
					if(oneNode.Attributes[sAttributeName] == null)
					{
						return "";
					}
					return oneNode.Attributes[sAttributeName].Value;
				}
			}
			return "";
		}

		/// <summary>
		/// get the node for the Command
		/// </summary>
		/// <param name="command">the command, dcp. deviceNum</param>
		/// <param name="currNodeList">the current nodelist, dcp. currLevelNodes</param>
		/// <returns>the node or null if the command isn't found</returns>
		protected XmlNode GetNodeForCommand( string command, XmlNodeList currNodeList )
		{
			foreach( XmlNode oneNode in currNodeList )
			{
				// Compares Command case-sensitively, unlike LoadChildren and GetPPMACAttribute.
				if( oneNode.Attributes[XML_PPMAC_COMMAND] != null && oneNode.Attributes[XML_PPMAC_COMMAND].Value == command )
				{
					return oneNode;
				}
			}
			return null;
		}
		
		#endregion PPMAC
	}
}
