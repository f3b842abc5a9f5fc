using System;

namespace qualelia.qualeliaLogic
{
	/// <summary>
	/// This object is sent over remoting to populate the input and output containers in the gui's analog model tab.
	/// </summary>
	[Serializable]
    public class IOEntry
    {
        /// <summary>
        /// Marked Serializable so the entry can be copied across remoting; every field type here
        /// must stay serializable too.
        /// </summary>
        private string szName;
        /// <summary>
        /// Container item main text.
        /// </summary>
        public string Name
        {
            get { return szName; }
            set { szName = value; }
        }

        /// <summary>
        /// Stored as plain text for display, not as a parsed data type.
        /// </summary>
        private string szDataType;
        /// <summary>
        /// Container item sub text.
        /// </summary>
        public string DataType
        {
            get { return szDataType; }
            set { szDataType = value; }
        }

        private IOEntryType ioEntType;
        /// <summary>
        /// Container item type.
        /// </summary>
        public IOEntryType EntryType
        {
            get { return ioEntType; }
            set { ioEntType = value; }
        }

    }
}
