/*
 * Holds the multi-position switch settings: pointer and dial radii and colors, the sweep angle, a
 * cases table mapping position names to float values, and a mode number for those values. Colors
 * and the table are excluded from XML as objects. They are stored instead through the string
 * properties PointerColorHtml, DialColorHtml and CasesData, and the registry code also uses
 * CasesData for the table. Both constructors and the Cases setter seed the table with Low 0.33,
 * Middle 0.66 and High 1.0 and set CasesValueMode to 1, so these paths never leave the table
 * empty.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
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
    public class PreferencesDisplayControlMultiPositionSwitch : PreferencesDisplayControl
    {
        private int pointerRadius;
        private int dialRadius;
        private int totalAngle;
        /// <summary>
        /// These starting colors apply to instances built by either constructor. LoadFromRegistry
        /// replaces them with stored values, using the same colors as fallbacks.
        /// </summary>
        private Color pointerColor = Color.Black;
        private Color dialColor = Color.White;
        private int casesValueMode;

        public override PreferencesDisplayControl Clone()
        {
            return (PreferencesDisplayControlMultiPositionSwitch)qualelia.Utility.CloneHelper.Clone(this);
        }

        /// <summary>
        /// Replaces the table made by the field initializer with the three default cases and sets
        /// the value mode to 1.
        /// </summary>
        public PreferencesDisplayControlMultiPositionSwitch()
            : base()
        {
            cases = new Dictionary<string, float>();
            casesValueMode = 1;
            cases.Add("Low", 0.33f);
            cases.Add("Middle", 0.66f);
            cases.Add("High", 1.0f);
        }

        private Dictionary<string, float> cases = new Dictionary<string, float>();

        [NotifyParentProperty(true)]
        public int PointerRadius
        {
            get
            {
                return pointerRadius;
            }
            set
            {
                pointerRadius = value;
            }
        }

        [NotifyParentProperty(true)]
        public int DialRadius
        {
            get
            {
                return dialRadius;
            }
            set
            {
                dialRadius = value;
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

        [XmlIgnore]
        [NotifyParentProperty(true)]
        public Color PointerColor
        {
            get
            {
                return pointerColor;
            }
            set
            {
                pointerColor = value;
            }
        }

        /// <summary>
        /// XML form of PointerColor through ColorTranslator. A named color is written as its name
        /// and any other color as a #RRGGBB string, so alpha is not kept. Reading parses the string
        /// back into a color.
        /// </summary>
        [Browsable(false)]
        [XmlElement("PointerColor")]
        public string PointerColorHtml
        {
            get
            {
                return ColorTranslator.ToHtml(pointerColor);
            }
            set
            {
                pointerColor = ColorTranslator.FromHtml(value);
            }
        }

        [XmlIgnore]
        [NotifyParentProperty(true)]
        public Color DialColor
        {
            get
            {
                return dialColor;
            }
            set
            {
                dialColor = value;
            }
        }

        [Browsable(false)]
        [XmlElement("DialColor")]
        public string DialColorHtml
        {
            get
            {
                return ColorTranslator.ToHtml(dialColor);
            }
            set
            {
                dialColor = ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// Assigning null or an empty dictionary restores the three default cases and also resets
        /// CasesValueMode to 1. Any other dictionary is kept as the same reference, without
        /// copying.
        /// </summary>
        [XmlIgnore]
        [NotifyParentProperty(true)]
        [Editor(typeof(CustomCaseEditor), typeof(UITypeEditor))]
        public Dictionary<string, float> Cases
        {
            get { return cases; }
            set
            {
                cases = value;
                if (cases == null || cases.Count == 0)
                {
                    cases = new Dictionary<string, float>();

                    casesValueMode = 1;
                    cases.Add("Low", 0.33f);
                    cases.Add("Middle", 0.66f);
                    cases.Add("High", 1.0f);
                }
            }
        }

        /// <summary>
        /// Text form of the table, used by XML and by the registry: one line per case as name, tab,
        /// value, each line ending in a newline. For example, Low 0.33 and High 1 produce two such
        /// lines under an English culture.
        /// </summary>
        [XmlElement("Cases")]
        [Browsable(false)]
        public string CasesData
        {
            get
            {

                StringBuilder sb = new StringBuilder();
                foreach (string key in cases.Keys)
                {
                    // The order of the lines follows dictionary enumeration. The value is
                    // formatted and parsed with the UI culture.
                    sb.Append( key + "\t" + ((float)cases[key]).ToString(CultureInfo.CurrentUICulture) + "\n");
                }
                return sb.ToString();
            }
            set
            {
                // Rebuilds the table from scratch. The text is split on newlines with empty lines
                // dropped, and a line is kept only if it has exactly one tab and a name that is
                // not blank.
                cases = new Dictionary<string, float>();
                if (value != null && value.Length > 0)
                {
                    string[] strings = value.Split(new string[1] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string keyValue in strings)
                    {
                        string[] strings2 = keyValue.Split(new string[] { "\t" }, StringSplitOptions.None);
                        if (strings2.Length == 2 && strings2[0].Trim().Length > 0)
                        {
                            // An unparsable value is stored as NaN rather than dropping the case.
                            // The name is added untrimmed, and a repeated name makes
                            // Dictionary.Add throw ArgumentException.
                            float value2 = 0f; if (!float.TryParse(strings2[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentUICulture, out value2)) value2 = float.NaN;
                            cases.Add(strings2[0], value2);
                        }
                    }
                }
                // Going through the Cases setter turns an empty result, such as one from an empty
                // registry string, into the three default cases and resets the value mode to 1.
                Cases = cases;
            }
        }

        [NotifyParentProperty(true)]
        public int CasesValueMode
        {
            get
            {
                return casesValueMode;
            }
            set
            {
                casesValueMode = value;
            }
        }

        /// <summary>
        /// CasesValueMode is read before CasesData. When the stored table is empty, the defaults
        /// applied by Cases therefore set the mode back to 1 after it was read.
        /// </summary>
        public override void LoadFromRegistry()
        {
            base.LoadFromRegistry();
            pointerRadius = Utility.Profiler.ReadProfileInt(Section, "PointerRadius", 20);
            dialRadius = Utility.Profiler.ReadProfileInt(Section, "DialRadius", 30);
            totalAngle = Utility.Profiler.ReadProfileInt(Section, "TotalAngle", 270);
            pointerColor = Utility.Profiler.ReadProfileColor(Section, "PointerColor", Color.Black);
            dialColor = Utility.Profiler.ReadProfileColor(Section, "DialColor", Color.White);
            casesValueMode = Utility.Profiler.ReadProfileInt(Section, "CasesValueMode", 1);
            this.CasesData = Utility.Profiler.ReadProfileString(Section, "Cases", string.Empty);
        }

        /// <summary>
        /// Saves the table under the key Cases, in the same tab and newline text that
        /// LoadFromRegistry parses.
        /// </summary>
        public override void SaveToRegistry()
        {
            base.SaveToRegistry();
            Utility.Profiler.WriteProfileInt(Section, "PointerRadius", pointerRadius);
            Utility.Profiler.WriteProfileInt(Section, "DialRadius", dialRadius);
            Utility.Profiler.WriteProfileInt(Section, "TotalAngle", totalAngle);
            Utility.Profiler.WriteProfileColor(Section, "PointerColor", pointerColor);
            Utility.Profiler.WriteProfileColor(Section, "DialColor", dialColor);
            Utility.Profiler.WriteProfileInt(Section, "CasesValueMode", casesValueMode);
            Utility.Profiler.WriteProfileString(Section, "Cases", this.CasesData);
        }

        /// <summary>
        /// Seeds the same default cases and value mode as the parameterless constructor, after the
        /// base constructor binds the section.
        /// </summary>
        public PreferencesDisplayControlMultiPositionSwitch(string section)
            : base(section)
        {
            cases = new Dictionary<string, float>();
            casesValueMode = 1;
            cases.Add("Low", 0.33f);
            cases.Add("Middle", 0.66f);
            cases.Add("High", 1.0f);
        }
    }
}
