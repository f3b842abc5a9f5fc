/*
 * Converts a ColorBlend to a flat string of position and color pairs and back, so a gradient can
 * be stored as one text value.
 */
using System;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text;
using System.Drawing;

namespace qualelia.Utility
{
    /// <summary>
    /// to convert a colorblend structure to/from string
    /// </summary>
    class ColorBlendConverter
    {
        /// <summary>
        /// Each stop becomes "position;AARRGGBB;", e.g. a stop at 0.5 with opaque red gives
        /// "0.5;FFFF0000;", so the result always ends with a semicolon.
        /// </summary>
        public static string ConvertToString(ColorBlend blend)
        {
            StringBuilder sb = new StringBuilder();
            for(int i=0; i< blend.Positions.Length; ++i)
            {
                Color cl = blend.Colors[i];
                sb.AppendFormat("{0};{1};", blend.Positions[i], cl.ToArgb().ToString("X8"));
            }
            return sb.ToString();
        }

        public static ColorBlend ConvertFromString(string s)
        {
            // An empty string yields a default ColorBlend rather than failing in the parse loop.
            if (s == string.Empty)
                return new ColorBlend();

            string[] values = s.Split(new char[] {';'});
            // The trailing semicolon leaves an empty last piece that integer division drops:
            // "0;FF000000;1;FFFFFFFF;" splits into 5 pieces, giving n = 2 stops.
            int n = values.Length / 2;
            ColorBlend blend = new ColorBlend(n);
            for (int i = 0; i < n; ++i)
            {
                float pos = float.Parse(values[i * 2]);
                int argbColor = int.Parse(values[i * 2 + 1], NumberStyles.HexNumber);
                Color cl = Color.FromArgb(argbColor);
                blend.Positions[i] = pos;
                blend.Colors[i] = cl;
            }
            return blend;
        }
    }
}
