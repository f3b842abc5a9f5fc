// Stand-in for the OPC .NET API, namespace Opc: server URLs, result codes and item identifiers,
// only the members OpcWatch's data source uses.
using System;

namespace Opc
{
	public class URL
	{
		public string Scheme;
		public string HostName;
		public string Path;

		/// <summary>Parses "scheme://host/path".</summary>
		public URL(string url)
		{
			int s = url.IndexOf("://");
			if (s <= 0)
				throw new ArgumentException("Not a server URL: " + url);
			Scheme = url.Substring(0, s);
			string rest = url.Substring(s + 3);
			int p = rest.IndexOf('/');
			// A port stays part of HostName here ("host:1234"), unlike the OPC .NET API's URL,
			// which keeps the port apart in its Port.
			HostName = (p < 0) ? rest : rest.Substring(0, p);
			Path = (p < 0) ? "" : rest.Substring(p + 1);
		}

		public override string ToString()
		{
			return Scheme + "://" + HostName + "/" + Path;
		}
	}

	public struct ResultID
	{
		public static readonly ResultID S_OK = new ResultID("S_OK", true);
		public static readonly ResultID E_FAIL = new ResultID("E_FAIL", false);

		public class Da
		{
			public static readonly ResultID E_UNKNOWN_ITEM_NAME = new ResultID("E_UNKNOWN_ITEM_NAME", false);
			public static readonly ResultID E_READONLY = new ResultID("E_READONLY", false);
			public static readonly ResultID E_BADTYPE = new ResultID("E_BADTYPE", false);
			public static readonly ResultID E_INVALID_PID = new ResultID("E_INVALID_PID", false);
		}

		private readonly string name;
		private readonly bool ok;

		private ResultID(string name, bool ok)
		{
			this.name = name;
			this.ok = ok;
		}

		public bool Succeeded() { return ok; }
		public bool Failed() { return !ok; }
		public override string ToString() { return name; }
	}

	public class ResultIDException : ApplicationException
	{
		public readonly ResultID Result;

		public ResultIDException(ResultID result, string message) : base(message)
		{
			Result = result;
		}
	}

	public class ItemIdentifier
	{
		public string ItemName;
		public string ItemPath;
		public object ClientHandle;
		public object ServerHandle;

		public ItemIdentifier() { }

		public ItemIdentifier(ItemIdentifier item)
		{
			ItemName = item.ItemName;
			ItemPath = item.ItemPath;
			ClientHandle = item.ClientHandle;
			ServerHandle = item.ServerHandle;
		}
	}

	public class IdentifiedResult : ItemIdentifier
	{
		public ResultID ResultID;

		public IdentifiedResult(ItemIdentifier item, ResultID resultID) : base(item)
		{
			ResultID = resultID;
		}
	}
}
