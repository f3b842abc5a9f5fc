using System.Collections;

namespace qualelia.qualeliaLogic.Data.Entities
{
	public delegate void FeedbacksChangedEventHandler(object sender, FeedbacksChangedEventArgs e);

	/// <summary>
	/// Description of Feedback interface.
	/// </summary>
	public interface IFeedback
	{
		/// <summary>
		/// Raised when feedback networks change; subscribers receive FeedbacksChangedEventArgs.
		/// </summary>
		event FeedbacksChangedEventHandler FeedbacksChanged;

		/// <summary>
		/// retrieves a list of feedbacks
		/// </summary>
		/// <param name="iProjID">projectIDs</param>
		/// <returns>list of Feedbacks</returns>
		ArrayList GetFeedbackNetworks(int iProjID);

		/// <summary>
		/// Tells the server whether the evaluation order tree is shown.
		/// </summary>
		void EvaluationOrderTreeVisiblityChanged(bool bEvalTreeVisibility);
	}
}
