using System;
using System.IO;
using Jalvolio.PowerMap.Device;
using Xunit;
using static PowerMap.Tests.DeviceFiles;

namespace PowerMap.Tests
{
	public class DeviceTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "pm" + Path.GetRandomFileName());

		public DeviceTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { Directory.Delete(dir, true); }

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

			File.WriteAllText(eds, Eds("io", "6") + "[DummyUsage]\r\nDummy0001=1\r\nDummy0002=1\r\nDummy0005=1\r\n");
			File.Delete(eds + ".xdc");
			dev.LoadConfiguration(eds);
			Assert.Equal("6", dev.GetNodeID());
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

			File.Delete(dcf + ".xdc");
			CANopenDeviceData alone = new CANopenDeviceData();
			alone.LoadConfiguration(dcf);
			Assert.Equal("5", alone.GetNodeID());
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
