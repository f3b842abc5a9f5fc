using System.Collections;

using qualelia.qualeliaLogic.Entities;
using qualelia.qualeliaLogic.Data.Entities;

namespace qualelia.qualeliaLogic.Data
{
    /// <summary>
    /// interface of a connected client to the LogicServer
    /// </summary>
    public interface ISession
    {
        /// <summary>
        /// releases client from server (e.g. at program exit)
        /// </summary>
        void Close();
        
        /// <summary>
        /// gives acces to the methods of the SmartPlc
        /// </summary>
        ISmartPlc				SmartPlc                { get; }
        
        /// <summary>
        /// Each member here is fetched through the remote session, so every call may cross the
        /// remoting channel.
        /// </summary>
        IDefinition             GlobalLib               { get; }
        IWorkspace				Workspaces				{ get; }
        IStGenerator			StGenerator				{ get; }
        ILogger					GetLogger				();
        IILGenerator			ILGenerator				{ get; }
        /// <summary>
        /// Returns an int rather than a bool, so callers must check the returned number instead of
        /// assuming success.
        /// </summary>
        int						LoadWorkspace			(string sWorkspace);
        bool					CloseCurrentWorkspace	();
        IStatistics				Statistics				{ get; }
        IFeedback				Feedback				{ get; }
        IOrgUnitIECData			OrgUnitData				{ get; }
        IInOutManager			InOutManager			{ get; }
        IEvaluation				Evaluation				{ get; }
        IIncrementalDispatcher	IncDispatcher			{ get; }
        IInstancesManager		InstancesManager		{ get; }
        IGlobalLibrary          GlobalLibrary           { get; }

        string					WorkspaceName			{ get; }
        string					WorkspaceDescription	{ get; }
        int						WorkspaceId				{ get; }
        /// <summary>
        /// Depends on the workspace loaded through LoadWorkspace; the value reflects whichever
        /// workspace is current.
        /// </summary>
        IProject				ActiveProject			{ get; }
        ArrayList				ProjectList				{ get; } 
    }
}
