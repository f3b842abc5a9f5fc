/*
 * Formats floats as short strings. Magnitudes from 1e-35 up to but not including 0.0001, and those
 * of 100000 or more, use e5 exponent notation with trailing mantissa zeros stripped. All other
 * values, zero included, use fixed notation with trailing zeros and any dangling decimal separator
 * removed. RemoveZeros separately shortens an exponent written with leading zeros.
 */
using System;
using System.Collections.Generic;

namespace qualelia.Utility
{
    public class TextFormatter
    {
        #region TextFormatter

        /// <summary>
        /// The format info is captured once, from the thread that first touches this class. Later
        /// culture changes are not seen, and only the first character of the decimal separator is
        /// compared.
        /// </summary>
        static System.Globalization.NumberFormatInfo ni = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;

        public static string AutoFormat(float val)
        {
            float absVal = Math.Abs(val);
            if (absVal < 0.0001 && absVal >= 1e-35 || absVal >= 100000f)
            {
                // For example, 200000 gives "2.00000e+005". Trimming the zeros leaves "2.", and
                // dropping the separator gives "2e+005".
                string formatted = val.ToString("e5");
                int idx = formatted.IndexOf("e");
                int mantissaEnd = idx;
                if (mantissaEnd >= 0)
                {
                    while (mantissaEnd > 0 && formatted[mantissaEnd - 1] == '0') mantissaEnd--;
                    if (mantissaEnd > 0 && formatted[mantissaEnd - 1] == ni.NumberDecimalSeparator[0])
                        mantissaEnd--;
                    if (mantissaEnd > 0)
                        formatted = formatted.Substring(0, mantissaEnd) + formatted.Substring(idx, formatted.Length - idx);
                    else
                        formatted = formatted.Substring(idx, formatted.Length - idx);
                }
                return formatted;

            }
            else
            {
                // The digit count is 8 minus the integer part of log10. For 12.5 that gives 7
                // digits: "12.5000000" trims to "12.5". Values below 1 always get 8 digits, so 0
                // becomes "0.00000000" and then "0".
                int nrDigits = absVal < 1f ? 8: Math.Max(0, 8 - (int)Math.Log10(absVal));
                string s = val.ToString("f" + nrDigits.ToString());
                int end = s.Length;
                while (end > 0 && s[end - 1] == '0') end--;
                if (end > 0 && s[end - 1] == ni.NumberDecimalSeparator[0])
                    end--;
                if (end > 0)
                    s = s.Substring(0, end);
                return s;
            }
        }

        /// <summary>
        /// Expects a sign character right after 'e'. For "2e+005", begin moves from the '+' to the
        /// last '0' and two characters are removed, giving "2e+5". For "1e+000", every exponent
        /// digit is zero, so only "1" is returned.
        /// </summary>
        public static string RemoveZeros(string str)
        {
            int idx = str.IndexOf("e");
            if (idx >= 0)
            {
                int begin = idx + 1;
                while (begin < str.Length - 1 && str[begin + 1] == '0') begin++;
                if (begin == str.Length - 1)
                    return str.Substring(0, idx);
                else if (begin > idx + 1)
                    return str.Remove(idx + 2, begin - idx - 1);
            }
            return str;
        }


        #endregion
    }
}
