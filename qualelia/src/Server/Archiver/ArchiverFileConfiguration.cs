using System;
using System.Collections;
using System.IO;
using System.Xml;

using qualelia.Utility;

namespace qualelia.Server.Archiver
{
	/// <summary>
	/// Where and under which names an archive level writes its files, and which technostring
	/// fields go into the files as info fields.
	/// </summary>
	[Serializable()]
	public class ArchiverFileConfiguration
	{
		/// <summary>
		/// The folder the files are written to. Defaults to a folder per level under the common
		/// application data folder.
		/// </summary>
		public string BaseDirectory;

		/// <summary>
		/// The parts the file names are made of.
		/// </summary>
		public FileNamingEnum FileNaming;

		/// <summary>
		/// Take the technostring for the file name at the start of the file (else at its end).
		/// </summary>
		public bool TechnoFileNameAtStart;

		/// <summary>
		/// Keep the last technostring name when no new one arrived.
		/// </summary>
		public bool ReuseTechnoFileName;

		/// <summary>
		/// Take the info fields at the start of the file (else at its end).
		/// </summary>
		public bool InfoFieldsAtStart;

		/// <summary>
		/// Keep the last info field values when no new ones arrived.
		/// </summary>
		public bool ReuseInfoFields;

		/// <summary>
		/// Names of the info fields ("Technostring.Section"), type string.
		/// </summary>
		public ArrayList InfoFields;

		public ArchiverFileConfiguration(int index)
		{
			BaseDirectory = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "qualelia"), "Archive" + (index + 1).ToString());
			FileNaming = FileNamingEnum.Default;
			InfoFields = new ArrayList();
		}

		public void SaveToXml(XmlTextWriter xmlOut)
		{
			xmlOut.WriteStartElement("FileConfiguration");
			xmlOut.WriteElementString("BaseDirectory", BaseDirectory);
			xmlOut.WriteElementString("FileNaming", ((int)FileNaming).ToString());
			xmlOut.WriteElementString("TechnoFileNameAtStart", TechnoFileNameAtStart ? "1" : "0");
			xmlOut.WriteElementString("ReuseTechnoFileName", ReuseTechnoFileName ? "1" : "0");
			xmlOut.WriteElementString("InfoFieldsAtStart", InfoFieldsAtStart ? "1" : "0");
			xmlOut.WriteElementString("ReuseInfoFields", ReuseInfoFields ? "1" : "0");
			xmlOut.WriteStartElement("InfoFields");
			xmlOut.WriteAttributeString("Count", InfoFields.Count.ToString());
			foreach (string field in InfoFields)
				xmlOut.WriteElementString("Field", field);
			xmlOut.WriteEndElement(); //InfoFields
			xmlOut.WriteEndElement(); //FileConfiguration
		}

		/// <summary>
		/// Missing elements keep the current values; a missing node changes nothing.
		/// </summary>
		public void LoadFromXml(XmlNode node, int version)
		{
			if (node == null)
				return;
			BaseDirectory = XmlHelper.LoadElementString(node, "BaseDirectory", BaseDirectory);
			FileNaming = (FileNamingEnum)XmlHelper.LoadElementInt(node, "FileNaming", (int)FileNaming);
			TechnoFileNameAtStart = XmlHelper.LoadElementBool(node, "TechnoFileNameAtStart", TechnoFileNameAtStart);
			ReuseTechnoFileName = XmlHelper.LoadElementBool(node, "ReuseTechnoFileName", ReuseTechnoFileName);
			InfoFieldsAtStart = XmlHelper.LoadElementBool(node, "InfoFieldsAtStart", InfoFieldsAtStart);
			ReuseInfoFields = XmlHelper.LoadElementBool(node, "ReuseInfoFields", ReuseInfoFields);
			XmlNode fields = node["InfoFields"];
			if (fields != null)
			{
				InfoFields.Clear();
				foreach (XmlNode field in fields.ChildNodes)
					InfoFields.Add(field.InnerText);
			}
		}

		public bool IsSame(ArchiverFileConfiguration config)
		{
			if (config == null)
				return false;
			if (BaseDirectory != config.BaseDirectory || FileNaming != config.FileNaming)
				return false;
			if (TechnoFileNameAtStart != config.TechnoFileNameAtStart || ReuseTechnoFileName != config.ReuseTechnoFileName)
				return false;
			if (InfoFieldsAtStart != config.InfoFieldsAtStart || ReuseInfoFields != config.ReuseInfoFields)
				return false;
			if (InfoFields.Count != config.InfoFields.Count)
				return false;
			for (int i = 0; i < InfoFields.Count; i++)
				if ((string)InfoFields[i] != (string)config.InfoFields[i])
					return false;
			return true;
		}
	}

	/// <summary>
	/// Triggers a level every PeriodMinutes, counted from StartHours:StartMinutes of the day.
	/// </summary>
	[Serializable()]
	public class PeriodicTriggerConfig
	{
		public int PeriodMinutes = 60;
		public int StartHours;
		public int StartMinutes;
		/// <summary>
		/// Also trigger when the archiver starts.
		/// </summary>
		public bool TriggerAtStart;

		public bool IsSame(PeriodicTriggerConfig config)
		{
			return config != null && PeriodMinutes == config.PeriodMinutes && StartHours == config.StartHours
				&& StartMinutes == config.StartMinutes && TriggerAtStart == config.TriggerAtStart;
		}
	}

	/// <summary>
	/// A signal recorded by a level, with the profile it is recorded with.
	/// </summary>
	[Serializable()]
	public class ArchiverSignal
	{
		public SignalId SignalId;
		public Profile Profile;

		public ArchiverSignal(SignalId signalId, Profile profile)
		{
			SignalId = signalId;
			Profile = profile;
		}
	}
}
