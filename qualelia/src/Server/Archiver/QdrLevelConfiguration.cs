/*
 * Holds the QDR level settings: a list of MLConfiguration measuring locations, the entry-coil
 * directory with its retention days and quota, the shear signals, the file settings, the unit of
 * length and the idle-cut rule. The constructor builds defaults, including two measuring locations
 * and techno-based file naming. The static LoadFromXml starts from those defaults, replaces the
 * location list and overlays what the XML holds. SaveToXml writes the matching element, and IsSame
 * compares every field except TempDisabled, including the locations in order.
 */
namespace qualelia.Server.Archiver 
{
	[System.Serializable()]
	public class QdrLevelConfiguration
	{
		private bool active;
		private bool locked;
		private bool tempDisabled;

		private string name;
		/// <summary>
		/// Holds MLConfiguration items, which SaveToXml and IsSame cast. There is no setter, so
		/// callers change the list in place.
		/// </summary>
		private System.Collections.ArrayList mls;

		private string ecBaseDirectory;
		private int ecDaysToKeep;
		private int ecQuota;

		private SignalId shear1Signal;
		private bool shear2Active;
		private SignalId shear2Signal;
		/// <summary>
		/// -1 by default; it is stored and compared as a plain int with no range check.
		/// </summary>
		private int shear2ML;
		
		private ArchiverFileConfiguration fileConfig;

		private string unitOfLength;
		
		private bool cutWhenIdle;
		private System.TimeSpan cutIdleTime;
		

		public bool Active
		{
			get{return active;}
			set{active = value;}
		}

		public bool Locked
		{
			get{return locked;}
			set{locked = value;}
		}

		public string Name
		{
			get{return name;}
			set{name = value;}
		}
		
		public SignalId Shear1Signal
		{
			get{return shear1Signal;}
			set{shear1Signal = value;}
		}

		public bool Shear2Active
		{
			get{return shear2Active;}
			set{shear2Active = value;}
		}
		
		public SignalId Shear2Signal
		{
			get{return shear2Signal;}
			set{shear2Signal = value;}
		}
		
		public int Shear2ML
		{
			get{return shear2ML;}
			set{shear2ML = value;}
		}
		
		public System.Collections.ArrayList MLs
		{
			get{return mls;}
		}

		public ArchiverFileConfiguration FileConfig 
		{
			get 
			{
				return fileConfig;
			}
			set 
			{
				fileConfig = value;
			}
		}

		public string ECBaseDirectory 
		{ 
			get 
			{ 
				return ecBaseDirectory; 
			} 
			set 
			{ 
				ecBaseDirectory = value;
			} 
		}

		public int ECDaysToKeep
		{ 
			get 
			{ 
				return ecDaysToKeep; 
			} 
			set 
			{ 
				ecDaysToKeep = value;
			} 
		}

		public int ECQuota
		{ 
			get 
			{ 
				return ecQuota; 
			} 
			set 
			{ 
				ecQuota = value;
			} 
		}
		public bool TempDisabled
		{
			get{return tempDisabled;}
			set{tempDisabled = value;}
		}

		public string UnitOfLength
		{
			get{return unitOfLength;}
			set
			{
				// Null or empty input becomes "m", so the setter never stores an empty unit.
				if (value == null || value.Length == 0) //default
					unitOfLength = "m"; 
				else
					unitOfLength = value;
			}
		}

		public bool CutWhenIdle
		{
			get{return cutWhenIdle;}
			set{cutWhenIdle = value;}
		}

		public System.TimeSpan CutIdleTime
		{
			get{return cutIdleTime;}
			set{cutIdleTime = value;}
		}


		public QdrLevelConfiguration()
		{
			name = "QDR";
			active = true;
			locked = false;
			tempDisabled = false;

			unitOfLength = "m";

			shear1Signal = new SignalId(0, 0, true);
			shear2Signal = new SignalId(0, 0, true);
			shear2ML = -1;
			shear2Active = false;

			// Starts from the index 0 file configuration and switches it to techno-based naming,
			// with techno names and info fields taken at start and reused.
			fileConfig = new ArchiverFileConfiguration(0);
			fileConfig.TechnoFileNameAtStart = true;
			fileConfig.ReuseTechnoFileName = true;
			fileConfig.InfoFieldsAtStart = true;
			fileConfig.ReuseInfoFields = true;
			// typical characteristics for QDR archives
			fileConfig.FileNaming = FileNamingEnum.Techno;
			// Computed once from the base directory at construction time; later changes to
			// FileConfig.BaseDirectory do not update it.
			ecBaseDirectory = System.IO.Path.Combine(fileConfig.BaseDirectory,"EntryCoils");
			ecDaysToKeep = 3;
			ecQuota = 5000;

			cutWhenIdle = true;
			// The idle cut defaults to on, after six hours.
			cutIdleTime = System.TimeSpan.FromHours(6.0);

			// create standard MLs
			mls = new System.Collections.ArrayList();
			// The two default locations are named ML0 and ML1.
			mls.Add(new MLConfiguration(0));
			mls.Add(new MLConfiguration(1));
		}

		public void SaveToXml(System.Xml.XmlTextWriter xmlOut)
		{
			xmlOut.WriteStartElement("QdrLevelConfiguration");
			xmlOut.WriteAttributeString("Name", name);
			xmlOut.WriteElementString("Active", (active ? "1" : "0"));
			xmlOut.WriteElementString("Locked", (locked ? "1" : "0"));

			xmlOut.WriteStartElement("MeasuringLocations");
			// The count is informational; the loader walks the child nodes instead.
			xmlOut.WriteAttributeString("Count", mls.Count.ToString());
			foreach (MLConfiguration ml in mls)
				ml.SaveToXml(xmlOut);
			xmlOut.WriteEndElement(); //MeasuringLocations

			xmlOut.WriteElementString("ECBaseDirectory", ecBaseDirectory);
			xmlOut.WriteElementString("ECDaysToKeep", ecDaysToKeep.ToString());
			xmlOut.WriteElementString("ECQuota", ecQuota.ToString());
			xmlOut.WriteElementString("Shear1Signal", shear1Signal.ToString());
			xmlOut.WriteElementString("Shear2Active", (shear2Active ? "1" : "0"));
			xmlOut.WriteElementString("Shear2Signal", shear2Signal.ToString());
			xmlOut.WriteElementString("Shear2ML", shear2ML.ToString());
			fileConfig.SaveToXml(xmlOut);
			xmlOut.WriteElementString("UnitOfLength", UnitOfLength);
			xmlOut.WriteElementString("CutWhenIdle", (cutWhenIdle ? "1" : "0"));
			// Saved as fractional hours, so 90 minutes becomes 1.5; LoadFromXml converts it back
			// with TimeSpan.FromHours.
			xmlOut.WriteElementString("CutIdleTime", cutIdleTime.TotalHours.ToString(qualelia.Utility.XmlHelper.numberFormat)); //as this is a real-world time

			xmlOut.WriteEndElement(); //QdrLevelConfiguration
		}

		/// <summary>
		/// Expects the parent node, descends into its QdrLevelConfiguration child and returns a new
		/// instance. Every element it reads falls back to the constructor default except Name, the
		/// shear signals and the measuring locations.
		/// </summary>
		public static QdrLevelConfiguration LoadFromXml(
		   ArchiverConfiguration archConfig, System.Xml.XmlNode qdrNode, 
			int version)
		{
			
			qdrNode = qdrNode["QdrLevelConfiguration"];
			QdrLevelConfiguration qdrConfig = new QdrLevelConfiguration();


			// Unlike the base level loader, this reads the Name attribute directly with no
			// fallback, so it must be present.
			qdrConfig.Name = qdrNode.Attributes["Name"].Value;
			qdrConfig.Active = qualelia.Utility.XmlHelper.LoadElementBool(qdrNode, "Active",qdrConfig.Active);
			qdrConfig.Locked = qualelia.Utility.XmlHelper.LoadElementBool(qdrNode, "Locked",qdrConfig.Locked);
						
			// The two default locations are discarded and every child node of MeasuringLocations
			// becomes one MLConfiguration, indexed by its position.
			qdrConfig.MLs.Clear();
			System.Xml.XmlNode node = qdrNode["MeasuringLocations"];

			for (int i=0; i<node.ChildNodes.Count; i++)
			{
				MLConfiguration ml = new MLConfiguration(i);
				ml.LoadFromXml(archConfig, node.ChildNodes[i], version);
				qdrConfig.MLs.Add(ml);
			}

			qdrConfig.ECBaseDirectory=qualelia.Utility.XmlHelper.LoadElementString(qdrNode,"ECBaseDirectory",qdrConfig.ECBaseDirectory);
			qdrConfig.ECDaysToKeep=qualelia.Utility.XmlHelper.LoadElementInt(qdrNode,"ECDaysToKeep",qdrConfig.ECDaysToKeep);
			qdrConfig.ECQuota=qualelia.Utility.XmlHelper.LoadElementInt(qdrNode,"ECQuota",qdrConfig.ECQuota);
			// Both shear signals are parsed with no fallback.
			qdrConfig.Shear1Signal = SignalId.Parse(qualelia.Utility.XmlHelper.LoadElementString(qdrNode,"Shear1Signal"));
			qdrConfig.Shear2Active =  qualelia.Utility.XmlHelper.LoadElementBool(qdrNode,"Shear2Active",qdrConfig.Shear2Active);
			qdrConfig.Shear2Signal = SignalId.Parse(qualelia.Utility.XmlHelper.LoadElementString(qdrNode,"Shear2Signal"));
			qdrConfig.Shear2ML = qualelia.Utility.XmlHelper.LoadElementInt(qdrNode,"Shear2ML",qdrConfig.Shear2ML); 
			qdrConfig.FileConfig.LoadFromXml(qdrNode["FileConfiguration"], version);
			qdrConfig.fileConfig.ReuseTechnoFileName = true; //if not: will cause errors
			qdrConfig.UnitOfLength = qualelia.Utility.XmlHelper.LoadElementString(qdrNode,"UnitOfLength",qdrConfig.UnitOfLength);

			qdrConfig.CutWhenIdle=qualelia.Utility.XmlHelper.LoadElementBool(qdrNode,"CutWhenIdle",qdrConfig.CutWhenIdle);
			// Reads fractional hours, with the current six hours as the fallback.
			qdrConfig.CutIdleTime=System.TimeSpan.FromHours(
				qualelia.Utility.XmlHelper.LoadElementDouble(qdrNode,"CutIdleTime",qdrConfig.CutIdleTime.TotalHours));

			return qdrConfig;
		}

		/// <summary>
		/// Returns false for null. The measuring locations are compared position by position
		/// through MLConfiguration.IsSame, so a reordered list counts as different.
		/// </summary>
		public bool IsSame(QdrLevelConfiguration level)
		{
			if (level == null) return false;
			if (Name != level.Name)
				return false;
			if (Active != level.Active)
				return false;
			if (Locked != level.Locked)
				return false;
			
			if (UnitOfLength != level.UnitOfLength)
				return false;

			if (ECBaseDirectory != level.ECBaseDirectory)
				return false;
			if (ECDaysToKeep != level.ECDaysToKeep)
				return false;
			if (ECQuota != level.ECQuota)
				return false;
			if (Shear1Signal != level.Shear1Signal)
				return false;
			if (Shear2Active != level.Shear2Active)
				return false;
			if (Shear2Signal != level.Shear2Signal)
				return false;
			if (Shear2ML != level.Shear2ML)
				return false;

			if (CutWhenIdle != level.CutWhenIdle)
				return false;
			if (CutIdleTime != level.CutIdleTime)
				return false;

			if (!FileConfig.IsSame(level.FileConfig))
				return false;

			if (mls.Count != level.MLs.Count)
				return false;

			for (int i=0; i<mls.Count; i++)
			{
				MLConfiguration ml1 = (MLConfiguration)mls[i];
				MLConfiguration ml2 = (MLConfiguration)level.MLs[i];

				if (!ml1.IsSame(ml2))
					return false;
			}

			return true;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
