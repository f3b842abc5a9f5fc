/*
 * Holds the display preferences for a scope-style view behind IPreferencesManager. It uses the
 * same keys and defaults as PrefControls, plus a HoldOffInterval stored in milliseconds. The
 * constructor records the section name, LoadFromRegistry fills the values through the setters, and
 * SaveToRegistry writes them back. Saving needs the signal color array from a load or from
 * SignalColors first. Here the toolbar, signal bar, legend value and legend transparency switches
 * are backed by fields, layout defaults to LayoutType.Scope, and idle time and hold-off live in
 * static fields shared by all PrefScope instances.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;


using qualelia.Utility;

using qualelia.Client.GraphMan.Utility;
using qualelia.Client.GraphMan.Interfaces;

namespace qualelia.Client.GraphMan
{
    /// <summary>
    /// All Graph Preferences (attached to Analyzer)
    /// </summary>
    [Serializable]
    class PrefScope : IPreferencesManager
    {
        /// <summary>
        /// Records the profile section name only; nothing is read until LoadFromRegistry is called.
        /// </summary>
        public PrefScope(string section)
        {
            this.section = section;
        }

        public SmoothingMode DrawMode
        {
            get
            {
                return drawMode;
            }
            set
            {
            }
        }

        public LayoutType LayoutType
        {
            get
            {
                return layoutType;
            }
            set
            {
            }
        }

        public bool ShowToolbar
        {
            get
            {
                return showToolbar;
            }
            set
            {
                showToolbar = value;
            }
        }

        public bool ShowSignalBars
        {
            get
            {
                return showSignalBars;
            }
            set
            {
                showSignalBars = value;
            }
        }

        public bool ShowValuesInLegend
        {
            get
            {
                return showValuesInLegend;
            }
            set
            {
                showValuesInLegend = value;
            }
        }

        public bool TransparentLegends
        {
            get
            {
                return transparentLegends;
            }
            set
            {
                transparentLegends = value;
            }
        }

        public Color BackgroundColor
        {
            get
            {
                return backgroundColor;
            }
            set
            {
                backgroundColor = value;
            }
        }

        /// <summary>
        /// Reads and writes the Blend of the backColor object declared further down, so the
        /// gradient lives in that object.
        /// </summary>
        public ColorBlend BackColor
        {
            get
            {
                return backColor.Blend;
            }
            set
            {
                backColor.Blend = value;
            }
        }

        public Color GridColor
        {
            get
            {
                return gridColor;
            }
            set
            {
                gridColor = value;
            }
        }

        public Color AxisColor
        {
            get
            {
                return axisColor;
            }
            set
            {
                axisColor = value;
            }
        }

        /// <summary>
        /// Sets the size of the array LoadFromRegistry allocates. SaveToRegistry writes its 16 keys
        /// one by one, so the two must stay in step.
        /// </summary>
        private static readonly int nrSignalColors = 16;

        /// <summary>
        /// Hands out and accepts the array reference itself, with no length check. An array shorter
        /// than 16 makes SaveToRegistry throw IndexOutOfRangeException.
        /// </summary>
        public Color[] SignalColors
        {
            get
            {
                return signalColors;
            }
            set
            {
                signalColors = value;
            }
        }

        public int NrSignalColors
        {
            get
            {
                return nrSignalColors;
            }
        }

        public Font AxisFont
        {
            get
            {
                return axisFont;
            }
            set
            {
                axisFont = value;
            }
        }

        public Font LegendFont
        {
            get
            {
                return legendFont;
            }
            set
            {
                legendFont = value;
            }
        }

        /// <summary>
        /// Static, so one idle time is shared by every PrefScope instance; setting it on any
        /// instance changes it for all of them.
        /// </summary>
        private static TimeSpan maxIdleTime;
        public TimeSpan MaxIdleTime
        {
            get { return maxIdleTime; }
            set
            {
                maxIdleTime = value;
            }
        }

        /// <summary>
        /// Holds the rounded interval produced by the UpdateTime setter; it is TimeSpan.Zero until
        /// first set.
        /// </summary>
        private TimeSpan timerInterval;
        public TimeSpan UpdateTime
        {
            get { return timerInterval; }
            set
            {
                // Whole milliseconds are rounded down to a multiple of 50, with a floor of 5. For
                // example, 275 ms becomes 250, 250 stays 250, and 20 becomes 0 and then 5.
                int interval = (int)value.TotalMilliseconds;
                //redamp the interval value, round off to multiples of 50
                timerInterval = TimeSpan.FromMilliseconds(Math.Max(5, interval / 50 * 50));
            }
        }

        /// <summary>
        /// Static like maxIdleTime, so it is shared by all PrefScope instances. Unlike UpdateTime,
        /// any TimeSpan is stored as given, with no rounding.
        /// </summary>
        private static TimeSpan holdOffInterval;
        public TimeSpan HoldOffInterval
        {
            get { return holdOffInterval; }
            set { holdOffInterval = value; }
        }

        public bool ShowDigitalOnTop
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Profile section name, set by the constructor and passed to every Profiler call in this
        /// class.
        /// </summary>
        protected string section;

        #region Private Member Variables

        /// <summary>
        /// These start false. LoadFromRegistry replaces each with its stored value or true, so an
        /// instance that is never loaded shows none of these elements.
        /// </summary>
        bool showToolbar = false;
        bool showSignalBars = false;
        bool showValuesInLegend = false;
        bool transparentLegends = false;
        //! Background color (end color for gradient)
        Color backgroundColor;
        //! Color of the horizontal grid lines
        Color gridColor;
        //! Axis color
        Color axisColor = Color.Black;
        /// <summary>
        /// Null until LoadFromRegistry allocates 16 entries or a caller assigns SignalColors.
        /// </summary>
        Color[] signalColors = null;
        //! Font for scale values and axis labels
        Font axisFont;
        //! Font for signal labels in legend
        Font legendFont;

        #endregion

        /// <summary>
        /// Delegates the copy to CloneHelper.Clone and casts the result to IPreferencesManager.
        /// </summary>
        public IPreferencesManager Clone()
        {
            return (IPreferencesManager)CloneHelper.Clone(this);
        }

        //! drawing mode
        SmoothingMode drawMode = SmoothingMode.HighQuality;

        //! display mode
        LayoutType layoutType = LayoutType.Scope;

        //! background color (lin/log) maybe complex
        SerializableColorBlend backColor = new SerializableColorBlend();

        #region Serialization
        /// <summary>
        /// Reads every key with its default through the property setters, so the UpdateTime
        /// rounding also applies to stored values.
        /// </summary>
        public void LoadFromRegistry()
        {
            ShowToolbar = Profiler.ReadProfileBool(section, "ShowToolbar", true);
            ShowValuesInLegend = Profiler.ReadProfileBool(section, "ShowValuesInLegend", true);
            TransparentLegends = Profiler.ReadProfileBool(section, "TransparentLegends", true);
            ShowSignalBars = Profiler.ReadProfileBool(section, "ShowSignalBars", true);
            BackgroundColor = Profiler.ReadProfileColor(section, "BackgroundColor", System.Drawing.SystemColors.Control);
            // The gradient is read as text; a stored value that is not a string makes the cast
            // throw InvalidCastException.
            string sblend = (string)Profiler.ReadProfileObject(section, "GraphColor", string.Empty);
            // With no stored gradient, a two-stop blend is built at positions 0 and 1, both white,
            // giving a flat white background.
            if (sblend == string.Empty)
            {
                BackColor = new ColorBlend(2);
                BackColor.Positions[0] = 0.0f;
                BackColor.Positions[1] = 1.0f;
                BackColor.Colors[0] = BackColor.Colors[1] = Color.White;
            }
            else
            {
                BackColor = ColorBlendConverter.ConvertFromString(sblend);
            }
            GridColor = Profiler.ReadProfileColor(section, "GridColor", System.Drawing.Color.LightGray);
            AxisColor = Profiler.ReadProfileColor(section, "AxisColor", System.Drawing.Color.Black);

            // Allocates a new array of NrSignalColors entries, replacing any earlier one, and
            // fills each slot from its SignalColor_n key or a fixed ARGB default.
            signalColors = new Color[NrSignalColors];
            signalColors[0] = Profiler.ReadProfileColor(section, "SignalColor_0", System.Drawing.Color.FromArgb(-16776961));
            signalColors[1] = Profiler.ReadProfileColor(section, "SignalColor_1", System.Drawing.Color.FromArgb(-65536));
            signalColors[2] = Profiler.ReadProfileColor(section, "SignalColor_2", System.Drawing.Color.FromArgb(-16744448));
            signalColors[3] = Profiler.ReadProfileColor(section, "SignalColor_3", System.Drawing.Color.FromArgb(-8355840));
            signalColors[4] = Profiler.ReadProfileColor(section, "SignalColor_4", System.Drawing.Color.FromArgb(-8388480));
            signalColors[5] = Profiler.ReadProfileColor(section, "SignalColor_5", System.Drawing.Color.FromArgb(-16744320));
            signalColors[6] = Profiler.ReadProfileColor(section, "SignalColor_6", System.Drawing.Color.FromArgb(-8355712));
            signalColors[7] = Profiler.ReadProfileColor(section, "SignalColor_7", System.Drawing.Color.FromArgb(-16777024));
            signalColors[8] = Profiler.ReadProfileColor(section, "SignalColor_8", System.Drawing.Color.FromArgb(-16724992));
            signalColors[9] = Profiler.ReadProfileColor(section, "SignalColor_9", System.Drawing.Color.FromArgb(-3407872));
            signalColors[10] = Profiler.ReadProfileColor(section, "SignalColor_10", System.Drawing.Color.FromArgb(-16724788));
            signalColors[11] = Profiler.ReadProfileColor(section, "SignalColor_11", System.Drawing.Color.FromArgb(-3407668));
            signalColors[12] = Profiler.ReadProfileColor(section, "SignalColor_12", System.Drawing.Color.FromArgb(-3355648));
            signalColors[13] = Profiler.ReadProfileColor(section, "SignalColor_13", System.Drawing.Color.FromArgb(-16776961));
            signalColors[14] = Profiler.ReadProfileColor(section, "SignalColor_14", System.Drawing.Color.FromArgb(-16711936));
            signalColors[15] = Profiler.ReadProfileColor(section, "SignalColor_15", System.Drawing.Color.FromArgb(-65536));

            // The same Font instance is the fallback for both font keys.
            Font defaultfont = new Font("Arial", 8);
            AxisFont = Profiler.ReadProfileFont(section, "AxisFont", defaultfont);
            LegendFont = Profiler.ReadProfileFont(section, "LegendFont", defaultfont);

            // Defaults are 5 * 60 = 300 seconds of idle time, a 50 ms update time and a 5 ms
            // hold-off. The hold-off is assigned as read, with no rounding.
            MaxIdleTime = TimeSpan.FromSeconds(Profiler.ReadProfileInt(section, "MaxIdleTime", 5 * 60));
            UpdateTime = TimeSpan.FromMilliseconds(Profiler.ReadProfileInt(section, "UpdateTime", 50));
            HoldOffInterval = TimeSpan.FromMilliseconds(Profiler.ReadProfileInt(section, "HoldOffInterval", 5));
        }

        /// <summary>
        /// Mirrors LoadFromRegistry key for key. Requires a signal color array of at least 16
        /// entries; with the initial null it throws NullReferenceException.
        /// </summary>
        public void SaveToRegistry()
        {
            Profiler.WriteProfileBool(section, "ShowToolbar", ShowToolbar);
            Profiler.WriteProfileBool(section, "ShowValuesInLegend", ShowValuesInLegend);
            Profiler.WriteProfileBool(section, "TransparentLegends", TransparentLegends);
            Profiler.WriteProfileBool(section, "ShowSignalBars", ShowSignalBars);
            Profiler.WriteProfileColor(section, "BackgroundColor", BackgroundColor);
            Profiler.WriteProfileObject(section, "GraphColor", ColorBlendConverter.ConvertToString(BackColor));
            Profiler.WriteProfileColor(section, "GridColor", GridColor);
            Profiler.WriteProfileColor(section, "AxisColor", AxisColor);
            Profiler.WriteProfileColor(section, "SignalColor_0", signalColors[0]);
            Profiler.WriteProfileColor(section, "SignalColor_1", signalColors[1]);
            Profiler.WriteProfileColor(section, "SignalColor_2", signalColors[2]);
            Profiler.WriteProfileColor(section, "SignalColor_3", signalColors[3]);
            Profiler.WriteProfileColor(section, "SignalColor_4", signalColors[4]);
            Profiler.WriteProfileColor(section, "SignalColor_5", signalColors[5]);
            Profiler.WriteProfileColor(section, "SignalColor_6", signalColors[6]);
            Profiler.WriteProfileColor(section, "SignalColor_7", signalColors[7]);
            Profiler.WriteProfileColor(section, "SignalColor_8", signalColors[8]);
            Profiler.WriteProfileColor(section, "SignalColor_9", signalColors[9]);
            Profiler.WriteProfileColor(section, "SignalColor_10", signalColors[10]);
            Profiler.WriteProfileColor(section, "SignalColor_11", signalColors[11]);
            Profiler.WriteProfileColor(section, "SignalColor_12", signalColors[12]);
            Profiler.WriteProfileColor(section, "SignalColor_13", signalColors[13]);
            Profiler.WriteProfileColor(section, "SignalColor_14", signalColors[14]);
            Profiler.WriteProfileColor(section, "SignalColor_15", signalColors[15]);
            Profiler.WriteProfileFont(section, "AxisFont", AxisFont);
            Profiler.WriteProfileFont(section, "LegendFont", LegendFont);

            Profiler.WriteProfileInt(section, "MaxIdleTime", (int)MaxIdleTime.TotalSeconds);
            Profiler.WriteProfileInt(section, "UpdateTime", (int)UpdateTime.TotalMilliseconds);
            // Saved as whole milliseconds, so a hold-off of 2.5 ms is written as 2.
            Profiler.WriteProfileInt(section, "HoldOffInterval", (int)HoldOffInterval.TotalMilliseconds);
        }
        #endregion
    }
}
