// Stand-in for the OpenPCS application's COM type library (OpenPCSLib): only the remote-control
// members LanguageSwitch calls. CloseEx asks the running "openpcs" processes to close.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace OpenPCSLib
{
	public interface IOpenPCS
	{
		object CreateOpenPCSInterface();
	}

	public interface OpenPCS : IOpenPCS
	{
	}

	public interface IOpenPCSRemoteCtl
	{
		void CloseEx( int nFlags );
	}

	public class OpenPCSClass : OpenPCS
	{
		public object CreateOpenPCSInterface() {
			return new OpenPCSRemoteCtl();
		}
	}

	internal class OpenPCSRemoteCtl : IOpenPCSRemoteCtl
	{
		[DllImport( "libc" )]
		static extern int kill( int pid, int sig );

		public void CloseEx( int nFlags ) {
			// SIGTERM (15): a request to close, which the process may handle.
			foreach ( Process p in Process.GetProcessesByName( "openpcs" ) )
				kill( p.Id, 15 );
		}
	}
}
