/*
 * Parses IEC literal text into long, ulong, double and TimeSpan values. Each public method has an
 * invariant-culture overload that forwards to one taking an IFormatProvider. Integer parsing
 * either hands decimal text to the framework parser or walks radix digits right to left through
 * GetDigitValue. TIME parsing strips the prefix, then peels components off the front of the string
 * in a fixed order, with GetTickValue turning each into ticks. Unsupported digits or separators
 * raise exceptions.
 */
using System;
using System.Globalization;
using qualelia.qualeliaLogic.IEC.Parser;

namespace qualelia.qualeliaLogic.IEC
{
    public class IecConvert
    {
        #region static members
        ///////////////////////////////////////

        // Summary:
        //     Converts string into a 64 bit signed integer. The number may be in any valid
        //     iec radix: signed/unsigned decimal, binary, octal, hex 
        public static long ToInt64(string sVal)
        {
            return ToInt64(sVal, CultureInfo.InvariantCulture.NumberFormat);
        }
        public static long ToInt64(string sVal, IFormatProvider ifpFrmtProv)
        {
            if (sVal == null)
                throw new ArgumentNullException("sVal", "Value cannot be null");

            // Underscore and Plus keywords are removed first, so neither can reach the decimal
            // parser or the digit loop.
            sVal = sVal.Replace(IecKeyword.Underscore, null).Replace(IecKeyword.Plus, null);

            int iHashTagPos = sVal.IndexOf(IecKeyword.NumericSign);
            // With no NumericSign, or one at index 0, there is no radix prefix, so the whole text
            // goes to long.Parse with the given provider.
            if (iHashTagPos == -1 || iHashTagPos == 0)
            {
                //Its a decimal literal
                return long.Parse(sVal, ifpFrmtProv);
            }
            else
            {
                //its a radix literal 
                double radix = double.Parse(sVal.Substring(0, iHashTagPos));

                // Digits are read from the last character back toward the NumericSign, and place
                // is the distance from the end. For example, radix 2 with digits 101 gives 1·1 +
                // 0·2 + 1·4 = 5.
                int val_len = sVal.Length - 1;
                int i = val_len; long val = 0;
                for (; i > iHashTagPos; i--)
                {
                    // Only the character right after the NumericSign may be the Minus keyword. It
                    // negates the sum built so far and ends the loop, so radix 2 with -101 yields
                    // -5.
                    if (i == iHashTagPos + 1)//its the first digit, it may be a minus sign
                    {
                        if (sVal[i].ToString() == IecKeyword.Minus)
                        {
                            val = -val;
                            break;
                        }
                    }

                    int place = val_len - i;
                    int dig_val = GetDigitValue(sVal[i]);
                    val += dig_val * (long)Math.Pow(radix, place);
                }
                return val;
            }
        }

        // Summary:
        //     Converts string into a 64 bit unsigned integer. The number may be in any valid
        //     iec radix: signed/unsigned decimal, binary, octal, hex 
        public static ulong ToUInt64(string sVal)
        {
            return ToUInt64(sVal, CultureInfo.InvariantCulture.NumberFormat);
        }
        public static ulong ToUInt64(string sVal, IFormatProvider ifpFrmtProv)
        {
            if (sVal == null)
                throw new ArgumentNullException("sVal", "Value cannot be null");

            // The cleanup matches ToInt64, but the loop below has no Minus case, so a Minus after
            // the NumericSign reaches GetDigitValue and throws.
            sVal = sVal.Replace(IecKeyword.Underscore, null).Replace(IecKeyword.Plus, null); ;

            int iHashTagPos = sVal.IndexOf(IecKeyword.NumericSign);
            if (iHashTagPos == -1 || iHashTagPos == 0)
            {
                //Its a decimal literal
                return ulong.Parse(sVal, ifpFrmtProv);
            }
            else
            {
                //its a radix literal 
                double radix = double.Parse(sVal.Substring(0, iHashTagPos));

                int val_len = sVal.Length - 1;
                int i = val_len; ulong val = 0;
                for (; i > iHashTagPos; i--)
                {
                    // Weights work as in ToInt64: radix 16 with digits FF gives 15·1 + 15·16 =
                    // 255.
                    int place = val_len - i;
                    uint dig_val = (uint)GetDigitValue(sVal[i]);
                    val += dig_val * (ulong)Math.Pow(radix, place);
                }
                return val;
            }
        }

        // Summary:
        //     Converts string into a double. The number may be real with signed/unsigned
        //     mantissa and exponent 
        public static double ToDouble(string sVal)
        {
            return ToDouble(sVal, CultureInfo.InvariantCulture.NumberFormat);
        }
        public static double ToDouble(string sVal, IFormatProvider ifpFrmtProv)
        {
            if (sVal == null)
                throw new ArgumentNullException("sVal", "Value cannot be null");

            // Only underscores are removed; sign and exponent are left for double.Parse.
            sVal = sVal.Replace(IecKeyword.Underscore, null);
            return double.Parse(sVal, ifpFrmtProv);
        }

        // Summary:
        //     Converts string containing a TIME# literal into a TimeSpan. 
        //     The literal valid components are days, hours, minutes, seconds and milliseconds
        //     The order of presence of the components must be from the coarsest to finest
        //     (example d#h#m#s#ms#)
        public static TimeSpan ToTimeSpan(string sVal)
        {
            return ToTimeSpan(sVal, CultureInfo.InvariantCulture.NumberFormat);
        }
        public static TimeSpan ToTimeSpan(string sVal, IFormatProvider ifpFrmtProv)
        {
            if (sVal == null)
                throw new ArgumentNullException("sVal", "Value cannot be null");

            // Everything up to the last NumericSign is dropped as the prefix. Text without a
            // NumericSign is parsed as it stands.
            int iHashTagPos = sVal.LastIndexOf(IecKeyword.NumericSign);
            if (iHashTagPos != -1)
                sVal = sVal.Substring(iHashTagPos + 1);
            // Lower-casing makes the unit separators case-insensitive. The millisecond separator
            // becomes the one-character sSepMs because GetTickValue skips exactly one character
            // past a separator.
            sVal = sVal.Replace(IecKeyword.Underscore, null).ToLower().Replace(IecKeyword.SepMs, sSepMs);
            //parse the string
            bool bNeg = false;
            // A leading Minus is removed here and reapplied to every component below.
            if (sVal.StartsWith(IecKeyword.Minus))
            {
                bNeg = true;
                sVal = sVal.Remove(0, 1);
            }

            // Components are consumed from coarsest to finest, and each call cuts the text through
            // its separator. A missing component adds 0 and leaves the text for the next call.
            long ticks = (bNeg ? -1 : 1) * GetTickValue(ref sVal, IecKeyword.SepDays, ifpFrmtProv);
            ticks += (bNeg ? -1 : 1) * GetTickValue(ref sVal, IecKeyword.SepHours, ifpFrmtProv);
            ticks += (bNeg ? -1 : 1) * GetTickValue(ref sVal, IecKeyword.SepMins, ifpFrmtProv);
            ticks += (bNeg ? -1 : 1) * GetTickValue(ref sVal, IecKeyword.SepSecs, ifpFrmtProv);
            ticks += (bNeg ? -1 : 1) * GetTickValue(ref sVal, sSepMs, ifpFrmtProv);
            return TimeSpan.FromTicks(ticks);
        }

        /// <summary>
        /// Decimal digits go through int.Parse, and A to F in either case map to 10 to 15. Any
        /// other character throws.
        /// </summary>
        private static int GetDigitValue(char cDigit)
        {
            if (Char.IsNumber(cDigit))
                return int.Parse(cDigit.ToString());

            switch (Char.ToUpper(cDigit))
            {
                case 'A': return 10;
                case 'B': return 11;
                case 'C': return 12;
                case 'D': return 13;
                case 'E': return 14;
                case 'F': return 15;
                default:
                    throw new Exception("Invalid numeric char");
            }
        }

        private static long GetTickValue(ref string sVal, string sSep, IFormatProvider ifpFrmtProv)
        {
            // Without the separator the component is 0 and sVal stays unchanged.
            int sep_pos = sVal.IndexOf(sSep);
            if (sep_pos == -1)
                return 0;

            // The number may be fractional. sVal then moves past the separator, so the caller's
            // next search starts after it.
            double val = double.Parse(sVal.Substring(0, sep_pos), ifpFrmtProv);
            sVal = sVal.Substring(sep_pos + 1);

            if (sSep == IecKeyword.SepDays)
            {
                // For example, a days value of 1.5 gives Math.Round(1.5 × 864 000 000 000) = 1 296
                // 000 000 000 ticks.
                return (long)Math.Round(val * TimeSpan.TicksPerDay);
            }
            else if (sSep == IecKeyword.SepHours)
            {
                return (long)Math.Round(val * TimeSpan.TicksPerHour);
            }
            else if (sSep == IecKeyword.SepMins)
            {
                return (long)Math.Round(val * TimeSpan.TicksPerMinute);
            }
            else if (sSep == IecKeyword.SepSecs)
            {
                return (long)Math.Round(val * TimeSpan.TicksPerSecond);
            }
            else if (sSep == sSepMs)
            {
                return (long)Math.Round(val * TimeSpan.TicksPerMillisecond);
            }
            else
                throw new Exception("Invalid TIME# separator: " + sSep);
        }

        #endregion

        /// <summary>
        /// Single-character millisecond separator that ToTimeSpan substitutes and GetTickValue
        /// matches.
        /// </summary>
        static string sSepMs = "z";
    }
}
