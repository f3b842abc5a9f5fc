using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace qualelia.Utility
{
	/// <summary>
	/// Summary description for Profiler.
	/// </summary>
	internal class Profiler
	{
		private Profiler() {}
		
		/// <summary>
		/// Save INT value in registry
		/// </summary>
		/// <param name="section">Subsection of qualeliaPda registry section to save in</param>
		/// <param name="entry">Registry entry name</param>
		/// <param name="val">Value to save</param>
		public static void WriteProfileInt(string section, string entry, int val)
		{
			WriteProfileObject(section, entry, val);
		}

		/// <summary>
		/// Save boolean value in registry
		/// </summary>
		/// <param name="section">Subsection of qualeliaPda registry section to save in</param>
		/// <param name="entry">Registry entry name</param>
		/// <param name="val">Value to save</param>
		public static void WriteProfileBool(string section, string entry, bool val)
		{
			WriteProfileObject(section, entry, val ? "1" : "0");
		}

		/// <summary>
		///  Save Color value in registry
		/// </summary>
		/// <param name="section">Subsection of qualeliaPda registry section to save in</param>
		/// <param name="entry">Registry entry name</param>
		/// <param name="cl">Value to save</param>
		public static void WriteProfileColor(string section, string entry, Color cl)
		{
			string val = cl.ToArgb().ToString("X8", CultureInfo.CurrentUICulture);
			WriteProfileObject(section, entry, val);
		}

		public static void WriteProfileFont(string section, string entry, Font f)
		{
			FontConverter fc = new FontConverter();
			string val = fc.ConvertToString(f);
			WriteProfileObject(section, entry, val);
		}

		public static void WriteProfileString(string section, string entry, string val)
		{
			WriteProfileObject(section, entry, val);
		}

		public static void WriteProfileObject(string section, string entry, object val)
		{
			RegistryKey key = GetKey(section, true);
			// If the key cannot be opened or created, nothing is written and no error is raised.
			if (key == null)
				return;

			key.SetValue(entry, val);
			key.Close();
		}

		public static int ReadProfileInt(string section, string entry, int defaultVal)
		{
            // Accepts a DWORD or a numeric string. Text that is not a number throws here.
            int ret = Convert.ToInt32(ReadProfileObject(section, entry, defaultVal), CultureInfo.CurrentUICulture);
			return ret;
		}

		public static bool ReadProfileBool(string section, string entry, bool defaultVal)
		{
			// Only the stored string "1" means true. Any other string reads as false, and a value
			// stored with a non-string type fails the cast.
			bool ret = ((string) ReadProfileObject(section, entry, defaultVal ? "1" : "0")) == "1";
			return ret;
		}

		public static Color ReadProfileColor(string section, string entry, Color defaultColor)
		{
			// An empty string acts as "not stored", so the caller's default is returned.
			string buff = (string) ReadProfileObject(section, entry, string.Empty);
			if (buff == null || buff.Length == 0)
				return defaultColor;

			// Parses the 8-digit ARGB hex written by WriteProfileColor, alpha included.
			int val = Int32.Parse(buff, NumberStyles.HexNumber, CultureInfo.CurrentUICulture);
			return Color.FromArgb(val);
		}

		public static Font ReadProfileFont(string section, string entry, Font defFont)
		{
			string s = (string) ReadProfileObject(section, entry, string.Empty);
			if (s == null || s.Length == 0)
				return defFont;

			FontConverter f = new FontConverter();
			return (Font) f.ConvertFromString(s);
		}

		public static string ReadProfileString(string section, string entry, string defaultVal)
		{
			return (string) ReadProfileObject(section, entry, defaultVal);
		}

		public static object ReadProfileObject(string section, string entry, object defaultVal)
		{
			RegistryKey key = GetKey(section, true);
			if (key == null)
				return defaultVal;

			object ret = defaultVal;
			try
			{
				// If reading throws, defaultVal is returned. The key is closed either way.
				ret = key.GetValue(entry, defaultVal);
			} 
			catch(System.Exception) 
			{
			}

			key.Close();
			return ret;
		}

		private static NumberFormatInfo ni = new NumberFormatInfo();

		static Profiler()
		{
			// This separator is only used as the trimming character in AutoFormat.
			ni.NumberDecimalSeparator = ".";
		}

		/// <summary>
		/// Returns main qualeliaPda registry section according to the section parameter
		/// 
		/// </summary>
		/// <param name="section">Subsection of the qualeliaPda section</param>
		/// <param name="bWriteable">true if registry section must be opened in read-write mode
		/// otherwise false</param>
		/// <returns></returns>
		private static RegistryKey GetKey(string section, bool bWriteable)
		{
			try
			{
				string pth = @"Software\qualelia\qualeliaPda";
				if (section != null && section.Length > 0)
					pth += @"\" + section;

				// A missing key is created, so readers get an empty key and fall back to the
				// default rather than to null.
				RegistryKey rkDC = Registry.CurrentUser.OpenSubKey(pth, bWriteable);
				if (rkDC == null)
					rkDC = Registry.CurrentUser.CreateSubKey(pth);

				return rkDC;
			}
			catch(System.Exception) 
			{
			}

			return null;
		}
	}

	/// <summary>
	/// Creates a deep copy of a serializable object.
	/// </summary>
	internal class CloneHelper
	{
		public static object Clone(object val)
		{
			MemoryStream ms = new MemoryStream();
			// Rewinding before Deserialize is required, because Serialize leaves the position at
			// the end.
			ms.Seek(0, SeekOrigin.Begin);
			bf.Serialize(ms, val);
			ms.Seek(0, SeekOrigin.Begin);
			return bf.Deserialize(ms);
		}

		private CloneHelper() {}

		private static BinaryFormatter bf = new BinaryFormatter();
	}

	internal class TextFormatter
	{
		public static string AutoFormat(float val)
		{
			float av = Math.Abs(val);
			string text;
			// Exponent notation is used below 0.0001 or at 100000 and above. Anything smaller than
			// 1e-35, including zero, takes the fixed branch and trims to "0".
			if( ((av < 0.0001) && (av >= 1e-35)) || av >= 100000f )
			{
				text = val.ToString("e5", CultureInfo.CurrentUICulture);
				int iexp = text.IndexOf("e");
				int ie = iexp;
				if(ie >= 0)
				{
					// Trims zeros at the end of the mantissa. 1.5e-7 formats as "1.50000e-007" and
					// becomes "1.5e-007". The exponent after "e" is kept unchanged.
					for(; (ie > 0) && (text[ie-1] == '0'); ie--){}
					if( (ie > 0) && (text[ie-1] == ni.NumberDecimalSeparator[0]) )
						ie--;
					if(ie > 0)
						text = text.Substring(0, ie) + text.Substring(iexp, text.Length-iexp);
					else
						text = text.Substring(iexp, text.Length-iexp);
				}
			} 
			else 
			{
				// Aims for about 9 significant digits: 1234.5 gives Log10 = 3, so 5 decimals, and
				// "1234.50000" trims to "1234.5". Values below 1 always keep 8 decimals.
				int digits = av < 1 ? 8 : Math.Max(0, 8 - (int) Math.Log10(av));
				text = val.ToString("f" + digits.ToString(CultureInfo.CurrentUICulture), CultureInfo.CurrentUICulture);
				int width = text.Length;
				// Strips trailing zeros, then a bare separator, so 2.0 prints as "2". Zeros before
				// the separator survive because the separator stops the scan.
				for(; width > 0 && text[width-1] == '0'; width--){}

				if (width > 0 && text[width-1] == ni.NumberDecimalSeparator[0])
					width--;
				if (width > 0)
					text = text.Substring(0, width);
			}

			return text;
		}

		private TextFormatter() {}

		/// <summary>
		/// The separator is taken from the thread culture at first use, while ToString uses
		/// CurrentUICulture. Trimming only finds the separator when both cultures agree.
		/// </summary>
		private static System.Globalization.NumberFormatInfo ni = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
	}
}
