using System;
using System.Windows.Forms;
using global::Opc.Da;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Hält die Verbindungen zu den OPC-Servern und meldet Wertänderungen der abonnierten Variablen.
	/// </summary>
	internal class OpcDataSource : IDisposable
	{
		/// <summary>Update rate of a new subscription in milliseconds.</summary>
		internal const int DEFAULT_UPDATE_RATE = 1000;

		#region Private Vars

		private ServerCollection		servers		= new ServerCollection();
		private Control					syncControl;

		#endregion

		internal event DataChangedDelegate DataChanged;

		#region Constructor / Destructor

		internal OpcDataSource()
		{
		}

		public void Dispose()
		{
			lock (this.servers)
			{
				foreach (OpcServerWrapper server in this.servers)
					server.Dispose();
				this.servers = new ServerCollection();
			}
		}
		#endregion

		#region Internal Methods

		/// <summary>
		/// Control on whose thread DataChanged is raised; null raises it on the server's thread.
		/// </summary>
		internal Control SyncControl
		{
			get { return this.syncControl; }
			set
			{
				if (this.syncControl != null)
					this.syncControl.HandleCreated -= new EventHandler(this.HandleSyncControlCreated);
				this.syncControl = value;
				if (value != null)
					value.HandleCreated += new EventHandler(this.HandleSyncControlCreated);
			}
		}

		/// <summary>
		/// Connects to the server of the path on first use and subscribes the item.
		/// </summary>
		internal OpcVariable Subscribe(string path)
		{
			string url, id;
			OpcVariable.SplitPath(path, out url, out id);

			OpcServerWrapper server;
			lock (this.servers)
			{
				server = this.servers[url];
				if (server == null)
				{
					server = new OpcServerWrapper(url);
					this.servers.Add(url, server);
				}
			}
			return server.Subscribe(id, DEFAULT_UPDATE_RATE, new DataChangedEventHandler(this.HandleServerDataChanged));
		}

		internal void Unsubscribe(OpcVariable variable)
		{
			variable.Server.Unsubscribe(variable);
		}

		internal void ChangeUpdateRate(OpcVariable variable, int updateRate)
		{
			variable.Server.ChangeUpdateRate(variable, updateRate);
		}

		internal int GetUpdateRate(OpcVariable variable)
		{
			return variable.Server.GetUpdateRate(variable);
		}

		#endregion

		#region Private Methods

		private void HandleServerDataChanged(object subscriptionHandle, object requestHandle, ItemValueResult[] values)
		{
			Control control = this.syncControl;
			// Without a window handle nothing can be marshalled; the values come again through
			// the refresh when the handle is created.
			if (control != null && !control.IsHandleCreated)
				return;
			if (control != null && control.InvokeRequired)
			{
				try
				{
					control.BeginInvoke(new DataChangedEventHandler(this.FireDataChanged), new object[]{subscriptionHandle, requestHandle, values});
				}
				catch(InvalidOperationException)
				{
					// The control's handle is gone; there is nobody to show the values.
				}
			}
			else
				this.FireDataChanged(subscriptionHandle, requestHandle, values);
		}

		private void HandleSyncControlCreated(object sender, EventArgs e)
		{
			lock (this.servers)
			{
				foreach (OpcServerWrapper server in this.servers)
					server.Refresh();
			}
		}

		private void FireDataChanged(object subscriptionHandle, object requestHandle, ItemValueResult[] values)
		{
			foreach (ItemValueResult value in values)
			{
				OpcVariable variable = (OpcVariable)value.ClientHandle;
				// A notification that was on its way while the variable was unsubscribed is dropped.
				if (this.DataChanged != null && variable.Server.IsSubscribed(variable))
					this.DataChanged(this, new DataChangedEventArgs(value, variable));
			}
		}
		#endregion
	}
}
