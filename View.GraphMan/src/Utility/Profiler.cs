/*
 * Stores and reads user settings as named values under a per-user registry subkey, with an
 * optional section subkey below it. The typed Write and Read methods turn their values into
 * strings or pass them unchanged, then all go through WriteProfileObject or ReadProfileObject.
 * These get a key from GetKey, set or get one value, and close the key again, so no key stays open
 * between calls. The only shared state is the number format built once in the static constructor.
 * Registry failures are swallowed: a write then does nothing and a read returns the caller's
 * default.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Drawing.Design;
using Microsoft.Win32;

namespace qualelia.Utility
{
    /// <summary>
    /// The Profiler manages user settings, which are stored under the registry.
    /// Common data types are saved to and read from the subkey "Software\qualelia\qualeliaPda\&lt;section&gt;"
    /// from the HKEY_CURRENT_USER tree.
    /// If the section is empty, the subkey is only "Software\qualelia\qualeliaPda"
    /// </summary>
    public class Profiler
    {
        /// <summary>
        /// A fixed '.' separator makes doubles round-trip independently of the user's culture, e.g.
        /// 2.5 is always stored as "2.5" and parsed back from it.
        /// </summary>
        private static NumberFormatInfo ni;
        static Profiler()
        {
            ni = new NumberFormatInfo();
            ni.NumberDecimalSeparator = ".";
        }

        //
        // public functions to write single entries
        //
        #region "Write"
        //int
        public static void WriteProfileInt(string entry, int val)
        {
            // An empty section stores the entry directly under the base subkey without a section
            // level.
            WriteProfileObject(string.Empty, entry, val);
        }

        public static void WriteProfileInt(string section, string entry, int val)
        {
            WriteProfileObject(section, entry, val);
        }

        //UInt64
        public static void WriteProfileUInt64(string section, string entry, UInt64 val)
        {
            // Stored as a decimal string; ReadProfileUInt64 relies on Convert.ToUInt64 to parse it
            // back.
            WriteProfileObject(section, entry, val.ToString());
        }

        //bool
        public static void WriteProfileBool(string section, string entry, bool val)
        {
            // Stored as "1" or "0"; ReadProfileBool treats only "1" as true, so any other stored
            // text reads as false.
            WriteProfileObject(section, entry, val ? "1" : "0");
        }

        //color
        public static void WriteProfileColor(string section, string entry, Color cl)
        {
            // "X8" gives eight hex digits in AARRGGBB order, e.g. opaque red becomes "FFFF0000",
            // which ReadProfileColor parses back as a hex number.
            string s = cl.ToArgb().ToString("X8");
            WriteProfileObject(section, entry, s);
        }

        //font
        public static void WriteProfileFont(string section, string entry, Font f)
        {
            // The FontConverter string form is what ReadProfileFont converts back into a Font.
            FontConverter fc = new FontConverter();
            string value = fc.ConvertToString(f);
            WriteProfileObject(section, entry, value);
        }

        //string
        public static void WriteProfileString(string section, string entry, string val)
        {
            WriteProfileObject(section, entry, val);
        }

        //double
        public static void WriteProfileDouble(string section, string entry, double val)
        {
            WriteProfileObject(section, entry, val.ToString(ni));
        }

        public static void WriteProfileObject(string entry, object val)
        {
            WriteProfileObject(string.Empty, entry, val);
        }

        public static void WriteProfileObject(string section, string entry, object val)
        {
            // GetKey creates the subkey when it is missing and returns null on any registry error,
            // in which case the value is silently not written.
            RegistryKey key = GetKey(section, true);
            if (key == null)
                return;
            // SetValue picks the registry value kind from the runtime type, so ints from
            // WriteProfileInt are stored as DWORDs and every other typed writer stores strings.
            key.SetValue(entry, val);
            key.Close();
        }
        #endregion "Write"

        //
        // public functions to read single entries
        // 
        #region "Read"
        //int
        public static int ReadProfileInt(string entry, int defaultVal)
        {
            // Convert.ToInt32 accepts both a stored DWORD and the boxed int default.
            return Convert.ToInt32(ReadProfileObject(string.Empty, entry, defaultVal));
        }

        public static int ReadProfileInt(string section, string entry, int defaultVal)
        {
            return Convert.ToInt32(ReadProfileObject(section, entry, defaultVal));
        }

        //UInt64
        public static UInt64 ReadProfileUInt64(string entry, UInt64 defaultVal)
        {
            return Convert.ToUInt64(ReadProfileObject(string.Empty, entry, defaultVal));
        }

        public static UInt64 ReadProfileUInt64(string section, string entry, UInt64 defaultVal)
        {
            return Convert.ToUInt64(ReadProfileObject(section, entry, defaultVal));
        }

        //bool
        public static bool ReadProfileBool(string section, string entry, bool defaultVal)
        {
            // The default is passed in the stored "1"/"0" form, so a missing entry yields
            // defaultVal after the comparison below.
            string val = (string)ReadProfileObject(section, entry, defaultVal ? "1" : "0");
            return (val == "1");
        }

        //color
        public static Color ReadProfileColor(string section, string entry, Color defCl)
        {
            // An empty default marks a missing entry; a stored empty string is treated the same
            // and returns defCl.
            string sCl = (string)ReadProfileObject(section, entry, string.Empty);
            if (sCl == string.Empty)
                return defCl;
            int argbColor = int.Parse(sCl, NumberStyles.HexNumber);
            return Color.FromArgb(argbColor);
        }

        //font
        public static Font ReadProfileFont(string section, string entry, Font defFont)
        {
            string sFont = (string)ReadProfileObject(section, entry, string.Empty);
            if (sFont == string.Empty)
                return defFont;
            FontConverter fc = new FontConverter();
            return (Font)fc.ConvertFromString(sFont);
        }

        //string
        public static string ReadProfileString(string section, string entry, string defaultVal)
        {
            return (string)ReadProfileObject(section, entry, defaultVal);
        }

        //double
        public static double ReadProfileDouble(string section, string entry, double defaultVal)
        {
            // Missing or empty entries return defaultVal; otherwise the text is parsed with the
            // same '.' format used when writing.
            string sVal = (string)ReadProfileObject(section, entry, string.Empty);
            if (sVal == string.Empty)
                return defaultVal;
            return double.Parse(sVal, ni);
        }

        //object
        public static object ReadProfileObject(string entry, object defaultVal)
        {
            return ReadProfileObject(string.Empty, entry, defaultVal);
        }

        public static object ReadProfileObject(string section, string entry, object defaultVal)
        {
            // Reads also go through GetKey, so reading from a section that does not exist yet
            // creates its subkey.
            RegistryKey key = GetKey(section, true);
            if (key == null)
                return defaultVal;

            object objAnswer = defaultVal;
            try
            {
                // GetValue returns defaultVal for a missing entry, and any exception leaves
                // objAnswer at the default set above.
                objAnswer = key.GetValue(entry, defaultVal);
            }
            catch (Exception)
            {
            }
            key.Close();
            return objAnswer;
        }
        #endregion "Read"

        /// <summary>
        /// Gets the Value names for the given subkey, given by section.
        /// If a name is longer that 255 chars, it is truncated.
        /// </summary>
        /// <param name="section"></param>
        /// <returns></returns>
        public static string[] GetValueNames(string section)
        {
            try
            {
                // Builds the same path as GetKey but opens it read-only and never creates it, so a
                // missing section or any error returns null.
                string subkey = "Software\\qualelia\\qualeliaPda";
                if (section != string.Empty)
                {
                    subkey += "\\" + section;
                }

                RegistryKey regkey = Registry.CurrentUser.OpenSubKey(subkey, false);
                if (regkey != null)
                    return regkey.GetValueNames();
            }
            catch (Exception)
            {
            }
            return null;
        }

        //help function, creates and returns a registry subkey, checks not needed,
        //hkey is set to HKEY_CURRENT_USER by default!
        private static RegistryKey GetKey(string section, bool bWriteable)
        {
            try
            {
                string subkey = "Software\\qualelia\\qualeliaPda";
                if (section != string.Empty)
                {
                    subkey += "\\" + section;
                }

                // Tries to open an existing key first and only creates it if the open returns
                // null.
                RegistryKey regkey = Registry.CurrentUser.OpenSubKey(subkey, bWriteable);
                if (regkey == null)
                {
                    // CreateSubKey also creates missing parent keys and returns a writable key.
                    regkey = Registry.CurrentUser.CreateSubKey(subkey);
                }
                return regkey;
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
