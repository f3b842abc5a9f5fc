using System.Collections;
using System.Windows.Forms;

namespace qualelia.qualeliaLogic.Data.Entities
{
	//<doc>
	/// <summary>Client-interface to offer methods to GUI</summary>
	/// <remarks>These methods offer online functions e.g. start, stop, download, breakpoints, etc.</remarks>
	//</doc>
	public interface IOnlineServer
	{
		/// <summary>
		/// Write-only; it must be set before the download that uses it.
		/// </summary>
		ArrayList StartArguments{set;} // argument to be passed to main for downloading workspace - project

		/// <summary>
		/// Fetches the objects of the online COM server.
		/// </summary>
		bool GetObjectsFromOnlineCOMServer();

		//<doc lang="en">
		/// <summary>Retrieves the current value of the variable on target</summary>
		/// <param name="sFullyQualifiedVarNames">full variables names (with semicolon as divider) from (eg Programs[Prg_1].xyz)</param>
		/// <returns>Value if valid (curr value or blank, eg abc) or an error message</returns>
		//<doc>
		string GetEvalValues(string sFullyQualifiedVarNames);

		//<doc>
		/// <summary>Retrieves the current value of the variable on target</summary>
		/// <param name="sFullyQualifiedVarName">Tree ist</param>
		/// <returns>Value if valid (curr value or blank, eg abc) or an error message</returns>
		//<doc lang="en">
		string GetEvalValue(string sFullyQualifiedVarName);
		//</doc>

		//<doc lang="en">
		/// <summary>Starts a PLC connection</summary>
		/// <param name="sConName">Name of the configuration to start</param>
		/// <returns>Success (true) / Failure (false)</returns>
		//</doc>
		bool WarmStartPLC(string sConName);

		//<doc lang="en">
		/// <summary>Starts a PLC connection</summary>
		/// <param name="sConName">Name of the configuration to start</param>
		/// <returns>Success (true) / Failure (false)</returns>
		//</doc>
		bool ColdStartPLC(string sConName);

		//< doc >
		/// <summary>Download the current resource without stopping rt/background tasks</summary>
		//</doc>
		bool DownloadResourceWithoutStop();

        /// <summary>
        /// bEnableForce false releases a force; SetVariable writes the value only once.
        /// </summary>
        void ForceVariable(string szNodePath, string szValue, bool bEnableForce);
		void SetVariable(string strNodePath_p, string strValue_p);

		/// <summary>
		/// Stops the PLC.
		/// </summary>
		bool StopPLC();

		//<doc lang="en">
		/// <summary>Adds a breakpoint on target</summary>
		/// <returns>breakpoint ID or Error Code (-11)</returns>
		//</doc>
		int AddBreakpoint(string szInstanceFullyQualifiedName, int iILBPLineNumber);

		//<doc lang="en">
		/// <summary>Removes breakpoint specified by ID</summary>
		//</doc>
		bool RemoveBreakpoint(int iBreakpointID);
		
		//<doc lang="en">
		/// <summary>Continues on target if stay on breakpoint</summary>
		//</doc>
		void ContinueFromBreakpoint();

		/// <summary>
		/// Takes two ints but returns a long.
		/// </summary>
		long CustomCommand( int		lParam_p,
										int		lCmdID_p);
		
		/// <summary>
		/// Returns an int.
		/// </summary>
		int UploadResource();
		
		/// <summary>
		/// Reports the id of the breakpoint that was reached.
		/// </summary>
		event OnBreakpointReachedEventHandler OnBreakpointReached;
	}
}
