using System.Net;
using System.Runtime.Remoting.Lifetime;

namespace qualelia.qualeliaLogic.Data
{
    /// <summary>
    /// Base interface implemented by LogicServer
    /// </summary>
    public interface ILogicServer
    {
        /// <summary>
        /// connect to a running LogicServer
        /// </summary>
        /// <param name="sWorkstationId">PC Name</param>
        /// <param name="aipaIps">local IP addresses</param>
        /// <param name="ispnSponsor">the sponsor of this session</param>
        /// <returns>ISession object to retrieve ISession. This object is used for all client/server communication</returns>
        /// <remarks>sends the sponsor to the server, the server then sends the Session to the client</remarks>
        ISession Connect(string sWorkstationId, IPAddress[] aipaIps, ISessionSponsor ispnSponsor);

        /// <summary>
        /// disconnectes the logic server from the client
        /// </summary>
        /// <param name="sWorkstationId"></param>
        /// <returns>true if disconnected correctly</returns>
        /// <remarks>all connections to online and storage server gets closed as well</remarks>
        bool Disconnect(string sWorkstationId);
        /// <summary>
        /// Returns a plain bool so a client can check that the remote server answers before it
        /// calls Connect.
        /// </summary>
        bool Test();
    }
}
