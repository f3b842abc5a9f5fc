/*
 * Formats floats as short display strings. It switches between exponential and fixed notation by
 * magnitude and strips trailing zeros and a bare decimal separator.
 */
using System;
using System.Threading;
using System.Globalization;

namespace qualelia.Utility
{
	internal class TextFormatter
    {
        private static NumberFormatInfo ni = Thread.CurrentThread.CurrentCulture.NumberFormat;

        public static string AutoFormat(float val)
		{
			float fVal = Math.Abs(val);
			// Exponential form is used for magnitudes of 100000 or more and for those in [1e-35,
			// 0.0001). Zero and anything below 1e-35 fall through to fixed notation, so 0 becomes
			// "0".
			if ((fVal < 0.0001 && fVal >= 1e-35) || fVal >= 100000)
			{
				// exp. format
				string str = val.ToString("e5");
				// remove superfluous zeros
				int idx = str.IndexOf("e");
				int i = idx;
				if (i >= 0)
				{
					// Zeros just before the 'e' are stripped, then a bare separator:
					// "1.00000e+005" becomes "1e+005".
					while (i > 0 && str[i-1] == '0')
						-- i;
					if (i>0 && str[i-1] == ni.NumberDecimalSeparator[0])
						-- i;
					if (i>0)
						str = str.Substring(0, i) + str.Substring(idx, str.Length - idx);
					else 
						str = str.Substring(idx, str.Length - idx);
				}
				return str;
			}
			else
			{
				// Keeps about eight digits after the leading one, e.g. 12.5 has floor(log10) = 1,
				// giving prec 7, "12.5000000", then "12.5".
				int prec = fVal < 1 ? 8 : Math.Max(0, 8 - (int)Math.Log10(fVal));
				string str = val.ToString("f"+prec.ToString());
				// remove superfluous zeros
				int i = str.Length;
				while (i > 0 && str[i-1] == '0')
					-- i;
				if (i>0 && str[i-1] == ni.NumberDecimalSeparator[0])
					-- i;
				if (i > 0)
					str = str.Substring(0, i);
				return str;
			}
		}

		public static string RemoveZeros(string str)
		{
			int pos = str.IndexOf("e");
			if (pos < 0)
				return str; 
			int i = pos+1;
			// Starting at the sign after 'e', leading exponent zeros are skipped: "1.5e+005"
			// becomes "1.5e+5", and an all-zero exponent such as "1.5e+000" returns just "1.5".
			while (i < str.Length-1 && str[i+1] == '0')
				++i;
			if (i == str.Length-1)
				return str.Substring(0, pos);
			if (i > pos+1)
				return str.Remove(pos+2, i-pos-1);
			return str;
		}
	}
}
