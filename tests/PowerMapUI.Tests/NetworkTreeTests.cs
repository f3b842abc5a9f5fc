/*
 * Drives the network tree control inside a shown form. Tests build a project folder with a network
 * file and device files and open the tree over it. They act through the tree's private mouse
 * handler and menu items, then check the tree nodes and the files written. Modal dialogs those
 * actions open are answered by Answer timers, started before the call that blocks. Reopening the
 * tree with a new NetworkEvent shows what was saved, and the report tests print into bitmaps to
 * count pages and ink.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Jalvolio.PowerMap;
using Jalvolio.PowerMap.FieldBusProcessor;
using Jalvolio.PowerMap.PMNetworkBrw;
using Jalvolio.PowerMap.ReportPrinting;
using Xunit;
using static PowerMap.Tests.DeviceFiles;

namespace PowerMapUI.Tests
{
	/// <summary>
	/// Drives the network browser as its host does (NetworkEvent.Initialize with a project folder)
	/// and through its own menu handlers. Paths use the product's '\' joins: run with MONO_IOMAP=all.
	/// </summary>
	public class NetworkTreeTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "pmui" + Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
		/// <summary>
		/// The form showing the current tree; each Open disposes the previous one, and Dispose
		/// disposes the last.
		/// </summary>
		Form host;

		public NetworkTreeTests() { Directory.CreateDirectory(dir); }

		public void Dispose()
		{
			if (host != null) host.Dispose();
			Directory.Delete(dir, true);
		}

		NetworkTreeCtrl Open(bool isOpenPCS, NetworkEvent events)
		{
			if (host != null) host.Dispose();
			NetworkTreeCtrl tree = new NetworkTreeCtrl();
			// Initialize runs before the control is shown. Showing the form and pumping messages
			// then gives the tree handles and node bounds, which Menu needs to hit a node.
			events.Initialize(dir, tree, isOpenPCS);
			host = new Form();
			host.ClientSize = new Size(300, 400);
			tree.Dock = DockStyle.Fill;
			host.Controls.Add(tree);
			host.Show();
			Application.DoEvents();
			return tree;
		}

		/// <summary>
		/// What the host frame does: a new network file, then device files put into "$line$".
		/// </summary>
		NetworkEvent MakeProject(params string[] devices)
		{
			NetworkEvent events = new NetworkEvent();
			Open(true, events);
			Assert.Equal("", new FieldBusNetwork().NewNetwork(dir + "line.pmc", "CANopen"));
			events.AddNewNetwork(dir + "line.pmc");
			// devices holds name and node ID pairs such as "ioA", "5". Each file is written into
			// "$line$" and then registered.
			for (int i = 0; i < devices.Length; i += 2)
			{
				string file = Path.Combine(dir + "$line$", devices[i] + ".eds");
				File.WriteAllText(file, Eds(devices[i], devices[i + 1]));
				events.AddDeviceNode(file);
			}
			return events;
		}

		static TreeView View(NetworkTreeCtrl tree) { return (TreeView)tree.Controls[0]; }

		static T Field<T>(object o, string name)
		{
			// Reads a private instance field by name; if no such field exists, the chained call
			// fails with a null reference.
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Right-clicks the node as a user does and clicks the named context menu item.
		/// </summary>
		static void Menu(NetworkTreeCtrl tree, TreeNode node, string item)
		{
			Rectangle b = node.Bounds;
			// The right-click goes to the private MouseDown handler at the node's left middle, so
			// that node is selected and the context menu is set up for it before the item's field
			// is clicked.
			typeof(NetworkTreeCtrl).GetMethod("treeNetwork_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(tree, new object[] { View(tree), new MouseEventArgs(MouseButtons.Right, 1, b.X + 2, b.Y + b.Height / 2, 0) });
			Field<MenuItem>(tree, item).PerformClick();
		}

		/// <summary>
		/// Answers the next modal window of type T, e.g. a message box or the add node dialog.
		/// </summary>
		static Timer Answer<T>(Func<Form, DialogResult> answer) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					// A T of Form matches any modal window. The timer stops on the first match, so
					// each Answer serves one window.
					if (f.Modal && (f is T || typeof(T) == typeof(Form)))
					{
						timer.Stop();
						f.DialogResult = answer(f);
						return;
					}
				}
			};
			timer.Start();
			return timer;
		}

		static TreeNode Device(NetworkTreeCtrl tree, string text)
		{
			// Searches only the first network's device nodes and returns null when no text
			// matches.
			foreach (TreeNode n in View(tree).Nodes[0].Nodes[0].Nodes)
				if (n.Text == text) return n;
			return null;
		}

		[Fact]
		public void TreeLoadsProjectFolderWithNetworkAndDevices()
		{
			MakeProject("ioA", "5", "ioB", "6");

			NetworkTreeCtrl tree = Open(true, new NetworkEvent());
			TreeNode root = View(tree).Nodes[0];
			Assert.Equal("PowerMap", root.Text);
			Assert.Equal("line (CANopen)", root.Nodes[0].Text);
			// Image index 1 marks a network and 2 a device; a later test shows 3 for a master.
			Assert.Equal(1, root.Nodes[0].ImageIndex);
			Assert.Equal(new[] { "ioA (5)", "ioB (6)" }, new[] { root.Nodes[0].Nodes[0].Text, root.Nodes[0].Nodes[1].Text });
			Assert.Equal(2, root.Nodes[0].Nodes[0].ImageIndex);
			// Slave names are listed with a '#' after each one.
			Assert.Equal("ioA#ioB#", tree.GetSlaveNames("line"));
		}

		[Fact]
		public void MenuAddsSetsMasterRenamesAndDeletesNodes()
		{
			MakeProject("ioA", "5", "ioB", "6");
			File.WriteAllText(dir + "ioC.eds", Eds("ioC", "7"));
			NetworkTreeCtrl tree = Open(false, new NetworkEvent());
			TreeView view = View(tree);

			// The add dialog is answered by selecting its first entry, the ioC file in the project
			// folder, which must then be copied into "$line$".
			Answer<AddNodeDialog>(f => { ((ListView)f.Controls[0]).Items[0].Selected = true; return DialogResult.OK; });
			Menu(tree, view.Nodes[0].Nodes[0], "menuAddNode");
			Assert.NotNull(Device(tree, "ioC (7)"));
			Assert.True(File.Exists(dir + "$line$/ioC.eds"));

			Menu(tree, Device(tree, "ioB (6)"), "menuSetMaster");
			Assert.Equal(3, Device(tree, "ioB (6)").ImageIndex);
			// A second master asks for confirmation. Yes moves the master to ioC, and ioB goes
			// back to the plain device image.
			Answer<Form>(f => DialogResult.Yes);
			Menu(tree, Device(tree, "ioC (7)"), "menuSetMaster");
			Assert.Equal(2, Device(tree, "ioB (6)").ImageIndex);
			Assert.Equal("ioC", tree.GetMasterDcfFileName("line"));

			TreeNode ioA = Device(tree, "ioA (5)");
			Menu(tree, ioA, "menuRenameNode");
			foreach (Control c in view.Controls)
				if (c is TextBox) c.Text = "pump";
			// EndEdit(false) commits the text typed into the tree's edit box, and the device files
			// must be renamed along with the node.
			ioA.EndEdit(false);
			Assert.NotNull(Device(tree, "pump (5)"));
			Assert.True(File.Exists(dir + "$line$/pump.dcf"));
			Assert.False(File.Exists(dir + "$line$/ioA.dcf"));

			// Reopening from disk checks that the renamed device still loads with its objects.
			tree = Open(false, new NetworkEvent());
			IFieldBusDataInfo pump = Field<FieldBusDataList>(tree, "fieldBusData")[0].GetFieldBusDataInfoAt(((PMTreeNode)Device(tree, "pump (5)")).GetIndex());
			Assert.True(((ICANopenConfiguration)pump.LoadConfiguration()).ExistIndex("1A00"));

			Answer<Form>(f => DialogResult.Yes);
			Menu(tree, Device(tree, "pump (5)"), "menuDeleteNode");
			Assert.Null(Device(tree, "pump (5)"));
			Assert.False(File.Exists(dir + "$line$/pump.dcf"));

			// A third load shows that the delete and the master choice were saved, with the
			// remaining devices in order.
			tree = Open(true, new NetworkEvent());
			Assert.Equal(new[] { "ioB (6)", "ioC (7)" }, new[] { View(tree).Nodes[0].Nodes[0].Nodes[0].Text, View(tree).Nodes[0].Nodes[0].Nodes[1].Text });
			Assert.Equal("ioC", tree.GetMasterDcfFileName("line"));
		}

		[Fact]
		public void KeyDownShowsNoMessageBox()
		{
			NetworkTreeCtrl tree = Open(true, new NetworkEvent());
			bool shown = false;
			Timer answer = Answer<Form>(f => { shown = true; return DialogResult.OK; });
			// 0x0100 is WM_KEYDOWN. A Down key passed through PreProcessMessage must not open any
			// window, which the timer would record.
			Message key = Message.Create(View(tree).Handle, 0x0100, (IntPtr)Keys.Down, IntPtr.Zero);
			tree.PreProcessMessage(ref key);
			answer.Stop();
			Assert.False(shown);
		}

		[Fact]
		public void NewFileNameAfterDigitsTakesTheNextFreeNumber()
		{
			File.WriteAllText(dir + "IO16.eds", Eds("IO16", "5"));
			File.WriteAllText(dir + "IO16_00.eds", Eds("IO16", "5"));
			NetworkTreeCtrl tree = new NetworkTreeCtrl();
			// findNameForNewFile is private. With "IO16.eds" and "IO16_00.eds" present, the
			// expected free name is "IO16_01.eds".
			MethodInfo find = typeof(NetworkTreeCtrl).GetMethod("findNameForNewFile", BindingFlags.NonPublic | BindingFlags.Instance);
			string name = null;
			// The call runs on a background thread, so a call that never returns fails the test at
			// Join's 20 s limit and cannot keep the process alive.
			System.Threading.Thread run = new System.Threading.Thread(() => name = (string)find.Invoke(tree, new object[] { dir + "IO16.eds" }));
			run.IsBackground = true;
			run.Start();
			Assert.True(run.Join(20000), "findNameForNewFile did not return");
			Assert.EndsWith("IO16_01.eds", name);
		}

		/// <summary>
		/// Mono prints only with an installed printer (even to a preview), so the test does the
		/// print loop itself and has the document draw its pages on bitmaps.
		/// </summary>
		class PagedReport : ReportDocument
		{
			public int[] Render()
			{
				// Calls the print hooks in the order a print controller does: begin, then pages
				// until HasMorePages is false (capped at 50), then end.
				OnBeginPrint(new PrintEventArgs());
				int pages = 0, ink = 0;
				bool more = true;
				while (more && pages < 50)
				{
					// 850 by 1100 pixels at 100 dpi is 8.5 by 11 inches, and the margin rectangle
					// leaves 100 pixels, one inch, on every side.
					Bitmap page = new Bitmap(850, 1100);
					page.SetResolution(100, 100);
					using (Graphics g = Graphics.FromImage(page))
					{
						g.Clear(Color.White);
						PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
						OnPrintPage(e);
						more = e.HasMorePages;
					}
					pages++;
					// Ink counts pixels darker than half brightness on every second row and
					// column, a quarter of the page, which is enough to compare how much was
					// drawn.
					for (int y = 0; y < page.Height; y += 2)
						for (int x = 0; x < page.Width; x += 2)
							if (page.GetPixel(x, y).GetBrightness() < 0.5f) ink++;
				}
				OnEndPrint(new PrintEventArgs());
				return new[] { pages, ink };
			}
		}

		static int[] Render(IFieldBus bus)
		{
			PagedReport doc = new PagedReport();
			doc.ReportMaker = new NetworkInformationReportMaker(bus);
			return doc.Render();
		}

		[Fact]
		public void NetworkReportRendersPagesWithTheNodeList()
		{
			NetworkEvent events = MakeProject("ioA", "5");
			int[] one = Render((IFieldBus)events.GetSelectedFieldBus());
			Assert.True(one[0] >= 1 && one[1] > 0);

			string file = Path.Combine(dir + "$line$", "ioB.eds");
			File.WriteAllText(file, Eds("ioB", "6"));
			events.AddDeviceNode(file);
			int[] two = Render((IFieldBus)events.GetSelectedFieldBus());
			// A second device must add ink, since its row joins the node list.
			Assert.True(two[1] > one[1]);
		}

		[Fact]
		public void ProCANopenProjectImportsIntoNewNetwork()
		{
			string pco = Path.Combine(dir, "pco");
			Directory.CreateDirectory(pco);
			File.WriteAllText(Path.Combine(pco, "drive.dcf"), Eds("drive", "3"));
			File.WriteAllText(Path.Combine(pco, "valve.dcf"), Eds("valve", "4"));
			// An INI project with two nodes: "0x0A" is hex and must import as node 10, while "11"
			// is read as decimal 11.
			File.WriteAllText(Path.Combine(pco, "pco.ini"), string.Join("\r\n", new string[] {
				"[STATISTICS]", "Groups=1", "[GROUP_1]", "Nodes=2",
				"[Node_1_1]", "NodeName=drive", "DCF=drive.dcf", "NodeId=0x0A",
				"[Node_1_2]", "NodeName=valve", "DCF=valve.dcf", "NodeId=11",
				"[NetConfig]", "NetworkName=plant", "Baudrate=250",
				"[NetComment]", "Lines=1", "Line1=packing line", "" }));
			NetworkTreeCtrl tree = Open(true, new NetworkEvent());

			Answer<Form>(f =>
			{
				// The folder dialog's form is reached through reflection. The dialog object is
				// read from the form's owner field and its path set before OK is returned.
				FieldInfo owner = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
				((FolderBrowserDialog)owner.GetValue(f)).SelectedPath = pco;
				return DialogResult.OK;
			});
			Menu(tree, View(tree).Nodes[0], "menuImportProCANopen");
			ArrayList rootMenu = new ArrayList(Field<ContextMenu>(tree, "treeContextMenu").MenuItems);
			// For the root node the context menu holds just these three items, and the add item is
			// labelled for networks.
			Assert.Equal(new object[] { Field<MenuItem>(tree, "menuAddNode"), Field<MenuItem>(tree, "menuItem5"), Field<MenuItem>(tree, "menuImport") }, rootMenu.ToArray());
			Assert.Equal("Add network...", Field<MenuItem>(tree, "menuAddNode").Text);

			FieldBusNetwork net = new FieldBusNetwork();
			net.WorkingPath = dir;
			net.SetErrorMessageList(new ErrorMessageList());
			// The import must write a network named after NetworkName, here "plant.pmc", and copy
			// the DCFs into "$plant$".
			Assert.Equal("", net.LoadNetwork(dir + "plant.pmc"));
			Assert.Equal("250", net.GetBaudrate());
			// The comment lines are joined with a newline after each line.
			Assert.Equal("packing line\n", net.GetDescription());
			Assert.Equal(2, net.GetDataInfoCount());
			Assert.Equal(10, net.GetDataInfoAtByCountIdx(0).GetDeviceNodeID());
			Assert.Equal("valve", net.GetDataInfoAtByCountIdx(1).GetConfigurationName());
			Assert.Equal(11, net.GetDataInfoAtByCountIdx(1).GetDeviceNodeID());
			Assert.True(File.Exists(dir + "$plant$/drive.dcf"));
		}
	}
}
