/*
 * Contract for requesting IL regeneration at different scopes: one instance, a batch of instance
 * ids, a definition of a given element kind, everything under a parent element, the configuration,
 * or tasks. It also includes an online state notification.
 */
using qualelia.qualeliaLogic.Data.Sql;

namespace qualelia.qualeliaLogic.Data.Entities
{
	/// <summary>
	/// Summary description for IIncrementalDispatcher.
	/// </summary>
	public interface IIncrementalDispatcher
	{				
		#region new interface
		void RegenerateIL4Instance( int		iVarDeclId );
		void RegenerateIL4Instances( int[]	arliVarDeclIds );
		void RegenerateIL4Definition( int		iOrgUnitDefId,
										Element elemDef );
		void RegenerateIL4Parent( int	iParentId,
										int	iParentElemId );

		void OnlineStateChanged( bool	bOnlineState);

		void RegenerateIL4Config();
		void Regenerate4Task();
		#endregion		
	}
}
