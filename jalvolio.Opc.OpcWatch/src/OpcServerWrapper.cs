/*
 * Connects to one OPC DA server on construction and gives every subscribed item its own
 * subscription, kept in a table keyed by its OpcVariable. Update-rate calls and Unsubscribe look
 * that subscription up and throw OpcDataSourceException when the variable is not in the table.
 * Read, Write and GetDatatype go to the server directly with the variable's Item. Each failed
 * result code from the server becomes an OpcDataSourceException with a readable text. The table is
 * locked on each access.
 */
using System;
using System.Collections;
using global::Opc.Da;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Verbindung zu einem OPC-DA-Server: Lesen, Schreiben, Datentyp und eine Subscription je Variable.
	/// </summary>
	internal class OpcServerWrapper : IDisposable
	{
		#region Private Vars

		private string					url;
		private Server					server;
		/// <summary>Subscription of each subscribed OpcVariable.</summary>
		private Hashtable				subscriptions	= new Hashtable();

		#endregion

		#region Constructor / Destructor

		internal OpcServerWrapper(string url)
		{
			this.url	= url;
			this.server	= new Server(new global::OpcCom.Factory(), new global::Opc.URL(url));
			this.server.Connect();
		}

		public void Dispose()
		{
			// Emptying the table makes IsSubscribed false for every variable, so OpcDataSource
			// drops notifications that arrive late, before the server itself is disposed.
			lock (this.subscriptions)
				this.subscriptions.Clear();
			this.server.Dispose();
		}
		#endregion

		#region Internal Methods

		internal string Url
		{
			get { return this.url; }
		}

		/// <summary>
		/// Subscribes the item in its own subscription, so each variable has its own update rate.
		/// Throws an OpcDataSourceException when the server rejects the item.
		/// </summary>
		internal OpcVariable Subscribe(string id, int updateRate, DataChangedEventHandler handler)
		{
			// A subscription of its own per item, named after the item id, active at once, with
			// the rate in milliseconds, e.g. 1000.
			SubscriptionState state	= new SubscriptionState();
			state.Name				= id;
			state.Active			= true;
			state.UpdateRate		= updateRate;
			Subscription subscription = this.server.CreateSubscription(state);

			Item item				= new Item();
			item.ItemName			= id;
			OpcVariable variable	= new OpcVariable(this, item);
			// Notifications carry the variable back as their client handle.
			item.ClientHandle		= variable;

			// Attached before AddItems, so values the server sends right after the item is added
			// already reach the handler.
			subscription.DataChanged += handler;
			ItemResult[] results	= subscription.AddItems(new Item[]{item});
			if (results[0].ResultID.Failed())
			{
				// For a rejected item the subscription is cancelled again, so nothing is left on
				// the server, and the variable never enters the table.
				this.server.CancelSubscription(subscription);
				throw CreateException(results[0].ResultID);
			}
			// Keeps the handle the server assigned, so later Read and Write calls that pass
			// variable.Item carry it.
			item.ServerHandle		= results[0].ServerHandle;

			lock (this.subscriptions)
				this.subscriptions[variable] = subscription;
			return variable;
		}

		internal void Unsubscribe(OpcVariable variable)
		{
			// Looked up first, so an unknown variable throws before anything is removed.
			Subscription subscription = this.GetSubscription(variable);
			lock (this.subscriptions)
				this.subscriptions.Remove(variable);
			this.server.CancelSubscription(subscription);
		}

		internal bool IsSubscribed(OpcVariable variable)
		{
			lock (this.subscriptions)
				return this.subscriptions.ContainsKey(variable);
		}

		/// <summary>
		/// Asks every subscription to report all its values again.
		/// </summary>
		internal void Refresh()
		{
			lock (this.subscriptions)
			{
				// The values come back through each subscription's DataChanged handler;
				// OpcDataSource calls this once its sync control gets a window handle.
				foreach (Subscription subscription in this.subscriptions.Values)
					subscription.Refresh();
			}
		}

		internal void ChangeUpdateRate(OpcVariable variable, int updateRate)
		{
			SubscriptionState state	= new SubscriptionState();
			state.UpdateRate		= updateRate;
			// The UpdateRate mask makes the server take only the rate from state and ignore its
			// other, unset fields.
			this.GetSubscription(variable).ModifyState(StateMask.UpdateRate, state);
		}

		internal int GetUpdateRate(OpcVariable variable)
		{
			return this.GetSubscription(variable).GetState().UpdateRate;
		}

		internal void Read(OpcVariable variable, out object value)
		{
			// Reads from the server itself, not from the item's subscription.
			ItemValueResult[] results = this.server.Read(new Item[]{variable.Item});
			if (results[0].ResultID.Failed())
				throw CreateException(results[0].ResultID);
			value = results[0].Value;
		}

		internal void Write(OpcVariable variable, object value)
		{
			ItemValue itemValue		= new ItemValue(variable.Item);
			itemValue.Value			= value;
			global::Opc.IdentifiedResult[] results = this.server.Write(new ItemValue[]{itemValue});
			if (results[0].ResultID.Failed())
				throw CreateException(results[0].ResultID);
		}

		internal void GetDatatype(OpcVariable variable, out object datatype)
		{
			// Asks for the DATATYPE property with its value; the result for the item and the
			// result for the property are checked separately, since either one can fail.
			ItemPropertyCollection[] properties = this.server.GetProperties(
				new global::Opc.ItemIdentifier[]{variable.Item}, new PropertyID[]{Property.DATATYPE}, true);
			if (properties[0].ResultID.Failed())
				throw CreateException(properties[0].ResultID);
			if (properties[0][0].ResultID.Failed())
				throw CreateException(properties[0][0].ResultID);
			datatype = properties[0][0].Value;
		}

		#endregion

		#region Private Methods

		private Subscription GetSubscription(OpcVariable variable)
		{
			lock (this.subscriptions)
			{
				// The Hashtable indexer returns null for a missing key instead of throwing, hence
				// the check below.
				Subscription subscription = (Subscription)this.subscriptions[variable];
				if (subscription == null)
					throw new OpcDataSourceException("The item is not subscribed.");
				return subscription;
			}
		}

		/// <summary>
		/// Error texts after the OPC DA specification 2.05a, appendix C.
		/// </summary>
		private static OpcDataSourceException CreateException(global::Opc.ResultID id)
		{
			string text;
			// Matches on the text of the result code; any code not listed gets the generic text,
			// and the code itself is appended in parentheses either way.
			switch (id.ToString())
			{
				case "E_UNKNOWN_ITEM_NAME":	text = "The item is not known in the server address space."; break;
				case "E_READONLY":			text = "The item's access rights do not allow the operation."; break;
				case "E_BADTYPE":			text = "The server cannot convert the data between the requested data type and the canonical data type."; break;
				default:					text = "The operation failed."; break;
			}
			return new OpcDataSourceException(text + " (" + id + ")");
		}
		#endregion
	}
}
