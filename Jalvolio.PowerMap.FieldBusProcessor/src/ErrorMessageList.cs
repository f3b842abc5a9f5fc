/*
 * Collects warning and error messages in one ArrayList, raising addMessage_Event after each add
 * and keeping separate counts of warnings and errors. Only the two Add methods update the counts.
 * ResetAllMessageCounter zeroes the counts without removing any stored message.
 */
namespace Jalvolio.PowerMap.FieldBusProcessor
{
	/// <summary>
	/// Summary description for ErrorMessageList.
	/// </summary>
	public class ErrorMessageList : System.Collections.ArrayList
	{
        public event newErrorMessageInList_delegate addMessage_Event;

        public int AddWarningMessage(object message)
        {
            int result = 0;

            result = this.Add(message);

            // The event fires after the message is stored but before the counter is incremented,
            // so a handler that reads WarningMessageCount still sees the old count.
            if(addMessage_Event != null)
                addMessage_Event();

            warningMessageCount++;

            return result;
        }
        public int AddErrorMessage(object message)
        {
            int result = 0;

            result = this.Add(message);

            if(addMessage_Event != null)
                addMessage_Event();

            errorMessageCount++;

            return result;
        }
        public void ResetAllMessageCounter() 
        {
            warningMessageCount = 0;
            errorMessageCount   = 0;
        }

        private int warningMessageCount = 0;
        private int errorMessageCount   = 0;
        
		public ErrorMessageList()
		{
            
		}
        public int WarningMessageCount
        {
            get{ return warningMessageCount; }
        }
        public int ErrorMessageCount
        {
            get{ return errorMessageCount; }
        }
	}
}
