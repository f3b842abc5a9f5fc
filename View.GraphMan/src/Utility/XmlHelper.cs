/*
 * Writes and reads typed values as the inner text of named child elements of an XmlNode. Each
 * saver turns its value into a string and appends a new child. Each loader reads the first child
 * with the given name and falls back to a default when it is absent. Save and load overloads are
 * meant to be used in pairs so that each value is written and parsed in the same format.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Drawing;

namespace qualelia.Utility
{
	/// <summary>
	/// Helper class to manage loading enumerations from XML files
	/// </summary>
	internal class XmlHelper
	{
		/// <summary>
		/// Fixed '.' decimal separator and no group separator, so doubles are written and read
		/// alike whatever the thread culture.
		/// </summary>
		static NumberFormatInfo numberFormat;
		
		static XmlHelper()
		{
			numberFormat = new NumberFormatInfo();
			numberFormat.NumberDecimalSeparator = ".";
			numberFormat.NumberGroupSeparator = string.Empty;
		}

		#region SAVING
		/// <summary>
		/// Booleans are stored as "1" or "0".
		/// </summary>
		public static XmlNode AddElement(XmlNode pParent, String name, bool val)
		{
			return AddElement(pParent, name, (val)?"1":"0");
		}
		public static XmlNode AddElement(XmlNode pParent, String name, int val)
		{
			return AddElement(pParent, name, val.ToString());
		}

		public static XmlNode AddElement(XmlNode pParent, String name, double val)
		{
			return AddElement(pParent, name, val.ToString(numberFormat));
		}

		/// <summary>
		/// Stored as eight hex digits of the ARGB value, such as "FFFF0000" for opaque red.
		/// </summary>
		public static XmlNode AddElement(XmlNode pParent, String name, Color val)
		{
			return AddElement(pParent, name, val.ToArgb().ToString("X8"));
		}

		/// <summary>
		/// The new element is appended after any existing children. A repeated name therefore
		/// creates a second element, and the loaders only see the first.
		/// </summary>
		public static XmlNode AddElement(XmlNode pParent, String name, String val)
		{
			XmlElement xml = pParent.OwnerDocument.CreateElement(name);
			xml.InnerText = val;
			pParent.AppendChild(xml);
			return xml;
		}
		#endregion

		#region LOADING
		public static bool LoadElementBool(XmlNode pParent, String name)
		{
			return LoadElementBool(pParent, name, false);
		}

		/// <summary>
		/// Any integer text other than 0 reads as true. Text that is not an integer, including an
		/// empty element, makes int.Parse throw.
		/// </summary>
		public static bool LoadElementBool(XmlNode pParent, String name, bool defaultValue)
		{
			bool bResult = defaultValue;

			// The indexer returns the first child element with this name, or null, which selects
			// the default.
			XmlNode pNode = pParent[name];
			if (pNode != null)
				bResult = (int.Parse(pNode.InnerText) == 0)? false:true;

			return bResult;
		}
		public static int LoadElementInt(XmlNode pParent, String name)
		{
			return LoadElementInt(pParent, name, 0);
		}

		/// <summary>
		/// Present but non-numeric or out-of-range text throws instead of returning the default.
		/// </summary>
		public static int LoadElementInt(XmlNode pParent, String name, int defaultValue)
		{
			int iResult = defaultValue;
			
			XmlNode pNode = pParent[name];
			if (pNode != null)
				iResult = int.Parse(pNode.InnerText);

			return iResult;
		}


        public static UInt64 LoadElementUInt64(XmlNode pParent, String name)
        {
            return LoadElementUInt64(pParent, name, 0);
        }

        public static UInt64 LoadElementUInt64(XmlNode pParent, String name, UInt64 defaultValue)
        {
            UInt64 iResult = defaultValue;

            XmlNode pNode = pParent[name];
            if (pNode != null)
                iResult = UInt64.Parse(pNode.InnerText);

            return iResult;
        }
		public static int LoadElementHexInt(XmlNode pParent, String name)
		{
			return LoadElementHexInt(pParent, name, 0);
		}

		/// <summary>
		/// Parses hex digits without a 0x prefix.
		/// </summary>
		public static int LoadElementHexInt(XmlNode pParent, String name, int defaultValue)
		{
			int iResult = defaultValue;
			
			XmlNode pNode = pParent[name];
			if (pNode != null)
				iResult = int.Parse(pNode.InnerText, NumberStyles.HexNumber);

			return iResult;
		}

		public static double LoadElementDouble(XmlNode pParent, String name)
		{
			return LoadElementDouble(pParent, name, 0.0);
		}

		/// <summary>
		/// Parses with the same fixed format the double saver uses.
		/// </summary>
		public static double LoadElementDouble(XmlNode pParent, String name, double defaultValue)
		{
			double dResult = defaultValue;
			
			XmlNode pNode = pParent[name];
			if (pNode != null)
				dResult = double.Parse(pNode.InnerText, numberFormat);

			return dResult;
		}

		public static Color LoadElementColor(XmlNode pParent, String name, Color defColor)
		{
			Color colResult = defColor;
	
			XmlNode pNode = pParent[name];
			if (pNode != null)
			{
				// HexNumber accepts the high bit, so "FFFF0000" becomes -65536, which FromArgb
				// maps back to opaque red.
				int tmp = int.Parse(pNode.InnerText, NumberStyles.HexNumber);
				colResult = Color.FromArgb(tmp);
			}

			return colResult;
		}

		public static string LoadElementString(XmlNode pParent, String name)
		{
			return LoadElementString(pParent, name, string.Empty);
		}

		/// <summary>
		/// An empty element yields an empty string, not the default; only a missing element returns
		/// the default.
		/// </summary>
		public static string LoadElementString(XmlNode pParent, String name, string defaultValue)
		{
			String result = defaultValue;
			
			XmlNode pNode = pParent[name];
			if (pNode != null)
				result = pNode.InnerText;

			return result;
		}
		#endregion
	}
}
