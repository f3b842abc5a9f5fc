/*
 * Holds the dot-matrix text display settings: the digit font, and whether, how and how fast text
 * scrolls. The font is stored in two ways. Utility.Profiler stores it when LoadFromRegistry and
 * SaveToRegistry run. For XML it is stored as a tab-separated string through DigitFontString,
 * because the Font object itself is excluded from XML. The class owns a Font, so it implements
 * IDisposable and releases the font in Dispose.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml;
using System.Globalization;
using System.Windows.Forms;
using qualelia.Utility;


namespace qualelia.Client.DisplayControls
{
    [Serializable]
    public class PreferencesDisplayControlMatrix : PreferencesDisplayControl, IDisposable
    {
        /// <summary>
        /// Owned by this instance: it is replaced by LoadFromRegistry or by DigitFontString's
        /// setter, and disposed in Dispose.
        /// </summary>
        private Font digitFont;
        private bool scrollText;
        private string scrollStyle;
        private int scrollInterval;

        public override PreferencesDisplayControl Clone()
        {
            return (PreferencesDisplayControlMatrix)qualelia.Utility.CloneHelper.Clone(this);
        }

        public PreferencesDisplayControlMatrix()
            : base()
        {
        }

        [XmlIgnore, NotifyParentProperty(true)]
        public Font DigitFont
        {
            get { return digitFont; }
            set { digitFont = value; }
        }

        /// <summary>
        /// Serializes DigitFont as the XML element DigitFont in the form family, tab, size in
        /// points, tab, style mask. In the mask, bit 1 is bold, 2 is italic, 4 is strikeout and 8
        /// is underline. For example, a bold italic 14.25 point Arial Black gives Arial Black,
        /// 14.25 and 3 under an English culture.
        /// </summary>
        [Browsable(false)]
        [XmlElement("DigitFont")]
        public string DigitFontString
        {
            get
            {
                int iFontParams = 0;
                if (digitFont.Bold)
                    iFontParams |= 1;
                if (digitFont.Italic)
                    iFontParams |= 2;
                if (digitFont.Strikeout)
                    iFontParams |= 4;
                if (digitFont.Underline)
                    iFontParams |= 8;

                // The size and mask are written with the current UI culture, and the setter
                // parses them with the same culture.
                return digitFont.FontFamily.Name + "\t" + digitFont.SizeInPoints.ToString(CultureInfo.CurrentUICulture) + "\t" + iFontParams.ToString(CultureInfo.CurrentUICulture);
            }
            set
            {
                // A null or empty string leaves the current font unchanged. So does a string
                // without exactly three fields, or one whose size or mask fails to parse.
                if (value == null || value.Length == 0) return;
                float size;
                string[] strings = value.Split('\t');
                if (strings.Length == 3)
                {
                    size = 0;
                    int iFontParams = 0;
                    if (float.TryParse(strings[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentUICulture, out size) && int.TryParse(strings[2], NumberStyles.Integer, CultureInfo.CurrentUICulture, out iFontParams))
                    {
                        // The font is created as regular first. Only a nonzero mask replaces it
                        // with a styled font of the same family and size, so a mask of 0 yields a
                        // plain font.
                        digitFont = new Font(strings[0], size);
                        if (iFontParams != 0)
                        {
                            FontStyle fontStyle = FontStyle.Regular;
                            if ((iFontParams & 1) == 1)
                                fontStyle |= FontStyle.Bold;
                            if ((iFontParams & 2) == 2)
                                fontStyle |= FontStyle.Italic;
                            if ((iFontParams & 4) == 4)
                                fontStyle |= FontStyle.Strikeout;
                            if ((iFontParams & 8) == 8)
                                fontStyle |= FontStyle.Underline;
                            digitFont = new Font(strings[0], size, fontStyle);
                        }
                    }
                }
            }
        }

        public bool ScrollText
        {
            get { return scrollText; }
            set { scrollText = value; }
        }

        /// <summary>
        /// The property grid offers the style values through CustomScrollStyleConverter.
        /// LoadFromRegistry defaults the style to RightToLeft.
        /// </summary>
        [TypeConverter(typeof(CustomScrollStyleConverter))]
        public string ScrollStyle
        {
            get { return scrollStyle; }
            set { scrollStyle = value; }
        }

        public int ScrollInterval
        {
            get { return scrollInterval; }
            set { scrollInterval = value; }
        }

        /// <summary>
        /// BackgroundColor is set here after the base load, so the matrix defaults to black.
        /// Scrolling defaults to off, with RightToLeft at an interval of 100, and the font defaults
        /// to 14.25 point regular Arial Black.
        /// </summary>
        public override void LoadFromRegistry()
        {
            base.LoadFromRegistry();
            BackgroundColor = Utility.Profiler.ReadProfileColor(Section, "BackgroundColor", Color.Black);
            scrollText = Utility.Profiler.ReadProfileBool(Section, "ScrollText", false);
            scrollStyle = Utility.Profiler.ReadProfileString(Section, "ScrollStyle", "RightToLeft");
            scrollInterval = Utility.Profiler.ReadProfileInt(Section, "ScrollInterval", 100);
            digitFont = Utility.Profiler.ReadProfileFont(Section, "DigitFont", new Font("Arial Black", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
        }

        public override void SaveToRegistry()
        {
            base.SaveToRegistry();
            qualelia.Utility.Profiler.WriteProfileBool(Section, "ScrollText", scrollText);
            qualelia.Utility.Profiler.WriteProfileString(Section, "ScrollStyle", scrollStyle);
            qualelia.Utility.Profiler.WriteProfileInt(Section, "ScrollInterval", scrollInterval);
            qualelia.Utility.Profiler.WriteProfileFont(Section, "DigitFont", digitFont);
        }

        public PreferencesDisplayControlMatrix(string section)
            : base(section)
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the owned font. A second call does nothing, because the field is set to null
        /// after the first release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Free resources
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (digitFont != null)
                    digitFont.Dispose();
                digitFont = null;
            }
        }

        #endregion
    }
}
