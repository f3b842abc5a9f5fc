using System;
using System.Windows.Forms;

namespace jalvolio.Opc.OpcWatch.Example
{
	/// <summary>
	/// Host form for the OPC watch control. Arguments are watch paths ("&lt;server&gt;\&lt;item id&gt;");
	/// without any it watches the items of the in-process stand-in server.
	/// </summary>
	public class ExampleForm : Form
	{
		private OpcWatchControl watch = new OpcWatchControl();

		public ExampleForm(string[] paths)
		{
			this.Text = "OPC watch";
			this.ClientSize = new System.Drawing.Size(640, 200);
			this.watch.Dock = DockStyle.Fill;
			this.Controls.Add(this.watch);
			foreach (string path in paths)
				this.watch.AddPath(path);
		}

		[STAThread]
		static void Main(string[] args)
		{
			if (args.Length == 0)
				args = new string[] {
					@"opcda://localhost/OpcSim.Server.1\Sim.Ramp", @"opcda://localhost/OpcSim.Server.1\Sim.Sine",
					@"opcda://localhost/OpcSim.Server.1\Sim.Setpoint", @"opcda://localhost/OpcSim.Server.1\Sim.Text" };
			Application.Run(new ExampleForm(args));
		}
	}
}
