/*
 * Holds the settings of one archiver recording level and stores them as XML. These settings are
 * the active and locked flags, an ordered signal list with profiles, the record, pre-trigger and
 * post-trigger times, the start and stop triggers, the overlap and extension limits, and the file
 * settings. The index constructor sets defaults, and the I/O constructor builds on those defaults:
 * for level 0 it fills the signals from valid analog and digital channels, and for every level it
 * adds technostring info fields. SaveToXml writes the element tree that LoadFromXml reads back,
 * and LoadFromXml branches on the version number to accept older encodings. MLConfiguration
 * extends the level with measuring-location signal ids and wraps the base element inside its own.
 */
using System;
using System.Collections;
using System.Xml;

using qualelia.Utility;

using qualelia.IoConfiguration;


namespace qualelia.Server.Archiver
{
	/// <summary>
	/// Serializable, so the whole object graph, including the signal list, triggers and file
	/// configuration, goes through .NET binary serialization along with these fields.
	/// </summary>
	[System.Serializable()]
	public class ArchiverLevelConfiguration
	{
		protected bool active;
		protected bool locked;
		protected string name;

		/// <summary>
		/// Holds ArchiverSignal items; SaveToXml and IsSame cast each entry, and IsSame compares
		/// them by position, so the order is significant.
		/// </summary>
		protected System.Collections.ArrayList signals;

		protected TimeSpan maxRecordTime;
		protected TimeSpan preTriggerTime;
		protected TimeSpan postTriggerTime;

		protected bool unconditionalStart;
		protected bool unconditionalStop;

		protected TriggerConfiguration startTrigger;
		protected TriggerConfiguration stopTrigger;

		protected TriggerHandlingMode startTriggerHandlingMode;

		protected int extensionLimit;
		protected int maxOverlappedFiles;

		protected ArchiverFileConfiguration fileConfig;
		
		/// <summary>
		/// The constructor gives 0 to the first level and -1 to all others; LoadFromXml falls back
		/// to -1 when the element is missing.
		/// </summary>
		protected int defaultProfileIndex;

		protected bool tempDisabled;

		/// <summary>
		/// Defaults to -10; it is saved, loaded and compared as a plain int with no range check.
		/// </summary>
		protected int flushInterval;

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

		public System.Collections.ArrayList Signals
		{
			get{return signals;}
			set{signals = value;}
		}

		public System.TimeSpan MaxRecordTime 
		{ 
			get 
			{ 
				return maxRecordTime; 
			} 
			set 
			{ 
				maxRecordTime = value; 
			} 
		}

		public System.TimeSpan PreTriggerTime 
		{ 
			get 
			{ 
				return preTriggerTime; 
			} 
			set 
			{ 
				preTriggerTime = value; 
			} 
		}

		public System.TimeSpan PostTriggerTime 
		{ 
			get 
			{ 
				return postTriggerTime; 
			} 
			set 
			{ 
				postTriggerTime = value;
			} 
		}
		
		public bool UnconditionalStart 
		{ 
			get 
			{ 
				return unconditionalStart; 
			} 
			set 
			{ 
				unconditionalStart = value; 
			} 
		}

		public bool UnconditionalStop 
		{ 
			get 
			{ 
				return unconditionalStop; 
			} 
			set 
			{ 
				unconditionalStop = value;
			} 
		}

		public TriggerConfiguration StartTrigger 
		{ 
			get 
			{ 
				return startTrigger; 
			} 
			set 
			{ 
				startTrigger = value; 
			} 
		}

		public TriggerConfiguration StopTrigger 
		{ 
			get 
			{ 
				return stopTrigger; 
			} 
			set 
			{ 
				stopTrigger = value;
			} 
		}
		
		public TriggerHandlingMode StartTriggerHandlingMode 
		{ 
			get 
			{ 
				return startTriggerHandlingMode; 
			} 
			set 
			{ 
				startTriggerHandlingMode = value;
			} 
		}

		public int ExtensionLimit
		{ 
			get 
			{ 
				return extensionLimit; 
			} 
			set 
			{ 
				// Caps the value at 10 with no lower bound, so 15 becomes 10 and -1 stays -1. The
				// constructor writes the field directly and so bypasses this cap.
				extensionLimit = Math.Min(value, 10);
			} 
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

		public int MaxOverlappedFiles
		{ 
			get 
			{ 
				return maxOverlappedFiles; 
			} 
			set 
			{ 
				// Clamps the value to the range 2 to 10: 1 becomes 2, 12 becomes 10 and 5 stays 5.
				maxOverlappedFiles = Math.Min(value, 10);
				maxOverlappedFiles = Math.Max(2, maxOverlappedFiles);
			} 
		}


		public int DefaultProfileIndex
		{
			get { return defaultProfileIndex; }
			set { defaultProfileIndex = value; }
		}

		public bool TempDisabled
		{
			get { return tempDisabled; }
			set { tempDisabled = value; }
		}

		public int FlushInterval
		{
			get { return flushInterval; }
			set { flushInterval = value; }
		}


		public ArchiverLevelConfiguration(int index)
		{
			// The name is a space followed by the one-based index, so index 0 gives " 1".
			// MLConfiguration overwrites this name.
			name = " "+(index+1).ToString();
			active = true;
			locked = false;
			tempDisabled = false;

			// 64 is only an initial capacity; the list still starts empty.
			signals = new System.Collections.ArrayList(64);
			
			// A ten-minute default record time, which SaveToXml writes as 6000000000 ticks.
			maxRecordTime = new System.TimeSpan(0, 10, 0);
			
			preTriggerTime = new System.TimeSpan(0);
			postTriggerTime = new System.TimeSpan(0);

			unconditionalStart = true;
			unconditionalStop = true;
			
			startTrigger = new TriggerConfiguration();
			stopTrigger = new TriggerConfiguration();
			// Only the stop trigger is switched to falling edge; the start trigger keeps the type
			// that TriggerConfiguration gives it by default.
			stopTrigger.Type = TriggerType.FallingEdge;

			startTriggerHandlingMode = TriggerHandlingMode.Ignore;

			extensionLimit = 3;
			maxOverlappedFiles = 2;

			fileConfig = new ArchiverFileConfiguration(index);
			defaultProfileIndex = (index == 0) ? 0 : -1;

			flushInterval = -10;
		}


		/// <summary>
		/// Chains to this(index) so that all defaults exist first; a null ioConfig returns with
		/// those defaults untouched. config is only dereferenced when index is 0.
		/// </summary>
		public ArchiverLevelConfiguration(int index, CIoConfig ioConfig, ArchiverConfiguration config) : this(index)
		{
			if (ioConfig == null) return;
			if (index == 0)
			{
				// Every signal added below shares this one profile looked up by name.
				Profile standard = config.GetProfile("As is");

				signals.Clear();
				foreach (CModule module in ioConfig.Modules)
				{
					foreach (CSignal signal in module.Analog)
						if (signal.Valid) 
							signals.Add(new ArchiverSignal(signal.Id, standard));
					foreach (CSignal signal in module.Digital)
						if (signal.Valid)
							signals.Add(new ArchiverSignal(signal.Id, standard));
				}
			}
			
			// Runs for every level. Each technostring section becomes an info field named
			// technostring.section, so technostring T1 with sections A and B appends T1.A and
			// T1.B. Entries that are not CTechnostringConfig are skipped.
			for (int k =0; k < ioConfig.TechnoConfig.Technostrings.Count; k++)
			{
				CTechnostringConfig technostring = ioConfig.TechnoConfig.Technostrings[k] as CTechnostringConfig;

				if (technostring != null)
				{
					for (int l=0; l<technostring.Sections.Count; l++)
					{
						CTechnostringConfig.CTechnostringSection fieldSrc = 
							(CTechnostringConfig.CTechnostringSection)technostring.Sections[l];

						fileConfig.InfoFields.Add(technostring.Name + "." + fieldSrc.Name);
					}
				}
			}
		}

		/// <summary>
		/// Writes booleans as 1 or 0, TimeSpans as tick counts, enums as integers and trigger
		/// levels in the ArchiverConfiguration.NI format; this is the version 9 and later layout
		/// that LoadFromXml expects.
		/// </summary>
		public virtual void SaveToXml(System.Xml.XmlTextWriter xmlOut)
		{
			xmlOut.WriteStartElement("ArchiverLevelConfiguration");
			xmlOut.WriteAttributeString("Name", name);
			xmlOut.WriteElementString("Active", (active ? "1" : "0"));
			xmlOut.WriteElementString("Locked", (locked ? "1" : "0"));
			
			// Ticks are written as a decimal count; one minute is 600000000 ticks.
			xmlOut.WriteElementString("MaximumFileTime", maxRecordTime.Ticks.ToString());
			
			xmlOut.WriteElementString("FlushInterval", flushInterval.ToString());
			
			//start trigger
			xmlOut.WriteStartElement("StartTrigger");
			xmlOut.WriteElementString("Unconditional", (unconditionalStart ? "1" : "0"));
			xmlOut.WriteElementString("PreTriggerTime", preTriggerTime.Ticks.ToString());
			xmlOut.WriteElementString("TriggerSignal", startTrigger.TriggerSignal.ToString());
			xmlOut.WriteElementString("TriggerType", ((int)startTrigger.Type).ToString());
			xmlOut.WriteElementString("TriggerLevel", startTrigger.Level.ToString(ArchiverConfiguration.NI));
			xmlOut.WriteElementString("ReOccurenceHandling", ((int)startTriggerHandlingMode).ToString());
			xmlOut.WriteElementString("ExtensionLimit", extensionLimit.ToString());
			xmlOut.WriteElementString("MaxOverlappedFiles", maxOverlappedFiles.ToString());
			xmlOut.WriteElementString("UsePeriodic", startTrigger.UsePeriodicTrigger ? "1" : "0");
			xmlOut.WriteElementString("PeriodicPeriod", startTrigger.PeriodicTrigger.PeriodMinutes.ToString());
			xmlOut.WriteElementString("PeriodicStartHours", startTrigger.PeriodicTrigger.StartHours.ToString());
			xmlOut.WriteElementString("PeriodicStartMinutes", startTrigger.PeriodicTrigger.StartMinutes.ToString());
			xmlOut.WriteElementString("PeriodicTriggerAtStart", startTrigger.PeriodicTrigger.TriggerAtStart ? "1" : "0");
			xmlOut.WriteEndElement(); //StartTrigger

			//stop trigger
			xmlOut.WriteStartElement("StopTrigger");
			xmlOut.WriteElementString("Unconditional", (unconditionalStop ? "1" : "0"));
			xmlOut.WriteElementString("PostTriggerTime", postTriggerTime.Ticks.ToString());
			xmlOut.WriteElementString("TriggerSignal", stopTrigger.TriggerSignal.ToString());
			xmlOut.WriteElementString("TriggerType", ((int)stopTrigger.Type).ToString());
			xmlOut.WriteElementString("TriggerLevel", stopTrigger.Level.ToString(ArchiverConfiguration.NI));
			xmlOut.WriteElementString("UseTechno", stopTrigger.UseTechno ? "1" : "0");
			xmlOut.WriteElementString("Technostring", stopTrigger.Technostring);
			xmlOut.WriteEndElement(); //StopTrigger

			// write file configuration
			fileConfig.SaveToXml(xmlOut);

			// write signals
			xmlOut.WriteStartElement("Signals");
			// The count is written for information only; LoadFromXml walks the child nodes and
			// ignores it.
			xmlOut.WriteAttributeString("Count", signals.Count.ToString());
			foreach (ArchiverSignal signal in signals)
			{
				xmlOut.WriteStartElement("Signal");
				xmlOut.WriteElementString("Id", signal.SignalId.ToString());
				// Only the profile name is stored; on load it is resolved again through
				// ArchiverConfiguration.GetProfile.
				xmlOut.WriteElementString("Profile", signal.Profile.Name);
				xmlOut.WriteEndElement(); //Signal
			}
			xmlOut.WriteEndElement(); //Signals
			xmlOut.WriteElementString("DefaultProfileIndex", defaultProfileIndex.ToString());
			xmlOut.WriteEndElement(); //ArchiverLevelConfiguration
		}

		/// <summary>
		/// Overlays values onto an already constructed instance, so any element that is absent
		/// keeps its current value unless a fixed default is given. Loaded signals are appended to
		/// the existing list rather than replacing it.
		/// </summary>
		public virtual void LoadFromXml(ArchiverConfiguration archConfig, XmlNode levelNode, int version)
		{
			string s;

			//===============Name============

			XmlAttribute attr = levelNode.Attributes["Name"];
			// A missing Name attribute gives an empty name rather than keeping the constructor's
			// value.
			if (attr != null)
				Name = attr.Value;
			else
				Name="";

			Active = qualelia.Utility.XmlHelper.LoadElementBool(levelNode, "Active", true);
			Locked = qualelia.Utility.XmlHelper.LoadElementBool(levelNode, "Locked", false);
			
			// Version 4 and later store ticks. Version 3 and earlier store TimeSpan text such as
			// 00:10:00, which TimeSpan.Parse reads. An empty string leaves the time unchanged.
			s = qualelia.Utility.XmlHelper.LoadElementString(levelNode, "MaximumFileTime", "");
			// compatibility with old file format (ticks in version 4)
			if (s.Length > 0)
			{
				if (version > 3)
					MaxRecordTime = TimeSpan.FromTicks(Int64.Parse(s));
				else
					MaxRecordTime = TimeSpan.Parse(s);
			}
			
			// The current value is the fallback, so a file without this element keeps -10 or
			// whatever the field held before.
			flushInterval = qualelia.Utility.XmlHelper.LoadElementInt(levelNode, "FlushInterval", flushInterval);
			
			XmlNode node = levelNode["StartTrigger"];

			unconditionalStart = qualelia.Utility.XmlHelper.LoadElementBool(node, "Unconditional", true);

			s = qualelia.Utility.XmlHelper.LoadElementString(node, "PreTriggerTime", "");
			// compatibility with old file format (ticks in version 4)
			if (s.Length > 0)
			{
				if (version > 3)
					PreTriggerTime = TimeSpan.FromTicks(Int64.Parse(s));
				else
					PreTriggerTime = TimeSpan.Parse(s);
			}
			
			// An empty string leaves the trigger signal unchanged.
			s = qualelia.Utility.XmlHelper.LoadElementString(node, "TriggerSignal");
			if (s.Length > 0) startTrigger.TriggerSignal = SignalId.Parse(s);
			
			// Before version 7 the enum is stored by member name and parsed with Enum.Parse; from
			// version 7 on it is the integer that SaveToXml writes.
			s = qualelia.Utility.XmlHelper.LoadElementString(node, "TriggerType");
			if (s.Length > 0)
			{
				// compatibility with old file format (enum as string in version 6)
				if (version < 7) 
					startTrigger.Type = (TriggerType)Enum.Parse(typeof(TriggerType), s);
				else
					startTrigger.Type = (TriggerType)Int32.Parse(s);
			}

			// compatibility with old file format (format of double changed in version 4)
			if (version <= 3)
			{
				// Version 3 and earlier use Double.Parse with no fallback, so a missing or bad
				// value throws. Later versions read through XmlHelper with 0 as the fallback, so a
				// missing level becomes 0 rather than keeping the previous value.
				s = qualelia.Utility.XmlHelper.LoadElementString(node, "TriggerLevel");
				startTrigger.Level = Double.Parse(s);
			}
			else
				startTrigger.Level = qualelia.Utility.XmlHelper.LoadElementDouble(node, "TriggerLevel", 0);

			s = qualelia.Utility.XmlHelper.LoadElementString(node, "ReOccurenceHandling");
			if (s.Length > 0)
			{
				// compatibility with old file format (enum as string in version 6)
				if (version < 7)
					startTriggerHandlingMode = (TriggerHandlingMode)Enum.Parse(typeof(TriggerHandlingMode), s);
				else
					startTriggerHandlingMode = (TriggerHandlingMode)Int32.Parse(s);
			}

			// Goes through the property setters so the clamps apply: a stored 20 becomes 10, and a
			// MaxOverlappedFiles of 0 becomes 2.
			ExtensionLimit = qualelia.Utility.XmlHelper.LoadElementInt(node, "ExtensionLimit", ExtensionLimit);
			MaxOverlappedFiles = qualelia.Utility.XmlHelper.LoadElementInt(node, "MaxOverlappedFiles", MaxOverlappedFiles);

			// Periodic trigger settings exist only from version 9 on; older files keep the current
			// periodic values.
			if (version > 8)
			{
                startTrigger.UsePeriodicTrigger = qualelia.Utility.XmlHelper.LoadElementBool(node, "UsePeriodic", startTrigger.UsePeriodicTrigger);
                startTrigger.PeriodicTrigger.PeriodMinutes = qualelia.Utility.XmlHelper.LoadElementInt(node, "PeriodicPeriod", startTrigger.PeriodicTrigger.PeriodMinutes);
				startTrigger.PeriodicTrigger.StartHours = qualelia.Utility.XmlHelper.LoadElementInt(node, "PeriodicStartHours", startTrigger.PeriodicTrigger.StartHours);
				startTrigger.PeriodicTrigger.StartMinutes=qualelia.Utility.XmlHelper.LoadElementInt(node, "PeriodicStartMinutes", startTrigger.PeriodicTrigger.StartMinutes);
				startTrigger.PeriodicTrigger.TriggerAtStart=qualelia.Utility.XmlHelper.LoadElementBool(node, "PeriodicTriggerAtStart", startTrigger.PeriodicTrigger.TriggerAtStart);
			}

			node = levelNode["StopTrigger"];
			
			// Falls back to true, not to the current value.
			unconditionalStop = qualelia.Utility.XmlHelper.LoadElementBool(node, "Unconditional", true);
			
			s = qualelia.Utility.XmlHelper.LoadElementString(node, "PostTriggerTime");
			// compatibility with old file format (ticks in version 4)
			if (s.Length > 0)
			{
				if (version > 3)
					PostTriggerTime = TimeSpan.FromTicks(Int64.Parse(s));
				else
					PostTriggerTime = TimeSpan.Parse(s);
			}
			
			s = qualelia.Utility.XmlHelper.LoadElementString(node, "TriggerSignal");
			if (s.Length > 0) stopTrigger.TriggerSignal = SignalId.Parse(s);
			
			s = qualelia.Utility.XmlHelper.LoadElementString(node, "TriggerType");
			if (s.Length > 0)
			{
				// compatibility with old file format (enum as string in version 6)
				if (version < 7) 
					stopTrigger.Type = (TriggerType)Enum.Parse(typeof(TriggerType), s);
				else
					stopTrigger.Type = (TriggerType)Int32.Parse(s);
			}

			// compatibility with old file format (format of double changed in version 4)
			if (version <= 3)
			{
				s = qualelia.Utility.XmlHelper.LoadElementString(node, "TriggerLevel");
				stopTrigger.Level = Double.Parse(s);
			}
			else
				stopTrigger.Level = qualelia.Utility.XmlHelper.LoadElementDouble(node, "TriggerLevel", 0);

			// UseTechno falls back to false, while Technostring is read with no explicit fallback.
			stopTrigger.UseTechno = qualelia.Utility.XmlHelper.LoadElementBool(node, "UseTechno", false);
			stopTrigger.Technostring = qualelia.Utility.XmlHelper.LoadElementString(node, "Technostring");

			// read file configuration
			FileConfig.LoadFromXml(levelNode["FileConfiguration"], version);

			// read signals
			Hashtable sigs = new Hashtable();
			// Signals are keyed by the string form of their id. A repeated id keeps only its first
			// entry, and an entry whose profile name GetProfile cannot resolve is dropped, so the
			// loaded list can be shorter than the file's Count.
			node = levelNode["Signals"];
			foreach (XmlNode signalNode in node.ChildNodes)
			{
				SignalId id = SignalId.Parse(qualelia.Utility.XmlHelper.LoadElementString(signalNode, "Id"));
				s = qualelia.Utility.XmlHelper.LoadElementString(signalNode, "Profile");
				Profile profile = archConfig.GetProfile(s);
				if (profile != null)
				{
					// store signal
					string hash = id.ToString();
					if (sigs[hash] == null)
					{
						ArchiverSignal signal = new ArchiverSignal(id, profile);
						signals.Add(signal);
						sigs.Add(hash, signal);
					}
				}
			}

			// compatibility with old file format (no default profile in version < 3)
			if (version > 2) 
				defaultProfileIndex = qualelia.Utility.XmlHelper.LoadElementInt(levelNode, "DefaultProfileIndex", -1);
		}

		/// <summary>
		/// Returns false for null. It compares the signals position by position on id and profile
		/// name, so the same signals in another order count as different. It then compares the
		/// scalars, both triggers, the file configuration and the default profile index.
		/// TempDisabled is not compared.
		/// </summary>
		public virtual bool IsSame(ArchiverLevelConfiguration level)
		{
			if (level == null) return false;
			if (Signals.Count != level.Signals.Count)
				return false;
			for (int i = 0; i < Signals.Count; i++)
			{
				ArchiverSignal sig1 = (ArchiverSignal)Signals[i];
				ArchiverSignal sig2 = (ArchiverSignal)level.Signals[i];
				if (sig1.SignalId != sig2.SignalId) return false;
				if (sig1.Profile.Name != sig2.Profile.Name) return false;
			}

			if (Name != level.Name)
				return false;
			if (Active != level.Active)
				return false;
			if (Locked != level.Locked)
				return false;
			if (FlushInterval != level.FlushInterval)
				return false;
			if (MaxRecordTime != level.MaxRecordTime)
				return false;
			if (PreTriggerTime != level.PreTriggerTime)
				return false;

			if (PostTriggerTime != level.PostTriggerTime)
				return false;
			if (UnconditionalStart != level.UnconditionalStart)
				return false;
			if (UnconditionalStop != level.UnconditionalStop)
				return false;
			
			if (!StartTrigger.IsSame(level.StartTrigger))
				return false;
			
			if (StartTriggerHandlingMode != level.StartTriggerHandlingMode)
				return false;
			
			if (!StopTrigger.IsSame(level.StopTrigger))
				return false;

			if (ExtensionLimit != level.ExtensionLimit)
				return false;
			if (MaxOverlappedFiles != level.MaxOverlappedFiles)
				return false;

			if (!FileConfig.IsSame(level.FileConfig))
				return false;

			if (DefaultProfileIndex != level.DefaultProfileIndex)
				return false;

			return true;
		}

		/// <summary>
		/// Returns the name as set, for example " 1" or "ML0".
		/// </summary>
		public override string ToString()
		{
			return name;
		}
	
	}

	/// <summary>
	/// A level that adds signal ids and an elongation value, and whose XML wraps the base level
	/// element.
	/// </summary>
	[System.Serializable()]
	public class MLConfiguration : ArchiverLevelConfiguration
	{
		/// <summary>
		/// Sentinel ids for Enable; the constructor uses AlwaysEnable as the default.
		/// </summary>
		public static readonly SignalId AlwaysEnable = new SignalId((ulong)UInt32.MaxValue);
		public static readonly SignalId NeverEnable = new SignalId(UInt64.MaxValue-1);
		
		
		protected qualelia.SignalId l_in;
		protected qualelia.SignalId l_out;
		protected qualelia.SignalId coilId;
		protected qualelia.SignalId enable;
		protected int estimatedElongation;
		
		public qualelia.SignalId L_In 
		{ 
			get 
			{ 
				return l_in; 
			} 
			set 
			{ 
				l_in = value; 
			} 
		}

		public qualelia.SignalId L_Out 
		{ 
			get 
			{ 
				return l_out; 
			} 
			set 
			{ 
				l_out = value; 
			} 
		}

		public qualelia.SignalId CoilId 
		{ 
			get 
			{ 
				return coilId; 
			} 
			set 
			{ 
				coilId = value; 
			} 
		}

		public qualelia.SignalId Enable
		{ 
			get 
			{ 
				return enable; 
			} 
			set 
			{ 
				enable = value; 
			} 
		}

		public int EstimatedElongation 
		{ 
			get 
			{ 
				return estimatedElongation; 
			} 
			set 
			{ 
				// Negative input is raised to 0, so -5 becomes 0.
				estimatedElongation = Math.Max(0, value); 
			} 
		}

		/// <summary>
		/// The zero-based name ML0, ML1 and so on replaces the base name; LoadFromXml later
		/// overwrites it from the nested Name attribute.
		/// </summary>
		public MLConfiguration(int index) : base(index)
		{
			//first ml name ML0
			name = "ML"+index.ToString();
			
			l_in = new SignalId(0, 0, false);
			l_out = new SignalId(0, 0, false);
			coilId = new SignalId(0, 0, false);
			enable = AlwaysEnable;
			
			estimatedElongation = 0;
		}

		/// <summary>
		/// Writes the ML fields first and then nests the full base element. LoadFromXml relies on
		/// this nesting when it reads mlNode["ArchiverLevelConfiguration"].
		/// </summary>
		public override void SaveToXml(System.Xml.XmlTextWriter xmlOut)
		{
			xmlOut.WriteStartElement("MLConfiguration");
			xmlOut.WriteElementString("L_In", l_in.ToString());
			xmlOut.WriteElementString("L_Out", l_out.ToString());
			xmlOut.WriteElementString("CoilId", coilId.ToString());
			xmlOut.WriteElementString("Enable", enable.ToString());
			xmlOut.WriteElementString("EstimatedElongation", estimatedElongation.ToString());
			base.SaveToXml(xmlOut);
			xmlOut.WriteEndElement(); //MLConfiguration
		}

		public override void LoadFromXml(ArchiverConfiguration archConfig, 
						 XmlNode mlNode, int version)
		{
		
			// These four ids are parsed with no fallback, so each element must be present and
			// parseable.
			L_In = SignalId.Parse(qualelia.Utility.XmlHelper.LoadElementString(mlNode, "L_In"));
			L_Out = SignalId.Parse(qualelia.Utility.XmlHelper.LoadElementString(mlNode, "L_Out"));
			CoilId = SignalId.Parse(qualelia.Utility.XmlHelper.LoadElementString(mlNode, "CoilId"));
			Enable = SignalId.Parse(qualelia.Utility.XmlHelper.LoadElementString(mlNode, "Enable"));

			EstimatedElongation = qualelia.Utility.XmlHelper.LoadElementInt(mlNode, "EstimatedElongation", EstimatedElongation);
			
			// The base fields come from the nested element, not from mlNode itself.
			base.LoadFromXml(archConfig, mlNode["ArchiverLevelConfiguration"], version);
		}

		/// <summary>
		/// Returns false unless the argument is an MLConfiguration; after the ML fields match, the
		/// base comparison checks everything else.
		/// </summary>
		public override bool IsSame(ArchiverLevelConfiguration level)
		{
			MLConfiguration ml = level as MLConfiguration;
			if (ml == null) return false;
			if (L_In != ml.L_In)
				return false;
			if (L_Out != ml.L_Out)
				return false;
			if (CoilId != ml.CoilId)
				return false;
			if (Enable != ml.Enable)
				return false;
			if (EstimatedElongation != ml.EstimatedElongation)
				return false;
			return base.IsSame(level);
		}
	}

	
}
