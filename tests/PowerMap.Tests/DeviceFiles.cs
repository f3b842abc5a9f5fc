/*
 * Builds the text of device description files for tests. Eds returns an EDS as INI lines joined
 * with CRLF, and Xdd wraps the given CANopenObject XML in the minimal container elements. Both
 * only build strings; writing them to disk is up to the caller.
 */
namespace PowerMap.Tests
{
	/// <summary>Device description files the tests write; the UI tests link this file too.</summary>
	public static class DeviceFiles
	{
		/// <summary>A small CiA 306 EDS: one TxPDO (0x1800/0x1A00) mapping object 0x2000.</summary>
		public static string Eds(string name, string nodeId)
		{
			// The final empty string makes the text end with CRLF. The $NODEID defaults follow the
			// EDS notation of adding the node id. The mapping default 0x20000008 packs index
			// 0x2000, subindex 0 and a length of 8 bits, matching the UNSIGNED8 object 0x2000.
			return string.Join("\r\n", new string[] {
				"[FileInfo]", "FileName=" + name + ".eds", "Description=test device",
				"[DeviceInfo]", "VendorName=Tester", "ProductName=" + name, "BaudRate_250=1", "BaudRate_500=1",
				"DynamicChannelsSupported=0", "Granularity=8", "NrOfRxPDO=1", "NrOfTxPDO=1", "SimpleBootUpSlave=1",
				"[DeviceComissioning]", "NodeID=" + nodeId, "NodeName=" + name, "Baudrate=500",
				"[MandatoryObjects]", "SupportedObjects=1", "1=0x1000",
				"[1000]", "ParameterName=Device Type", "ObjectType=0x7", "DataType=0x0007", "AccessType=ro", "DefaultValue=0x191",
				"[OptionalObjects]", "SupportedObjects=3", "1=0x1400", "2=0x1800", "3=0x1A00",
				"[1400]", "ParameterName=RPDO1 communication", "ObjectType=0x9", "SubNumber=2",
				"[1400sub0]", "ParameterName=entries", "DataType=0x0005", "AccessType=ro", "DefaultValue=1",
				"[1400sub1]", "ParameterName=COB-ID", "DataType=0x0007", "AccessType=rw", "DefaultValue=$NODEID+0x200",
				"[1800]", "ParameterName=TPDO1 communication", "ObjectType=0x9", "SubNumber=2",
				"[1800sub0]", "ParameterName=entries", "DataType=0x0005", "AccessType=ro", "DefaultValue=1",
				"[1800sub1]", "ParameterName=COB-ID", "DataType=0x0007", "AccessType=rw", "DefaultValue=$NODEID+0x180",
				"[1A00]", "ParameterName=TPDO1 mapping", "ObjectType=0x9", "SubNumber=2",
				"[1A00sub0]", "ParameterName=entries", "DataType=0x0005", "AccessType=rw", "DefaultValue=1",
				"[1A00sub1]", "ParameterName=entry 1", "DataType=0x0007", "AccessType=rw", "DefaultValue=0x20000008",
				"[ManufacturerObjects]", "SupportedObjects=1", "1=0x2000",
				"[2000]", "ParameterName=Digital inputs", "ObjectType=0x7", "DataType=0x0005", "AccessType=ro", "PDOMapping=1", "DefaultValue=0",
				"" });
		}

		/// <summary>A minimal EPL device description (XDD) holding the given CANopenObject elements.</summary>
		public static string Xdd(string objects, bool withDeviceFunction = false)
		{
			// withDeviceFunction adds an empty DeviceFunction element before ApplicationLayers.
			// objects is inserted as is, so it must already be well-formed XML.
			return "<?xml version=\"1.0\"?><ISO15745ProfileContainer><ISO15745Profile><ProfileBody>" + (withDeviceFunction ? "<DeviceFunction/>" : "") +
				"<ApplicationLayers><CANopenObjectList>" + objects +
				"</CANopenObjectList></ApplicationLayers></ProfileBody></ISO15745Profile></ISO15745ProfileContainer>";
		}
	}
}
