/*
 * Server entry interfaces layered by inheritance: IPdaServer3 extends IPdaServer2, which extends
 * IPdaServer, so an implementer of IPdaServer3 must supply both Connect overloads and
 * DownloadInstaller, which hands back an IFileDownload.
 */
using System.Windows.Forms;
using qualelia.Utility.Help;
using qualelia.Server.Archiver;
using qualelia.IoConfiguration;

namespace qualelia
{
    public interface IFileDownload
    {
        byte[] GetNextPortion();
        void Cancel();
    }

	public interface IPdaServer
	{
		IPdaServerManager Connect(IKeepAlive keepAlive, ref string clientName, bool liteMode, int version);
	}

    public interface IPdaServer2 : IPdaServer
	{
        IPdaServerManager Connect(IKeepAlive keepAlive, ref string clientName, bool liteMode, int version, string userName, string password);   
    }
    public interface IPdaServer3 : IPdaServer2
    {
        IFileDownload DownloadInstaller(out string fileName, out long fileSize);
    }
}
