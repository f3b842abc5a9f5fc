/*
 * Holds the pen width, fill and point-mode settings for drawing analog and digital signals as
 * public fields, and loads and saves them under one profile section through Profiler. Clone
 * delegates to CloneHelper so a copy can be edited on its own.
 */
using System;

using qualelia.Utility;

using qualelia.Client.GraphMan.Interfaces;

namespace qualelia.Client.GraphMan
{
    /// <summary>
    /// GraphPreferences 
    /// </summary>
    [Serializable]
    class PrefGraph
    {
        /// <summary>
        /// Section name given to the constructor and used by every Profiler call here.
        /// </summary>
        protected string section;

        // analog signal prefs
        #region analog
        public int AnalogPenWidth;
        public bool AnalogFilled;
        public bool AnalogPointsMode;
        #endregion

        #region digital
        public int DigitalPenWidth;
        public bool DigitalFilled;
        #endregion


        public PrefGraph(string section)
        {
            this.section = section;
        }

        public PrefGraph Clone()
        {
            return (PrefGraph)CloneHelper.Clone(this);
        }

        #region Serialization
        /// <summary>
        /// Defaults for missing keys: both pen widths are 1, analog is neither filled nor in points
        /// mode, and digital is filled.
        /// </summary>
        public void LoadFromRegistry()
        {
            AnalogPenWidth = Profiler.ReadProfileInt(section, "AnalogPenWidth", 1);
            AnalogFilled = Profiler.ReadProfileBool(section, "AnalogFilled", false);
            AnalogPointsMode = Profiler.ReadProfileBool(section, "AnalogPointsMode", false);
            DigitalPenWidth = Profiler.ReadProfileInt(section, "DigitalPenWidth", 1);
            DigitalFilled = Profiler.ReadProfileBool(section, "DigitalFilled", true);
        }

        /// <summary>
        /// Writes the fields exactly as they are, with no check on the pen width values.
        /// </summary>
        public void SaveToRegistry()
        {
            Profiler.WriteProfileInt(section, "AnalogPenWidth", AnalogPenWidth);
            Profiler.WriteProfileBool(section, "AnalogFilled", AnalogFilled);
            Profiler.WriteProfileBool(section, "AnalogPointsMode", AnalogPointsMode);
            Profiler.WriteProfileInt(section, "DigitalPenWidth", DigitalPenWidth);
            Profiler.WriteProfileBool(section, "DigitalFilled", DigitalFilled);
        }
        #endregion
    }
}
