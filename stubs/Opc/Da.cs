// Stand-in for the OPC .NET API, namespace Opc.Da: items, values, quality, the DATATYPE property,
// the server proxy (read, write, properties, subscriptions) and subscriptions that sample their
// items at the update rate and report changed values. The server behind it is the in-process
// one from OpcCom.Factory (SimServer.cs).
using System;
using System.Collections.Generic;
using System.Threading;
using OpcCom;

namespace Opc.Da
{
	public class Item : ItemIdentifier
	{
		public Item() { }
		public Item(ItemIdentifier item) : base(item) { }
	}

	public class ItemResult : Item
	{
		public ResultID ResultID;
		public ItemResult(ItemIdentifier item, ResultID resultID) : base(item) { ResultID = resultID; }
	}

	public class ItemValue : ItemIdentifier
	{
		public object Value;
		public Quality Quality;
		public DateTime Timestamp;

		public ItemValue() { }
		public ItemValue(ItemIdentifier item) : base(item) { }
	}

	public class ItemValueResult : ItemValue
	{
		public ResultID ResultID;
		public ItemValueResult(ItemIdentifier item) : base(item) { }
	}

	/// <summary>
	/// Only the three main quality levels exist in this stub; the OPC .NET API's QualityBits also
	/// holds the sub-statuses, such as goodLocalOverride or badNotConnected.
	/// </summary>
	public enum QualityBits
	{
		bad = 0x00,
		uncertain = 0x40,
		good = 0xC0
	}

	public struct Quality
	{
		public static readonly Quality Good = new Quality(QualityBits.good);
		public static readonly Quality Bad = new Quality(QualityBits.bad);

		public QualityBits QualityBits;

		public Quality(QualityBits bits) { QualityBits = bits; }

		public override string ToString() { return QualityBits.ToString(); }
	}

	public struct PropertyID
	{
		public readonly string Name;
		public readonly int Code;

		public PropertyID(string name, int code) { Name = name; Code = code; }
	}

	public static class Property
	{
		/// <summary>Canonical data type of an item; its value is a System.Type.</summary>
		public static readonly PropertyID DATATYPE = new PropertyID("dataType", 1);
	}

	public class ItemProperty
	{
		public PropertyID ID;
		public object Value;
		public ResultID ResultID;
	}

	public class ItemPropertyCollection : List<ItemProperty>
	{
		public string ItemName;
		public ResultID ResultID;
	}

	public class SubscriptionState
	{
		public string Name;
		public object ClientHandle;
		public bool Active = true;
		/// <summary>Milliseconds between samples; 0 asks for the fastest rate.</summary>
		public int UpdateRate;

		public SubscriptionState Clone() { return (SubscriptionState)MemberwiseClone(); }
	}

	public static class StateMask
	{
		public const int Name = 0x01;
		public const int ClientHandle = 0x02;
		public const int Active = 0x08;
		public const int UpdateRate = 0x10;
	}

	public delegate void DataChangedEventHandler(object subscriptionHandle, object requestHandle, ItemValueResult[] values);

	public class Server : IDisposable
	{
		private readonly Factory factory;
		private readonly URL url;
		private SimServer device;
		private readonly List<Subscription> subscriptions = new List<Subscription>();

		public Server(Factory factory, URL url)
		{
			this.factory = factory;
			this.url = url;
		}

		public URL Url { get { return url; } }

		public bool IsConnected { get { return device != null; } }

		public void Connect()
		{
			device = factory.CreateInstance(url);
		}

		public void Disconnect()
		{
			lock (subscriptions)
			{
				foreach (Subscription s in subscriptions)
					s.Dispose();
				subscriptions.Clear();
			}
			device = null;
		}

		public void Dispose() { Disconnect(); }

		public ItemValueResult[] Read(Item[] items)
		{
			SimServer d = Device;
			return Array.ConvertAll(items, i => d.Read(i));
		}

		public IdentifiedResult[] Write(ItemValue[] items)
		{
			SimServer d = Device;
			return Array.ConvertAll(items, v => d.Write(v));
		}

		public ItemPropertyCollection[] GetProperties(ItemIdentifier[] itemIDs, PropertyID[] propertyIDs, bool returnValues)
		{
			SimServer d = Device;
			return Array.ConvertAll(itemIDs, id => d.GetProperties(id, propertyIDs, returnValues));
		}

		public Subscription CreateSubscription(SubscriptionState state)
		{
			Subscription s = new Subscription(Device, state.Clone());
			lock (subscriptions)
				subscriptions.Add(s);
			return s;
		}

		public void CancelSubscription(Subscription subscription)
		{
			lock (subscriptions)
				subscriptions.Remove(subscription);
			subscription.Dispose();
		}

		private SimServer Device
		{
			get
			{
				SimServer d = device;
				if (d == null)
					throw new ResultIDException(ResultID.E_FAIL, "The server is not connected.");
				return d;
			}
		}
	}

	public class Subscription : IDisposable
	{
		private const int FASTEST_RATE = 10;

		private readonly SimServer device;
		private readonly SubscriptionState state;
		private readonly List<Item> items = new List<Item>();
		/// <summary>Last value sent per item; only changes are reported.</summary>
		private readonly Dictionary<Item, object> sent = new Dictionary<Item, object>();
		private readonly Timer timer;

		public event DataChangedEventHandler DataChanged;

		internal Subscription(SimServer device, SubscriptionState state)
		{
			this.device = device;
			this.state = state;
			this.timer = new Timer(Sample, null, Timeout.Infinite, Timeout.Infinite);
		}

		public ItemResult[] AddItems(Item[] add)
		{
			ItemResult[] results = new ItemResult[add.Length];
			lock (items)
			{
				for (int i = 0; i < add.Length; i++)
				{
					ResultID id = device.Read(add[i]).ResultID;
					Item item = new Item(add[i]);
					if (id.Succeeded())
					{
						item.ServerHandle = item;
						items.Add(item);
					}
					results[i] = new ItemResult(item, id);
				}
			}
			// An active subscription reports the first values at once.
			Restart(0);
			return results;
		}

		public SubscriptionState GetState()
		{
			lock (items)
				return state.Clone();
		}

		public SubscriptionState ModifyState(int masks, SubscriptionState newState)
		{
			lock (items)
			{
				if ((masks & StateMask.Name) != 0) state.Name = newState.Name;
				if ((masks & StateMask.ClientHandle) != 0) state.ClientHandle = newState.ClientHandle;
				if ((masks & StateMask.Active) != 0) state.Active = newState.Active;
				if ((masks & StateMask.UpdateRate) != 0) state.UpdateRate = newState.UpdateRate;
			}
			// The stub samples no faster than every 10 ms, yet it hands back the UpdateRate that
			// was asked for, 0 included, while an OPC DA server answers with the rate it revised.
			Restart(Period);
			return GetState();
		}

		/// <summary>Reports the current values of all items again.</summary>
		public void Refresh()
		{
			lock (items)
				sent.Clear();
			Restart(0);
		}

		public void Dispose()
		{
			lock (items)
			{
				items.Clear();
				timer.Dispose();
			}
		}

		private int Period
		{
			get { return Math.Max(state.UpdateRate, FASTEST_RATE); }
		}

		private void Restart(int dueTime)
		{
			lock (items)
			{
				if (items.Count > 0)
					timer.Change(state.Active ? dueTime : Timeout.Infinite, Period);
			}
		}

		private void Sample(object unused)
		{
			List<ItemValueResult> changed = new List<ItemValueResult>();
			object handle;
			lock (items)
			{
				handle = state.ClientHandle;
				foreach (Item item in items)
				{
					ItemValueResult r = device.Read(item);
					object last;
					if (!sent.TryGetValue(item, out last) || !Equals(last, r.Value))
					{
						sent[item] = r.Value;
						changed.Add(r);
					}
				}
			}
			DataChangedEventHandler handler = DataChanged;
			if (changed.Count > 0 && handler != null)
				handler(handle, null, changed.ToArray());
		}
	}
}
