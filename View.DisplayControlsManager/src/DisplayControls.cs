/*
 * Holds the settings of eight display-control kinds as subclasses of PreferencesDisplayControl,
 * and carries them between the property grid, the XML serializer and the Profiler store. Each
 * class keeps private fields behind plain properties. Colors and fonts that XmlSerializer cannot
 * write directly are marked XmlIgnore and paired with a hidden string property saved under the
 * original element name. Every LoadFromRegistry and SaveToRegistry override calls the base version
 * first, then reads or writes its own keys under the inherited Section with hard-coded defaults.
 * Clone defers to CloneHelper and casts the result back to the concrete type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing;
using qualelia.Utility;
using System.Drawing.Design;
using System.Globalization;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Settings for the tank display: bar and indicator geometry, scale divisions and ticks,
    /// optional custom labels, and the tank's width, depth and fill color.
    /// </summary>
    [Serializable]
    public class PreferencesDisplayControlTank : PreferencesDisplayControl
    {
        /// <summary>
        /// Fields start at C# defaults (0, false, Color.Empty) on the parameterless path and only
        /// get the per-key defaults once LoadFromRegistry runs or the XML setters fill them.
        /// </summary>
        private int barIndent;
        private int barWidth;
        private int indicatorWidth;
        private int divisionCount;
        /// <summary>
        /// Starts as an empty collection so SaveToRegistry and the label editor can enumerate it
        /// before any load has happened.
        /// </summary>
        private System.Collections.Specialized.StringCollection labels = new System.Collections.Specialized.StringCollection();
        private bool useCustomLabels;
        private int ticksLength;
        private int ticksPerDivision;
        private bool scaleSections;
        private int tankWidth;
        private int depth;
        private Color tankColor;

        /// <summary>
        /// The return type is the base class, so callers that need the tank-specific properties
        /// must cast again; the cast here only checks that CloneHelper gave back the same concrete
        /// type.
        /// </summary>
        public override PreferencesDisplayControl Clone()
        {
            return (PreferencesDisplayControlTank)CloneHelper.Clone(this);
        }
        
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one leaves Section to
        /// whatever the base default is, unlike the section overload at the end of the class.
        /// </summary>
        public PreferencesDisplayControlTank()
            : base()
        {

        }

        public int BarIndent
        {
            get
            {
                return this.barIndent;
            }

            set
            {
                this.barIndent = value;
            }
        }

        public int BarWidth
        {
            get
            {
                return this.barWidth;
            }

            set
            {
                this.barWidth = value;
            }
        }

        public int IndicatorWidth
        {
            get
            {
                return this.indicatorWidth;
            }

            set
            {
                this.indicatorWidth = value;
            }
        }
        /// <summary>
        /// Description and Category group this property in a PropertyGrid, and NotifyParentProperty
        /// makes the grid refresh the parent entry when it changes.
        /// </summary>
        [Description("bla")]
        [Category("DIV")]
        [NotifyParentProperty(true)]  
        public int DivisionCount
        {
            get
            {
                return this.divisionCount;
            }

            set
            {
                this.divisionCount = value;
            }
        }

        /// <summary>
        /// The PropertyGrid opens CustomLabelEditor for this collection instead of the default
        /// string collection editor.
        /// </summary>
        [Editor(typeof(CustomLabelEditor), typeof(UITypeEditor))]
        public System.Collections.Specialized.StringCollection Labels
        {
            get 
            { 
                return this.labels; 
            }
            set
            {
                this.labels = value;
            }
        }

        public bool UseCustomLabels
        {
            get
            {
                return this.useCustomLabels;
            }

            set
            {
                this.useCustomLabels = value;
            }
        }

        public int TicksLength
        {
            get
            {
                return this.ticksLength;
            }

            set
            {
                this.ticksLength = value;
            }
        }

        public int TicksPerDivision
        {
            get
            {
                return this.ticksPerDivision;
            }

            set
            {
                this.ticksPerDivision = value;
            }
        }

        public bool ScaleSections
        {
            get
            {
                return this.scaleSections;
            }

            set
            {
                this.scaleSections = value;
            }
        }

        public int TankWidth
        {
            get
            {
                return this.tankWidth;
            }

            set
            {
                this.tankWidth = value;
            }
        }

        public int Depth
        {
            get
            {
                return this.depth;
            }

            set
            {
                this.depth = value;
            }
        }

        /// <summary>
        /// XmlSerializer cannot round-trip a Color struct, so the real value is left out of XML and
        /// TankColorHtml stands in for it under the element name "TankColor".
        /// </summary>
        [XmlIgnore]
        public Color TankColor
        {
            get
            {
                return this.tankColor;
            }

            set
            {
                this.tankColor = value;
            }
        }
        /// <summary>
        /// Converts through ColorTranslator to a named color or "#RRGGBB" text; the alpha channel
        /// is not carried, so a translucent color comes back opaque. Browsable(false) keeps this
        /// duplicate out of the property grid.
        /// </summary>
        [XmlElement("TankColor")]
        [Browsable(false)]
        public string TankColorHtml
        {
            get { return ColorTranslator.ToHtml(this.tankColor); }
            set { this.tankColor = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// The base class loads its shared keys first, then each tank key is read from Section with
        /// its fallback value passed as the last argument: for example, an empty store gives
        /// BarIndent 25, BarWidth 40, IndicatorWidth 35, DivisionCount 5, TicksLength 8,
        /// TicksPerDivision 5, TankWidth 3, Depth 8 and Gainsboro.
        /// </summary>
        public override void LoadFromRegistry()
        {
            base.LoadFromRegistry();

            this.barIndent = Profiler.ReadProfileInt(this.Section, "BarIndent", 25);
            this.barWidth = Profiler.ReadProfileInt(this.Section, "BarWidth", 40);
            this.indicatorWidth = Profiler.ReadProfileInt(this.Section, "IndicatorWidth", 35);
            this.divisionCount = Profiler.ReadProfileInt(this.Section, "DivisionCount", 5);
            this.useCustomLabels = Profiler.ReadProfileBool(this.Section, "UseCustomLabels", false);

            // The collection is replaced, not cleared, so a previous caller holding the old Labels
            // instance keeps its own entries and the old labels never leak into the loaded set.
            this.labels = new System.Collections.Specialized.StringCollection();
            string labelString = Profiler.ReadProfileString(this.Section, "Labels", string.Empty);
            // An empty or missing value leaves the fresh empty collection in place, so no single
            // empty label is created.
            if (labelString != null && labelString.Length > 0)
            {
                // StringSplitOptions.None keeps empty entries: "Low\n\nHigh" loads as three
                // labels, the middle one empty.
                string[] labelSplitString = labelString.Split(new string[] { "\n" }, StringSplitOptions.None);
                this.labels = new System.Collections.Specialized.StringCollection();
                foreach (string label in labelSplitString)
                    this.labels.Add(label);
            }

            this.ticksLength = Profiler.ReadProfileInt(this.Section, "TicksLength", 8);
            this.ticksPerDivision = Profiler.ReadProfileInt(this.Section, "TicksPerDivision", 5);
            this.scaleSections = Profiler.ReadProfileBool(this.Section, "ScaleSections", true);

            this.tankWidth = Profiler.ReadProfileInt(this.Section, "TankWidth", 3);
            this.depth = Profiler.ReadProfileInt(this.Section, "Depth", 8);
            this.tankColor = Profiler.ReadProfileColor(this.Section, "TankColor", Color.Gainsboro);
        }

        /// <summary>
        /// Writes the same keys that LoadFromRegistry reads, after the base class has written its
        /// own, so a save followed by a load reproduces these fields.
        /// </summary>
        public override void SaveToRegistry()
        {
            base.SaveToRegistry();

            Profiler.WriteProfileInt(this.Section, "BarIndent", this.barIndent);
            Profiler.WriteProfileInt(this.Section, "BarWidth", this.barWidth);
            Profiler.WriteProfileInt(this.Section, "IndicatorWidth", this.indicatorWidth);
            Profiler.WriteProfileInt(this.Section, "DivisionCount", this.divisionCount);
            Profiler.WriteProfileBool(this.Section, "UseCustomLabels", this.useCustomLabels);

            // Labels are joined with "\n" between them, which is the separator LoadFromRegistry
            // splits on; a label that itself contains "\n" would come back as two labels.
            String labelString = string.Empty;
			StringBuilder sb = new StringBuilder();
			foreach (string label in this.labels)
			{
				sb.Append(label);
                sb.AppendFormat("\n");
			}
			labelString = sb.ToString();
			
            // Each label was followed by "\n", so the last one is stripped: ["Low","Mid","High"]
            // becomes "Low\nMid\nHigh". A collection holding just one empty string ends up as "",
            // which loads back as an empty collection.
            if (labelString.Length > 0)
            {
                labelString = labelString.Remove(labelString.Length - 1);
            }
            Profiler.WriteProfileString(this.Section, "Labels", labelString);

            Profiler.WriteProfileInt(this.Section, "TicksLength", this.ticksLength);
            Profiler.WriteProfileInt(Section, "TicksPerDivision", this.ticksPerDivision);
            Profiler.WriteProfileBool(Section, "ScaleSections", this.scaleSections);

            Profiler.WriteProfileInt(this.Section, "TankWidth", this.tankWidth);
            Profiler.WriteProfileInt(this.Section, "Depth", this.depth);
            Profiler.WriteProfileColor(this.Section, "TankColor", this.tankColor);
        }

        /// <summary>
        /// Binds the instance to a named Section, the key group every Profiler call in this class
        /// reads from and writes to.
        /// </summary>
        public PreferencesDisplayControlTank(string section)
            : base( section )
        {

        }        
    }

    /// <summary>
    /// Settings for a text label display: the fixed text, its alignment and its font. It owns a
    /// Font and releases it through IDisposable.
    /// </summary>
    [Serializable]
    public class PreferencesDisplayControlValueLabel : PreferencesDisplayControl, IDisposable
    {
        private string staticText;
        /// <summary>
        /// Kept as text instead of a ContentAlignment value; the load default is
        /// ContentAlignment.MiddleCenter.ToString(), which is "MiddleCenter".
        /// </summary>
        private string textAlign;
        /// <summary>
        /// A GDI+ Font owned by this instance; Dispose releases it.
        /// </summary>
        private Font textFont;

        public override PreferencesDisplayControl Clone()
        {
            return (PreferencesDisplayControlValueLabel)CloneHelper.Clone(this);
        }

        public PreferencesDisplayControlValueLabel()
            : base()
        {
        }

        public string StaticText
        {
            get
            {
                return this.staticText;
            }

            set
            {
                this.staticText = value;
            }
        }

        public string TextAlign
        {
            get
            {
                return this.textAlign;
            }

            set
            {
                this.textAlign = value;
            }
        }

        /// <summary>
        /// Font cannot be written by XmlSerializer, so it is excluded here and TextFontString
        /// carries it under the element name "TextFont".
        /// </summary>
        [XmlIgnore]
        [NotifyParentProperty(true)]
        public Font TextFont
        {
            get
            {
                return this.textFont;
            }

            set
            {
                this.textFont = value;
            }
        }
        /// <summary>
        /// Encodes the font as family, size in points and a style bitmask, separated by tabs.
        /// </summary>
        [XmlElement("TextFont")]
        [Browsable(false)]
        public string TextFontString
        {
            get
            {
                // These bits are this format's own layout, not FontStyle's numbers: 0x04 is
                // strikeout and 0x08 underline, while FontStyle has those values swapped. Bold
                // with underline is written as 1 | 8 = 9.
                int styleInt = 0;
                if (this.textFont.Bold)
                    styleInt |= 0x01;
                if (this.textFont.Italic)
                    styleInt |= 0x02;
                if (this.textFont.Strikeout)
                    styleInt |= 0x04;
                if (this.textFont.Underline)
                    styleInt |= 0x08;
                // Size is formatted with the current UI culture, so 14.25 is "14.25" under en-US
                // and "14,25" under de-DE; the setter parses with the same culture, so the text
                // only round-trips under matching cultures. Example: Arial 10 bold italic gives
                // "Arial\t10\t3".
                return this.textFont.FontFamily.Name + "\t" + this.textFont.SizeInPoints.ToString(CultureInfo.CurrentUICulture) + "\t" + styleInt.ToString(CultureInfo.CurrentUICulture);
            }
            set
            {
                // Null or empty text leaves the current font unchanged.
                if (value == null || value.Length == 0)
                    return;
                string[] fontString = value.Split(new char[] { '\t' });
                // Anything other than exactly three tab-separated parts is ignored and the current
                // font stays as it is.
                if (fontString.Length == 3)
                {
                    float sizeFloat = 0;
                    int styleInt = 0;
                    // Both numbers must parse; if either fails, nothing is assigned.
                    if (float.TryParse(fontString[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentUICulture, out sizeFloat) && int.TryParse(fontString[2], NumberStyles.Integer, CultureInfo.CurrentUICulture, out styleInt))
                    {
                        // Font(string, float) measures the size in points, matching SizeInPoints
                        // in the getter.
                        this.textFont = new Font(fontString[0], sizeFloat);
                        // A zero mask keeps the regular font just built; otherwise the font is
                        // built again with the decoded style. For example, "Arial\t10\t9" decodes
                        // to Bold | Underline.
                        if (styleInt != 0)
                        {
                            FontStyle fontStyle = FontStyle.Regular;
                            if ((styleInt & 0x01) == 0x01)
                                fontStyle |= FontStyle.Bold;
                            if ((styleInt & 0x02) == 0x02)
                                fontStyle |= FontStyle.Italic;
                            if ((styleInt & 0x04) == 0x04)
                                fontStyle |= FontStyle.Strikeout;
                            if ((styleInt & 0x08) == 0x08)
                                fontStyle |= FontStyle.Underline;
                            this.textFont = new Font(fontString[0], sizeFloat, fontStyle);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// StaticText defaults to "Label", TextAlign to "MiddleCenter" and the font to Arial 10
        /// when the store has no value.
        /// </summary>
        public override void LoadFromRegistry()
        {
            base.LoadFromRegistry();

            this.staticText = Profiler.ReadProfileString(this.Section, "StaticText", "Label");
            this.textAlign = Profiler.ReadProfileString(this.Section, "TextAlign", ContentAlignment.MiddleCenter.ToString());
            // The default Font is created on every load, whether or not a stored font is found.
            this.textFont = Profiler.ReadProfileFont(this.Section, "TextFont", new Font("Arial", 10));
        }

        /// <summary>
        /// Writes the text, the alignment string and the font through Profiler's own font writer,
        /// not through the tab format used for XML.
        /// </summary>
        public override void SaveToRegistry()
        {
            base.SaveToRegistry();

            Profiler.WriteProfileString(this.Section, "StaticText", this.staticText);
            Profiler.WriteProfileString(this.Section, "TextAlign", this.textAlign);
            Profiler.WriteProfileFont(this.Section, "TextFont", this.textFont);
        }

        /// <summary>
        /// Binds the instance to the Section used by every Profiler call in this class.
        /// </summary>
        public PreferencesDisplayControlValueLabel(string section)
            : base( section )
        {
        }

        #region Implementing IDisposable...

        /// <summary>
        /// Releases the owned font; the instance has no finalizer, so the font is only freed
        /// through this call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The null check and the reset to null mean a second Dispose does nothing. After disposal
        /// TextFont is null until a load or setter assigns a new font.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.textFont != null) this.textFont.Dispose();
                this.textFont = null;
            }
        }

        #endregion
    }

    /// <summary>
    /// Settings for a level bar that can be drawn vertically. It shares the tank's scale and label
    /// fields and their label storage format, but has no tank color, width or depth.
    /// </summary>
    [Serializable]
    public class PreferencesDisplayControlAdvancedLevel : PreferencesDisplayControl
    {
        private int barIndent;
        private int barWidth;
        private int indicatorWidth;
        private int divisionCount;
        private System.Collections.Specialized.StringCollection labels = new System.Collections.Specialized.StringCollection();
        private bool useCustomLabels;
        private int ticksLength;
        private int ticksPerDivision;
        /// <summary>
        /// Stored under the "Vertical" key and false when nothing is stored.
        /// </summary>
        private bool vertical;
        private bool scaleSections;

        /// <summary>
        /// Same casting rule as the other Clone overrides: the copy comes back typed as the base
        /// class.
        /// </summary>
        public override PreferencesDisplayControl Clone()
        {
            return (PreferencesDisplayControlAdvancedLevel)CloneHelper.Clone(this);
        }
        
        public PreferencesDisplayControlAdvancedLevel()
            : base()
        {

        }

        public int BarIndent
        {
            get
            {
                return this.barIndent;
            }

            set
            {
                this.barIndent = value;
            }
        }

        public int BarWidth
        {
            get
            {
                return this.barWidth;
            }

            set
            {
                this.barWidth = value;
            }
        }

        public int IndicatorWidth
        {
            get
            {
                return this.indicatorWidth;
            }

            set
            {
                this.indicatorWidth = value;
            }
        }
        [Description("bla")]
        [Category("DIV")]
        [NotifyParentProperty(true)]  
        public int DivisionCount
        {
            get
            {
                return this.divisionCount;
            }

            set
            {
                this.divisionCount = value;
            }
        }

        /// <summary>
        /// Shown in the PropertyGrid through CustomLabelEditor, the same editor used by the tank's
        /// labels.
        /// </summary>
        [Editor(typeof(CustomLabelEditor), typeof(UITypeEditor))]
        public System.Collections.Specialized.StringCollection Labels
        {
            get { return this.labels; }
            set { this.labels = value; }
        }

        public bool UseCustomLabels
        {
            get
            {
                return this.useCustomLabels;
            }

            set
            {
                this.useCustomLabels = value;
            }
        }

        public int TicksLength
        {
            get
            {
                return this.ticksLength;
            }

            set
            {
                this.ticksLength = value;
            }
        }

        public int TicksPerDivision
        {
            get
            {
                return this.ticksPerDivision;
            }

            set
            {
                this.ticksPerDivision = value;
            }
        }


        public bool Vertical
        {
            get
            {
                return this.vertical;
            }

            set
            {
                this.vertical = value;
            }
        }

        public bool ScaleSections
        {
            get
            {
                return this.scaleSections;
            }

            set
            {
                this.scaleSections = value;
            }
        }

        /// <summary>
        /// Defaults differ from the tank's: BarIndent 12, BarWidth 20, IndicatorWidth 25 and
        /// DivisionCount 10; ticks default to 8 long and 5 per division.
        /// </summary>
        public override void LoadFromRegistry()
        {
            base.LoadFromRegistry();

            this.barIndent = Profiler.ReadProfileInt(this.Section, "BarIndent", 12);
            this.barWidth = Profiler.ReadProfileInt(this.Section, "BarWidth", 20);
            this.indicatorWidth = Profiler.ReadProfileInt(this.Section, "IndicatorWidth", 25);
            this.divisionCount = Profiler.ReadProfileInt(this.Section, "DivisionCount", 10);
            this.useCustomLabels = Profiler.ReadProfileBool(this.Section, "UseCustomLabels", false);

            // A fresh collection replaces the old one, so an empty stored value yields no labels
            // at all.
            this.labels = new System.Collections.Specialized.StringCollection();
            string labelString = Profiler.ReadProfileString(this.Section, "Labels", string.Empty);
            if (labelString != null && labelString.Length > 0)
            {
				// The value is read from the store again here and split on "\n", keeping empty
				// entries, exactly as the tank does.
				string[] labelSplitString = Profiler.ReadProfileString(this.Section, "Labels", string.Empty).Split(new string[] { "\n" }, StringSplitOptions.None);
				this.labels = new System.Collections.Specialized.StringCollection();
				foreach (string label in labelSplitString)
					this.labels.Add(label);
            }

            this.vertical = Profiler.ReadProfileBool(this.Section, "Vertical", false);
            this.ticksLength = Profiler.ReadProfileInt(this.Section, "TicksLength", 8);
            this.ticksPerDivision = Profiler.ReadProfileInt(this.Section, "TicksPerDivision", 5);
            this.scaleSections = Profiler.ReadProfileBool(this.Section, "ScaleSections", true);
       }

        /// <summary>
        /// Mirrors LoadFromRegistry key for key, including "Vertical", after the base save.
        /// </summary>
        public override void SaveToRegistry()
        {
            base.SaveToRegistry();

            Profiler.WriteProfileInt(this.Section, "BarIndent", this.barIndent);
            Profiler.WriteProfileInt(this.Section, "BarWidth", this.barWidth);
            Profiler.WriteProfileInt(this.Section, "IndicatorWidth", this.indicatorWidth);
            Profiler.WriteProfileInt(this.Section, "DivisionCount", this.divisionCount);
            Profiler.WriteProfileBool(this.Section, "UseCustomLabels", this.useCustomLabels);

            // Same format as the tank: labels joined by "\n" with the trailing separator removed,
            // so ["A","B"] is stored as "A\nB".
            String labelString = string.Empty;
			StringBuilder sb = new StringBuilder();
			foreach (string label in this.labels)
			{
				sb.Append(label);
                sb.Append("\n");
			}
			labelString = sb.ToString();
			
            if (labelString.Length > 0)
            {
                labelString = labelString.Remove(labelString.Length - 1);
            }
            Profiler.WriteProfileString(this.Section, "Labels", labelString);

            Profiler.WriteProfileBool(this.Section, "Vertical", this.vertical);
            Profiler.WriteProfileInt(this.Section, "TicksLength", this.ticksLength);
            Profiler.WriteProfileInt(Section, "TicksPerDivision", this.ticksPerDivision);
            Profiler.WriteProfileBool(Section, "ScaleSections", this.scaleSections);
        }

        public PreferencesDisplayControlAdvancedLevel(string section)
            : base( section )
        {

        }        
    }

    /// <summary>
    /// Settings for a segmented digital readout: digit size and spacing, segment gap and thickness,
    /// the number of decimals, and on/off segment colors.
    /// </summary>
    [Serializable]
    public class PreferencesDisplayControlDigitalMeter : PreferencesDisplayControl
    {
        private int digitWidth;
        private int decimals;
        private int digitHeight;
        private int digitSpace;
        private int segmentSpace;
        private int segmentThickness;
        /// <summary>
        /// These initializers only matter before the first load; LoadFromRegistry overwrites them
        /// with its own defaults of Yellow and Black.
        /// </summary>
        private Color activeColor = Color.White;
        private Color inactiveColor = Color.DimGray;

        public override PreferencesDisplayControl Clone()
        {
            return (PreferencesDisplayControlDigitalMeter)CloneHelper.Clone(this);
        }
        
        public PreferencesDisplayControlDigitalMeter()
            : base()
        {

        }

        /// <summary>
        /// NotifyParentProperty on each digit setting makes a PropertyGrid refresh the parent entry
        /// after an edit.
        /// </summary>
        [NotifyParentProperty(true)]
        public int DigitWidth
        {
            get
            {
                return this.digitWidth;
            }

            set
            {
                this.digitWidth = value;
            }
        }

        [NotifyParentProperty(true)]
        public int Decimals
        {
            get
            {
                return this.decimals;
            }

            set
            {
                this.decimals = value;
            }
        }


        [NotifyParentProperty(true)]
        public int DigitHeight
        {
            get
            {
                return this.digitHeight;
            }

            set
            {
                this.digitHeight = value;
            }
        }

        [NotifyParentProperty(true)]
        public int DigitSpace
        {
            get
            {
                return this.digitSpace;
            }

            set
            {
                this.digitSpace = value;
            }
        }


        [NotifyParentProperty(true)]
        public int SegmentSpace
        {
            get
            {
                return this.segmentSpace;
            }

            set
            {
                this.segmentSpace = value;
            }
        }

        [NotifyParentProperty(true)]
        public int SegmentThickness
        {
            get
            {
                return this.segmentThickness;
            }

            set
            {
                this.segmentThickness = value;
            }
        }

        /// <summary>
        /// Kept out of XML; ActiveColorHtml stores it as a named color or "#RRGGBB" text without
        /// alpha.
        /// </summary>
        [NotifyParentProperty(true)]
        [XmlIgnore]
        public Color ActiveColor
        {
            get
            {
                return this.activeColor;
            }

            set
            {
                this.activeColor = value;
            }
        }
        
        /// <summary>
        /// Hidden from the grid and written under "ActiveColor"; its setter goes through
        /// ColorTranslator.FromHtml.
        /// </summary>
        [Browsable(false)]
        [XmlElement("ActiveColor")]
        public string ActiveColorHtml
        {
            get { return ColorTranslator.ToHtml(this.activeColor); }
            set { this.activeColor = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Paired with InactiveColorHtml in the same way as ActiveColor.
        /// </summary>
        [XmlIgnore]
        [NotifyParentProperty(true)]
        public Color InactiveColor
        {
            get
            {
                return this.inactiveColor;
            }

            set
            {
                this.inactiveColor = value;
            }
        }

        [Browsable(false)]
        [XmlElement("InactiveColor")]
        public string InactiveColorHtml
        {
            get { return ColorTranslator.ToHtml(this.inactiveColor); }
            set { this.inactiveColor = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Missing keys fall back to 2 decimals, 18 x 36 digits, 5 between digits, segment gap 1
        /// and thickness 3.
        /// </summary>
        public override void LoadFromRegistry()
        {
            base.LoadFromRegistry();

            this.decimals = Profiler.ReadProfileInt(this.Section, "Decimals", 2); 
            this.digitWidth = Profiler.ReadProfileInt(this.Section, "DigitWidth", 18);
            this.digitHeight = Profiler.ReadProfileInt(this.Section, "DigitHeight", 36);
            this.digitSpace = Profiler.ReadProfileInt(this.Section, "DigitSpace", 5);
            this.segmentSpace = Profiler.ReadProfileInt(this.Section, "SegmentSpace", 1);
            this.segmentThickness = Profiler.ReadProfileInt(this.Section, "SegmentThickness", 3);
            this.activeColor = Profiler.ReadProfileColor(this.Section, "ActiveColor", Color.Yellow);
            this.inactiveColor = Profiler.ReadProfileColor(this.Section, "InactiveColor", Color.Black);
            // This runs after base.LoadFromRegistry, so the inherited BackgroundColor ends up with
            // this read's value, defaulting to Black for this control type.
            this.BackgroundColor = Profiler.ReadProfileColor(this.Section, "BackgroundColor", Color.Black);
        }

        /// <summary>
        /// Writes the digit geometry and both segment colors; the base save runs first for the
        /// shared keys.
        /// </summary>
        public override void SaveToRegistry()
        {
            base.SaveToRegistry();
            
            Profiler.WriteProfileInt(this.Section, "Decimals", this.decimals);
            Profiler.WriteProfileInt(this.Section, "DigitWidth", this.digitWidth);
            Profiler.WriteProfileInt(this.Section, "DigitHeight", this.digitHeight);
            Profiler.WriteProfileInt(this.Section, "DigitSpace", this.digitSpace);
            Profiler.WriteProfileInt(this.Section, "SegmentSpace", this.segmentSpace);
            Profiler.WriteProfileInt(this.Section, "SegmentThickness", this.segmentThickness);
            Profiler.WriteProfileColor(this.Section, "ActiveColor", this.activeColor);
            Profiler.WriteProfileColor(this.Section, "InactiveColor", this.inactiveColor);
        }

        public PreferencesDisplayControlDigitalMeter(string section)
            : base( section )
        {

        }        
    }

    /// <summary>
    /// Settings for a dial meter: how often numbers and small ticks appear, the sweep angle of the
    /// scale, and whether numbers are drawn.
    /// </summary>
    [Serializable]
    public class PreferencesDisplayControlAnalogMeter : PreferencesDisplayControl
    {
        private int numberFrequency;
        private int smallTicksFrequency;
        private int totalAngle;
        private bool showNumbers;

        public override PreferencesDisplayControl Clone()
        {
            return (PreferencesDisplayControlAnalogMeter)CloneHelper.Clone(this);
        }
        
        
        public PreferencesDisplayControlAnalogMeter()
            : base()
        {

        }

        [NotifyParentProperty(true)]
        public int NumberFrequency
        {
            get
            {
                return this.numberFrequency;
            }

            set
            {
                this.numberFrequency = value;
            }
        }

        [NotifyParentProperty(true)]
        public int SmallTicksFrequency
        {
            get
            {
                return this.smallTicksFrequency;
            }

            set
            {
                this.smallTicksFrequency = value;
            }
        }

        [NotifyParentProperty(true)]
        public int TotalAngle
        {
            get
            {
                return this.totalAngle;
            }

            set
            {
                this.totalAngle = value;
            }
        }

        [NotifyParentProperty(true)]
        public bool ShowNumbers
        {
            get
            {
                return this.showNumbers;
            }

            set
            {
                this.showNumbers = value;
            }
        }

        public override void LoadFromRegistry()
        {
            base.LoadFromRegistry();
            
            // With nothing stored, numbers every 250, a 150 sweep, small ticks every 5, and
            // numbers shown.
            this.numberFrequency = Profiler.ReadProfileInt(this.Section, "NumberFrequency", 250);
            this.totalAngle = Profiler.ReadProfileInt(this.Section, "TotalAngle", 150);
            this.smallTicksFrequency = Profiler.ReadProfileInt(this.Section, "SmallTicksFrequency", 5);
            this.showNumbers = Profiler.ReadProfileBool(this.Section, "ShowNumbers", true);
        }

        /// <summary>
        /// Writes the same four keys LoadFromRegistry reads.
        /// </summary>
        public override void SaveToRegistry()
        {
            base.SaveToRegistry();

            Profiler.WriteProfileInt(this.Section, "NumberFrequency", this.numberFrequency);
            Profiler.WriteProfileInt(this.Section, "TotalAngle", this.totalAngle);
            Profiler.WriteProfileInt(this.Section, "SmallTicksFrequency", this.smallTicksFrequency);
            Profiler.WriteProfileBool(this.Section, "ShowNumbers", this.showNumbers);
        }

        public PreferencesDisplayControlAnalogMeter(string section)
            : base( section )
        {

        }        
    }

    /// <summary>
    /// Settings for a sliding gauge; its only setting of its own is whether a gradient is shown.
    /// </summary>
    [Serializable]
    public class PreferencesDisplayControlSlidingGauge : PreferencesDisplayControl
    {
        private bool showGradient;

        public override PreferencesDisplayControl Clone()
        {
            return (PreferencesDisplayControlSlidingGauge)CloneHelper.Clone(this);
        }

        public PreferencesDisplayControlSlidingGauge()
            : base()
        {
        }

        [NotifyParentProperty(true)]
        public bool ShowGradient
        {
            get
            {
                return this.showGradient;
            }

            set
            {
                this.showGradient = value;
            }
        }

        public override void LoadFromRegistry()
        {
            base.LoadFromRegistry();
            
            // Defaults to true when the key is absent.
            this.showGradient = Profiler.ReadProfileBool(this.Section, "ShowGradient", true);
        }

        public override void SaveToRegistry()
        {
            base.SaveToRegistry();
            
            Profiler.WriteProfileBool(this.Section, "ShowGradient", this.showGradient);
        }

        public PreferencesDisplayControlSlidingGauge(string section)
            : base(section)
        {
        }
    }

    /// <summary>
    /// Settings for a pie display; its only setting of its own is the start angle.
    /// </summary>
    [Serializable]
    public class PreferencesDisplayControlSimplePie : PreferencesDisplayControl
    {
        private int startAngle;
        
        public override PreferencesDisplayControl Clone()
        {
            return (PreferencesDisplayControlSimplePie)CloneHelper.Clone(this);
        }
        
        public PreferencesDisplayControlSimplePie()
            : base()
        {
        }
        
        [NotifyParentProperty(true)]
        public int StartAngle
        {
            get
            {
                return this.startAngle;
            }

            set
            {
                this.startAngle = value;
            }
        }

        public override void LoadFromRegistry()
        {
            base.LoadFromRegistry();
            
            // Defaults to 90 when the key is absent.
            this.startAngle = Profiler.ReadProfileInt(this.Section, "StartAngle", 90);
        }

        public override void SaveToRegistry()
        {
            base.SaveToRegistry();
            
            Profiler.WriteProfileInt(this.Section, "StartAngle", this.startAngle);
        }

        public PreferencesDisplayControlSimplePie(string section)
            : base(section)
        {
        }
    }

    /// <summary>
    /// Settings for an odometer display: the digit font and the back and fore colors of the decimal
    /// digits. It owns the Font and releases it through IDisposable.
    /// </summary>
    [Serializable]
    public class PreferencesDisplayControlOdometer : PreferencesDisplayControl, IDisposable
    {
        private Font digitFont;
        /// <summary>
        /// Both colors start as White until LoadFromRegistry sets its defaults of Red background
        /// and White foreground.
        /// </summary>
        private Color decimalBackColor = Color.White;
        private Color decimalForeColor = Color.White;

        public override PreferencesDisplayControl Clone()
        {
            return (PreferencesDisplayControlOdometer)CloneHelper.Clone(this);
        }

        public PreferencesDisplayControlOdometer()
            : base()
        {
        }

        /// <summary>
        /// Excluded from XML; DecimalBackColorHtml stores it as text under "DecimalBackColor".
        /// </summary>
        [NotifyParentProperty(true)]
        [XmlIgnore]
        public Color DecimalBackColor
        {
            get
            {
                return this.decimalBackColor;
            }

            set
            {
                this.decimalBackColor = value;
            }
        }
        /// <summary>
        /// ColorTranslator text drops alpha, so only the RGB part or the color name survives XML.
        /// </summary>
        [XmlElement("DecimalBackColor")]
        [Browsable(false)]
        public string DecimalBackColorHtml
        {
            get { return ColorTranslator.ToHtml(this.decimalBackColor); }
            set { this.decimalBackColor = ColorTranslator.FromHtml(value); }
        }

        [NotifyParentProperty(true)]
        [XmlIgnore]
        public Color DecimalForeColor
        {
            get
            {
                return this.decimalForeColor;
            }

            set
            {
                this.decimalForeColor = value;
            }
        }

        [XmlElement("DecimalForeColor")]
        [Browsable(false)]
        public string DecimalForeColorHtml
        {
            get { return ColorTranslator.ToHtml(this.decimalForeColor); }
            set { this.decimalForeColor = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Excluded from XML; DigitFontString carries the font under "DigitFont".
        /// </summary>
        [NotifyParentProperty(true)]
        [XmlIgnore]
        public Font DigitFont
        {
            get
            {
                return this.digitFont;
            }

            set
            {
                this.digitFont = value;
            }
        }
        /// <summary>
        /// Same tab format as the value label's font: family, point size in the current UI culture,
        /// and the 1/2/4/8 style bits for bold, italic, strikeout and underline. Arial Black 14.25
        /// regular gives "Arial Black\t14.25\t0" under en-US.
        /// </summary>
        [XmlElement("DigitFont")]
        [Browsable(false)]
        public string DigitFontString
        {
            get
            {
                int styleInt = 0;
                if (this.digitFont.Bold)
                    styleInt |= 0x01;
                if (this.digitFont.Italic)
                    styleInt |= 0x02;
                if (this.digitFont.Strikeout)
                    styleInt |= 0x04;
                if (this.digitFont.Underline)
                    styleInt |= 0x08;
                return this.digitFont.FontFamily.Name + "\t" + this.digitFont.SizeInPoints.ToString(CultureInfo.CurrentUICulture) + "\t" + styleInt.ToString(CultureInfo.CurrentUICulture);
            }
            set
            {
                // Empty or null text keeps the current font; the input must then split into
                // exactly three parts with both numbers parsing, or nothing changes.
                if (value == null || value.Length == 0)
                    return;
                string[] fontString = value.Split(new char[] { '\t' });
                if (fontString.Length == 3)
                {
                    float sizeFloat = 0;
                    int styleInt = 0;
                    if (float.TryParse(fontString[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentUICulture, out sizeFloat) && int.TryParse(fontString[2], NumberStyles.Integer, CultureInfo.CurrentUICulture, out styleInt))
                    {
                        this.digitFont = new Font(fontString[0], sizeFloat);
                        // A nonzero mask rebuilds the font with the decoded style, for example 5
                        // decodes to Bold | Strikeout.
                        if (styleInt != 0)
                        {
                            FontStyle fontStyle = FontStyle.Regular;
                            if ((styleInt & 0x01) == 0x01)
                                fontStyle |= FontStyle.Bold;
                            if ((styleInt & 0x02) == 0x02)
                                fontStyle |= FontStyle.Italic;
                            if ((styleInt & 0x04) == 0x04)
                                fontStyle |= FontStyle.Strikeout;
                            if ((styleInt & 0x08) == 0x08)
                                fontStyle |= FontStyle.Underline;
                            this.digitFont = new Font(fontString[0], sizeFloat, fontStyle);
                        }
                    }
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Releases the digit font; there is no finalizer, so only an explicit call frees it.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Resetting to null lets a second call pass by, and leaves DigitFont null until it is
        /// loaded or assigned again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.digitFont != null) this.digitFont.Dispose();
                this.digitFont = null;
            }
        }

        #endregion

        /// <summary>
        /// Missing keys give a White foreground, Red background and Arial Black 14.25 pt regular
        /// with character set 0.
        /// </summary>
        public override void LoadFromRegistry()
        {
            base.LoadFromRegistry();
            
            this.decimalForeColor = Profiler.ReadProfileColor(this.Section, "DecimalForeColor", Color.White);
            this.decimalBackColor = Profiler.ReadProfileColor(this.Section, "DecimalBackColor", Color.Red);
            // The default Font is constructed on each load even when a stored font is found.
            this.digitFont = Profiler.ReadProfileFont(this.Section, "DigitFont", new Font("Arial Black", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
        }

        /// <summary>
        /// Writes both decimal colors and the font with Profiler's own writers after the base save.
        /// </summary>
        public override void SaveToRegistry()
        {
            base.SaveToRegistry();
            
            Profiler.WriteProfileColor(this.Section, "DecimalForeColor", this.decimalForeColor);
            Profiler.WriteProfileColor(this.Section, "DecimalBackColor", this.decimalBackColor);
            Profiler.WriteProfileFont(this.Section, "DigitFont", this.digitFont);
        }

        public PreferencesDisplayControlOdometer(string section)
            : base(section)
        {
        }
    }
}
