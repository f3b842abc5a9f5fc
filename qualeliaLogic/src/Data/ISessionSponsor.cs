using System;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Messaging;

namespace qualelia.qualeliaLogic.Data
{
    /// <summary>
    /// The SessionSponsor is used to keep the connection of a client alive
    /// </summary>
	public interface ISessionSponsor : ISponsor
    {
		/// <summary>
		/// Only objects derived from MarshalByRefObject can be registered, since only those have
		/// remoting leases to renew.
		/// </summary>
		bool Register(MarshalByRefObject mbrObj);
		void Unregister(MarshalByRefObject mbrObj);
		/// <summary>
		/// Closing the sponsor ends lease renewal for the objects it still holds.
		/// </summary>
		void Close();
	}
}
