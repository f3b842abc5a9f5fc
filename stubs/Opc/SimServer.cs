// Stand-in for an OPC DA server reached through COM/DCOM (OpcCom.Factory): one in-process server,
// ProgID "OpcSim.Server.1" on this machine, whose items change with time (Sim.Ramp, Sim.Sine) or
// hold what is written to them (Sim.Setpoint, Sim.Text).
using System;
using System.Collections.Generic;
using System.Globalization;
using Opc;
using Opc.Da;

namespace OpcCom
{
	public class Factory
	{
		private static readonly Dictionary<string, SimServer> servers = new Dictionary<string, SimServer>();

		/// <summary>Every connection to the same server shares its address space.</summary>
		internal SimServer CreateInstance(URL url)
		{
			string host = url.HostName.ToLowerInvariant();
			bool local = host == "localhost" || host == "127.0.0.1" || host == Environment.MachineName.ToLowerInvariant();
			// The OPC DA factory reaches a server by any ProgID on any host through DCOM; this
			// stub knows one ProgID and only the local machine, and throws ResultIDException for
			// everything else.
			if (url.Scheme != "opcda" || !local || url.Path != SimServer.ProgID)
				throw new ResultIDException(ResultID.E_FAIL, "Could not connect to server '" + url + "'.");

			lock (servers)
			{
				SimServer server;
				if (!servers.TryGetValue(url.Path, out server))
					servers[url.Path] = server = new SimServer();
				return server;
			}
		}
	}

	internal class SimServer
	{
		internal const string ProgID = "OpcSim.Server.1";

		private class SimItem
		{
			internal Type Type;
			/// <summary>Value from seconds since start; null for an item that takes writes.</summary>
			internal Func<double, object> Compute;
			internal object Value;
			internal DateTime Time;
		}

		private readonly DateTime start = DateTime.Now;
		private readonly Dictionary<string, SimItem> items = new Dictionary<string, SimItem>();

		internal SimServer()
		{
			Add("Sim.Ramp", typeof(int), t => (int)t, null);
			Add("Sim.Sine", typeof(double), t => Math.Round(Math.Sin(t * Math.PI / 5), 3), null);
			Add("Sim.Setpoint", typeof(double), null, 0.0);
			Add("Sim.Text", typeof(string), null, "");
		}

		private void Add(string name, Type type, Func<double, object> compute, object value)
		{
			items[name] = new SimItem { Type = type, Compute = compute, Value = value, Time = start };
		}

		private SimItem Find(ItemIdentifier id)
		{
			SimItem item;
			items.TryGetValue(id.ItemName ?? "", out item);
			return item;
		}

		internal ItemValueResult Read(ItemIdentifier id)
		{
			ItemValueResult r = new ItemValueResult(id);
			SimItem item = Find(id);
			if (item == null)
			{
				r.ResultID = ResultID.Da.E_UNKNOWN_ITEM_NAME;
				r.Quality = Quality.Bad;
				return r;
			}
			lock (item)
			{
				if (item.Compute != null)
				{
					item.Time = DateTime.Now;
					item.Value = item.Compute((item.Time - start).TotalSeconds);
				}
				r.Value = item.Value;
				r.Timestamp = item.Time;
			}
			r.Quality = Quality.Good;
			r.ResultID = ResultID.S_OK;
			return r;
		}

		/// <summary>Converts the value to the item's canonical type, as a DA server does.</summary>
		internal IdentifiedResult Write(ItemValue value)
		{
			SimItem item = Find(value);
			if (item == null)
				return new IdentifiedResult(value, ResultID.Da.E_UNKNOWN_ITEM_NAME);
			if (item.Compute != null)
				return new IdentifiedResult(value, ResultID.Da.E_READONLY);

			object converted;
			try
			{
				converted = Convert.ChangeType(value.Value, item.Type, CultureInfo.InvariantCulture);
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
			{
				return new IdentifiedResult(value, ResultID.Da.E_BADTYPE);
			}
			lock (item)
			{
				item.Value = converted;
				item.Time = DateTime.Now;
			}
			return new IdentifiedResult(value, ResultID.S_OK);
		}

		internal ItemPropertyCollection GetProperties(ItemIdentifier id, PropertyID[] propertyIDs, bool returnValues)
		{
			ItemPropertyCollection result = new ItemPropertyCollection();
			result.ItemName = id.ItemName;
			SimItem item = Find(id);
			if (item == null)
			{
				result.ResultID = ResultID.Da.E_UNKNOWN_ITEM_NAME;
				return result;
			}
			result.ResultID = ResultID.S_OK;
			foreach (PropertyID pid in propertyIDs)
			{
				ItemProperty p = new ItemProperty();
				p.ID = pid;
				// Only DATATYPE is known here and every other ID gives E_INVALID_PID, while an OPC
				// DA server also answers the other standard properties, such as value, quality and
				// timestamp.
				bool known = pid.Equals(Property.DATATYPE);
				p.ResultID = known ? ResultID.S_OK : ResultID.Da.E_INVALID_PID;
				if (known && returnValues)
					p.Value = item.Type;
				result.Add(p);
			}
			return result;
		}
	}
}
