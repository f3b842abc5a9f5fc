/*
 * Turns a ColorBlend into text as repeated "position;ARGB-hex;" pairs and parses that text back.
 * For example, positions 0 and 1 with opaque red and blue become "0;FFFF0000;1;FF0000FF;".
 * Positions are written and parsed with the current culture.
 */
using System;
using System.Text;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace qualelia.Utility
{
    public class ColorBlendConverter
    {
        public static string ConvertToString(ColorBlend blend)
        {
            StringBuilder builder = new StringBuilder();
            // Iterates by Positions.Length, so Colors must have at least as many entries.
            for (int i = 0; i < blend.Positions.Length; i++)
            {
                Color col = blend.Colors[i];
                builder.AppendFormat("{0};{1};", blend.Positions[i], col.ToArgb().ToString("X8"));
            }
            return builder.ToString();
        }

        public static ColorBlend ConvertFromString(string s)
        {
            if (s == String.Empty)
                return new ColorBlend();
            string[] split = s.Split(';');
            // The trailing ';' adds an empty last element. "0;FFFF0000;1;FF0000FF;" splits into 5
            // parts, and 5 / 2 gives 2 stops.
            int nr = split.Length / 2;

            ColorBlend blend = new ColorBlend(nr);
            for (int i = 0; i < nr; i++)
            {
                float pos = float.Parse(split[i * 2]);
                // A HexNumber parse of an X8 value such as "FFFF0000" yields the same 32-bit
                // pattern as a negative int. Color.FromArgb then restores the color that ToArgb
                // produced.
                int argb = int.Parse(split[i * 2 + 1], System.Globalization.NumberStyles.HexNumber);
                Color col = Color.FromArgb(argb);
                blend.Positions[i] = pos;
                blend.Colors[i] = col;
            }
            return blend;
        }
    }
}
