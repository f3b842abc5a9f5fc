/*
 * Wraps one OPC DA item on a server connection and exposes its value, datatype, id and full path,
 * delegating reads and writes to the owning server wrapper. Paths have the form server\id;
 * SplitPath and AssemblePath convert between that form and its two parts.
 */
using System;
using System.Text.RegularExpressions;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Represents an Opc Variable.
	/// </summary>
	public class OpcVariable 
	{
		internal const char SERVER_DELIMITER = '\\';

		private OpcServerWrapper owner;
		internal readonly global::Opc.Da.Item Item;
		private object datatype;

		internal OpcVariable(OpcServerWrapper owner, global::Opc.Da.Item item) 
		{
			this.owner = owner;
			this.Item = item;
			this.datatype = null;
		}

		/// <summary>
		/// Nothing is cached here: every get calls the owner's Read and every set calls its Write.
		/// </summary>
		public object Value
		{
			get
			{
				object val;
				this.owner.Read(this, out val);

				return val;
			}
			set
			{
				this.owner.Write(this,value);
			}
		}

		public object Datatype
		{
			get
			{
				// Null marks the datatype as not yet fetched; it is queried once and reused, but a
				// null result is queried again on the next access.
				if (datatype == null)
				{
					object dtype;
					this.owner.GetDatatype(this, out dtype);
					
					this.datatype = dtype;
					return dtype;
				}
				else
					return datatype;
			}
		}

		public string Id
		{
			get
			{
				return this.Item.ItemName;
			}
		}

		public string Path
		{
			get
			{
				return AssemblePath(owner.Url, this.Item.ItemName);
			}
		}

		internal OpcServerWrapper Server
		{
			get{return this.owner;}
		}

		/// <summary>
		/// The unanchored pattern needs only some character, a backslash and another character. The
		/// server is the text before the first backslash and the id is everything after it, so
		/// "host\a\b" gives server "host" and id "a\b".
		/// </summary>
		internal static void SplitPath(string path, out string server, out string id) 
		{
			Regex r = new Regex(@".+\\.+");
			if(!r.IsMatch(path))
				throw new OpcDataSourceException("Illegal path.");

			server = path.Split(new char[]{SERVER_DELIMITER})[0];
			id = path.Substring(server.Length +1, path.Length - server.Length-1 );

		}

		/// <summary>
		/// Inverse of SplitPath: "host" and "a.b" give "host\a.b".
		/// </summary>
		internal static string AssemblePath(string server, string id) 
		{
			return server + OpcVariable.SERVER_DELIMITER + id;
		}

	}
}
