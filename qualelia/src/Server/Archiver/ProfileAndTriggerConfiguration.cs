#region Using Directives

using System;
using System.Xml;

using qualelia.Utility;

#endregion Using Directives

namespace qualelia.Server.Archiver
{
	/// <summary>
	/// This class specifies a Profile for the archiver
	/// </summary>
	[Serializable()]
	public class Profile
	{
		/// <summary>
		/// The name of the profile
		/// </summary>
		public string Name;

		/// <summary>
		/// When set to true, the archiver will make measurements based on time, NOT length
		/// </summary>
		public bool TimeBased;

		/// <summary>
		/// When set to true, the signals need a non equidistant zero based timebase 
		/// </summary>
		public bool AbsoluteTimebase;

		/// <summary>
		/// This field holds the acquisition rate that has to be used with the archiver 
		/// </summary>
		public Int32 Timebase;

		/// <summary>
		/// This field specifies the filtering mode that is selected to this profile
		/// <seealso cref="FilteringMode"/>
		/// </summary>
		public FilteringMode FilterMode;

		/// <summary>
		/// When set to true, the archiver will make measurements based on Length pulses, NOT Time
		/// </summary>
		public bool LengthBased;

		/// <summary>
		/// This is the length base that has to be used with the archiver
		/// </summary>
		public Int32 Lengthbase;

		/// <summary>
		/// When set to false, the archiver will use decimation for length based measurements
		/// </summary>
		public bool LengthAverageFilter;

		/// <summary>
		/// When set to true, the measurements will be compressed
		/// </summary>
		public bool Compression;

		/// <summary>
		/// Use this property to specify the desired compression precision.
		/// </summary>
		public double Precision;

		/// <summary>
		/// This is only set through the constructor and nothing in this class changes it
		/// afterwards.
		/// </summary>
		private bool bReadOnly;

		public bool ReadOnly
		{
			get
			{
				return bReadOnly;
			}
		}

		public Profile(string name)
			: this(name, false)
		{
		}

		/// <summary>
		/// These defaults also serve as fallbacks for elements missing from a loaded file. A new
		/// profile is time based, not length based.
		/// </summary>
		public Profile(string name, bool bReadOnly)
		{
			this.bReadOnly = bReadOnly;
			this.Name = name;
			AbsoluteTimebase = false;

			this.Timebase = 100000;
			this.FilterMode = FilteringMode.None;
			this.Compression = false;
			this.Precision = 0.1;

			this.TimeBased = true;

			this.LengthBased = false;
			this.Lengthbase = 1000;
			this.LengthAverageFilter = false;
		}

		public override string ToString()
		{
			return this.Name;
		}

		public void SaveToXml(XmlTextWriter xmlOut)
		{
			xmlOut.WriteStartElement("Profile");
			xmlOut.WriteAttributeString("Name", this.Name);
			xmlOut.WriteAttributeString("ReadOnly", ReadOnly ? "1" : "0");
			xmlOut.WriteAttributeString("Version", Version.ToString());

			xmlOut.WriteElementString("AbsoluteTimebase", AbsoluteTimebase ? "1" : "0");
			xmlOut.WriteElementString("Timebase", this.Timebase.ToString());
			xmlOut.WriteElementString("FilteringMode", ((int) this.FilterMode).ToString());
			xmlOut.WriteElementString("Compression", this.Compression ? "1" : "0");
			// The precision is written with ArchiverConfiguration.NI so the text does not depend
			// on the machine's culture.
			xmlOut.WriteElementString("Precision", this.Precision.ToString(ArchiverConfiguration.NI));

			xmlOut.WriteElementString("TimeBased", TimeBased ? "1" : "0");
			xmlOut.WriteElementString("LengthBased", LengthBased ? "1" : "0");
			xmlOut.WriteElementString("Lengthbase", Lengthbase.ToString());
			xmlOut.WriteElementString("LengthAverageFilter", LengthAverageFilter ? "1" : "0");

			xmlOut.WriteEndElement();
		}

		public static Profile LoadFromXml(XmlNode profileNode)
		{
			// The Name and ReadOnly attributes must be present. Only the value "1" makes the
			// profile read-only.
			string name = profileNode.Attributes["Name"].Value;
			bool bReadOnly = profileNode.Attributes["ReadOnly"].Value == "1";
			int version = ArchiverConfiguration.ReadIntAttribute(profileNode, "Version");

			Profile profile = new Profile(name, bReadOnly);

			profile.AbsoluteTimebase = XmlHelper.LoadElementBool(profileNode, "AbsoluteTimebase", profile.AbsoluteTimebase);
			profile.Timebase = XmlHelper.LoadElementInt(profileNode, "Timebase", profile.Timebase);
			// Before version 4 the filtering mode is read as its enum name. From version 4 on it
			// is read as the integer value that SaveToXml writes.
			if (version < 4)
				profile.FilterMode = (FilteringMode)Enum.Parse(typeof(FilteringMode), XmlHelper.LoadElementString(profileNode, "FilteringMode", profile.FilterMode.ToString()));
			else
				profile.FilterMode = (FilteringMode) XmlHelper.LoadElementInt(profileNode, "FilteringMode", (int)profile.FilterMode);
			profile.Compression = XmlHelper.LoadElementBool(profileNode, "Compression", profile.Compression);
			string prec = XmlHelper.LoadElementString(profileNode, "Precision");
			// From version 3 on the precision is parsed with ArchiverConfiguration.NI, matching
			// SaveToXml. Older files are parsed with the current culture instead.
			if (version > 2)
				profile.Precision = Double.Parse(prec, ArchiverConfiguration.NI);
			else
				profile.Precision = Double.Parse(prec);

			// These elements are only read from version 2 on. Older files keep the constructor
			// defaults.
			if (version > 1)
			{
				profile.TimeBased = XmlHelper.LoadElementBool(profileNode, "TimeBased", profile.TimeBased);
				profile.Lengthbase = XmlHelper.LoadElementInt(profileNode, "Lengthbase", profile.Lengthbase);
				profile.LengthAverageFilter = XmlHelper.LoadElementBool(profileNode, "LengthAverageFilter", profile.LengthAverageFilter);
			}

			// This must follow the TimeBased read. When LengthBased is absent it defaults to the
			// opposite of TimeBased, so TimeBased "0" gives LengthBased true.
			profile.LengthBased = XmlHelper.LoadElementBool(profileNode, "LengthBased", !profile.TimeBased);
            
			return profile;
		}

		/// <summary>
		/// The name and every setting must match exactly, with doubles compared by value. ReadOnly
		/// is not part of the comparison, and prof must not be null.
		/// </summary>
		public bool IsSame(Profile prof)
		{
			if (this.Name != prof.Name)
				return false;
			if (this.AbsoluteTimebase != prof.AbsoluteTimebase)
				return false;
			if (this.Timebase != prof.Timebase)
				return false;
			if (this.FilterMode != prof.FilterMode)
				return false;
			if (this.Compression != prof.Compression)
				return false;
			if (this.Precision != prof.Precision)
				return false;
			if (this.TimeBased != prof.TimeBased)
				return false;
			if (this.LengthBased != prof.LengthBased)
				return false;
			if (this.Lengthbase != prof.Lengthbase)
				return false;
			if (this.LengthAverageFilter != prof.LengthAverageFilter)
				return false;
			return true;
		}

		/// <summary>
		/// SaveToXml always writes this format version and LoadFromXml branches on the stored one.
		/// When the element layout or encoding changes, raise it and add a branch there.
		/// </summary>
		private static int Version = 5;
	}

	/// <summary>
	/// The configuration of a custom trigger.
	/// </summary>
	[Serializable]
	public class TriggerConfiguration
	{
		/// <summary>
		/// The triggering signal.
		/// </summary>
		protected SignalId triggerSignal;

		/// <summary>
		/// The type of triggering.
		/// </summary>
		protected TriggerType type;

		/// <summary>
		/// The level if level triggering is used.
		/// </summary>
		protected double level;

		/// <summary>
		/// The technostring statement if the technostring is used.
		/// </summary>
		protected string technostring;

		/// <summary>
		/// Indicates if a technostring is used.
		/// </summary>
		protected bool useTechno;

		/// <summary>
		/// The periodic trigger configuration.
		/// </summary>
		protected PeriodicTriggerConfig periodic;

		/// <summary>
		/// Indicates if periodic triggering should be used.
		/// </summary>
		protected bool usePeriodic;

		/// <summary>
		/// Constructor, initializes the object.
		/// </summary>
		public TriggerConfiguration()
		{
			this.triggerSignal = new SignalId(0, 0, true);
			this.type = TriggerType.RisingEdge;
			this.level = 0.0;
			this.technostring = string.Empty;
			this.useTechno = false;
			this.periodic = new PeriodicTriggerConfig();
			this.usePeriodic = false;
		}

		/// <summary>
		/// The signal to be used as triggering signal.
		/// </summary>
		public SignalId TriggerSignal
		{
			get { return this.triggerSignal; }
			set { this.triggerSignal = value; }
		}

		/// <summary>
		/// The type of triggering.
		/// </summary>
		public TriggerType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		/// <summary>
		/// The value of the trigger level.
		/// </summary>
		public double Level
		{
			get { return this.level; }
			set { this.level = value; }
		}

		/// <summary>
		/// The technostring statement for a technostring trigger.
		/// </summary>
		public string Technostring
		{
			get { return this.technostring; }
			set 
			{ 
				// Null is stored as empty, so Technostring never returns null and IsSame treats
				// null and empty as equal.
				if (value != null) 
					this.technostring = value; 
				else
					this.technostring = string.Empty;
			}
		}

		/// <summary>
		/// Indicates if a technostring should be used.
		/// </summary>
		public bool UseTechno
		{
			get { return this.useTechno; }
			set { this.useTechno = value; }
		}

		/// <summary>
		/// The periodic trigger configuration.
		/// </summary>
		public PeriodicTriggerConfig PeriodicTrigger
		{
			// There is no setter, so callers change the settings on the returned object.
			get { return this.periodic; }
		}

		/// <summary>
		/// Indicates if periodic triggering should be used.
		/// </summary>
		public bool UsePeriodicTrigger
		{
			get { return this.usePeriodic; }
			set { this.usePeriodic = value; }
		}

		/// <summary>
		/// Compares the object with another custom trigger configuration.
		/// </summary>
		/// <param name="config">The other configuration to compare with.</param>
		/// <returns>True if the configurations are the same, false otherwise.</returns>
		public bool IsSame(TriggerConfiguration config)
		{
			// config must not be null.
			if (this.TriggerSignal != config.TriggerSignal)
				return false;
			if (this.Type != config.Type)
				return false;
			if (this.Level != config.Level)
				return false;
			if (this.Technostring != config.Technostring)
				return false;
			if (this.UseTechno != config.UseTechno)
				return false;
			// The periodic settings are compared even when periodic triggering is off, so a change
			// there still counts as a difference.
			if (this.usePeriodic != config.usePeriodic)
				return false;
			if (!this.periodic.IsSame(config.periodic))
				return false;

			return true;
		}
	}
}
