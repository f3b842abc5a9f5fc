/*
 * Holds the archiver setup, which is a list of profiles, an array of level configurations and an
 * optional QDR level, and moves it to and from an XML file. The constructor picks one of two
 * forms: with bQDR false there is one level and no QdrLevel, and with bQDR true there are no
 * levels, a QdrLevel and an extra "1m" profile. LoadFromXml builds a non-QDR instance and then
 * replaces its profiles, levels and QdrLevel from the file, passing the file's Version to each
 * level loader. IsSame and AreProfilesSame compare two configurations member by member, and
 * HasLockedLevels checks each level's Locked flag.
 */
using System;
using System.Collections;
using System.Xml;
using System.Globalization;
using qualelia.IoConfiguration;

namespace qualelia.Server.Archiver
{
    /// <summary>
    /// Serializable so instances can be serialized as whole objects, apart from the hand-built XML
    /// format of SaveToXml and LoadFromXml.
    /// </summary>
    [Serializable]
    public class ArchiverConfiguration
    {
        /// <summary>
        /// Regular levels in index order; the constructor and LoadFromXml leave this non-null,
        /// possibly empty, and AddLevel and RemoveLevel replace the whole array rather than
        /// resizing it.
        /// </summary>
        public ArchiverLevelConfiguration[] Levels;
        /// <summary>
        /// Null unless the configuration is in QDR form; SaveToXml writes the QDR element, and
        /// IsSame and HasLockedLevels consult it, only when it is set.
        /// </summary>
        public QdrLevelConfiguration QdrLevel;

        /// <summary>
        /// Written as the root Version attribute by SaveToXml; LoadFromXml does not compare the
        /// file against it but passes the file's own value to the level loaders.
        /// </summary>
        private static readonly int Version = 10;
        /// <summary>
        /// Untyped list that is read back through casts to Profile, so adding any other type makes
        /// the foreach loops in this class throw InvalidCastException.
        /// </summary>
        public ArrayList Profiles;     // type Profile

        public ArchiverConfiguration(bool bQDR, CIoConfig ioConfig)
        {
            Profiles = new ArrayList(4);
            // The "As is" profile comes first in both forms; LoadFromXml re-adds it if a file
            // lacks it.
            Profile prof = new Profile("As is", true);
            Profiles.Add(prof);
            if (bQDR)
            {
                // QDR form adds a second profile, named "1m", that is not time-based and has
                // Lengthbase 1000.
                Profile prof1m = new Profile("1m", false);
                prof1m.TimeBased = false;
                prof1m.Lengthbase  = 1000;
                Profiles.Add(prof1m);
            }

            if (bQDR == false)
            {
                Levels = new ArchiverLevelConfiguration[1];
                for (int i = 0; i < Levels.Length; i++)
                {
                    Levels[i] = new ArchiverLevelConfiguration(i, ioConfig, this);
                }
                QdrLevel = null;
            }
            else
            {
                // Empty rather than null, so loops over Levels and reads of Levels.Length work
                // unchanged in QDR form.
                Levels = new ArchiverLevelConfiguration[0];
                QdrLevel = new QdrLevelConfiguration();
            }
        }

        /// <summary>
        /// Copies the levels into a new array of length n+1; the new level gets index n, so with
        /// two levels it is created with index 2 and stored at Levels[2]. The existing level
        /// objects are kept as they are.
        /// </summary>
        public ArchiverLevelConfiguration AddLevel(CIoConfig ioConfig)
        {
            ArchiverLevelConfiguration[] newLevels = new ArchiverLevelConfiguration[Levels.Length + 1];
            Levels.CopyTo(newLevels, 0);
            ArchiverLevelConfiguration newLevel = new ArchiverLevelConfiguration(newLevels.Length - 1, ioConfig, this);
            newLevels[newLevels.Length - 1] = newLevel;
            Levels = newLevels;
            return newLevel;
        }

        /// <summary>
        /// Finds the level with Array.IndexOf and returns false if it is absent. Otherwise it
        /// copies the parts before and after it into an array one shorter: with three levels and
        /// loc 1, element 0 is copied and then element 2 moves to position 1. The remaining levels
        /// keep the index they were created with.
        /// </summary>
        public bool RemoveLevel(ArchiverLevelConfiguration level)
        {
            int loc = Array.IndexOf(Levels, level);
            if (loc < 0)
                return false;
            ArchiverLevelConfiguration[] newLevels = new ArchiverLevelConfiguration[Levels.Length - 1];
            if (loc != 0)
                Array.Copy(Levels, 0, newLevels, 0, loc);
            if (loc != Levels.Length - 1)
                Array.Copy(Levels, loc + 1, newLevels, loc, Levels.Length - loc - 1);
            Levels = newLevels;
            return true;
        }

        /// <summary>
        /// Case-insensitive lookup by name that returns the first match in list order, or null when
        /// none matches; LoadFromXml and AreProfilesSame rely on the null result.
        /// </summary>
        public Profile GetProfile(string name)
        {
            foreach (Profile prof in Profiles)
            {
                if (String.Compare(prof.Name, name, true) == 0)
                    return prof;
            }
            return null;
        }

        #region IO LOGIC

        /// <summary>
        /// Writes the root ArchiverConfiguration element with Version, then Profiles and
        /// ArchiverLevels, each with a Count attribute, then a QDR element only when QdrLevel is
        /// set. The file is created or overwritten in UTF-8.
        /// </summary>
        public void SaveToXml(String fileName)
        {
            XmlTextWriter xmlw = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            xmlw.Formatting = Formatting.Indented;
            xmlw.WriteStartDocument();
            xmlw.WriteStartElement("ArchiverConfiguration");
            xmlw.WriteAttributeString("Version", ArchiverConfiguration.Version.ToString());
            xmlw.WriteStartElement("Profiles");
            xmlw.WriteAttributeString("Count", Profiles.Count.ToString()); 
            foreach (Profile prof in Profiles)
            {
                prof.SaveToXml(xmlw);
            }
            xmlw.WriteEndElement();
            xmlw.WriteStartElement("ArchiverLevels");
            xmlw.WriteAttributeString("Count", Levels.Length.ToString());   // write the number of ArchiverLevelConfiguration
            foreach (ArchiverLevelConfiguration level in Levels)
                level.SaveToXml(xmlw);
            xmlw.WriteEndElement();
            if (QdrLevel != null)
            {
                xmlw.WriteStartElement("QDR");
                QdrLevel.SaveToXml(xmlw);
                xmlw.WriteEndElement();
            }
            xmlw.WriteEndElement();
            xmlw.WriteEndDocument();
            xmlw.Flush();
            xmlw.Close();
        }

        /// <summary>
        /// Reads the layout that SaveToXml writes. If the root, Profiles or ArchiverLevels element
        /// is missing, it throws InvalidArchiverConfigurationException with the parent node and the
        /// missing element. The finally block closes the reader whether loading succeeds or throws.
        /// </summary>
        static public ArchiverConfiguration LoadFromXml(String fileName)
        {
            XmlTextReader xmlr = null;
            try
            {
                xmlr = new XmlTextReader(fileName);
                // Dropping whitespace nodes matters because each child of ArchiverLevels is loaded
                // as one level.
                xmlr.WhitespaceHandling = WhitespaceHandling.None;
                // A null resolver stops the reader from fetching external resources that the file
                // refers to.
                xmlr.XmlResolver = null;
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlr);
                // Starts from the non-QDR default; its profiles and levels are replaced below, and
                // QdrLevel is set from the file.
                ArchiverConfiguration config = new ArchiverConfiguration(false, null);
                XmlNode ac = doc["ArchiverConfiguration"];
                if (ac == null)
                    throw new InvalidArchiverConfigurationException("ArchiverConfiguration", "");
                // A missing Version attribute reads as 0, and that value is passed on to the level
                // and QDR loaders.
                int arversion = ReadIntAttribute(ac, "Version");

                XmlNode profiles = ac["Profiles"];
                if (profiles == null)
                    throw new InvalidArchiverConfigurationException(ac.Name, "Profiles");
                config.Profiles.Clear();
                foreach (XmlNode profile in profiles.ChildNodes)
                {
                    config.Profiles.Add(Profile.LoadFromXml(profile));
                }
                // Re-adds "As is" at the end of the list if the file did not contain it in any
                // letter case.
                if (config.GetProfile("As is") == null)
                    config.Profiles.Add(new Profile("As is", true)); 


                XmlNode levels = ac["ArchiverLevels"];
                if (levels == null)
                    throw new InvalidArchiverConfigurationException(ac.Name, "ArchiverLevels");
                // The Count attribute is not read; the array is sized from the number of child
                // nodes.
                config.Levels = new ArchiverLevelConfiguration[levels.ChildNodes.Count];
                for (int i = 0; i < levels.ChildNodes.Count; i++)
                {
                    ArchiverLevelConfiguration level = new ArchiverLevelConfiguration(i);
                    level.LoadFromXml(config, levels.ChildNodes[i], arversion);
                    config.Levels[i] = level;
                }
                XmlNode qdr = ac["QDR"];
                if (qdr != null)
                    config.QdrLevel = QdrLevelConfiguration.LoadFromXml(config, qdr, arversion);
                else
                    config.QdrLevel = null;
                return config;
            }
            finally
            {
                if (xmlr != null)
                    xmlr.Close();
            }
        }

        /// <summary>
        /// Returns 0 when the attribute is missing; a value that is present but not numeric makes
        /// int.Parse throw FormatException, and parsing uses the current culture.
        /// </summary>
        public static int ReadIntAttribute(XmlNode node, String attribName)
        {
            XmlAttribute attrib = node.Attributes[attribName];
            if (attrib == null)
                return 0;
            return int.Parse(attrib.Value);
        }
        #endregion
        public static NumberFormatInfo NI = NumberFormatInfo.InvariantInfo;

        /// <summary>
        /// Compares profiles by name, then levels pairwise in index order, so equal levels in a
        /// different order count as different. For QdrLevel, both null counts as equal and only the
        /// other side set counts as unequal; when this side is set, the result comes from
        /// QdrLevel.IsSame.
        /// </summary>
        public bool IsSame(ArchiverConfiguration config)
        {
            if (config == null)
                return false;
            if (!AreProfilesSame(config))
                return false;
            if (Levels.Length != config.Levels.Length)
                return false;
            for (int i = 0; i < Levels.Length; i++)
            {
                if (!Levels[i].IsSame(config.Levels[i]))
                    return false;
            }
            if (QdrLevel != null || config.QdrLevel != null)
            {
                if (QdrLevel != null)
                {
                    if (!QdrLevel.IsSame(config.QdrLevel))
                        return false;
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// Requires a non-null config. Profiles are matched by name rather than by position, so a
        /// different order does not make them unequal; with equal counts, each profile here must
        /// find an equal profile of the same name there.
        /// </summary>
        public bool AreProfilesSame(ArchiverConfiguration config)
        {
            if (Profiles.Count != config.Profiles.Count)
                return false;
            for (int i = 0; i < Profiles.Count; i++)
            {
                Profile p1 = (Profile) Profiles[i];
                Profile p2 = config.GetProfile(p1.Name);
                if (p2 == null)
                    return false;
                if (!p1.IsSame(p2))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True if any regular level, or the QDR level when present, is Locked.
        /// </summary>
        public bool HasLockedLevels()
        {
            for (int i = 0; i < Levels.Length; i++)
            {
                if (Levels[i].Locked)
                    return true;
            }
            return (QdrLevel != null) && QdrLevel.Locked;
        }
    }

    /// <summary>
    /// NodeName holds the element being read and MemberName the missing child; for a missing root
    /// the node is ArchiverConfiguration and the member is empty.
    /// </summary>
    [Serializable]
    public class InvalidArchiverConfigurationException : ApplicationException
    {
        public String NodeName;
        public String MemberName;
        public InvalidArchiverConfigurationException()
        {
            NodeName = String.Empty;
            MemberName = String.Empty;
        }
        public InvalidArchiverConfigurationException(String nodeName, String memberName)
        {
            NodeName = nodeName;
            MemberName = memberName;
        }
    }
}
