/*
 * Lists every printer installed on this machine in a docked tree, with each printer's default page
 * settings as child lines. The constructor builds the tree and reads the window title from the
 * assembly's resources, then fills the tree once; nothing refreshes it afterwards.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PrintProperties
{
	/// <summary>
	/// Shows the installed printers of this machine with their default page settings.
	/// </summary>
	public class MainForm : Form
	{
		private TreeView printerTree;

		public MainForm()
		{
			InitializeComponent();
			LoadPrinters();
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager res = new System.Resources.ResourceManager("PrintProperties.Resources", typeof(MainForm).Assembly);
			this.printerTree = new TreeView();
			this.SuspendLayout();
			this.printerTree.Dock = DockStyle.Fill;
			this.printerTree.Name = "printerTree";
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(this.printerTree);
			this.Name = "MainForm";
			this.Text = res.GetString("FormTitle");
			this.ResumeLayout(false);
		}

		/// <summary>
		/// One node per printer, its settings below it; a single note when there is no printer.
		/// </summary>
		private void LoadPrinters()
		{
			// With no printer installed, a single top-level note stands in for the whole list.
			PrinterSettings.StringCollection printers = PrinterSettings.InstalledPrinters;
			if (printers.Count == 0)
			{
				printerTree.Nodes.Add("No printers are installed.");
				return;
			}
			foreach (string name in printers)
			{
				// A fresh PrinterSettings per printer; setting PrinterName makes
				// DefaultPageSettings and the capability properties describe that printer, not the
				// system default.
				PrinterSettings printer = new PrinterSettings();
				printer.PrinterName = name;
				PageSettings page = printer.DefaultPageSettings;
				TreeNode node = printerTree.Nodes.Add(name);
				node.Nodes.Add("Default printer: " + (printer.IsDefaultPrinter ? "yes" : "no"));
				node.Nodes.Add("Valid: " + (printer.IsValid ? "yes" : "no"));
				// Width and height are shown as PaperSize reports them, in hundredths of an inch.
				node.Nodes.Add("Paper size: " + page.PaperSize.PaperName + " (" + page.PaperSize.Width + " x " + page.PaperSize.Height + ")");
				node.Nodes.Add("Paper source: " + page.PaperSource.SourceName);
				node.Nodes.Add("Orientation: " + (page.Landscape ? "landscape" : "portrait"));
				node.Nodes.Add("Margins: " + page.Margins);
				node.Nodes.Add("Resolution: " + page.PrinterResolution);
				node.Nodes.Add("Color: " + (page.Color ? "yes" : "no"));
				// The duplex mode is shown only for printers that report they can duplex.
				node.Nodes.Add("Duplex: " + (printer.CanDuplex ? printer.Duplex.ToString() : "not supported"));
				node.Expand();
			}
		}
	}
}
