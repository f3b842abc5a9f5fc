/*
 * Contract for a tree of organization unit groups. Each group has a parent group id, a name, a
 * description and a custom flag. Create returns an int, Modify and Delete take the group id, and
 * the data set is written back by ref.
 */
using qualelia.qualeliaLogic.Data.Sql;

namespace qualelia.qualeliaLogic.Data.Entities
{
	/// <summary>
	/// Summary description for IOrgUnitGroup.
	/// </summary>
	public interface IOrgUnitGroup
	{
		int		CreateOrgUnitGroup(		int iParentGroupID,
														string sGroupName,
														string sDescription,
														bool Custom) ;

		bool	ModifyOrgUnitGroup(		int iGroupID,
														int iParentGroupID,
														string sGroupName,
														string sDescription,
														bool Custom);

		bool	DeleteOrgUnitGroup(		int iGroupID);

		OrgUnitGroupDs	OrgUnitGroupDs	{get;}
		bool WriteOrgUnitGroupDs(ref OrgUnitGroupDs dsOrgUnitGroup);
	}
}
