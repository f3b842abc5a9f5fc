/*
 * ChannelRef holds a channel id and, once the host data provider returns channel info for that id,
 * reads the name, unit, digital flag, image index and data from that info, falling back to the id
 * or fixed defaults when there is none. The id constructor, deserialization and setting Id on a
 * registered instance add the provider reference, and Dispose releases it. SetRealTime switches
 * Data between the live channel data and a one-time clone. GetMinMax scans a time range for value
 * bounds with fallback limits, and the legend members format name, unit and current value.
 * ChannelRefConverter turns a string id into a new ChannelRef and a ChannelRef back into its id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using qualelia.Client.Data;
using qualelia.Utility;
using System.Runtime.Serialization;
using qualelia.Utility.Controls;

namespace qualelia.Client.DisplayControls
{
    [Serializable]
    [Editor(typeof(CustomChannelEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [TypeConverter(typeof(ChannelRefConverter))]
    public class ChannelRef:IDisposable,IDragDropObject
    {
        /// <summary>
        /// Only id and offset are serialized; the two NonSerialized fields are rebuilt after
        /// deserialization by RegisterData.
        /// </summary>
        string id;
        float offset;
        /// <summary>
        /// A non-null channelInfo means the instance holds a provider reference; the Id setter and
        /// Dispose release it only in that case.
        /// </summary>
        [NonSerialized]
        IChannelInfo channelInfo = null;
        /// <summary>
        /// Set only by SetRealTime(false); while it is non-null, Data returns this snapshot instead
        /// of the live data.
        /// </summary>
        [NonSerialized]
        IChannelData clonedData = null;
                
        public float Offset
        {
            get { return offset; }
            set { offset = value; } 
        }
        // invalide value for indexing 
        int colorIndex = -1;

        /// <summary>
        /// MANDATORY FOR SERIALIZATION
        /// </summary>
        public ChannelRef()
        {
          // No registration here, and setting Id later on such an instance only stores the value;
          // registration comes from OnDeserialized.
          id = String.Empty;
          // Suppressing finalization at construction means the finalizer does not run for this
          // object, so only an explicit Dispose releases the reference.
          GC.SuppressFinalize(this);
        }

        public ChannelRef(string id)
        {
            this.id = id;
            RegisterData();
            GC.SuppressFinalize(this);
        }

        public string Name
        {
            get
            {
                if (channelInfo != null && channelInfo.Channel != null && channelInfo.Channel.Name != null && channelInfo.Channel.Name.Length > 0)
                {
                    // The channel name replaces the id only when the id contains '#': id "a#b"
                    // with channel name "X" gives "X", while id "abc" stays "abc".
                    if (id.Contains("#"))
                        return channelInfo.Channel.Name;
                    else
                        return id;
                }
                else
                    return id;
            }
        }

        public string Unit
        {
            get
            {
                if (channelInfo != null && channelInfo.Channel != null)
                    return channelInfo.Channel.Unit;
                else
                    return string.Empty;
            }
        }
        
        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                // A registered instance moves its provider reference to the new id.
                if (channelInfo != null)
                {
                    // The old reference must be released while id still holds the old value.
                    // channelInfo is cleared first so that an empty provider result leaves the
                    // instance unregistered.
                    GraphManViewPlugin.Host.DataProvider.RemoveReferences(new string[] { id });
                    channelInfo = null;
                    id = value;
                    RegisterData();
                }
                else
                    id = value;
            }
        }

        public bool Digital
        {
            get
            {
                // When unregistered, the provider is asked about the id directly.
                if (channelInfo != null && channelInfo.Channel != null)
                    return channelInfo.Channel.Digital;
                else
                    return GraphManViewPlugin.Host.DataProvider.IsDigital(id); 

            }
        }

        public bool Valid
        {
            get 
            { 
                return channelInfo != null && channelInfo.Valid; 
            }
        }

        public int ImageIndex
        {
            get
            {
                // Without channel info the index is 1 for digital and 0 for analog.
                if (channelInfo != null && channelInfo.Channel != null)
                    return channelInfo.Channel.ImageIndex;
                else
                    return (Digital ? 1 : 0);
            }
        }

        protected void RegisterData()
        {
            IChannelInfo[] result = GraphManViewPlugin.Host.DataProvider.AddReferences(new String[] { id });
            // An empty result leaves channelInfo null, so Valid is false and Data is null.
            if (result.Length > 0)
            {
                channelInfo = result[0];
            }
        }

        public IChannelData Data
        {
            get
            {
                if (channelInfo == null)
                {                    
                    return null;
                }
                else if (clonedData == null)
                {
                    return channelInfo.Data;
                }
                else
                    return clonedData;
            }
        }

        public void SetRealTime(bool realTime)
        {
            // Unregistered instances ignore the call and keep any existing clone.
            if (channelInfo == null) return;
            if (realTime)
            {
                // remove clone data to spare
                clonedData = null;
            }
            else
            {
                // clone data if we don#t have a copy already
                if (clonedData == null)
                {
                    // The snapshot is taken once; repeated calls with false keep the first clone
                    // until real time is switched back on.
                    clonedData = channelInfo.CloneData();
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);          
        }

        protected virtual void Dispose(bool disposing)
        {
            // The reference is released under the current id, so it must match the id that was
            // registered.
            if (channelInfo != null)
                GraphManViewPlugin.Host.DataProvider.RemoveReferences(new string[] { id });
            channelInfo = null;
            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }

        ~ChannelRef()
        {
            // The finalizer passes false so it does not suppress finalization again.
            Dispose(false);
        }
        #endregion

        public PointF GetMinMax(TimeRange range, bool addMargin)
        {
            bool temp;
            return GetMinMax(range, addMargin, out temp);
        }

        public PointF GetMinMax(TimeRange range, bool addMargin, out bool dataAvailable)
        {
            // The sentinel X = MaxValue, Y = MinValue survives only when no non-NaN value is read,
            // and that case is detected below.
            PointF result = new PointF(Single.MaxValue,Single.MinValue);
            IChannelData data = this.Data;
            
            if (data != null)
            {
                // The range is passed by ref, so the provider may narrow it; if it comes back
                // empty, the scan is skipped.
                IChannelDataIterator iter = data.Read(ref range);
                if (!range.IsEmpty)
                {
                    result = new PointF(Single.MaxValue, Single.MinValue);
                    while (!iter.IsEob())
                    {
                        if (!Single.IsNaN(iter.CurrentValue))
                        {
                            if (iter.CurrentValue < result.X)
                                result.X = iter.CurrentValue;
                            if (iter.CurrentValue > result.Y)
                                result.Y = iter.CurrentValue;
                        }
                        iter.NextPoint();
                    }
                }
            }
            
            // Fallback order: the scaled channel's Min/Max, then -10000..10000. dataAvailable is
            // false even when scaled limits are used.
            if (result.X == Single.MaxValue)
            {
                if (channelInfo != null)
                {
                    IScaledChannel scaledChannel = channelInfo.Channel as IScaledChannel;
                    if (scaledChannel != null)
                        result = new PointF((float)scaledChannel.Min, (float)scaledChannel.Max);
                }

                if (result.X == Single.MaxValue)
                    result = new PointF(-10000, 10000);
                dataAvailable = false;
            }
            else
                dataAvailable = true;

            // add 1% margins
            if (addMargin)
            {
                // The margin is 1% of the span on each side: 0..50 becomes -0.5..50.5, and the
                // default -10000..10000 becomes -10200..10200. Equal bounds get no margin.
                double margin = (result.Y - result.X) / 100;
                result.X -= (float)margin;
                result.Y += (float)margin;
            } 
            return result;
        }

        public int ColorIndex
        {
            get { return colorIndex; }
            set { colorIndex = value; }
        }

        public string LegendString
        {
            get
            {
                // With Name "Speed" and Unit "km/h" this gives "Speed (km/h)".
                if (Unit != null && Unit.Length > 0)
                    return Name + " (" + Unit + ")";
                else
                    return Name;
            }
        }

        public override string ToString()
        {
            return LegendString;
        }

        public string GetLegendText(long timestamp)
        {
            // A negative timestamp yields the same text as LegendString.
            if (timestamp < 0)
            {
                // no timestamp
                if (Unit != null && Unit.Length > 0)
                    return Name + " (" + Unit + ")";
                else
                    return Name;
            }

            IChannelData data = this.Data;
            if (data != null)
            {
                float value = data.GetValue(timestamp);
                // A NaN value shows "?", e.g. "Temp (? C)" or "Temp (?)" without a unit.
                if (Single.IsNaN(value))
                {
                    if (Unit != null && Unit.Length > 0)
                        return Name + " (? " + Unit + ")";
                    else
                        return Name + " (?)";
                }
                else
                {
                    // The value goes through TextFormatter.AutoFormat, and the string is built
                    // with the current UI culture.
                    if (Unit != null && Unit.Length > 0)
                        return String.Format(
                            System.Globalization.CultureInfo.CurrentUICulture,
                            "{0} ({1} {2})",
                            this.Name,
                            TextFormatter.AutoFormat(value),
                            this.Unit);
                    else
                        return String.Format(
                            System.Globalization.CultureInfo.CurrentUICulture,
                            "{0} ({1})",
                            this.Name,
                            TextFormatter.AutoFormat(value));

                }

            }
            else
            {
                // Without data the same "?" placeholder is used as for a NaN value.
                if (Unit != null && Unit.Length > 0)
                    return Name + " (? " + Unit + ")";
                else
                    return Name + " (?)";
            }
            
        }
        #region IDragDropObject Members

        public void OnDrop(object dropOver, int position, System.Drawing.Point dropPoint)
        {
            
        }

        #endregion

        #region Serialization

        /// <summary>
        /// The channel info is not serialized, so the reference is re-acquired for the restored id.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            RegisterData();
        }

        #endregion

    }

    public class ChannelRefConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only string sources are accepted, and the string is read as a channel id.
            return (sourceType == typeof(String));
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) 
        {
            if (value != null && value.GetType() == typeof(String))
            {
                // Each conversion creates a new ChannelRef that registers immediately, so whoever
                // keeps it must dispose it to release the reference.
                return new ChannelRef((string)value);
            }
            return null;
        }

        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The cast assumes value is a ChannelRef. A null value yields an empty string
            // regardless of the destination type.
            if (value != null && destinationType != null && destinationType == typeof(string))
            {
                return ((ChannelRef)value).Id;
            }
            else
                if (value == null)
                    return "";
                else
                    return base.ConvertTo(context, culture, value, destinationType);            
        }        
    }    
}
