/*
 * Tests the fieldbus network model without a UI. Networks are created as ".pmc" files, devices are
 * added from EDS files, node IDs, master and PDO links are set, and everything is saved and read
 * back. CANopen syntax checks and the static CANopen helpers are covered as well. Open gives a
 * network its working folder and a fresh error list before loading. Device files end up in a "$" +
 * network name + "$" folder, "$line$" for the network named "line".
 */
using System;
using System.IO;
using Jalvolio.PowerMap;
using Jalvolio.PowerMap.FieldBusProcessor;
using Jalvolio.PowerMap.FieldBusProcessor.CANopen;
using Xunit;

namespace PowerMap.Tests
{
	public class NetworkTests : IDisposable
	{
		/// <summary>
		/// The trailing separator matters because the helpers and the tested calls append names to
		/// this path by plain string concatenation.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "pm" + Path.GetRandomFileName()) + Path.DirectorySeparatorChar;

		public NetworkTests() { Directory.CreateDirectory(dir + "src"); }
		public void Dispose() { Directory.Delete(dir, true); }

		FieldBusNetwork Open(string pmc)
		{
			FieldBusNetwork net = new FieldBusNetwork();
			net.WorkingPath = dir;
			net.SetErrorMessageList(new ErrorMessageList());
			// LoadNetwork reports success as an empty string and returns an error text otherwise.
			Assert.Equal("", net.LoadNetwork(pmc));
			return net;
		}

		/// <summary>
		/// Puts a device file where the network reads it (WorkingPath + "$net$\" + name, as the
		/// code builds it) and adds it as the tree does.
		/// </summary>
		int Add(FieldBusNetwork net, string name, string eds)
		{
			Directory.CreateDirectory(dir + "$line$");
			File.WriteAllText(dir + "$line$\\" + name + ".eds", eds);
			File.WriteAllText(dir + "src/" + name + ".eds", eds);
			// AddNode is given the copy under "src". The returned internal ID is what the other
			// network calls use to name the device.
			return net.AddNode(dir + "src/" + name + ".eds", true);
		}

		FieldBusNetwork NewNetwork()
		{
			string pmc = dir + "line.pmc";
			// A separate instance only creates the file; the network returned is a fresh load of
			// it.
			Assert.Equal("", new FieldBusNetwork().NewNetwork(pmc, "CANopen"));
			return Open(pmc);
		}

		[Fact]
		public void NetworkIsBuiltSavedAndReloaded()
		{
			FieldBusNetwork net = NewNetwork();
			net.SetNetworkID(3);
			int a = Add(net, "ioA", DeviceFiles.Eds("ioA", "5"));
			int b = Add(net, "ioB", DeviceFiles.Eds("ioB", "5"));
			// Both devices come with node 5; the second is expected to get node 1 instead of
			// sharing it.
			Assert.Equal(5, net.GetDeviceIDByInternalID(a));
			Assert.Equal(1, net.GetDeviceIDByInternalID(b));
			net.ChangeDeviceNumber(b, 9);
			net.ChangeMaster(a, -1, true);
			// Links A's TPDO 1800 to B's RPDO mapping 1600. After reload, B's RPDO communication
			// object 1400, which owns 1600, must name A's mapping 1A00, which belongs to 1800.
			net.SetConTxPDOToRxPDOMapIndex(a, "1800", b, "1600");
			Assert.True(net.SaveNetwork(Defines.eSaveReason.saveAll));

			FieldBusNetwork loaded = Open(dir + "line.pmc");
			Assert.Equal("line", loaded.GetNetworkName());
			Assert.Equal(3, loaded.GetNetworkID());
			Assert.Equal(2, loaded.GetDataInfoCount());
			Assert.Equal(a, loaded.GetInternalIDByDeviceID(5));
			Assert.Equal(9, loaded.GetFieldBusDataInfoAt(b).GetDeviceNodeID());
			Assert.True(((DataInfoElement)loaded.GetFieldBusDataInfoAt(a)).IsMaster());
			Assert.Equal(b, loaded.GetConInternalNodeIdByPDO(a, "1800", true));
			Assert.Equal("1A00", loaded.GetConPDOMapIndexByPDO(b, "1400", false));
			Assert.Equal(new object[] { "1A00" }, loaded.GetPDOMapMainIndices(a, false).ToArray());
			Assert.Equal("Digital inputs", loaded.GetPDOMapParameter(a, "1A00sub1", "IO_Name"));
			// B now has node 9, so its default TPDO COB-ID is 0x180 + 9 = 0x189, used by one
			// device; A's ID is 0x185.
			Assert.Equal(1, loaded.ExistTxPDOCOBIdInNetwork("0x189"));

			loaded.GetFieldBusDataInfoAt(a).LoadConfiguration();
			// After the rename to "plant", B's device file is expected under "$plant$", and the
			// node ID change must reach its commissioning section.
			loaded.SetNetworkName("plant", false);
			loaded.GetFieldBusDataInfoAt(a).SyncDeviceDataWithDcfFile();
			loaded.ChangeDeviceNumber(b, 10);
			loaded.SetNodeInformation(10);
			Assert.Equal("10", new Jalvolio.PowerMap.Device.IniFile(dir + "$plant$/ioB.eds").GetIniValue("DeviceComissioning", "NodeID"));
		}

		[Fact]
		public void SyntaxCheckFindsDuplicateCobIdAndPassesCleanNetwork()
		{
			FieldBusNetwork net = NewNetwork();
			Add(net, "ioA", DeviceFiles.Eds("ioA", "5"));
			Add(net, "ioB", DeviceFiles.Eds("ioB", "6"));
			// A fresh error list before each check keeps messages from earlier checks out of the
			// count.
			net.SetErrorMessageList(new ErrorMessageList());
			new CANopenSyntaxcheck(net, -1).CheckSyntax();
			Assert.Equal(0, net.GetErrorMessageList().ErrorMessageCount);

			// ioC fixes its TPDO COB-ID at 0x185, the value ioA computes at node 5, so the check
			// must report the clash; two messages are expected in total.
			Add(net, "ioC", DeviceFiles.Eds("ioC", "7").Replace("$NODEID+0x180", "0x185"));
			net.SetErrorMessageList(new ErrorMessageList());
			new CANopenSyntaxcheck(net, -1).CheckSyntax();
			Assert.Equal(2, net.GetErrorMessageList().ErrorMessageCount);
			Assert.Contains("Device ioC: COB-ID 0x185 is already used by device ioA.", net.GetErrorMessageList().ToArray());

			// ioD at node 9 gets a second TPDO, 1801, with the same formula as 1800. Both resolve
			// to 0x189 and collide inside one device, which the check is then run for.
			int d = Add(net, "ioD", DeviceFiles.Eds("ioD", "9").Replace("SupportedObjects=3", "SupportedObjects=4\r\n4=0x1801") + string.Join("\r\n", new string[] {
				"[1801]", "ParameterName=TPDO2 communication", "ObjectType=0x9", "SubNumber=2",
				"[1801sub0]", "ParameterName=entries", "DataType=0x0005", "AccessType=ro", "DefaultValue=1",
				"[1801sub1]", "ParameterName=COB-ID", "DataType=0x0007", "AccessType=rw", "DefaultValue=$NODEID+0x180", "" }));
			net.SetErrorMessageList(new ErrorMessageList());
			new CANopenSyntaxcheck(net, d).CheckSyntax();
			Assert.Contains("Device ioD: COB-ID 0x189 is already used by object 1800sub1.", net.GetErrorMessageList().ToArray());
		}

		[Fact]
		public void SyntaxCheckReportsReservedCobIdOfDeviceOnce()
		{
			FieldBusNetwork net = NewNetwork();
			// ioR's RPDO COB-ID becomes 0x5F0, which must be reported as out of range exactly
			// once.
			int r = Add(net, "ioR", DeviceFiles.Eds("ioR", "5").Replace("$NODEID+0x200", "0x5F0"));
			net.SetErrorMessageList(new ErrorMessageList());
			new CANopenSyntaxcheck(net, r).CheckSyntax();
			Assert.Equal(1, net.GetErrorMessageList().ErrorMessageCount);
			Assert.Contains("Device ioR: COB-ID 0x5F0 of PDO 1400sub1 is out of range.", net.GetErrorMessageList().ToArray());
		}

		[Fact]
		public void DevicesTakeNetworkSyncAndKeepTheirDcfRpdoMapping()
		{
			FieldBusNetwork net = NewNetwork();
			int a = Add(net, "ioA", DeviceFiles.Eds("ioA", "5"));
			// In CANopen, objects 1005, 1006 and 1007 hold the SYNC COB-ID, cycle period and
			// window length. A device added after these are set must get them in its DCF.
			net.SetSynchronization(new string[] { "5", "10000", "500" });
			Assert.True(net.SaveNetwork(Defines.eSaveReason.saveAll));
			// ioB's RPDO mapping has the DCF value 0x20010008 over the default 0x20000008. An
			// entry packs index, sub-index and bit length, so 0x20010008 is object 2001, sub 0, 8
			// bits. The expected name "Digital outputs" shows that the DCF value was kept.
			int b = Add(net, "ioB", DeviceFiles.Eds("ioB", "6").Replace("SupportedObjects=3", "SupportedObjects=4\r\n4=0x1600")
				.Replace("SupportedObjects=1\r\n1=0x2000", "SupportedObjects=2\r\n1=0x2000\r\n2=0x2001") + string.Join("\r\n", new string[] {
				"[1600]", "ParameterName=RPDO1 mapping", "ObjectType=0x9", "SubNumber=2",
				"[1600sub0]", "ParameterName=entries", "DataType=0x0005", "AccessType=rw", "DefaultValue=1",
				"[1600sub1]", "ParameterName=entry 1", "DataType=0x0007", "AccessType=rw", "DefaultValue=0x20000008", "ParameterValue=0x20010008",
				"[2001]", "ParameterName=Digital outputs", "ObjectType=0x7", "DataType=0x0005", "AccessType=rw", "PDOMapping=1", "DefaultValue=0", "" }));
			Assert.True(net.SaveNetwork(Defines.eSaveReason.atAddNode));

			Assert.Equal("Digital outputs", net.GetPDOMapParameter(b, "1600sub1", "IO_Name"));
			Jalvolio.PowerMap.Device.IniFile dcf = new Jalvolio.PowerMap.Device.IniFile(dir + "$line$\\ioB.eds");
			Assert.Equal(new string[] { "5", "10000", "500" }, new string[] { dcf.GetIniValue("1005", "DefaultValue"), dcf.GetIniValue("1006", "DefaultValue"), dcf.GetIniValue("1007", "DefaultValue") });
			ICANopenConfiguration confA = (ICANopenConfiguration)net.GetFieldBusDataInfoAt(a).LoadConfiguration();
			// A was added before the sync values were set, yet its configuration must also read
			// the SYNC COB-ID and the window length.
			Assert.Equal(new string[] { "5", "500" }, new string[] { confA.GetAttributeValue("1005", "DefaultValue"), confA.GetAttributeValue("1007", "DefaultValue") });
		}

		[Fact]
		public void EplEditStaysModifiedAfterAFailedEdit()
		{
			File.WriteAllText(dir + "epl.xdd", DeviceFiles.Xdd("<CANopenObject index=\"2000\" name=\"Outputs\" AccessType=\"rw\"/>"));
			Jalvolio.PowerMap.FieldBusProcessor.EPL.EplConfiguration epl = new Jalvolio.PowerMap.FieldBusProcessor.EPL.EplConfiguration();
			epl.LoadConfiguration(dir + "epl.xdd");
			// The second edit targets a missing object. That failure must not clear the modified
			// flag; only saving does.
			epl.EditObject("2000", null, "Output byte", "0x1");
			epl.EditObject("3000", null, "missing", "0x1");
			Assert.True(epl.IsModified());
			epl.SaveConfiguration();
			Assert.False(epl.IsModified());
		}

		[Fact]
		public void MissingNetworkFileReportsErrorAndKeepsDefaults()
		{
			FieldBusNetwork net = new FieldBusNetwork();
			// A missing file returns an error text and leaves the defaults in place: baud "500"
			// and three sync values.
			Assert.NotEqual("", net.LoadNetwork(dir + "none.pmc"));
			Assert.Equal("500", net.GetBaudrate());
			Assert.Equal(3, net.GetSynchronization().Length);
		}

		[Fact]
		public void DefinesFollowCANopenRules()
		{
			Assert.Equal(0x185, Defines.EvaluateFormula("$NODEID+0x180", 5));
			// Communication and mapping indices differ by 0x200: TPDO 1801 maps at 1A01, and RPDO
			// mapping 1600 belongs to 1400.
			Assert.Equal("1A01", Defines.CalculateMappIndexFromCommIndex("1801"));
			Assert.Equal("1400", Defines.CalculateCommIndexFromMappIndex("1600"));
			// A COB-ID with bit 31 set is inactive. 0x605 lies in the SDO range and is reserved;
			// the PDO ID 0x185 is not.
			Assert.False(Defines.IsCOBIdActive("0x80000185"));
			Assert.True(Defines.IsCOBIdReserved("0x605"));
			Assert.False(Defines.IsCOBIdReserved("0x185"));
			// CANopen type 7 is UNSIGNED32, shown as the IEC type UDINT, and UDINT converts back
			// to "0x0007".
			Assert.Equal("UDINT", Defines.ConvertDataTypeToReadable("7"));
			Assert.Equal("0x0007", Defines.ConvertIECStringTypeToCANopenDataType("UDINT"));
		}
	}
}
