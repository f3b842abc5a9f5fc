/*
 * Holds the circular gauge settings on top of the shared display-control preferences: start and
 * total angle, major and minor division counts, tick lengths and two flags. LoadFromRegistry and
 * SaveToRegistry move each value through Utility.Profiler under this instance's Section, and each
 * calls the base version first so the shared settings are handled before these. Clone produces a
 * copy through CloneHelper. The property grid edits the public properties.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using qualelia.Utility;


namespace qualelia.Client.DisplayControls
{
    [Serializable]
    public class PreferencesDisplayControlCircularGauge : PreferencesDisplayControl
    {
        private int divisions;
        private int startAngle;
        private int totalAngle;
        private int subDivisions;
        private int ticksLength;
        private int subTicksLength;
        private bool useRoundValues;
        private bool singleColorMode;

        /// <summary>
        /// Returns a copy made by CloneHelper, cast back to this type, so a caller holding the base
        /// type still gets a gauge configuration.
        /// </summary>
        public override PreferencesDisplayControl Clone()
        {
            return (PreferencesDisplayControlCircularGauge)qualelia.Utility.CloneHelper.Clone(this);
        }

        /// <summary>
        /// Leaves every field at zero or false until LoadFromRegistry runs. The constructor that
        /// takes a section string is the one that binds the instance to a profile section.
        /// </summary>
        public PreferencesDisplayControlCircularGauge()
            : base()
        {
        }

        /// <summary>
        /// NotifyParentProperty makes the grid notify the parent property showing this
        /// configuration when the value changes. The same applies to each property below that
        /// carries it.
        /// </summary>
        [NotifyParentProperty(true)]
        public int Divisions
        {
            get
            {
                return divisions;
            }
            set
            {
                divisions = value;
            }
        }

        [NotifyParentProperty(true)]
        public int StartAngle
        {
            get
            {
                return startAngle;
            }
            set
            {
                startAngle = value;
            }
        }

        [NotifyParentProperty(true)]
        public int TotalAngle
        {
            get
            {
                return totalAngle;
            }
            set
            {
                totalAngle = value;
            }
        }

        [NotifyParentProperty(true)]
        public int SubDivisions
        {
            get
            {
                return subDivisions;
            }
            set
            {
                subDivisions = value;
            }
        }

        [NotifyParentProperty(true)]
        public int TicksLength
        {
            get
            {
                return ticksLength;
            }
            set
            {
                ticksLength = value;
            }
        }

        [NotifyParentProperty(true)]
        public int SubTicksLength
        {
            get
            {
                return subTicksLength;
            }
            set
            {
                subTicksLength = value;
            }
        }

        [NotifyParentProperty(true)]
        public bool UseRoundValues
        {
            get
            {
                return useRoundValues;
            }
            set
            {
                useRoundValues = value;
            }
        }

        [NotifyParentProperty(true)]
        public bool SingleColorMode
        {
            get
            {
                return singleColorMode;
            }
            set
            {
                singleColorMode = value;
            }
        }

        /// <summary>
        /// Reads each value from Section with the given fallbacks: a 300-degree sweep starting at
        /// 120 degrees, 10 divisions with 5 subdivisions, tick lengths 10 and 3, round values on
        /// and single-color mode off.
        /// </summary>
        public override void LoadFromRegistry()
        {
            base.LoadFromRegistry();
            startAngle = Utility.Profiler.ReadProfileInt(Section, "StartAngle", 120);
            totalAngle = Utility.Profiler.ReadProfileInt(Section, "TotalAngle", 300);
            divisions = Utility.Profiler.ReadProfileInt(Section, "Divisions", 10);
            subDivisions = Utility.Profiler.ReadProfileInt(Section, "SubDivisions", 5);
            useRoundValues = Utility.Profiler.ReadProfileBool(Section, "UseRoundValues", true);
            singleColorMode = Utility.Profiler.ReadProfileBool(Section, "SingleColorMode", false);
            ticksLength = Utility.Profiler.ReadProfileInt(Section, "TicksLength", 10);
            // The key is spelled SubticksLength here and in SaveToRegistry, and both must match
            // for the value to survive a save and reload.
            subTicksLength = Utility.Profiler.ReadProfileInt(Section, "SubticksLength", 3);
        }

        /// <summary>
        /// Writes the same eight keys that LoadFromRegistry reads, after the base class has saved
        /// the shared settings.
        /// </summary>
        public override void SaveToRegistry()
        {
            base.SaveToRegistry();
            Utility.Profiler.WriteProfileInt(Section, "StartAngle", startAngle);
            Utility.Profiler.WriteProfileInt(Section, "TotalAngle", totalAngle);
            Utility.Profiler.WriteProfileInt(Section, "Divisions", divisions);
            Utility.Profiler.WriteProfileInt(Section, "SubDivisions", subDivisions);
            Utility.Profiler.WriteProfileBool(Section, "UseRoundValues", useRoundValues);
            Utility.Profiler.WriteProfileBool(Section, "SingleColorMode", singleColorMode);
            Utility.Profiler.WriteProfileInt(Section, "TicksLength", ticksLength);
            Utility.Profiler.WriteProfileInt(Section, "SubticksLength", subTicksLength);
        }

        /// <summary>
        /// Binds the instance to a profile section. PreferencesDisplayControlTypeConverter creates
        /// configurations through a constructor that takes this one string argument.
        /// </summary>
        public PreferencesDisplayControlCircularGauge(string section)
            : base(section)
        {
        }
    }
}
