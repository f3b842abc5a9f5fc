/*
 * Builds a form whose whole client area is a design surface holding one grid, with a button row
 * for the grid designer's verbs. The designer host creates the grid, which is what gives it a
 * designer for the verb lookup. The grid is bound to an empty three-column table and filled with
 * two rows, one of them with a child row. Pressing a button invokes its verb directly.
 */
using System;
using System.ComponentModel.Design;
using System.Data;
using System.Windows.Forms;
using JalveVex.Windows.Forms;
using JalveVex.Windows.Forms.Data;

namespace JalveVex.Example
{
	/// <summary>
	/// A FlyGrid on a form in a DesignSurface, with one button per designer verb.
	/// </summary>
	public class ExampleForm : Form
	{
		/// <summary>
		/// Created as a field initializer, so the surface exists before the constructor asks it for
		/// services.
		/// </summary>
		private DesignSurface surface = new DesignSurface(typeof(Form));

		public ExampleForm()
		{
			this.Text = "FlyGrid designer";
			this.ClientSize = new System.Drawing.Size(640, 400);
			IDesignerHost host = (IDesignerHost)this.surface.GetService(typeof(IDesignerHost));
			// Going through the host sites the grid and attaches its designer; a grid made with
			// new would have no designer for GetDesigner to return.
			FlyGrid grid = (FlyGrid)host.CreateComponent(typeof(FlyGrid));
			grid.SetBounds(8, 8, 560, 300);
			((Form)host.RootComponent).Controls.Add(grid);

			DataTable table = new DataTable("Orders");
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Count", typeof(int));
			table.Columns.Add("Due", typeof(DateTime));
			grid.Rows.DataSource = table;
			// Values follow the column order Name, Count, Due, and the second argument gives the
			// row's children.
			grid.Rows.Items.Add(new Node(new object[] { "first", 1, DateTime.Today }, new Node[] { new Node(new object[] { "part", 2, DateTime.Today }) }));
			grid.Rows.Items.Add(new StyledNode(new object[] { "second", 3, DateTime.Today }, System.Drawing.Color.Red, System.Drawing.Color.Empty));

			Control view = (Control)this.surface.View;
			view.Dock = DockStyle.Fill;
			this.Controls.Add(view);
			FlowLayoutPanel verbs = new FlowLayoutPanel();
			verbs.Dock = DockStyle.Top;
			verbs.Height = 32;
			foreach (DesignerVerb verb in host.GetDesigner(grid).Verbs)
			{
				Button button = new Button();
				button.AutoSize = true;
				button.Text = verb.Text;
				// The verb is copied into a local so that each handler keeps its own verb and not
				// a loop variable shared across iterations.
				DesignerVerb v = verb;
				button.Click += delegate { v.Invoke(); };
				verbs.Controls.Add(button);
			}
			this.Controls.Add(verbs);
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new ExampleForm());
		}
	}
}
