/*
 * Contract for reading and writing the body-implementation data set, creating a body from
 * Structured Text under a parent id and element id, and announcing changes through an event.
 */
using qualelia.qualeliaLogic.Data.Sql;

namespace qualelia.qualeliaLogic.Data.Entities
{
	public delegate void BodyImplChangedEventHandler(object sender, BodyImplChangedEventArgs e);

	public interface IBodyImpl
	{
		BodyImplDs		BodyImplDs		{get;}

		bool			WriteBodyImplDs(ref BodyImplDs dsBodyImpl);

		bool			CreateBodyImplWithST(	int		iParentId,
												int		iParentElemId,
												string	szDescription,
												string	szBodyText);

		event BodyImplChangedEventHandler BodyImplChanged;
	}
}
