/*
 * Contract for fetching a project's evaluation order by project id as an untyped ArrayList, with
 * an event that reports changes to that order.
 */
using System.Collections;

namespace qualelia.qualeliaLogic.Data.Entities
{
	public delegate void EvaluationOrderChangedEventHandler(object sender, EvaluationOrderChangedEventArgs e);

	/// <summary>
	/// Summary description of Evaluation interface.
	/// </summary>
	public interface IEvaluation
	{
		ArrayList GetEvaluationOrder(int iProjID);

		event EvaluationOrderChangedEventHandler EvaluationOrderChanged;
	}
}
