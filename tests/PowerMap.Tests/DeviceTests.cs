/*
 * Checks device-description handling on temp files. CANopen EDS and DCF files and EPL XDD files
 * are loaded into device data objects, queried by object index or by "index sub n" keys, edited
 * and saved back. Loading an EDS or DCF leaves a ".xdc" XML profile beside it. The tests delete
 * that profile before reloading a changed or saved file, so a fresh conversion is made. Eds and
 * Xdd build the device texts, and each test owns a random directory that Dispose removes with
 * everything in it.
 */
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
			// Sub-objects are keyed as index + "sub" + number. The default COB-ID keeps its
			// $NODEID formula instead of a resolved number.
			Assert.Equal("$NODEID+0x180", dev.GetAttributeValue("1800sub1", "DefaultValue"));
			Assert.Contains("500", dev.GetSupportedBautrate().ToArray());
			Assert.Equal("5", dev.GetNodeID());

			// The new text has node ID 6 and an extra DummyUsage section. The stale profile is
			// deleted so the reload converts again and must report the new ID.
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
			// In CANopen, setting bit 31 of a COB-ID marks the PDO invalid; 0x80000185 is node 5's
			// default TPDO ID 0x185 with that bit set.
			Assert.True(dev.SetAttributeValue("1800sub1", "actualValue", "0x80000185"));
			dev.SaveConfiguration();

			// Saving keeps a ".bak" copy and writes the edit into the DCF itself as
			// ParameterValue, next to untouched entries such as object 2000's name and 1A00's
			// sub-object count.
			Assert.True(File.Exists(dcf + ".bak"));
			CANopenDeviceData reloaded = new CANopenDeviceData();
			reloaded.LoadConfiguration(dcf);
			Assert.Equal("0x80000185", reloaded.GetAttributeValue("1800sub1", "actualValue"));
			IniFile ini = new IniFile(dcf);
			Assert.Equal("0x80000185", ini.GetIniValue("1800sub1", "ParameterValue"));
			Assert.Equal("Digital inputs", ini.GetIniValue("2000", "ParameterName"));
			Assert.Equal("0x2", ini.GetIniValue("1A00", "subNumber"));
			// No numbered temporary files may remain beside the DCF after the save.
			Assert.False(File.Exists(dcf + "0") || File.Exists(dcf + "1"));

			// With the profile removed, the saved DCF alone must still load and give node ID 5.
			File.Delete(dcf + ".xdc");
			CANopenDeviceData alone = new CANopenDeviceData();
			alone.LoadConfiguration(dcf);
			Assert.Equal("5", alone.GetNodeID());
		}

		[Fact]
		public void DescribedObjectStillAnswersItsAttributes()
		{
			string eds = Path.Combine(dir, "io.eds");
			// LowLimit and HighLimit are added to object 2000 so the test can check that setting a
			// description leaves them readable.
			File.WriteAllText(eds, Eds("io", "5").Replace("PDOMapping=1", "PDOMapping=1\r\nLowLimit=0x1\r\nHighLimit=0x7F"));
			CANopenDeviceData dev = new CANopenDeviceData();
			dev.LoadConfiguration(eds);
			// After a description is set, the name, type, access and limits must read as before,
			// and a later attribute edit must still take effect.
			Assert.True(dev.SetDescription("2000", "", "name", "input byte"));
			Assert.Equal(new[] { "Digital inputs", "0x0005", "ro", "0x1", "0x7F" }, new[] { dev.GetAttributeValue("2000", "name"),
				dev.GetAttributeValue("2000", "dataType"), dev.GetAttributeValue("2000", "AccessType"), dev.GetAttributeValue("2000", "LowLimit"), dev.GetAttributeValue("2000", "HighLimit") });
			Assert.True(dev.SetAttributeValue("2000", "AccessType", "rw"));
			Assert.Equal("rw", dev.GetAttributeValue("2000", "AccessType"));

			string xdd = Path.Combine(dir, "epl.xdd");
			// The same check for an EPL device whose object carries these attributes directly in
			// the XDD.
			File.WriteAllText(xdd, Xdd("<CANopenObject index=\"2000\" name=\"Outputs\" dataType=\"0x0005\" AccessType=\"rw\" LowLimit=\"0x1\" HighLimit=\"0x7F\"/>", true));
			EplDeviceData epl = new EplDeviceData();
			epl.LoadConfiguration(xdd);
			Assert.True(epl.SetDescription("2000", "", "name", "output byte"));
			Assert.Equal(new[] { "Outputs", "0x0005", "rw", "0x1", "0x7F" }, new[] { epl.GetAttributeValue("2000", "name"),
				epl.GetAttributeValue("2000", "dataType"), epl.GetAttributeValue("2000", "AccessType"), epl.GetAttributeValue("2000", "LowLimit"), epl.GetAttributeValue("2000", "HighLimit") });
		}

		[Fact]
		public void SubObjectIsAppendedOnlyToAnExistingObjectAndSubIndex()
		{
			string eds = Path.Combine(dir, "io.eds");
			File.WriteAllText(eds, Eds("io", "5"));
			CANopenDeviceData dev = new CANopenDeviceData();
			dev.LoadConfiguration(eds);
			// Index 3000 does not exist on this device, so appending a sub-object to it must fail.
			Assert.False(dev.AppendCANopenSubObject(new[] { "3000", "1", "value", "0", "0x0005", "0x7", "rw", "0" }));

			string xdd = Path.Combine(dir, "epl.xdd");
			File.WriteAllText(xdd, Xdd(
				"<CANopenObject index=\"1A00\" name=\"TPDO mapping\"><CANopenSubObject subIndex=\"0\" name=\"entries\" actualValue=\"0x1\"/>" +
				"<CANopenSubObject subIndex=\"1\" name=\"entry 1\" DefaultValue=\"0x0008000000002000\"/></CANopenObject>"));
			EplDeviceData epl = new EplDeviceData();
			epl.LoadConfiguration(xdd);
			// The EPL device refuses both a missing object and a sub-index already in use, and
			// sub-index 0's entry count must stay 0x1.
			Assert.False(epl.AppendCANopenSubObject(new[] { "3000", "1", "value" }));
			Assert.False(epl.AppendCANopenSubObject(new[] { "1A00", "1", "entry 1" }));
			Assert.Equal("0x1", epl.GetAttributeValue("1A00sub0", "actualValue"));
		}

		[Fact]
		public void NodeIdChangeRecomputesOnlyNodeSpecificCobIds()
		{
			string eds = Path.Combine(dir, "io.eds");
			// Adds SDO server object 1200 with formula $NODEID+0x600 and stored value 0x605 (0x600
			// + 5), so the device also carries a node-based COB-ID that is not a PDO.
			File.WriteAllText(eds, Eds("io", "5").Replace("SupportedObjects=3", "SupportedObjects=4\r\n4=0x1200") + string.Join("\r\n", new string[] {
				"[1200]", "ParameterName=SDO server", "ObjectType=0x9", "SubNumber=2",
				"[1200sub0]", "ParameterName=entries", "DataType=0x0005", "AccessType=ro", "DefaultValue=1",
				"[1200sub1]", "ParameterName=COB-ID client to server", "DataType=0x0007", "AccessType=ro", "DefaultValue=$NODEID+0x600", "ParameterValue=0x605", "" }));
			CANopenDeviceData dev = new CANopenDeviceData();
			dev.LoadConfiguration(eds);
			System.Collections.Generic.List<string> events = new System.Collections.Generic.List<string>();
			// Records each renumbering the device announces as "index=new COB-ID".
			dev.changeCobIDValue_event += delegate(string cobId, string index, string name) { events.Add(index + "=" + cobId); };

			// An RPDO that listens to node 6's TPDO keeps that COB-ID; so does a TPDO set apart from the node ID.
			Assert.True(dev.SetAttributeValue("1400sub1", "actualValue", "0x186"));
			// Neither 0x186 nor 0x240 matches this device's node-based values (0x205 and 0x185 at
			// node 5), so both must survive the move to node 7 with no event.
			Assert.True(dev.SetAttributeValue("1800sub1", "actualValue", "0x240"));
			Assert.True(dev.SetNodeID(7));
			Assert.Equal(new[] { "0x186", "0x240" }, new[] { dev.GetAttributeValue("1400sub1", "actualValue"), dev.GetAttributeValue("1800sub1", "actualValue") });
			Assert.Empty(events);

			// 0x207 is 0x200 + 7, the device's own RPDO ID at node 7, so moving to node 8 must
			// turn it into 0x208 and raise exactly one event.
			Assert.True(dev.SetAttributeValue("1400sub1", "actualValue", "0x207"));
			Assert.True(dev.SetNodeID(8));
			Assert.Equal(new[] { "0x208", "0x240" }, new[] { dev.GetAttributeValue("1400sub1", "actualValue"), dev.GetAttributeValue("1800sub1", "actualValue") });
			Assert.Equal(new[] { "1400sub1=0x208" }, events.ToArray());
		}

		[Fact]
		public void NonAsciiTextSurvivesIniAndDcfWrite()
		{
			string ini = Path.Combine(dir, "project.ini");
			// File.WriteAllText writes UTF-8, so the umlauts must survive a read, a buffered write
			// of a different key, and a second read.
			File.WriteAllText(ini, "[Node1]\r\nName=Förderband\r\n");
			IniFile file = new IniFile(ini);
			Assert.True(file.WriteIniValue("Node1", "Place", "Halle Süd"));
			Assert.True(file.WriteBufferedIniFile());
			IniFile reread = new IniFile(ini);
			Assert.Equal("Förderband", reread.GetIniValue("Node1", "Name"));
			Assert.Equal("Halle Süd", reread.GetIniValue("Node1", "Place"));

			string netDir = Path.Combine(dir, "$net$");
			Directory.CreateDirectory(netDir);
			string dcf = Path.Combine(netDir, "io.dcf");
			// The same for a DCF: a non-ASCII object name must come back unchanged after load and
			// save.
			File.WriteAllText(dcf, Eds("io", "5").Replace("Digital inputs", "Eingänge"));
			CANopenDeviceData dev = new CANopenDeviceData();
			dev.LoadConfiguration(dcf);
			dev.SaveConfiguration();
			Assert.Equal("Eingänge", new IniFile(dcf).GetIniValue("2000", "ParameterName"));
		}

		[Fact]
		public void EplDeviceIsReadEditedAndSaved()
		{
			string xdd = Path.Combine(dir, "epl.xdd");
			File.WriteAllText(xdd, Xdd(
				"<CANopenObject index=\"1A00\" name=\"TPDO mapping\"><CANopenSubObject subIndex=\"0\" name=\"entries\" DefaultValue=\"1\"/>" +
				"<CANopenSubObject subIndex=\"1\" name=\"entry 1\" DefaultValue=\"0x0008000000002000\"/></CANopenObject>" +
				"<CANopenObject index=\"2000\" name=\"Outputs\" AccessType=\"rw\"/>"));
			EplDeviceData dev = new EplDeviceData();
			dev.LoadConfiguration(xdd);
			// The mapping sub-object keys are listed without sub-index 0, which holds the entry
			// count.
			Assert.Equal(new object[] { "1A00" }, dev.GetTxPDOMappingObjectIndices().ToArray());
			Assert.Equal(new object[] { "1A00sub1" }, dev.GetSubObjectIndecesWithoutSub0("1A00").ToArray());
			Assert.Equal("Outputs", dev.GetAttributeValue("2000", "name"));
			// Renames sub-object 1 and sets its value; after save and reload the value is read as
			// actualValue.
			Assert.True(dev.EditCANOpenObject("1A00", "1", "first entry", "0x0008000000002001"));
			dev.SaveConfiguration();

			Assert.True(File.Exists(xdd + ".bak"));
			EplDeviceData reloaded = new EplDeviceData();
			reloaded.LoadConfiguration(xdd);
			Assert.Equal("first entry", reloaded.GetAttributeValue("1A00sub1", "name"));
			Assert.Equal("0x0008000000002001", reloaded.GetAttributeValue("1A00sub1", "actualValue"));

			// A published device keeps only its ".xdc" file, and the edit is saved there.
			File.Move(xdd, xdd + ".xdc");
			dev.LoadConfiguration(xdd);
			Assert.True(dev.EditCANOpenObject("1A00", "1", "second entry", "0x0008000000002001"));
			dev.SaveConfiguration();
			reloaded.LoadConfiguration(xdd);
			Assert.Equal("second entry", reloaded.GetAttributeValue("1A00sub1", "name"));
		}
	}
}
