/*
 * Holds the visible time span in seconds and a scrolling switch, and loads and saves them under
 * one profile section. The scope flag given at construction only chooses the default span.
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
    class PrefTimeAxis
    {
        // in this version no time display mode

        bool scope;

        public double Seconds;
        public bool Scrolling;

        /// <summary>
        /// Converts Seconds to a TimeSpan on every read; for example, 0.1 gives 100 ms. A NaN or
        /// out-of-range Seconds makes TimeSpan.FromSeconds throw.
        /// </summary>
        public TimeSpan Range
        {
            get
            {
                return TimeSpan.FromSeconds(Seconds);
            }
        }

        protected string section;

        public PrefTimeAxis(string section, bool scope)
        {
            this.section = section;
            this.scope = scope;
        }


        public PrefTimeAxis Clone()
        {
            return (PrefTimeAxis)CloneHelper.Clone(this);
        }

        #region Serialization
        public void LoadFromRegistry()
        {
            // Stored under the key TimeRange, with a default of 0.1 s in scope mode and 40 s
            // otherwise.
            Seconds = Profiler.ReadProfileDouble(section, "TimeRange", (scope ? .1 : 40));
            Scrolling = Profiler.ReadProfileBool(section, "Scrolling", true);
        }

        public void SaveToRegistry()
        {
            Profiler.WriteProfileDouble(section, "TimeRange", Seconds);
            Profiler.WriteProfileBool(section, "Scrolling", Scrolling);
        }
        #endregion

    }
}
