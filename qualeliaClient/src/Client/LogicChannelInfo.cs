/*
 * Pairs a channel id with its LogicChannel, a timed ring buffer, a Valid flag and a public
 * RefCount that starts at 1. Instances compare by id against other instances or against plain
 * strings, which is how the data store finds channels. The one-argument constructor leaves the
 * channel and buffer null.
 */
using System;
using qualelia.Client.Data;
using qualelia.Client.View;

namespace qualelia.Client
{
	#region LogicChannel class
	

	// Logic channel informations
	 internal class LogicChannelInfo : qualelia.Client.Data.IChannelInfo,IComparable
	{
		#region Member variables

		protected string id;
		protected RingBuffer data;
		protected bool valid;
		protected LogicChannel channel;
		
		public int RefCount = 1;
		#endregion

		#region Constructors/Destructor

		public LogicChannelInfo(string id)
		{
			this.id = id;
			valid = false;
		}

		/// <summary>
		/// The stored Id keeps a trailing '#', while the LogicChannel and buffer get the trimmed
		/// form. For example, "ab#" is stored as "ab#" but the channel uses "ab". The buffer type
		/// follows channel.Digital.
		/// </summary>
		public LogicChannelInfo(string id, int vartype, int nrSegments, qualelia.Client.Data.ITimeSynchronizer timeSync)
		{
            this.id = id;
            if (id.EndsWith("#"))
                id = id.Remove(id.Length - 1);

            channel = new LogicChannel(id, vartype);
            valid = true;

			if (channel.Digital == true)
                data = new DigitalTimedRingBuffer(channel.IdString , 0, nrSegments, timeSync);
			else
                data = new AnalogTimedRingBuffer(channel.IdString, 0, nrSegments, timeSync);
		}




		#endregion

		#region IComparable Members

		/// <summary>
		/// Anything that is not a LogicChannelInfo is cast to string, so other types throw
		/// InvalidCastException.
		/// </summary>
		public int CompareTo(object obj)
		{
            LogicChannelInfo channel = obj as LogicChannelInfo;
			if (channel != null) 
				return this.id.CompareTo(channel.Id);
            else
            {
                string idstring = (string)obj;
                return this.id.CompareTo(idstring);
            }
		}

		#endregion

		#region Properties
		
		public string Id
		{
			get
			{
				return id;
			}
		}

		public qualelia.Client.Data.IChannel Channel
		{
			get
			{
				return channel;
			}
		}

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

		public qualelia.Client.Data.IChannelData Data
		{
			get
			{
				return data;
			}
		}

		/// <summary>
		/// Requires a buffer, so it only works on instances built with the four-argument
		/// constructor.
		/// </summary>
		public qualelia.Client.Data.IChannelData CloneData()
		{
            return data.Clone();
		}

		#endregion

	}
    #endregion    
}
