/*
 * Round-trips a variable description file through the serializer. Each test loads a fresh temp
 * copy of a one-variable document, then checks reads, additions, save and reload, and failure
 * cases. xUnit creates a new instance for each test, so the constructor and Dispose write and
 * delete that file around every test.
 */
using System;
using System.IO;
using Jalvolio.OpenPCS.PIVEditor.PIVSerializing;
using Xunit;

namespace PIV.Tests
{
	public class PIVSerializeTests : IDisposable
	{
		readonly string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".piv");

		const string Piv =
			"<?xml version=\"1.0\"?>\n" +
			"<The_Whole_Info xmlns=\"http://www.plcopen.org/xml/Modale.xsd\" networkType=\"Profibus\">\n" +
			" <Info_Variables>\n" +
			"  <Variable id=\"1\"><OPC OPC_Name=\"Motor.Speed\" OPC_Type=\"INT\" OPC_RW=\"R\" OPC_Comment=\"rpm\"/></Variable>\n" +
			" </Info_Variables>\n" +
			"</The_Whole_Info>\n";

		public PIVSerializeTests() { File.WriteAllText(file, Piv); }

		public void Dispose() { File.Delete(file); }

		[Fact]
		public void LoadQueryAddSaveReload()
		{
			IPIVSerialize piv = new PIVSerialize();
			piv.LoadFile(file);
			Assert.Equal(1, piv.GetVariablesCount());
			Assert.Equal("Profibus", piv.GetNetworkTypeValue());
			// A variable is read back as its OPC fields joined with '|', with a trailing
			// separator.
			Assert.Equal("Motor.Speed|INT|R|rpm|", piv.GetVarByName("Variable", "", 1));

			piv.AddVariable("Valve.Open|BOOL|RW|open flag", "2");
			piv.AddToolVariable("Scope", "VALVE_OPEN|BOOL", "2");
			piv.Save(file);

			IPIVSerialize reloaded = new PIVSerialize();
			reloaded.LoadFile(file);
			Assert.Equal(2, reloaded.GetVariablesCount());
			Assert.Equal("Valve.Open|BOOL|RW|open flag|", reloaded.GetVarByName("Variable", "", 2));
			// The lowercase name is expected to be found after the reload.
			Assert.True(reloaded.ExistVariableByName("valve_open"));
		}

		[Fact]
		public void SaveToMissingFolderThrows()
		{
			IPIVSerialize piv = new PIVSerialize();
			piv.LoadFile(file);
			// The target folder does not exist. ThrowsAny also accepts IOException subclasses such
			// as DirectoryNotFoundException.
			Assert.ThrowsAny<IOException>(() => piv.Save(Path.Combine(file + ".missing", "out.piv")));
		}

		[Fact]
		public void AddVariableWithTooFewFieldsAddsNothing()
		{
			PIVSerialize piv = new PIVSerialize();
			piv.LoadFile(file);
			// Only two fields are given, so the add must leave the count at one.
			piv.AddVariable("Broken|INT", "2");
			Assert.Equal(1, piv.GetVariablesCount());
		}
	}
}
