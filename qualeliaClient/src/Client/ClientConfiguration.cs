using System;
using System.IO;
using System.Xml.Serialization;
using qualelia.Client.Data;
using qualelia.Utility.Collections;
using qualelia.Logging;

namespace qualelia.Client
{
	/// <summary>
	/// The client's settings: the servers to connect to (kept as ServerInfo entries, of which the
	/// dialogs edit the first) and the general options. Stored as XML.
	/// </summary>
	[Serializable]
	[XmlRoot("ClientConfiguration")]
	public class ClientConfiguration
	{
		[XmlArray("Servers")]
		[XmlArrayItem("Server")]
		public ServerInfo[] serverInfos = new ServerInfo[] { new ServerInfo() };

		private ServerCollection servers;

		public bool AutoReconnect = true;
		public bool SuppressScreenSaver = false;
		public bool MinimizeToTray = false;

		/// <summary>
		/// The server objects for serverInfos, created on first use from each entry's SrvType
		/// with the (address, port, user, password) constructor all server classes share.
		/// </summary>
		[XmlIgnore]
		public ServerCollection Servers
		{
			get
			{
				if (servers == null)
					BuildServers();
				return servers;
			}
		}

		/// <summary>
		/// Recreates the server objects after serverInfos changed.
		/// </summary>
		public void BuildServers()
		{
			servers = new ServerCollection();
			foreach (ServerInfo info in serverInfos)
			{
				Type type = Type.GetType(info.SrvType);
				if (type == null)
				{
					qualeliaLogger.LogFormat(Level.Exception, "Unknown server type {0}", info.SrvType);
					continue;
				}
				servers.Add((IServer)Activator.CreateInstance(type, info.Address, info.PortNr, info.UserName, info.Password));
			}
		}

		public void Save(string fileName)
		{
			string dir = Path.GetDirectoryName(fileName);
			if (dir.Length > 0 && !Directory.Exists(dir))
				Directory.CreateDirectory(dir);
			XmlSerializer serializer = new XmlSerializer(typeof(ClientConfiguration));
			using (StreamWriter writer = new StreamWriter(fileName))
				serializer.Serialize(writer, this);
		}

		/// <summary>
		/// A missing or unreadable file gives the default configuration (one PDA server on this
		/// machine at the default port).
		/// </summary>
		public static ClientConfiguration Load(string fileName)
		{
			if (File.Exists(fileName))
			{
				try
				{
					XmlSerializer serializer = new XmlSerializer(typeof(ClientConfiguration));
					using (StreamReader reader = new StreamReader(fileName))
					{
						ClientConfiguration config = (ClientConfiguration)serializer.Deserialize(reader);
						if (config.serverInfos == null || config.serverInfos.Length == 0)
							config.serverInfos = new ServerInfo[] { new ServerInfo() };
						return config;
					}
				}
				catch (Exception ex)
				{
					qualeliaLogger.Log(Level.Exception, ex);
				}
			}
			return new ClientConfiguration();
		}
	}
}
