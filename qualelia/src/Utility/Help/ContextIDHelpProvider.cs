using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Permissions;

namespace qualelia.Utility.Help
{
	// declaring the provided property of type control so
	// the provider can be used with any control (form or user control)
	[ProvideProperty("HelpContextID", typeof(Control))]
	public class ContextIDHelpProvider: System.ComponentModel.Component,
		System.ComponentModel.IExtenderProvider
	{
		/// <summary>
		/// A mutable holder, so the table entry is changed in place by SetHelpContextID.
		/// </summary>
		private class ContextID
		{
			public int ID;

			public ContextID(int val)
			{
				ID = val;
			}
		}

		private string helpFile;
		// Control instead of respectively Form and UserControl objects.
		// This enables the provider to be used also with (part of) user
		// controls and the help will always appear
		private Hashtable properties;

		public ContextIDHelpProvider()
		{
			properties = new Hashtable();
			helpFile="";
		}
		public ContextIDHelpProvider(IContainer parent)
			:this()
		{
			// Adding itself to the container means the container disposes it with the form.
			parent.Add(this);
		}
		public ContextIDHelpProvider(string helpFile) : this()
		{
			this.helpFile = helpFile;
		}

		// IExtenderProvider implementation
		public bool CanExtend(object o)
		{
			// can extend any Control
			if (o is Control)
				return true;

			return false;
		}

		public string HelpFile
		{
			get { return helpFile; }
			set { helpFile = value; }
		}

		/// <summary>
		/// -1 means no help ID. The handler is attached only on the step from -1 to an ID and
		/// detached only on the step back to -1, so it is never attached twice. The early return
		/// makes a repeated value do neither.
		/// </summary>
		public void SetHelpContextID(Control ctrl, int value)
		{
			ContextID help = GetContextId(ctrl);
			// Only modify things on a change, and when attaching/detaching
			// to/from a window
			if(help.ID == value)
				return ;

			if (help.ID == -1)
				ctrl.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
			else if(value == -1)
				ctrl.HelpRequested -= new HelpEventHandler(this.OnHelpRequested);

			help.ID = value;
		}

		public int GetHelpContextID(Control ctrl)
		{
			ContextID data = GetContextId(ctrl);
			return data.ID;
		}

		/// <summary>
		/// The Windows Forms designer finds ShouldSerialize and Reset methods by name. The ID is
		/// written to designer code only when it is not -1.
		/// </summary>
		private bool ShouldSerializeHelpContextID(Control ctrl)
		{
			ContextID data = GetContextId(ctrl);
			return data.ID != -1;
		}

		private void ResetHelpContextID(Control ctrl)
		{
			SetHelpContextID(ctrl, -1);
		}

		/// <summary>
		/// Never returns null. An unknown control gets an entry with -1 stored for it, so even a
		/// read adds to the table.
		/// </summary>
		private ContextID GetContextId(Control ctrl)
		{
			ContextID value = properties[ctrl] as ContextID;

			// Can assume a non-null return
			// this ContextID has to in this case be initialized to something that does
			// not do anything (ID=-1 currently)
			if (value == null)
			{
				value = new ContextID(-1);
				properties[ctrl] = value;
			}
			return value;
		}

		/// <summary>
		/// Issues a help context request
		/// </summary>
		private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Control ctrl = sender as Control;
			// With no help file, or an ID of -1, the event stays unhandled, so the usual help
			// handling still runs.
			if(ctrl == null || helpFile=="") return;
			int cID = GetContextId(ctrl).ID;

			if(cID != -1)
			{
                System.Windows.Forms.Help.ShowHelp(ctrl, helpFile, HelpNavigator.TopicId, cID);
				hlpevent.Handled = true;
			}
		}
	}
}
