using System;
using System.Collections;

namespace qualelia.IoConfiguration
{
    /// <summary>
    /// All technostrings of an IO configuration (list of CTechnostringConfig).
    /// </summary>
    [Serializable]
    public class CGlobalTechnostringConfig
    {
        private ArrayList technostrings = new ArrayList();

        public ArrayList Technostrings
        {
            get { return technostrings; }
        }
    }

    /// <summary>
    /// A technostring: a named block of text fields (sections).
    /// </summary>
    [Serializable]
    public class CTechnostringConfig
    {
        [Serializable]
        public class CTechnostringSection
        {
            public string Name;

            public CTechnostringSection(string name)
            {
                Name = name;
            }
        }

        public string Name;
        private ArrayList sections = new ArrayList();

        public CTechnostringConfig(string name)
        {
            Name = name;
        }

        /// <summary>
        /// List of CTechnostringSection.
        /// </summary>
        public ArrayList Sections
        {
            get { return sections; }
        }
    }

    /// <summary>
    /// The interface that delivers a technostring.
    /// </summary>
    [Serializable]
    public class CTechnostringInterfaceConfig
    {
    }

    /// <summary>
    /// The current values of a technostring.
    /// </summary>
    [Serializable]
    public class CTechnostringStatus
    {
    }
}
