using System;
using System.Collections;
using System.Runtime.InteropServices;//For DllImport
using System.Text;//For StringBuilder

namespace Jalvolio.PowerMap.PMNetworkBrw
{
	/// <summary>
	/// Import a ProCANOpen Project. The projects are stored as slave dcf files and a ProCANOpen.INI file.
	/// </summary>
	public class ImportProCANopenProject
	{
		/// <summary>
		/// Section and key names as they appear in the project INI; group and node sections are
		/// built by appending 1-based numbers, e.g. group 2 node 3 reads section "Node_2_3".
		/// </summary>
		private static string INI_SEC_STATISTICS		= "STATISTICS";
		private static string INI_ATTR_GROUPS			= "Groups";
		private static string INI_SEC_GROUP				= "GROUP_";
		private static string INI_ATTR_NODES			= "Nodes";
		private static string INI_SEC_NODE				= "Node_";
		private static string INI_ATTR_NODE_NAME		= "NodeName";
		private static string INI_ATTR_DCF				= "DCF";
		private static string INI_ATTR_NODE_ID			= "NodeId";
		private static string INI_SEC_NETCONFIG			= "NetConfig";	// NetworkName, Baudrate
		private static string INI_ATTR_BAUDRATE			= "Baudrate";
		private static string INI_SEC_NET_COMMENT		= "NetComment";
		private static string INI_ATTR_LINES			= "Lines";
		private static string INI_ATTR_LINE				= "Line";

		/// <summary>
		/// Wrapper for INI access, reading the file through the managed IniFile.
		/// </summary>
		private class IniFileWrapper
		{
			private Jalvolio.PowerMap.Device.IniFile iniFile;
			private string filename;
			/// <summary>
			/// INI filename property.
			/// </summary>
			public string Filename
			{
				get
				{
					return filename;
				}
			}

			/// <summary>
			/// Constructor for this class.
			/// </summary>
			/// <param name="filename">Path+filename of the INI file.</param>
			public IniFileWrapper(string filename)
			{
				this.filename = filename;
				this.iniFile = new Jalvolio.PowerMap.Device.IniFile(filename);
			}

			/// <summary>
			/// Get the value of a key withing a section.
			/// </summary>
			/// <param name="section">Gamed section the key is located in.</param>
			/// <param name="key">Gamed key to read out.</param>
			/// <returns>IF found the value - overwise null.</returns>
			public string GetIniValue( string section, string key )
			{
				string value = iniFile.GetIniValue(section, key);
				// A missing key and an empty value both come back as null rather than "".
				if (value != null && value.Length != 0)
				{
					return value;
				}

				return null;
			}

			/// <summary>
			/// Set a key within a gamed seciton to a gamed value.
			/// </summary>
			/// <param name="section">Section where the key is located.</param>
			/// <param name="key">Key that should be set.</param>
			/// <param name="value">New value for the key.</param>
			/// <returns>IF set - true, overwise false.</returns>
			public bool WriteIniValue(string section, string key, string value)
			{
				return iniFile.WriteIniValue(section, key, value) && iniFile.WriteBufferedIniFile();
			}
		}

		/// <summary>
		/// Constructor for this class.
		/// </summary>
		/// <param name="sProCANopenFile">Path and filename of the ProCANOpen.INI to import.</param>
		public ImportProCANopenProject(string sProCANopenFile)
		{
			this.sProCANopenFile = sProCANopenFile;
			proCANopenNodes = new ArrayList();
			// Parsing runs in the constructor, so a missing or malformed file surfaces as an
			// exception from new rather than from a later call.
			AnalyseProCANopenProject();
		}

		/// <summary>
		/// Get a count of the nodes found within the ProCANOpen.INI file.
		/// </summary>
		/// <returns>The amount of found node entries.</returns>
		public int GetNodeCount()
		{
			return proCANopenNodes.Count;
		}
		/// <summary>
		/// Get a gamed ProCANOpenNode entry.
		/// </summary>
		/// <param name="nCount">The number of this entry (0-based index).</param>
		/// <returns>The gamed ProCANOpen node entry. (If nCount is out of the range, an error will occur).</returns>
		public ProCANopenNodeInfo GetProCANopenNodeAtCount( int nCount )
		{
			return (ProCANopenNodeInfo)proCANopenNodes[nCount];
		}

		/// <summary>
		/// Analyse the ProCANOpen.INI file of the project.
		/// </summary>
		private void AnalyseProCANopenProject()
		{
			//Project ProCANOpen.INI project file
			IniFileWrapper ini = new IniFileWrapper( sProCANopenFile );

			// Read out the number of groups - we need this for for loops
			int nNodes = Convert.ToInt32( ini.GetIniValue( INI_SEC_STATISTICS, INI_ATTR_GROUPS ) );

			// Convert.ToInt32 turns a missing Groups key (null) into 0, so an absent STATISTICS
			// section yields no nodes; a non-numeric value throws FormatException.
			for ( int counter = 1; counter <= nNodes; counter++ )
			{
				// Groups and nodes are 1-based and contiguous; a gap in the numbering is not
				// skipped, the missing sections just read as null fields.
				int nDevices = Convert.ToInt32(ini.GetIniValue(INI_SEC_GROUP + counter.ToString() , INI_ATTR_NODES));

				for ( int node = 1; node <= nDevices; node++ )
				{
					ProCANopenNodeInfo toAdd = new ProCANopenNodeInfo();
					toAdd.nodeName = ini.GetIniValue( INI_SEC_NODE + counter.ToString() + "_" + node.ToString(), INI_ATTR_NODE_NAME );
					toAdd.dcfFile = ini.GetIniValue( INI_SEC_NODE + counter.ToString() + "_" + node.ToString(), INI_ATTR_DCF );
					string strNodeID = ini.GetIniValue(INI_SEC_NODE + counter.ToString() + "_" + node.ToString(), INI_ATTR_NODE_ID);
					// A node without a NodeId passes null to ConvertToDecimal; the cast to int
					// truncates any value outside the int range.
					toAdd.deviceNodeID = (int) Defines.ConvertToDecimal( strNodeID );
					proCANopenNodes.Add(toAdd);
				}
			}
			//Read Baudrate from PCO.ini
			baudRate = ini.GetIniValue(INI_SEC_NETCONFIG, INI_ATTR_BAUDRATE);
			networkName = ini.GetIniValue(INI_SEC_NETCONFIG, INI_ATTR_NETWORK_NAME );
			if (networkName == null)
			{
				// Fallback name combines group count and baudrate, e.g. 2 groups at "250" gives
				// "PCONetwork_2_250"; if Baudrate was also missing the name ends in "_".
				networkName = "PCONetwork_" + nNodes.ToString() + "_" + baudRate;
			}
			long nLines = Defines.ConvertToDecimal( ini.GetIniValue(INI_SEC_NET_COMMENT,INI_ATTR_LINES) );
			// Each comment line gets a trailing "\n", so three Line entries give three
			// newline-terminated lines; a missing Line entry contributes just "\n".
			for (int counter = 1; counter <= nLines; counter++)
			{
				description = description + ini.GetIniValue(INI_SEC_NET_COMMENT, INI_ATTR_LINE + counter.ToString()) + "\n";
			}
			
		}

		/// <summary>
		/// Get the baudrate of the ProCANopen project.
		/// 
		/// Limited access to protect this class to write back modifications (not intended & have to be canceled).
		/// </summary>
		public string Baudrate
		{
			get
			{
				return baudRate;
			}
		}
		/// <summary>
		/// Get the project description of the ProCANopen project.
		/// 
		/// Limited access to protect this class to write back modifications (not intended & have to be canceled).
		/// </summary>
		public string Description
		{
			get
			{
				return description;
			}
		}
		/// <summary>
		/// Get the project network name of the ProCANopen project.
		/// 
		/// Limited access to protect this class to write back modifications (not intended & have to be canceled)
		/// </summary>
		public string NetworkName
		{
			get
			{
				return networkName;
			}
		}

	
		/// <summary>
		/// Default used only until parsing overwrites it; a missing Baudrate key replaces it with
		/// null, not "125".
		/// </summary>
		private string baudRate = "125";
		private string description = "";
		private string networkName = "";


		// List to strore the nodes of the project. This is required to be an easy accessable structur.
		private ArrayList proCANopenNodes; 
		// Filename of the ProCANOpen project - typically ProCANOpen.INI.
		private string sProCANopenFile = "";

		private static string INI_ATTR_NETWORK_NAME			= "NetworkName";



	}

	/// <summary>
	/// Struct to store the related node information of a ProCANOpen project. This structure is normally used as part
	/// of the ImportProCANOpenProject class.
	/// </summary>
	public struct ProCANopenNodeInfo 
	{
		/// <summary>
		/// The name of the node - just documentation.
		/// </summary>
		public string nodeName;
		/// <summary>
		/// The node ID within the network - required for PowerMap import.
		/// </summary>
		public int deviceNodeID;
		/// <summary>
		/// The associated DCF filename of the node.
		/// </summary>
		public string dcfFile;
	}
}
