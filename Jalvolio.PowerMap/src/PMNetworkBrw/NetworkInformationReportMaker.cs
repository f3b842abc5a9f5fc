/*
 * Takes a snapshot of one field bus network's configuration and turns it into a printable report.
 * The constructor reads everything it needs from the IFieldBus handle and stores it as strings and
 * as private structs in ArrayLists. MakeDocument reads only that stored data and adds six sections
 * to a ReportBuilder, in this order: overview, topology, node list, communication settings, PLC
 * reference list and COB-ID list. The data is read only once, so a change to the bus after
 * construction shows up only in a new instance. MakeDocument also changes the shared static
 * TextStyle defaults before it builds anything.
 */
using System;
using System.Collections;
using System.Resources;
using System.Reflection;
using System.Drawing;
using System.Data;
using Jalvolio.PowerMap.FieldBusProcessor;
using Jalvolio.PowerMap.ReportPrinting;

namespace Jalvolio.PowerMap.PMNetworkBrw
{
	/// <summary>
	/// Builds a printable report describing the field bus network.
	/// </summary>
	public class NetworkInformationReportMaker : IReportMaker
	{
		/// <summary>
		/// The only source of network data, read only by the Gather methods during construction;
		/// MakeDocument never touches it.
		/// </summary>
		private IFieldBus iFieldBus;
		/// <summary>
		/// Looks up the localized labels for the report through GetString; the base name given in
		/// the constructor must match the embedded resource.
		/// </summary>
		private ResourceManager stringTable;

		/// <summary>
		/// Each overview value starts as an empty string and is overwritten by
		/// GatherOverviewInformation.
		/// </summary>
		private string networkBusProtocol = "";
		private string networkWorkingPath = "";
		private string networkNumber = "";
		private string networkBaudrate = "";
		/// <summary>
		/// An empty sync window is what MakeDocument uses to decide there is no synchronization, so
		/// the other two sync fields only matter when this one is set.
		/// </summary>
		private string networkSynchronizationSyncWindow = "";
		private string networkSynchronizationCyclePeriod = "";
		private string networkSynchronizationSyncManager = "";
		private string networkDescription = "";

		// Network Topology
		private NetworkTopologyStruct networkTopology;

		// Node List
		private ArrayList nodeList = new System.Collections.ArrayList();

		// Communication Settings
		private ArrayList communicationSettings = new System.Collections.ArrayList();
		
		// PLC Variables
		private ArrayList plcReferenceList = new System.Collections.ArrayList();
		
		// COB-ID List
		private ArrayList cobIdList = new System.Collections.ArrayList();

		/// <summary>
		/// Creation of the NetworkInformationReportMaker.
		/// </summary>
		/// <param name="iFieldBus">Handle to FieldBusProcessor</param>
		public NetworkInformationReportMaker(IFieldBus iFieldBus)
		{
			this.iFieldBus = iFieldBus;

			// Loads the string table from the executing assembly, so the resource has to be
			// compiled into the same assembly as this class.
			stringTable = new ResourceManager("Jalvolio.PowerMap.PMNetworkBrw.Stringtable", System.Reflection.Assembly.GetExecutingAssembly());

			// Gather the network information
			GatherOverviewInformation();
			// All Gather calls run in the constructor, so the report reflects the bus state at the
			// time the instance is created, not the time MakeDocument is called.
			GatherNetworkTopologyInformation();
			// The node list, communication settings, PLC reference and COB-ID passes each walk
			// every device again by count index, so each section gets the devices in the same
			// order as the topology.
			GatherNodeListInformation();
			GatherCommunicationSettingsInformation();
			GatherPLCReferenceListInformation();
			GatherCOBIDListInformation();
		}

		private void GatherOverviewInformation()
		{			
			networkBusProtocol = iFieldBus.GetBusProtocolName();
			// Joins the working path and the network name with dollar signs and a closing
			// backslash; for example, WorkingPath "C:\Proj\" and name "Net1" give
			// "C:\Proj\$Net1$\".
			networkWorkingPath = iFieldBus.WorkingPath + "$" + iFieldBus.GetNetworkName() + "$" + "\\";
			networkNumber = iFieldBus.GetNetworkID().ToString();
			networkBaudrate = iFieldBus.GetBaudrate();
			
			// As this method uses it, element 2 of the synchronization array is the sync window,
			// element 1 the cycle period and element 0 the sync manager's device ID. An empty
			// value or "-1" leaves the field blank; "1000" becomes "1000 µs".
			if (iFieldBus.GetSynchronization()[2].Length == 0 || iFieldBus.GetSynchronization()[2].Equals("-1"))
			{
				networkSynchronizationSyncWindow = "";
			}
			else
			{
				networkSynchronizationSyncWindow = iFieldBus.GetSynchronization()[2] + " µs";
			}
			// Same rule for the cycle period: empty or "-1" gives a blank, otherwise the value
			// plus " µs".
			if (iFieldBus.GetSynchronization()[1].Length == 0 || iFieldBus.GetSynchronization()[1].Equals("-1"))
			{
				networkSynchronizationCyclePeriod = "";						
			}
			else
			{
				networkSynchronizationCyclePeriod = iFieldBus.GetSynchronization()[1] + " µs";
			}
			// Same rule for the sync manager; it is left blank when the device ID is empty or
			// "-1".
			if (iFieldBus.GetSynchronization()[0].Length == 0 || iFieldBus.GetSynchronization()[0].Equals("-1"))
			{
				networkSynchronizationSyncManager = "";
			}
			else
			{
				// Turns the device ID into an internal ID and looks up that device's configuration
				// name; ID "5" on a device named Drive gives "Drive (5)". Convert.ToInt32 throws
				// on a non-numeric entry, and that exception leaves the constructor.
				networkSynchronizationSyncManager = iFieldBus.GetFieldBusDataInfoAt(iFieldBus.GetInternalIDByDeviceID(Convert.ToInt32(iFieldBus.GetSynchronization()[0]))).GetConfigurationName() 
					+ " (" + iFieldBus.GetSynchronization()[0] + ")";
			}
			networkDescription = iFieldBus.GetDescription();
		}

		private void GatherNetworkTopologyInformation()
		{
			// networkTopology is a struct field, so setting its members here changes the stored
			// value directly; Devices gets a new list each time.
			networkTopology.NetworkName = iFieldBus.GetNetworkName();
			networkTopology.Devices = new ArrayList();
 
			// Devices are visited by count position with GetDataInfoAtByCountIdx, while connected
			// partners elsewhere are resolved by internal index with GetFieldBusDataInfoAt.
			for (int iSlave = 0; iSlave < iFieldBus.GetDataInfoCount(); iSlave++)
			{
				IFieldBusDataInfo iFieldBusDataInfo = iFieldBus.GetDataInfoAtByCountIdx(iSlave);

				// C# needs every field of a local struct assigned before it is added; Add boxes a
				// copy, so later changes to this local would not reach the list.
				NetworkTopologyStruct.DeviceStruct device;

				device.DeviceName = iFieldBusDataInfo.GetConfigurationName();
				device.DeviceNodeID = iFieldBusDataInfo.GetDeviceNodeID().ToString();

				networkTopology.Devices.Add(device);
			}

		}

		private void GatherNodeListInformation()
		{
			for (int iSlave = 0; iSlave < iFieldBus.GetDataInfoCount(); iSlave++)
			{
				IFieldBusDataInfo iFieldBusDataInfo = iFieldBus.GetDataInfoAtByCountIdx(iSlave);

				NodeListElementStruct listElement;

				// Copies IsMaster() into the element; the report's Master column shows this flag.
				if (iFieldBusDataInfo.IsMaster())
				{
					listElement.Master = true;
				}
				else
				{
					listElement.Master = false;
				}

				listElement.NodeID = iFieldBusDataInfo.GetDeviceNodeID().ToString();
				listElement.NodeName = iFieldBusDataInfo.GetConfigurationName();
				// Only the file name is kept, behind a "...\" prefix; "C:\cfg\node3.dcf" becomes
				// "...\node3.dcf".
				listElement.DCFFile = "...\\" + System.IO.Path.GetFileName(iFieldBusDataInfo.GetConfigurationFile());
				listElement.Description = iFieldBusDataInfo.GetDeviceDescription();
				listElement.OrderNumber = iFieldBusDataInfo.GetOrderCode();
				
				nodeList.Add(listElement);
			}
		}
		
		/// <summary>
		/// Builds one entry per device with two connection lists. Each PDO the device transmits is
		/// paired with the receiving PDO and device it connects to, and each PDO it receives is
		/// paired with the transmitting PDO and device that feed it.
		/// </summary>
		private void GatherCommunicationSettingsInformation()
		{
			for (int iSlave = 0; iSlave < iFieldBus.GetDataInfoCount(); iSlave++)
			{
				IFieldBusDataInfo iFieldBusDataInfo = iFieldBus.GetDataInfoAtByCountIdx(iSlave);

				DeviceCommunicationSettingsStruct deviceInformation;

				deviceInformation.DeviceName = iFieldBusDataInfo.GetConfigurationName();
				deviceInformation.DeviceNodeID = iFieldBusDataInfo.GetDeviceNodeID().ToString();

				deviceInformation.TxConnections = new ArrayList();
				deviceInformation.RxConnections = new ArrayList();

				// Get Tx PDOs of the device
				ArrayList txPDOs = iFieldBus.GetPDOMapMainIndices(iFieldBusDataInfo.GetInternalIndex() /* slave index */, false /* Rx PDO */);

				// Loop through all Tx PDOs
				foreach (string pdo in txPDOs)
				{
					// Convert the index to readable usage
					string readablePDO = Defines.CalculateCommIndexFromMappIndex(pdo);

					// Each ConnectionStruct field is set in both branches below; a new field would
					// have to be assigned in both, or the Add call no longer compiles.
					DeviceCommunicationSettingsStruct.ConnectionStruct connection;
					connection.TxPDO = readablePDO;

					// Check if there is a connection Rx PDO to the current Tx PDO
					if (iFieldBus.ExistConRxPDOToTxPDO(iFieldBusDataInfo.GetInternalIndex() /* slave index which Tx PDO is from */, readablePDO /* Tx PDO */))
					{
						// Get the index of the Rx PDO the Rx PDO is connected with the current Tx PDO
						string conPDOindex = iFieldBus.GetConPDOMapIndexByPDO(iFieldBusDataInfo.GetInternalIndex() /* slave index */, readablePDO /* PDO */, true /* port(1) is the Tx PDO the Rx PDO is searched for */);
						// The partner's mapping index goes through the same conversion as the
						// local PDO, so both sides of a row print in the same form.
						string readableConPDOIndex = Defines.CalculateCommIndexFromMappIndex(conPDOindex);
						connection.RxPDO = readableConPDOIndex;
						
						// Gives the partner device's internal index, which is resolved through
						// GetFieldBusDataInfoAt rather than the count-position accessor.
						int iSlaveIndex = iFieldBus.GetConInternalNodeIdByPDO(iFieldBusDataInfo.GetInternalIndex() /* slave index */, readablePDO /* PDO */, true /* port(1) is the Tx PDO the Rx PDO is searched for */);
						IFieldBusDataInfo dataInfo = iFieldBus.GetFieldBusDataInfoAt(iSlaveIndex);

						connection.DeviceName = dataInfo.GetConfigurationName();
						connection.DeviceNodeID = dataInfo.GetDeviceNodeID().ToString();
					}
					else
					{
						// Empty strings mark a transmit PDO with no receiver; MakeDocument tests
						// RxPDO for "" to print "unassigned".
						connection.RxPDO = "";
						connection.DeviceName = "";
						connection.DeviceNodeID = "";
					}

					// Connections are stored in the order GetPDOMapMainIndices returns them, and
					// the report keeps that order.
					deviceInformation.TxConnections.Add(connection);
				}

				// Get Rx PDOs of the device
				ArrayList rxPDOs = iFieldBus.GetPDOMapMainIndices(iFieldBusDataInfo.GetInternalIndex() /* slave index */, true /* Rx PDO */);

				// Loop through all Rx PDOs
				foreach (string pdo in rxPDOs)
				{
					// Convert the index to readable usage
					string readablePDO = Defines.CalculateCommIndexFromMappIndex(pdo);

					DeviceCommunicationSettingsStruct.ConnectionStruct connection;
					connection.RxPDO = readablePDO;

					// Check if there is a connection Tx PDO to the current Rx PDO
					if (iFieldBus.ExistConTxPDOToRxPDO(iFieldBusDataInfo.GetInternalIndex() /* slave index which Rx PDO is from */, readablePDO /* Rx PDO */))
					{
						// Get the index of the Tx PDO the Tx PDO is connected with the current Rx PDO
						string conPDOindex = iFieldBus.GetConPDOMapIndexByPDO(iFieldBusDataInfo.GetInternalIndex() /* slave index */, readablePDO /* PDO */, false /* port(0) is the Rx PDO the Tx PDO is searched for */);
						string readableConPDOIndex = Defines.CalculateCommIndexFromMappIndex(conPDOindex);
						// For a receiving PDO the roles swap: the partner found with flag false is
						// the transmitter, so its converted index goes into TxPDO.
						connection.TxPDO = readableConPDOIndex;
						
						int iSlaveIndex = iFieldBus.GetConInternalNodeIdByPDO(iFieldBusDataInfo.GetInternalIndex() /* slave index */, readablePDO /* PDO */, false /* port(0) is the Rx PDO the Tx PDO is searched for */);
						IFieldBusDataInfo dataInfo = iFieldBus.GetFieldBusDataInfoAt(iSlaveIndex);

						connection.DeviceName = dataInfo.GetConfigurationName();
						connection.DeviceNodeID = dataInfo.GetDeviceNodeID().ToString();
					}
					else
					{
						// An empty TxPDO marks a receive PDO that nothing feeds, which
						// MakeDocument checks for.
						connection.TxPDO = "";
						connection.DeviceName = "";
						connection.DeviceNodeID = "";
					}

					deviceInformation.RxConnections.Add(connection);
				}

				communicationSettings.Add(deviceInformation);
			}
		}
			
		/// <summary>
		/// Collects, for each device whose data point count is zero, every mapped PDO parameter
		/// together with the PLC variable it is linked to, if there is one.
		/// </summary>
		private void GatherPLCReferenceListInformation()
		{
			for (int iSlave = 0; iSlave < iFieldBus.GetDataInfoCount(); iSlave++)
			{
				IFieldBusDataInfo iFieldBusDataInfo = iFieldBus.GetDataInfoAtByCountIdx(iSlave);

				// Devices with a nonzero data point count get no entry and do not appear in the
				// PLC reference section.
				if (iFieldBusDataInfo.GetDataPointCount() == 0)
				{
					DevicePLCInfoStruct deviceInformation;

					deviceInformation.DeviceName = iFieldBusDataInfo.GetConfigurationName();
					deviceInformation.DeviceNodeID = iFieldBusDataInfo.GetDeviceNodeID().ToString();

					deviceInformation.PLCVariables = new ArrayList();

					// Runs the same steps twice, first with true and then with false, so a
					// device's receive PDO parameters come before its transmit PDO parameters.
					foreach (bool rxPDO in new bool[]{true, false})
					{
						// Get Rx or Tx PDOs of the device
						ArrayList PDOs = iFieldBus.GetPDOMapMainIndices(iFieldBusDataInfo.GetInternalIndex() /* slave index */, rxPDO /* Rx PDO */);
						
						// Loop through all PDOs
						foreach (string pdo in PDOs)
						{							
							// Loop through all sub indices
							ArrayList parameters = iFieldBus.GetPDOMapSubIndices(iFieldBusDataInfo.GetInternalIndex(), pdo, rxPDO);
							
							// Each sub-index entry is a key for looking up the parameter
							// attributes of this device below.
							foreach (string parameter in parameters)
							{
								DevicePLCInfoStruct.PLCVarInfoStruct plc;

								// The three lookups use the keys "IO_Name", "IO_odIndex" and
								// "IO_Access" and store the raw strings.
								plc.ParameterName = iFieldBus.GetPDOMapParameter(iFieldBusDataInfo.GetInternalIndex(), parameter, "IO_Name");
								plc.ParameterNameIndex = iFieldBus.GetPDOMapParameter(iFieldBusDataInfo.GetInternalIndex(), parameter, "IO_odIndex");
								plc.IOType = iFieldBus.GetPDOMapParameter(iFieldBusDataInfo.GetInternalIndex(), parameter, "IO_Access");
								// The stored data type is turned into a decimal number, back into
								// a string and then into a readable type name by Defines.
								plc.PLCDataType = Defines.ConvertDataTypeToReadable(Defines.ConvertToDecimal(iFieldBus.GetPDOMapParameter(iFieldBusDataInfo.GetInternalIndex(), parameter, "IO_DataType")).ToString());
									
								// Check if an IO-variable is mapped to this parameter
								ArrayList mapped = iFieldBus.GetMappedIOInformation(iFieldBusDataInfo.GetInternalIndex(), plc.ParameterName);
								// A non-empty result is read as the variable name at position 0
								// and its index at position 1; null or empty leaves both blank,
								// which later prints the "not mapped" text.
								if (mapped != null && mapped.Count > 0)
								{
									plc.PLCNetworkVariable = (string) mapped[0];
									plc.PLCNetworkVariableIndex = (string) mapped[1];		
								}
								else
								{
									plc.PLCNetworkVariable = "";
									plc.PLCNetworkVariableIndex = "";
								}	
								
								// Adds a boxed copy; by this point every PLCVarInfoStruct field
								// has been set.
								deviceInformation.PLCVariables.Add(plc);
							}
						}
					}

					plcReferenceList.Add(deviceInformation);
				}
			}			
		}
			
		/// <summary>
		/// Copies each device's COB-ID entries into report structs, leaving out devices whose
		/// CobIdList is empty.
		/// </summary>
		private void GatherCOBIDListInformation()
		{
			for (int iSlave = 0; iSlave < iFieldBus.GetDataInfoCount(); iSlave++)
			{
				IFieldBusDataInfo iFieldBusDataInfo = iFieldBus.GetDataInfoAtByCountIdx(iSlave);
				
				// Devices without COB-IDs are left out, so they leave no empty group or separator
				// row in the final table.
				if (iFieldBusDataInfo.CobIdList.Count > 0)
				{
					DeviceCOBIdsStruct deviceInformation;
					
					deviceInformation.DeviceName = iFieldBusDataInfo.GetConfigurationName();
					// This struct names the field DeviceID, while the other structs use
					// DeviceNodeID; the value is still the device node ID.
					deviceInformation.DeviceID = iFieldBusDataInfo.GetDeviceNodeID().ToString();
					
					deviceInformation.COBIds = new ArrayList();
					
					// Build cob-id list
					foreach (COBIdInformation cobIdInformation in iFieldBusDataInfo.CobIdList)
					{
						DeviceCOBIdsStruct.COBIdInfoStruct temp;
						
						temp.COBId = cobIdInformation.CobID;
						temp.ParameterName = cobIdInformation.ParameterName;
						temp.Index = cobIdInformation.Index;	
						
						deviceInformation.COBIds.Add(temp);
					}
					
					// One entry per device, holding that device's COB-IDs in the order CobIdList
					// gives them.
					cobIdList.Add(deviceInformation);
				}
			}
		}
		
		/// <summary>
		/// Reads a text from the string table.
		/// </summary>
		/// <param name="nameInStringTable">The name of the entry in the string table.</param>
		/// <returns>The text stored under the given name.</returns>
		private string GetString(String nameInStringTable)
		{
			// ResourceManager.GetString returns null for a missing key, and concatenating null in
			// C# adds nothing, so a missing label prints as blank text.
			return stringTable.GetString(nameInStringTable);
		}

		/// <summary>
		/// Implementation of the IReportMaker.MakeDocument method.
		/// Makes the document.
		/// </summary>
		/// <param name="reportDocument">The document that is to be filled.</param>
		public void MakeDocument(ReportDocument reportDocument)
		{
			DataTable dataTable = new DataTable();

			// One left margin value shared by the overview table, the topology lines and every
			// section table.
			const float margin = 0.3f;

			// TextStyle defaults are static and shared. They are reset and Normal is set to 9
			// first, so the styles copied from Normal further down start at this size.
			TextStyle.ResetStyles(); // Reset the default styles in TextStyle
			TextStyle.Normal.Size = 9;

			// Get a report builder for the document
			ReportBuilder reportBuilder = new ReportBuilder(reportDocument);

			// The page header puts the protocol, the localized network label and the quoted
			// network name together, for example: protocol, label and "Net1" in quotes.
			reportBuilder.AddPageHeader("© Jalvolio Software GmbH", networkBusProtocol + " " + GetString("TXT_REPORT_NETWORK") + ": \"" + networkTopology.NetworkName + "\"", String.Empty);
			// Date and time come from two separate DateTime.Now reads formatted by the current
			// culture; "%p" is passed through to the report builder as-is.
			reportBuilder.AddPageFooter(String.Empty, GetString("TXT_REPORT_PRINTED_ON") + " " +  DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), "%p");
			reportBuilder.AddPageHeaderLine();
			reportBuilder.AddPageFooterLine();
			
			// Every section below is added inside this single vertical layout, which
			// FinishLinearLayout closes at the end of the method.
			reportBuilder.StartLinearLayout(Direction.Vertical);

			// Adds blank space between the page header and the first table.
			reportBuilder.AddText("\n");

			// A two-column key/value table. Rows of single spaces act as blank lines between the
			// entries.
			dataTable = new DataTable("Network Overview");
			dataTable.Columns.Add("field", typeof(System.String));
			dataTable.Columns.Add("value", typeof(System.String));
			
			dataTable.Rows.Add(new object[] {GetString("TXT_REPORT_NETWORK_PATH") + ":", networkWorkingPath});
			dataTable.Rows.Add(new object[] {" "," "});
			dataTable.Rows.Add(new object[] {GetString("TXT_REPORT_NETWORK_NUMBER") + ":", networkNumber});
			dataTable.Rows.Add(new object[] {" "," "});
			// The baud rate is printed with " kbps" added to the value.
			dataTable.Rows.Add(new object[] {GetString("TXT_REPORT_BAUDRATE") + ":", networkBaudrate + " kbps"});
			dataTable.Rows.Add(new object[] {" "," "});
			// Only the sync window decides which layout is used. If it is set, all three sync
			// lines are printed and a blank cycle period or manager shows only its label.
			if (networkSynchronizationSyncWindow.Length != 0)
			{
				dataTable.Rows.Add(new object[] {GetString("TXT_REPORT_SYNCHRONIZATION") + ":", GetString("TXT_REPORT_SYNCHRONIZATION_SYNC_WINDOW") + ": " + networkSynchronizationSyncWindow});
				dataTable.Rows.Add(new object[] {"", GetString("TXT_REPORT_SYNCHRONIZATION_CYCLE_PERIOD") + ": " + networkSynchronizationCyclePeriod});
				dataTable.Rows.Add(new object[] {"", GetString("TXT_REPORT_SYNCHRONIZATION_SYNC_MANAGER") + ": " + networkSynchronizationSyncManager});
			}
			else
			{
				dataTable.Rows.Add(new object[] {GetString("TXT_REPORT_SYNCHRONIZATION") + ":", GetString("TXT_REPORT_NO_SYNCHRONIZATION")});
			}
			dataTable.Rows.Add(new object[] {" "," "});
			dataTable.Rows.Add(new object[] {GetString("TXT_REPORT_DESCRIPTION") + ":", networkDescription});
			
			// Saves the default pen so it can be set to null for a borderless table and put back
			// afterwards; later tables, such as the node list, then keep their borders.
			Pen globalTablePen = reportBuilder.DefaultTablePen;
			
			reportBuilder.DefaultTablePen = null; // Table without any borders
			// The AddColumn calls and the Table and CurrentSection settings that follow all apply
			// to the table just added. The widths 1.0 and 4.0 give the value column four times the
			// width of the label column.
			reportBuilder.AddTable(dataTable.DefaultView, false, 100.0f);	
			reportBuilder.AddColumn("field", "", 1.0f, false, true, HorizontalAlignment.Left);
			reportBuilder.AddColumn("value", "", 4.0f, false, true, HorizontalAlignment.Left);
			// The column titles are empty, so the header row is hidden and the table reads as a
			// plain list of labels and values.
			reportBuilder.Table.SuppressHeaderRow = true;
			reportBuilder.CurrentSection.MarginLeft = margin;
			
			reportBuilder.DefaultTablePen = globalTablePen;


			reportBuilder.AddText("\n\n");
			reportBuilder.AddText(GetString("TXT_REPORT_NETWORK_TOPOLOGY") + ":",TextStyle.Heading1);
			reportBuilder.AddText("\n");

			// A copy of Normal, now size 9, in a monospaced font one size smaller, so the text
			// tree lines up.
			TextStyle devicesTextStyle = new TextStyle(TextStyle.Normal);
			devicesTextStyle.FontFamily = FontFamily.GenericMonospace;
			devicesTextStyle.SizeDelta = -1;
			
			// The network name and protocol form the root line of the tree.
			reportBuilder.AddText(networkTopology.NetworkName + " (" + networkBusProtocol + ")", devicesTextStyle);
			reportBuilder.CurrentSection.MarginLeft = margin;

			foreach (NetworkTopologyStruct.DeviceStruct device in networkTopology.Devices)
			{
				// Each device is drawn as a connector line and then a branch. With two devices the
				// output is: Net1 (protocol), then "|", "+-- A (1)", "|", "+-- B (2)".
				reportBuilder.AddText("    |\n", devicesTextStyle);
				// The margin is set after each AddText, so every topology line gets the same
				// indent as the tables.
				reportBuilder.CurrentSection.MarginLeft = margin;
			
				reportBuilder.AddText("    +-- " + device.DeviceName + " (" + device.DeviceNodeID + ")",devicesTextStyle);
				reportBuilder.CurrentSection.MarginLeft = margin;
			}

			// Node List
			reportBuilder.AddText("\n\n");
			reportBuilder.AddText(GetString("TXT_REPORT_NODE_LIST") + ":",TextStyle.Heading1);
			reportBuilder.AddText("\n");
	
			// The only table with a visible header row and the default bordered pen. Its column
			// names have to match the AddColumn keys below.
			dataTable = new DataTable("Node List");
			dataTable.Columns.Add("Master", typeof(System.Boolean));
			dataTable.Columns.Add("NodeId", typeof(System.String));
			dataTable.Columns.Add("Name", typeof(System.String));
			dataTable.Columns.Add("DCF File", typeof(System.String));
			dataTable.Columns.Add("Description", typeof(System.String));
			dataTable.Columns.Add("Order number", typeof(System.String));
		
			foreach (NodeListElementStruct listElement in nodeList)
			{
				// The values are in the same order as the columns defined above, and Master stays
				// a Boolean to match its column type.
				dataTable.Rows.Add(new object[] {listElement.Master, listElement.NodeID, listElement.NodeName, listElement.DCFFile, listElement.Description, listElement.OrderNumber});
			}

			// One bold, centered header style is assigned to each node list column after that
			// column is added.
			TextStyle columnHeaderTextStyle = new TextStyle(TextStyle.Normal);
			columnHeaderTextStyle.Bold = true;
			columnHeaderTextStyle.MarginNear = 0.01f;
			columnHeaderTextStyle.MarginFar = 0.01f;
			columnHeaderTextStyle.StringAlignment = StringAlignment.Center;
			
			reportBuilder.AddTable(dataTable.DefaultView, true, 100.0f);
			// Draws a thin black line under the header row of the node list.
			reportBuilder.Table.InnerPenHeaderBottom = new Pen(Brushes.Black,0.02f);
			reportBuilder.AddColumn("Master", "Master", 1.0f, true, true, HorizontalAlignment.Center);
			reportBuilder.CurrentColumn.HeaderTextStyle = columnHeaderTextStyle;
			reportBuilder.AddColumn("NodeId", "NodeId", 2.0f, true, true, HorizontalAlignment.Center);
			reportBuilder.CurrentColumn.HeaderTextStyle = columnHeaderTextStyle;
			reportBuilder.AddColumn("Name", "Name", 2.0f, true, true, HorizontalAlignment.Left);
			reportBuilder.CurrentColumn.HeaderTextStyle = columnHeaderTextStyle;
			reportBuilder.AddColumn("DCF File", "DCF File", 2.0f, true, true, HorizontalAlignment.Left);
			reportBuilder.CurrentColumn.HeaderTextStyle = columnHeaderTextStyle;
			reportBuilder.AddColumn("Description", "Description", 2.0f, true, true, HorizontalAlignment.Left);
			reportBuilder.CurrentColumn.HeaderTextStyle = columnHeaderTextStyle;
			reportBuilder.AddColumn("Order number", "Order number", 2.0f, true, true, HorizontalAlignment.Left);
			reportBuilder.CurrentColumn.HeaderTextStyle = columnHeaderTextStyle;
			
			
			//
			// Create the communication settings
			//
			reportBuilder.AddText("\n\n");
			reportBuilder.AddText(GetString("TXT_REPORT_COMMUNICATION_SETTINGS") + ":",TextStyle.Heading1);
			reportBuilder.AddText("\n");
			
			// The pen is saved and cleared again because every device table in this section is
			// borderless.
			globalTablePen = reportBuilder.DefaultTablePen;

			reportBuilder.DefaultTablePen = null; // Table without any borders
			
			// Each device gets a title line and its own four-column table: the local PDO, an
			// arrow, the partner PDO and the partner device.
			foreach (DeviceCommunicationSettingsStruct communicationSetting in communicationSettings)
			{
				reportBuilder.AddText(communicationSetting.DeviceName + " (" + communicationSetting.DeviceNodeID + ")");

				dataTable = new DataTable("Device");
				dataTable.Columns.Add("RxPDO", typeof(System.String));
				dataTable.Columns.Add("Arrow", typeof(System.String));
				dataTable.Columns.Add("TxPDO", typeof(System.String));
				dataTable.Columns.Add("Device", typeof(System.String));

				// Create binding for all transmitting PDOs
				foreach (DeviceCommunicationSettingsStruct.ConnectionStruct conn in communicationSetting.TxConnections)
				{
					// An empty RxPDO means the gather step found no receiver, so the row shows
					// "unassigned" and leaves the device cell empty.
					if (!conn.RxPDO.Equals(""))
					{
						dataTable.Rows.Add(new object[] { "TxPDO (" + conn.TxPDO + ")", "-->", "RxPDO (" + conn.RxPDO + ")", conn.DeviceName + " (" + conn.DeviceNodeID + ")" });
					}
					else
					{
						dataTable.Rows.Add(new object[] { "TxPDO (" + conn.TxPDO + ")", "-->", "unassigned", "" });
					}
				}

				// Create binding for all receiving PDOs
				foreach (DeviceCommunicationSettingsStruct.ConnectionStruct conn in communicationSetting.RxConnections)
				{
					// For receive connections the device's own RxPDO is placed in the first
					// column, so this column holds whichever PDO belongs to the device.
					if (!conn.TxPDO.Equals(""))
					{					
						dataTable.Rows.Add(new object[] { "RxPDO (" + conn.RxPDO + ")", "-->", "TxPDO (" + conn.TxPDO + ")", conn.DeviceName + " (" + conn.DeviceNodeID + ")" });
					}
					else
					{
						dataTable.Rows.Add(new object[] { "RxPDO (" + conn.RxPDO + ")", "-->", "unassigned", "" });
					}
				}

				// This overload is called without the width argument that the other AddTable calls
				// pass as 100.0f.
				reportBuilder.AddTable(dataTable.DefaultView, false);	
				reportBuilder.AddColumn("RxPDO", "", 1.5f, false, false, HorizontalAlignment.Left);
				reportBuilder.AddColumn("Arrow", "", 0.7f, false, false, HorizontalAlignment.Left);
				reportBuilder.AddColumn("TxPDO", "", 1.5f, false, false, HorizontalAlignment.Left);
				reportBuilder.AddColumn("Device", "", 1.5f, false, false, HorizontalAlignment.Left);
				reportBuilder.Table.SuppressHeaderRow = true;
				reportBuilder.CurrentSection.MarginLeft = margin;
				
				// Adds a blank line after each device table so the device blocks stay apart.
				reportBuilder.AddText("\n");
			}
			// Puts the saved pen back after all device tables have been added.
			reportBuilder.DefaultTablePen = globalTablePen;
			

			// Create PLC Reference List
			reportBuilder.AddText("\n\n");
			reportBuilder.AddText(GetString("TXT_REPORT_PLC_REFERENCE_LIST") + ":",TextStyle.Heading1);
			reportBuilder.AddText("\n");
			
			globalTablePen = reportBuilder.DefaultTablePen;
			
			reportBuilder.DefaultTablePen = null; // Table without any borders
			
			// Lists only the devices the gather step kept, each as a title line and a borderless
			// four-column table.
			foreach (DevicePLCInfoStruct plcReference in plcReferenceList)
			{
				reportBuilder.AddText(plcReference.DeviceName + " (" + plcReference.DeviceNodeID + ")");
				
				dataTable = new DataTable("Device");
				dataTable.Columns.Add("ParameterName", typeof(System.String));
				dataTable.Columns.Add("IOType", typeof(System.String));
				dataTable.Columns.Add("PLCDataType", typeof(System.String));
				dataTable.Columns.Add("PLCNetworkVariable", typeof(System.String));
				
				foreach (DevicePLCInfoStruct.PLCVarInfoStruct var in plcReference.PLCVariables)
				{
					// An empty PLCNetworkVariable, set by the gather step when nothing is mapped,
					// prints the localized "not mapped" text without an index.
					if (var.PLCNetworkVariable.Length > 0)
					{
						dataTable.Rows.Add(new object[] { var.ParameterName + " (" + var.ParameterNameIndex + ")", var.IOType, var.PLCDataType, var.PLCNetworkVariable + " (" + var.PLCNetworkVariableIndex + ")" });
					}
					else
					{
						dataTable.Rows.Add(new object[] { var.ParameterName + " (" + var.ParameterNameIndex + ")", var.IOType, var.PLCDataType, GetString("TXT_REPORT_VARIABLE_NOT_MAPPED") });
					}
				}
				
				reportBuilder.AddTable(dataTable.DefaultView, false, 100.0f);	
				reportBuilder.AddColumn("ParameterName", "", 2.0f, false, false, HorizontalAlignment.Left);
				reportBuilder.AddColumn("IOType", "", 0.5f, false, false, HorizontalAlignment.Left);
				reportBuilder.AddColumn("PLCDataType", "", 1.0f, false, false, HorizontalAlignment.Left);
				reportBuilder.AddColumn("PLCNetworkVariable", "", 2.0f, false, false, HorizontalAlignment.Left);
				reportBuilder.Table.SuppressHeaderRow = true;
				reportBuilder.CurrentSection.MarginLeft = margin;
				
				reportBuilder.AddText("\n");
			}
			
			reportBuilder.DefaultTablePen = globalTablePen;
		
	
			// Create COB-ID List
			reportBuilder.AddText("\n\n");
			reportBuilder.AddText(GetString("TXT_REPORT_COBID_LIST") + ":",TextStyle.Heading1);
			reportBuilder.AddText("\n");
			
			globalTablePen = reportBuilder.DefaultTablePen;
			
			reportBuilder.DefaultTablePen = null; // Table without any borders
			
			// Unlike the sections above, all devices share one COB-ID table.
			dataTable = new DataTable("COB-Id");
			dataTable.Columns.Add("COBId", typeof(System.String));
			dataTable.Columns.Add("ParameterName", typeof(System.String));
			dataTable.Columns.Add("Index", typeof(System.String));
			dataTable.Columns.Add("Device", typeof(System.String));
			
			foreach (DeviceCOBIdsStruct deviceInfo in cobIdList)
			{
				foreach (DeviceCOBIdsStruct.COBIdInfoStruct info in deviceInfo.COBIds)
				{
					// Every row repeats the owning device as "name (ID)" in the last column.
					dataTable.Rows.Add(new object[] {info.COBId, info.ParameterName, info.Index, deviceInfo.DeviceName + " (" + deviceInfo.DeviceID + ")"});
				}
				
				// A row of spaces after each device's entries separates the groups, so the table
				// ends with one blank row.
				dataTable.Rows.Add(new object[] { " ", " ", " ", " " });
			}
			
			// Widths 1.0, 2.0, 1.0 and 1.5 give the parameter name the widest column.
			reportBuilder.AddTable(dataTable.DefaultView, false, 100.0f);	
			reportBuilder.AddColumn("COBId", "", 1.0f, false, false, HorizontalAlignment.Left);
			reportBuilder.AddColumn("ParameterName", "", 2.0f, false, false, HorizontalAlignment.Left);
			reportBuilder.AddColumn("Index", "", 1.0f, false, false, HorizontalAlignment.Left);
			reportBuilder.AddColumn("Device", "", 1.5f, false, false, HorizontalAlignment.Left);
			reportBuilder.Table.SuppressHeaderRow = true;
			reportBuilder.CurrentSection.MarginLeft = margin;
			
			// Restores the saved pen before the layout is closed.
			reportBuilder.DefaultTablePen = globalTablePen;

			// This closes the vertical layout opened at the start. It must stay the last call,
			// after every section has been added.
			reportBuilder.FinishLinearLayout();
		}
		
		/// <summary>
		/// Data structs of all parameters.
		/// </summary>
		private struct NetworkTopologyStruct
		{
			/// <summary>
			/// The network name is used for the page header and for the root line of the tree.
			/// </summary>
			public string NetworkName;
			/// <summary>
			/// Holds boxed DeviceStruct values in count-position order; MakeDocument casts each one
			/// back in its foreach.
			/// </summary>
			public ArrayList Devices;
			public struct DeviceStruct
			{
				public string DeviceName;
				public string DeviceNodeID;
			}
		}

		private struct NodeListElementStruct
		{
			public bool Master;
			public string NodeID;
			public string NodeName;
			public string DCFFile;
			public string Description;
			public string OrderNumber;
		}
		
		private struct DeviceCommunicationSettingsStruct
		{
			public string DeviceName;
			public string DeviceNodeID;
			/// <summary>
			/// ConnectionStruct entries for PDOs this device transmits; an empty RxPDO means there
			/// is no receiver.
			/// </summary>
			public ArrayList TxConnections;
			/// <summary>
			/// ConnectionStruct entries for PDOs this device receives; an empty TxPDO means there
			/// is no transmitter.
			/// </summary>
			public ArrayList RxConnections;
			public struct ConnectionStruct
			{
				/// <summary>
				/// Depending on which list holds the entry, this is either the device's own PDO or
				/// its partner's, already converted by Defines.
				/// </summary>
				public string RxPDO;
				public string TxPDO;
				/// <summary>
				/// Name and node ID of the connected device; both are empty when there is no
				/// connection.
				/// </summary>
				public string DeviceName;
				public string DeviceNodeID;
			}
		}
		
		private struct DevicePLCInfoStruct
		{
			public string DeviceName;
			public string DeviceNodeID;
			/// <summary>
			/// Boxed PLCVarInfoStruct values, with receive PDO parameters first and then transmit
			/// PDO parameters.
			/// </summary>
			public ArrayList PLCVariables;
			public struct PLCVarInfoStruct
			{
				public string ParameterName;
				public string ParameterNameIndex;
				public string PLCDataType;
				/// <summary>
				/// Empty when no variable is mapped; the report then prints the not-mapped text
				/// instead of this value and its index.
				/// </summary>
				public string PLCNetworkVariable;
				public string PLCNetworkVariableIndex;
				public string IOType;
			}
		}

		private struct DeviceCOBIdsStruct
		{
			public string DeviceName;
			public string DeviceID;
			/// <summary>
			/// Boxed COBIdInfoStruct values in the order the device's CobIdList gives them.
			/// </summary>
			public ArrayList COBIds;
			public struct COBIdInfoStruct
			{
				public string COBId;
				public string ParameterName;
				public string Index;
			}
		}
	
	}			
}
