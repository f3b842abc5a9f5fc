using System.Collections.Generic;
using System.Collections;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Zieht den Wrapper um das Hashtable, in dem die Server abgelegt sind, in eine Klasse zusammen.
	/// </summary>
	internal class ServerCollection : IEnumerable
	{
		internal OpcServerWrapper this[string url]
		{
			// Returns null when no server is stored under the URL, since Hashtable yields null for
			// a missing key.
			get { return (OpcServerWrapper)servers[url]; }
		}

		public IEnumerator GetEnumerator()
		{
		  return servers.Values.GetEnumerator();
		}

		internal void Add(string url, OpcServerWrapper server)
		{
		  // Throws ArgumentException if the URL is already present, so callers check ContainsKey
		  // first.
		  servers.Add(url, server);
		}

		internal void Remove(string url)
		{
		  servers.Remove(url);
		}

		internal bool ContainsKey(string url)
		{
			return servers.ContainsKey(url);
		}

		private Hashtable servers = new Hashtable();
	}
}
