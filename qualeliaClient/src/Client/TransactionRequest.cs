using System;
using System.Collections.Generic;

namespace qualelia.Client
{
    /// <summary>
    /// One server transaction: its id, the id of the call that opened it, a timeout and its
    /// channels. Both ids are -1 until assigned.
    /// </summary>
    [Serializable]
    class transactionRequest
    {
        /// <summary>
        /// Timeout used for this transaction
        /// </summary>
        TimeSpan timeout;
        public TimeSpan TimeOut
        {
            set { timeout = value; }
            get { return timeout; }
        }

        /// <summary>
        /// Id of this transaction on the server
        /// </summary>
        int transactionId;
        public int Id
        {
            set { transactionId = value; }
            get { return transactionId; }
        }

        /// <summary>
        /// Id of the call corresponding to this transaction
        /// </summary>
        int requestId;
        public int reqId
        {
            set { requestId = value; }
            get { return requestId; }
        }

        /// <summary>
        /// indicates the number of channels known
        /// </summary>
        public int Count
        {
            get { return channels.Count; }
        }

        /// <summary>
        /// Identifies one channel, discribed by name, datatype, and position.
        /// </summary>
        internal class channeldata
        {
            private string varname;
            private int datatype;
            private int channelNo;
            private bool valid;
            public bool Valid
            {
                get
                {
                    return valid;
                }
                set
                {
                    valid = value;
                }
            }

            /// <summary>
            /// Name, data type, position and a validity flag of one channel. All fields stay
            /// settable after construction.
            /// </summary>
            public channeldata(int channelNo, int datatype, string varname, bool valid)
            {
                this.channelNo = channelNo;
                this.datatype = datatype;
                this.varname = varname;
                this.valid = valid;
            }

            public string name
            {
                get { return varname; }
                set { varname = value; }
            }

            public int type
            {
                get { return datatype; }
                set { datatype = value; }
            }

            public int channel
            {
                get { return channelNo; }
                set { channelNo = value; }
            }
        }

        /// <summary>
        /// List of all channels, sorted by channelNO.
        /// </summary>
        public List<channeldata> channels;

        /// <summary>
        /// Ctor
        /// </summary>
        public transactionRequest()
        {
            channels = new List<channeldata>();
            transactionId = -1;
            requestId = -1;
        }

        /// <summary>
        /// Adds a channel
        /// </summary>
        /// <param name="channelNo">Position of the channel</param>
        /// <param name="datatype">Datatype of the channel</param>
        /// <param name="varname">Name of the channel</param>
        /// <returns></returns>
        public bool AddChannel(int channelNo, int datatype, string varname, bool valid)
        {
            channeldata chd = new channeldata(channelNo, datatype, varname, valid);
            // Inserts at index channelNo, which must be between 0 and Count or List.Insert throws.
            // Later entries shift up, so index equals channel number only when channels are added
            // in ascending order without gaps. Always returns true.
            channels.Insert(channelNo, chd);
            return true;
        }

        /// <summary>
        /// Returns the datatype for a certain channel
        /// </summary>
        /// <param name="channelNo">channel number</param>
        /// <returns>datatype</returns>
        public int GetChannelType(int channelNo)
        {
            // Fast path when the channel sits at its own index. Otherwise a linear search runs,
            // and -1 means the channel is not known.
            if ((channels.Count > channelNo)&&
                (channels[channelNo].channel == channelNo))
                return channels[channelNo].type;

            foreach (channeldata c in channels)
            {
                if (c.channel == channelNo)
                    return c.type;
            }

            return -1;
        }
    }
}
