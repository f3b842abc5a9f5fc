/*
 * Exception for malformed layout XML whose message comes from the Localizer and holds the reader's
 * current line and column, plus the expected node or attribute name. Message returns that text in
 * place of the base message.
 */
using System;
using System.Xml;
using qualelia.Utility;

namespace qualelia.Client
{
	public class InvalidLayoutException : ApplicationException
	{
		private string msg;
		/// <summary>
		/// With no reader there is no position to report, so the message is empty.
		/// </summary>
		public InvalidLayoutException() {
			msg = string.Empty;
		}

        public InvalidLayoutException(XmlTextReader xmlIn)
        {
            msg = Localizer.Format("LineCol", xmlIn.LineNumber, xmlIn.LinePosition);
        }
		public InvalidLayoutException(XmlTextReader xmlIn, string expectedNode, bool attrib) 	{
			if(attrib)
                msg = Localizer.Format("AttribExpected", xmlIn.LineNumber, xmlIn.LinePosition, expectedNode);
			else
                msg = Localizer.Format("NodeExpected", xmlIn.LineNumber, xmlIn.LinePosition, expectedNode);
		}

		public override string Message { 
			get { return msg;}
		}
	}
}
