/*
 * Writes typed values as text child elements of an XML node and reads them back. Every writer
 * turns its value into a string and goes through the string overload. Readers take the first child
 * element with the given name and return the supplied default when it is missing. Doubles use a
 * fixed dot decimal separator, and colours and hex integers use hexadecimal text.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Drawing;

namespace qualelia.Utility
{
	public class XmlHelper
	{
		// static NumberFormatInfo requires a dot as decimal separator
		internal static NumberFormatInfo numberFormat;

		static XmlHelper()
		{
			numberFormat = new NumberFormatInfo();
			numberFormat.NumberDecimalSeparator = ".";
			// no group separator
			numberFormat.NumberGroupSeparator = String.Empty;
		}

		public static XmlNode AddElement(XmlNode pParent, String name, bool val)
		{
			// Booleans are stored as "1" or "0", the form LoadElementBool reads.
			return AddElement(pParent, name, val ? "1" : "0");
		}
		
		public static XmlNode AddElement(XmlNode pParent, String name, int val)
		{
			return AddElement(pParent, name, val.ToString());
		}
		

		public static XmlNode AddElement(XmlNode pParent, String name, double val)
		{
			return AddElement(pParent, name, val.ToString(numberFormat));
		}
		
		public static XmlNode AddElement(XmlNode pParent, String name, System.Drawing.Color val)
		{
			// Colours become eight hex digits of the ARGB value, so opaque red gives "FFFF0000".
			return AddElement(pParent, name, val.ToArgb().ToString("X8"));
		}
		
		public static XmlNode AddElement(XmlNode pParent, String name, String val)
		{
			// pParent must belong to a document, because its OwnerDocument creates the element;
			// repeated names produce several sibling elements.
			XmlElement e = pParent.OwnerDocument.CreateElement(name);
			e.InnerText = val;
			pParent.AppendChild(e);
			return e;
		}

		
		public static bool LoadElementBool(XmlNode pParent, String name)
		{
			return LoadElementBool(pParent, name, false);
		}

		public static bool LoadElementBool(XmlNode pParent, String name, bool defaultValue)
		{
			bool result = defaultValue;
			XmlNode pNode = pParent[name];
			
			if (pNode != null)
				result = int.Parse(pNode.InnerText) == 1;

			return result;
		}


		public static int LoadElementInt(XmlNode pParent, String name)
		{
			return LoadElementInt(pParent, name, 0);
		}

		public static int LoadElementInt(XmlNode pParent, String name, int defaultValue)
		{
			int result = defaultValue;
			XmlNode pNode = pParent[name];
			if (pNode != null)
				result = int.Parse(pNode.InnerText);

			return result;
		}

		public static int LoadElementHexInt(XmlNode pParent, String name)
		{
			return LoadElementHexInt(pParent, name, 0);
		}

		public static int LoadElementHexInt(XmlNode pParent, String name, int defaultValue)
		{
			int result = defaultValue;
			XmlNode pNode = pParent[name];
			if (pNode != null)
				result = int.Parse(pNode.InnerText, NumberStyles.HexNumber);

			return result;
		}

		public static double LoadElementDouble(XmlNode pParent, String name)
		{
			return LoadElementDouble(pParent, name, 0);
		}

		public static double LoadElementDouble(XmlNode pParent, String name, double defaultValue)
		{
			double result = defaultValue;
			XmlNode pNode = pParent[name];
			if (pNode != null)
				result = double.Parse(pNode.InnerText, numberFormat);

			return result;
		}

		public static Color LoadElementColor(XmlNode pParent, String name, Color defColor)
		{
			Color result = defColor;
			XmlNode pNode = pParent[name];
			if (pNode != null)
			{
				// Reverses the X8 form written by AddElement, so the full ARGB value, alpha
				// included, comes back unchanged.
				int val = int.Parse(pNode.InnerText, NumberStyles.HexNumber);
				result = Color.FromArgb(val);
			}

			return result;
		}
		
		public static String LoadElementString(XmlNode pParent, String name)
		{
			return LoadElementString(pParent, name, String.Empty);
		}

		public static String LoadElementString(XmlNode pParent, String name, String defaultValue)
		{
			String result = defaultValue;
			XmlNode pNode = pParent[name];
			if (pNode != null)
				result = pNode.InnerText;

			return result;
		}
	}
}
