using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalvolio.PowerMap.FieldBusProcessor;

namespace Jalvolio.PowerMap.Example
{
	/// <summary>
	/// Does the host frame's part for the network browser: creates the tree control, hands it to
	/// NetworkEvent.Initialize with the project folder, and answers the events the browser raises.
	/// With -standalone the browser runs without OpenPCS and adds devices itself from the project
	/// folder.
	/// </summary>
	public class HostForm : Form
	{
		private NetworkTreeCtrl tree;
		private NetworkEvent networkEvent;
		private TextBox output;
		private string projectPath;

		public HostForm(string projectPath, bool isOpenPCS)
		{
			this.projectPath = projectPath;
			Text = "PowerMap network browser - " + projectPath;
			ClientSize = new Size(720, 460);

			output = new TextBox();
			output.Multiline = true;
			output.ReadOnly = true;
			output.ScrollBars = ScrollBars.Vertical;
			output.Dock = DockStyle.Fill;
			tree = new NetworkTreeCtrl();
			tree.Dock = DockStyle.Left;
			tree.Width = 300;
			Controls.Add(output);
			Controls.Add(tree);

			networkEvent = new NetworkEvent();
			networkEvent.openDialog_event += new openDialog_delegate(OnOpenDialog);
			networkEvent.linkToActiveResource_event += new openDialog_delegate(delegate(string file) { Log("Link to resource: " + file); });
			networkEvent.getActiveHardwareSetting_event += new askFrame_delegate(delegate { networkEvent.SetActiveFieldbusFromResource("CANopen"); });
			networkEvent.networkVarToIEC_event += new networkVarToIEC_delegate(delegate(string name, string address, string type, bool readOnly)
				{ Log("IEC variable: " + name + " AT " + address + " : " + type + (readOnly ? " (read only)" : "")); });
			networkEvent.sendNewMessageToFrame_event += new openDialog_delegate(delegate(string message) { output.AppendText(message.Replace("\n", Environment.NewLine)); });
			networkEvent.clearOutputWindow_event += new askFrame_delegate(delegate { output.Clear(); });
			networkEvent.NetworkIdHasChange_event += new askFrame_delegate(delegate { Log("Network IDs changed."); });
			networkEvent.PrintDevice_Event += new openPowerMapEditor_delegate(delegate(string file) { Log("Print device: " + file); });
			networkEvent.PrintPreviewDevice_Event += new openPowerMapEditor_delegate(delegate(string file) { Log("Print preview of device: " + file); });
			networkEvent.Initialize(projectPath, tree, isOpenPCS);
			networkEvent.ResizeCtrl(ClientSize.Height, tree.Width);
			Log("Project: " + projectPath);
		}

		private void Log(string text)
		{
			output.AppendText(text + Environment.NewLine);
		}

		/// <summary>
		/// "" asks for a new network: the host writes its file and hands it to the browser.
		/// "$name$" asks for a device file to put into that network's folder.
		/// </summary>
		private void OnOpenDialog(string networkDir)
		{
			if (networkDir.Length == 0)
			{
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.InitialDirectory = projectPath;
				dlg.Filter = "PowerMap network (*.pmc)|*.pmc";
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					string file = Path.Combine(projectPath, Path.GetFileName(dlg.FileName));
					new FieldBusNetwork().NewNetwork(file, "CANopen");
					networkEvent.AddNewNetwork(file);
				}
				return;
			}
			OpenFileDialog open = new OpenFileDialog();
			open.Filter = "Device description (*.eds;*.dcf)|*.eds;*.dcf";
			if (open.ShowDialog(this) == DialogResult.OK)
			{
				string target = Path.Combine(Path.Combine(projectPath, networkDir), Path.GetFileName(open.FileName));
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(open.FileName, target, true);
				networkEvent.AddDeviceNode(target);
			}
		}

		[STAThread]
		public static void Main(string[] args)
		{
			// The browser joins file names straight onto the folder, so it ends in a separator.
			string path = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
			if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				path += Path.DirectorySeparatorChar;
			}
			Application.Run(new HostForm(path, Array.IndexOf(args, "-standalone") < 0));
		}
	}
}
