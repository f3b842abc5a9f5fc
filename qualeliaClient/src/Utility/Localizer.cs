using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;

namespace qualelia.Utility
{
    /// <summary>
    /// Looks up the client's texts by key in its string table (resource qualelia.Utility.Strings)
    /// and its embedded bitmaps by manifest resource name.
    /// </summary>
    public class Localizer
    {
        static ResourceManager strings = new ResourceManager("qualelia.Utility.Strings", typeof(Localizer).Assembly);

        /// <summary>
        /// Returns the key itself when the table has no text for it.
        /// </summary>
        public static string GetString(string key)
        {
            string text = null;
            try
            {
                text = strings.GetString(key, CultureInfo.CurrentUICulture);
            }
            catch (MissingManifestResourceException)
            {
            }
            return text ?? key;
        }

        /// <summary>
        /// A text with more placeholders than arguments is returned unformatted.
        /// </summary>
        public static string Format(string key, params object[] args)
        {
            string text = GetString(key);
            try
            {
                return String.Format(text, args);
            }
            catch (FormatException)
            {
                return text;
            }
        }

        public static Bitmap GetBitmap(string resName)
        {
            Stream stream = typeof(Localizer).Assembly.GetManifestResourceStream(resName);
            if (stream == null)
                return null;
            return new Bitmap(stream);
        }
    }
}
