/*
 * Pairs a configured signal with a ring buffer that holds its incoming samples. Channel is a
 * read-only view of a CSignal's metadata. ChannelInfo ties that view to a SignalId, a validity
 * flag and a reference count, and builds the buffer whose kind depends on the signal's timebase
 * and on whether it is digital. The data store first creates an entry from an id alone, as a
 * placeholder, and later calls an Update overload once the signal is found.
 */
using System;

using qualelia;
using qualelia.IoConfiguration;
using qualelia.Client.Data;

namespace qualelia.Client.Data
{
    class Channel : IChannel
    {
        CSignal signal;

        public Channel(CSignal signal)
        {
            this.signal = signal;
        }

        public String IdString { get { return signal.Id.ToString(); } }
        
        public String Name { get { return signal.Name; } }

        public String Unit { get { return signal.Unit; } }
        
        public bool Digital { get { return signal.Digital; } }

        public int ImageIndex { get { return signal.ImageIndex; } }

        public int Timebase { get { return signal.Timebase; } }

        public String Comment1 { get { return signal.Comment1; } }
        
        public String Comment2 { get { return signal.Comment2; } }

        /// <summary>
        /// Maps the digital flag to a numeric code: 0 for analog, 1 for digital.
        /// </summary>
        public int DataType { get { return (!signal.Digital ? 0 : 1); } }
    }

    internal class ChannelInfo : IComparable, IChannelInfo
    {
        protected qualelia.SignalId sigId;
        protected String id;

        protected RingBuffer data;
        
        /// <summary>
        /// Starts at 1 for the reference that created the entry. Callers raise and lower it, and
        /// remove the entry once it reaches zero.
        /// </summary>
        public int RefCount = 1;
        protected bool valid;

        protected Channel channel;

        public ChannelInfo(SignalId id)
        {
            sigId = id;
            this.id = sigId.ToString();
            // An id-only entry has no channel and no buffer until Update runs, so Channel and Data
            // return null until then.
            valid = false;
        }
        
        public ChannelInfo(SignalId id, CSignal signal, int nrSegments, ITimeSynchronizer timeSync, bool timed)
        {
            sigId = id;
            this.id = sigId.ToString();
            channel = new Channel(signal);

            valid = true;

            data = CreateDataFromSignal(id, signal, nrSegments, timeSync, timed);
        }

        private RingBuffer CreateDataFromSignal(SignalId id, CSignal signal, int nrSegments, ITimeSynchronizer timeSync, bool timed)
        {
            RingBuffer data = null;

            Type type = null;

            // A positive timebase with untimed storage gets a compressed buffer, and a zero
            // timebase or timed storage gets a timed one. For example, Timebase 0 on an analog id
            // yields AnalogTimedRingBuffer. The digital choice comes from the sigId field, not
            // from the signal.
            if (signal.Timebase > 0 && !timed && sigId.Digital)
                type = typeof(DigitalCompressedRingBuffer);
            else if (signal.Timebase > 0 && !timed && !sigId.Digital)
                type = typeof(AnalogCompressedRingBuffer);
            else if ((timed || signal.Timebase == 0) && sigId.Digital)
                type = typeof(DigitalTimedRingBuffer);
            else
                type = typeof(AnalogTimedRingBuffer);

            // Each buffer type needs a constructor that takes, in this order, the id string, the
            // timebase, the segment count and the time synchronizer; otherwise CreateInstance
            // throws.
            object[] args = new object[4];
            args[0] = sigId.ToString();
            args[1] = signal.Timebase;
            args[2] = nrSegments;
            args[3] = timeSync;

            data = (RingBuffer)Activator.CreateInstance(type, args);
       
            return data;
        }

        public SignalId SigId
        {
            get
            {
                return sigId;
            }
        }

        public String Id
        {
            get
            {
                return id;
            }
        }

        public IChannelData Data { get { return data; } }

        public IChannel Channel { get { return channel; } }
        
        public Boolean Valid { get { return valid; } set { valid = value; } }

        /// <summary>
        /// return a clone of the iChannelData, no ringBuffer
        /// </summary>
        public IChannelData CloneData()
        {
            if (data == null)
                return null;
            
            return data.Clone();
        }

        public void Update(CSignal signal)
        {
            // Refreshes only the metadata. It drops any buffer and marks the entry invalid until
            // the four-argument overload runs.
            valid = false;
            data = null;
            if (signal == null)
            {
                channel = null;
            }
            else
            {
                channel = new Channel(signal);
            }
        }

        public void Update(CSignal signal, int nrSegments, ITimeSynchronizer timeSync, bool timed)
        {
            if (signal == null)
            {
                channel = null;
                data = null;
                valid = false;
            }
            else
            {
                channel = new Channel(signal);

                data = CreateDataFromSignal(sigId, signal, nrSegments, timeSync, timed);

                // Valid is set before any data provider has accepted the channel, and callers
                // overwrite it with the provider's answer.
                valid = true;
            }
        }

        /*
         * IComparable Members
         * 
         * */
        public int CompareTo(object obj)
        {
            ChannelInfo other;
            if ((other = obj as ChannelInfo) != null)
                return sigId.CompareTo(other.sigId);
            // Also compares directly against a bare SignalId. Any other argument type makes this
            // cast throw.
            SignalId tempId = (SignalId)obj;
            return sigId.CompareTo(tempId);
        }
    }
}
