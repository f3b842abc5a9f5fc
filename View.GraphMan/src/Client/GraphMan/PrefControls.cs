/*
 * Holds the display preferences for one graph view behind IPreferencesManager: toolbar and legend
 * switches, background color and gradient, grid and axis colors, sixteen signal colors, fonts, and
 * idle and update timing. The constructor only records the profile section name. LoadFromRegistry
 * fills each value from that section through Profiler, falling back to fixed defaults, and
 * SaveToRegistry writes the same keys back. Values are loaded through the property setters, so
 * rules such as the UpdateTime rounding apply to stored values too. SaveToRegistry indexes the
 * signal color array, which stays null until LoadFromRegistry or the SignalColors setter supplies
 * it, so a load must come first.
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
    class PrefControls : IPreferencesManager
    {
        /// <summary>
        /// Takes the profile section name that every Profiler read and write here uses as its first
        /// argument. No values are loaded here, so properties keep their field initializers until
        /// LoadFromRegistry runs.
        /// </summary>
        public PrefControls(string section)
        {
            this.section = section;
        }

        /// <summary>
        /// Delegates the copy to CloneHelper.Clone and casts the result back to
        /// IPreferencesManager.
        /// </summary>
        public IPreferencesManager Clone()
        {
            return (IPreferencesManager)CloneHelper.Clone(this);
        }

        #region Serialization
        /// <summary>
        /// Reads each preference from the section, passing the default used when the key is absent.
        /// The signal color array is reallocated here, which replaces any array set earlier through
        /// SignalColors.
        /// </summary>
        public void LoadFromRegistry()
        {
            ShowToolbar = Profiler.ReadProfileBool(section, "ShowToolbar", true);
            ShowValuesInLegend = Profiler.ReadProfileBool(section, "ShowValuesInLegend", true);
            TransparentLegends = Profiler.ReadProfileBool(section, "TransparentLegends", true);
            ShowSignalBars = Profiler.ReadProfileBool(section, "ShowSignalBars", true);
            BackgroundColor = Profiler.ReadProfileColor(section, "BackgroundColor", System.Drawing.SystemColors.Control);
            // The gradient is kept as a single string produced by ColorBlendConverter. Because of
            // the cast, a non-string value stored under this key throws InvalidCastException.
            string sblend = (string)Profiler.ReadProfileObject(section, "GraphColor", string.Empty);
            // With no stored gradient, a two-stop blend is built at positions 0 and 1, both white,
            // giving a flat white graph background.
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

            // A fresh array of NrSignalColors (16) entries is filled slot by slot from keys
            // SignalColor_0 to SignalColor_15, each with its own fixed ARGB default.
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

            // One Font instance serves as the fallback for both the axis key and the legend key.
            Font defaultfont = new Font("Arial", 8);
            AxisFont = Profiler.ReadProfileFont(section, "AxisFont", defaultfont);
            LegendFont = Profiler.ReadProfileFont(section, "LegendFont", defaultfont);

            // MaxIdleTime is stored as whole seconds (default 300, five minutes) and UpdateTime as
            // milliseconds (default 50); both pass through their property setters.
            MaxIdleTime = TimeSpan.FromSeconds(Profiler.ReadProfileInt(section, "MaxIdleTime", 300));
            UpdateTime = TimeSpan.FromMilliseconds(Profiler.ReadProfileInt(section, "UpdateTime", 50));
        }

        /// <summary>
        /// Writes the same keys that LoadFromRegistry reads. signalColors must hold at least 16
        /// entries; with its initial null this throws NullReferenceException. The int casts drop
        /// fractions, so a MaxIdleTime of 90.7 s is saved as 90.
        /// </summary>
        public void SaveToRegistry()
        {
            Profiler.WriteProfileBool(section, "ShowToolbar", ShowToolbar);
            Profiler.WriteProfileBool(section, "ShowValuesInLegend", ShowValuesInLegend);
            Profiler.WriteProfileBool(section, "TransparentLegends", TransparentLegends);
            Profiler.WriteProfileBool(section, "ShowSignalBars", ShowSignalBars);
            Profiler.WriteProfileColor(section, "BackgroundColor", BackgroundColor);
            // The ColorBlend is turned into text by ColorBlendConverter, the inverse of the
            // ConvertFromString call used when loading.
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
        }
        #endregion

        #region DisplayMode
        //! drawing mode
        private SmoothingMode drawMode = SmoothingMode.HighQuality;

        //! display mode
        private LayoutType layoutType = LayoutType.RightToLeft;

        public SmoothingMode DrawMode
        {
            get
            {
                return drawMode;
            }
            set
            {
                drawMode = value;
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
        #endregion

        #region Bars
        public bool ShowSignalBars
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        #endregion

        #region Legend
        private bool bShowToolbar = true;
        public bool ShowToolbar
        {
            get
            {
                return bShowToolbar;
            }
            set
            {
                bShowToolbar = value;
            }
        }

        //! current values in legend
        bool bShowValuesInLegend = true;
        public bool ShowValuesInLegend
        {
            get
            {
                return bShowValuesInLegend;
            }
            set
            {
                bShowValuesInLegend = value;
            }
        }

        public bool TransparentLegends
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        #endregion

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

        #region Background
        /// <summary>
        /// Has no initializer, so it holds Color.Empty until LoadFromRegistry or the setter assigns
        /// it.
        /// </summary>
        private Color backgroundColor;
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
        /// Holds the background gradient; BackColor reads and writes the Blend of this object
        /// rather than keeping a ColorBlend field of its own.
        /// </summary>
        SerializableColorBlend backColor = new SerializableColorBlend();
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

        /// <summary>
        /// Like backgroundColor, this is Color.Empty until assigned; the load default is light
        /// gray.
        /// </summary>
        private Color gridColor;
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

        //! axis color
        private Color axisColor = Color.Black;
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
        /// Null until LoadFromRegistry allocates it or a caller assigns SignalColors. The setter
        /// keeps the given array reference as is, with no length check.
        /// </summary>
        Color[] signalColors = null;
        /// <summary>
        /// Sets the size of the array LoadFromRegistry allocates. SaveToRegistry writes its 16 keys
        /// one by one, so changing this count means editing both methods.
        /// </summary>
        private static readonly int nrSignalColors = 16;

        /// <summary>
        /// Hands out and accepts the array itself, so a caller that changes an element changes
        /// these preferences directly.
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


        //! axis font 
        private Font axisFont;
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

        //! legend font
        private Font legendFont;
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

        //! max idle time
        private static TimeSpan maxIdleTime;
        /// <summary>
        /// Backed by a static field, so all PrefControls instances share one idle time, and setting
        /// it on any instance changes it for every instance.
        /// </summary>
        public TimeSpan MaxIdleTime
        {
            get { return maxIdleTime; }
            set
            {
                maxIdleTime = value;
            }
        }

        /// <summary>
        /// Holds the value after the UpdateTime setter has rounded it; it is TimeSpan.Zero until
        /// first set.
        /// </summary>
        private TimeSpan timerInterval;
        public TimeSpan UpdateTime
        {
            get { return timerInterval; }
            set
            {
                // Truncates to whole milliseconds, then integer division rounds down to a multiple
                // of 50, with a floor of 5 ms. For example, 130 ms gives 100, 49 ms gives 0 and
                // then 5, and a negative input also gives 5. A saved value therefore reloads
                // unchanged.
                int interval = (int)value.TotalMilliseconds;
                //redamp the interval value, round off to multiples of 50
                timerInterval = TimeSpan.FromMilliseconds(Math.Max(5, interval / 50 * 50));
            }
        }

        public TimeSpan HoldOffInterval
        {
            get { return default(TimeSpan); }
            set { }
        }
        #endregion

        /// <summary>
        /// Profile section name, set once by the constructor and used by every Profiler call in
        /// this class.
        /// </summary>
        private string section;
    }
}
