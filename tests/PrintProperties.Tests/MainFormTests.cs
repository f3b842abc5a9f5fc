/*
 * Opens the main form and checks its title and its printer tree against the printers this machine
 * reports, so the expected tree depends on the machine. With no printers, the tree holds one
 * placeholder node. Otherwise it holds one node per printer in the same order, each with a first
 * child about the default printer.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using PrintProperties;
using Xunit;

namespace PrintProperties.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void WindowShowsTitleAndThePrintersOfThisMachine()
		{
			using (MainForm form = new MainForm())
			{
				form.Show();
				// Processes pending messages before the tree is read.
				Application.DoEvents();
				Assert.Equal("Print Properties", form.Text);
				TreeView tree = (TreeView)form.Controls["printerTree"];
				if (PrinterSettings.InstalledPrinters.Count == 0)
				{
					Assert.Single(tree.Nodes);
					Assert.Equal("No printers are installed.", tree.Nodes[0].Text);
				}
				else
				{
					Assert.Equal(PrinterSettings.InstalledPrinters.Count, tree.Nodes.Count);
					for (int i = 0; i < tree.Nodes.Count; i++)
					{
						Assert.Equal(PrinterSettings.InstalledPrinters[i], tree.Nodes[i].Text);
						Assert.StartsWith("Default printer: ", tree.Nodes[i].Nodes[0].Text);
					}
				}
			}
		}
	}
}
