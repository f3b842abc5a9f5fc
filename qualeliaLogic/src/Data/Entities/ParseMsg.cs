/*
 * Carries one parser message: kind, number, text, and source line and column.
 */
namespace qualelia.qualeliaLogic.Data.Entities
{
	/// <summary>
	/// Summary description for ParseMsg.
	/// </summary>
	
	public struct ParseMsg
	{
		private MsgType eMsgType;
		private int iMsgNumber;
		private string sMsg;
		private int iLineNumber;
		private int iColNumber;

		/// <summary>
		/// Fields are private; this constructor is the only code that sets them.
		/// </summary>
		public ParseMsg(MsgType mtMessage, int iMsgNum, string sMessage, int iLineNr, int iColNr)
		{
			eMsgType = mtMessage;
			iMsgNumber = iMsgNum;
			sMsg = sMessage;
			iLineNumber = iLineNr;
			iColNumber = iColNr;
		}
	}
}
