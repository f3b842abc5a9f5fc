using System;
using System.Drawing.Printing;

namespace Jalvolio.PowerMap
{
	/// <summary>
	/// Printer and page settings shared by every print and preview of the network browser, so a
	/// choice made in one print dialog holds for the next.
	/// </summary>
	public class Printing
	{
		private static Printing instance;
		private PrinterSettings printerSettings;
		private PageSettings pageSettings;

		private Printing()
		{
			printerSettings = new PrinterSettings();
			pageSettings = new PageSettings(printerSettings);
		}

		public static Printing Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Printing();
				}
				return instance;
			}
		}

		public PrinterSettings PrinterSettings
		{
			get
			{
				return printerSettings;
			}
		}

		public PageSettings PageSettings
		{
			get
			{
				return pageSettings;
			}
		}
	}
}
