using System;
using System.IO;
using Jalvolio.PowerMap.Device;
using Xunit;

namespace PowerMap.Tests
{
	public class DeviceTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "pm" + Path.GetRandomFileName());

		public DeviceTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { Directory.Delete(dir, true); }

		/// <summary>A small CiA 306 EDS: one TxPDO (0x1800/0x1A00) mapping object 0x2000.</summary>
		public static string Eds(string name, string nodeId)
		{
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

		[Fact]
		public void EdsConvertsToXmlProfile()
		{
			string eds = Path.Combine(dir, "io.eds");
			File.WriteAllText(eds, Eds("io", "5"));
			CANopenDeviceData dev = new CANopenDeviceData();
			dev.LoadConfiguration(eds);

			Assert.True(File.Exists(eds + ".xdc"));
			Assert.Equal("Device Type", dev.GetAttributeValue("1000", "name"));
			Assert.Equal("ro", dev.GetAttributeValue("1000", "AccessType"));
			Assert.Equal(new[] { "1800" }, dev.GetTxPDOComIndexList());
			Assert.Equal("$NODEID+0x180", dev.GetAttributeValue("1800sub1", "DefaultValue"));
			Assert.Contains("500", dev.GetSupportedBautrate().ToArray());
			Assert.Equal("5", dev.GetNodeID());
		}

		[Fact]
		public void EditedObjectIsSavedAsXdcAndWrittenBackAsDcf()
		{
			string netDir = Path.Combine(dir, "$net$");
			Directory.CreateDirectory(netDir);
			string dcf = Path.Combine(netDir, "io.dcf");
			File.WriteAllText(dcf, Eds("io", "5"));
			CANopenDeviceData dev = new CANopenDeviceData();
			dev.LoadConfiguration(dcf);
			Assert.True(dev.SetAttributeValue("1800sub1", "actualValue", "0x80000185"));
			dev.SaveConfiguration();

			Assert.True(File.Exists(dcf + ".bak"));
			CANopenDeviceData reloaded = new CANopenDeviceData();
			reloaded.LoadConfiguration(dcf);
			Assert.Equal("0x80000185", reloaded.GetAttributeValue("1800sub1", "actualValue"));
			IniFile ini = new IniFile(dcf);
			Assert.Equal("0x80000185", ini.GetIniValue("1800sub1", "ParameterValue"));
			Assert.Equal("Digital inputs", ini.GetIniValue("2000", "ParameterName"));
			Assert.Equal("0x2", ini.GetIniValue("1A00", "subNumber"));
			Assert.False(File.Exists(dcf + "0") || File.Exists(dcf + "1"));
		}

		[Fact]
		public void EplDeviceIsReadEditedAndSaved()
		{
			string xdd = Path.Combine(dir, "epl.xdd");
			File.WriteAllText(xdd, "<?xml version=\"1.0\"?><ISO15745ProfileContainer><ISO15745Profile><ProfileBody>" +
				"<ApplicationLayers><CANopenObjectList>" +
				"<CANopenObject index=\"1A00\" name=\"TPDO mapping\"><CANopenSubObject subIndex=\"0\" name=\"entries\" DefaultValue=\"1\"/>" +
				"<CANopenSubObject subIndex=\"1\" name=\"entry 1\" DefaultValue=\"0x0008000000002000\"/></CANopenObject>" +
				"<CANopenObject index=\"2000\" name=\"Outputs\" AccessType=\"rw\"/>" +
				"</CANopenObjectList></ApplicationLayers></ProfileBody></ISO15745Profile></ISO15745ProfileContainer>");
			EplDeviceData dev = new EplDeviceData();
			dev.LoadConfiguration(xdd);
			Assert.Equal(new object[] { "1A00" }, dev.GetTxPDOMappingObjectIndices().ToArray());
			Assert.Equal(new object[] { "1A00sub1" }, dev.GetSubObjectIndecesWithoutSub0("1A00").ToArray());
			Assert.Equal("Outputs", dev.GetAttributeValue("2000", "name"));
			Assert.True(dev.EditCANOpenObject("1A00", "1", "first entry", "0x0008000000002001"));
			dev.SaveConfiguration();

			Assert.True(File.Exists(xdd + ".bak"));
			EplDeviceData reloaded = new EplDeviceData();
			reloaded.LoadConfiguration(xdd);
			Assert.Equal("first entry", reloaded.GetAttributeValue("1A00sub1", "name"));
			Assert.Equal("0x0008000000002001", reloaded.GetAttributeValue("1A00sub1", "actualValue"));
		}
	}
}
