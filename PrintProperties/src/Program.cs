/*
 * Runs MainForm as the application's window and, if a SecurityException escapes, shows an error
 * box whose text and title come from embedded resources.
 */
using System;
using System.Windows.Forms;
using System.Security;

namespace PrintProperties
{
	class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				Application.EnableVisualStyles();
				// Run blocks until MainForm closes, so the catch also covers security failures
				// raised while the form is open.
				Application.Run(new MainForm());
			}
			catch (SecurityException)
			{
				System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
				// The base name must match the embedded resource name, or GetString throws
				// MissingManifestResourceException.
				System.Resources.ResourceManager res = new System.Resources.ResourceManager("PrintProperties.Resources", assembly);

				string securityErrorLine1 = res.GetString("SecurityErrorLine1") + Environment.NewLine;
				string securityErrorLine2 = res.GetString("SecurityErrorLine2") + Environment.NewLine;
				string securityErrorLine3 = res.GetString("SecurityErrorLine3");
				string FormTitle = res.GetString("FormTitle");
				MessageBox.Show(securityErrorLine1 + securityErrorLine2 + securityErrorLine3, FormTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
