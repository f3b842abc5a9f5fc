/*
 * Hosts a gauge-style WinForms control with a legend docked at the top and a statistics panel
 * docked at the bottom, and keeps per-channel ChannelData in a dictionary keyed by channel number,
 * seeded with channel 1. Channel signal setters, limit getters and level getters share one lock
 * object. ApplyConfig applies layout and colours, writes unit and name text into reflected element
 * properties, then calls ApplyLimits, which pushes minimum and maximum values into those elements.
 * AdvanceTime is the periodic path: it reapplies limits, refreshes legend and statistics at most
 * every 250 ms, and writes each channel's latest sample into its value property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Base class for all analog display controls. Keeps track of all channels and values and configurations
    /// </summary>
    [Serializable()]
    [DisplayName("DisplayControl")]
    public class BaseControl : UserControl, IDisplayControl, ICustomTypeDescriptor
    {
        #region Variables
        private IContainer components;
        /// <summary>
        /// Created in InitializeComponent and docked at the top; while visible, OnSizeChanged
        /// counts its height as reserved space.
        /// </summary>
        [NonSerialized] private DisplayControlLegend legend;
        /// <summary>
        /// Created in InitializeComponent and docked at the bottom; while visible, its height is
        /// reserved space in OnSizeChanged just like the legend's.
        /// </summary>
        [NonSerialized] private DisplayStatsControl statistics;

        // minimum size of the control
        private int minHeight;
        /// <summary>
        /// Minimum width enforced by OnSizeChanged; unlike MinHeight, no panel height is added to
        /// it.
        /// </summary>
        private int minWidth;
        /// <summary>
        /// When true, OnSizeChanged sets the height to exactly MinHeight plus the heights of the
        /// visible panels, instead of treating that sum as a lower bound.
        /// </summary>
        private bool fixedHeight;
        /// <summary>
        /// When true, the width is pinned to MinWidth on every size change.
        /// </summary>
        private bool fixedWidth;

        // the parent object
        [NonSerialized]private DisplayControlManager mgr;

        // configuration of the control
        [NonSerialized]private PreferencesDisplayControl config;
        /// <summary>
        /// Per-channel state keyed by channel number and serialized with the control; its key set
        /// decides which channel numbers every getter, setter and loop here accepts.
        /// </summary>
        private System.Collections.Generic.Dictionary<uint, ChannelData> channels = new System.Collections.Generic.Dictionary<uint, ChannelData>();
        /// <summary>
        /// Guards swaps of ChannelRef slots and the limit and level reads. Monitor is reentrant, so
        /// GetWarningLevel and GetDangerLevel can call GetMaximum while they already hold it.
        /// </summary>
        [NonSerialized]private object lockObject = new object();

        /// <summary>
        /// Starts at DateTime.MinValue, so the first AdvanceTime call always passes the 250 ms
        /// threshold and refreshes legend and statistics.
        /// </summary>
        [NonSerialized]private DateTime lastLegendTime = new DateTime();
        #endregion Variables

        #region Constructor and destructor
        /// <summary>
        /// ApplyConfig and ApplyLimits are virtual, so any subclass overrides run from here before
        /// the subclass constructor body has executed.
        /// </summary>
        public BaseControl()
            : base()
        {
            // Must run first: the lines below dereference legend and statistics, which stay null
            // until this call creates them.
            InitializeComponent();
            
            // initialize channel data
            ChannelData chan = new ChannelData(1, this);
            // The dictionary comes from its field initializer and is still empty here, so the Add
            // branch is taken; the check only guards against channel 1 already being present.
            if (channels.ContainsKey(1))
                channels[1] = chan;
            else
                channels.Add(1, chan);

            // The back-reference is assigned before UpdateLegend, so the first legend refresh
            // already has this control set.
            legend.ctrl = this;
            legend.UpdateLegend(DateTime.Now);

            statistics.ctrl = this;


            // parent is still null at this point, so ApplyConfig skips the legend font and
            // background step; it stores the clone as config, sets panel visibility and runs
            // ApplyLimits itself.
            ApplyConfig(Preferences.DisplayControl.Clone());

            ApplyLimits();
        }

        /// <summary>
        /// Dispose(true) releases the designer components and each ChannelRef held by every
        /// channel, in the order value, maximum, minimum, warning, danger; Dispose(false) goes
        /// straight to the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                // dispose of channel data
                uint[] indices = this.GetValidChannelIndexes();
                // Iterates a snapshot of the keys, so the dictionary itself is not enumerated
                // while the setters below run.
                foreach (uint i in indices)
                {
                    // Each non-null slot is disposed and then cleared through its setter. Every
                    // setter call also takes the lock, reruns ApplyConfig (for the value slot only
                    // when a configuration exists) and forces a garbage collection.
                    if (GetValueChannel(i) != null)
                    {
                        GetValueChannel(i).Dispose();
                        SetValueChannel(i, null);
                    }
                    if (GetMaximumChannel(i) != null)
                    {
                        GetMaximumChannel(i).Dispose();
                        SetMaximumChannel(i, null);
                    }
                    if (GetMinimumChannel(i) != null)
                    {
                        GetMinimumChannel(i).Dispose();
                        SetMinimumChannel(i, null);
                    }
                    if (GetWarningLevelChannel(i) != null)
                    {
                        GetWarningLevelChannel(i).Dispose();
                        SetWarningLevelChannel(i, null);
                    }
                    if (GetDangerLevelChannel(i) != null)
                    {
                        GetDangerLevelChannel(i).Dispose();
                        SetDangerLevelChannel(i, null);
                    }
                }
            }


            // Only ObjectDisposedException from the base disposal is swallowed; other exceptions
            // still propagate.
            try
            {
                base.Dispose(disposing);
            }
            catch (ObjectDisposedException) { } // in order to avoid exception when closing report via taskbar
        }
        #endregion Constructor and destructor

        #region ComponentDesigner generated code
        /// <summary>
        /// Designer-style setup of the two docked panels. The host is 229 pixels high, so the top
        /// panel (71) and the bottom panel (78) leave 80 pixels between them.
        /// </summary>
        private void InitializeComponent()
        {
            legend = new DisplayControlLegend();
            statistics = new DisplayStatsControl();
            SuspendLayout();
            // 
            // displayControlLegendSimple1
            // 
            legend.AllowDrop = true;
            legend.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            legend.BackColor = SystemColors.ControlLightLight;
            legend.BorderStyle = BorderStyle.FixedSingle;
            legend.Dock = DockStyle.Top;
            legend.Location = new Point(0, 0);
            legend.Name = "displayControlLegendSimple1";
            legend.Size = new Size(359, 71);
            legend.TabIndex = 2;
            // 
            // displayStatsControl1
            // 
            statistics.BackColor = Color.White;
            statistics.BorderStyle = BorderStyle.FixedSingle;
            statistics.Dock = DockStyle.Bottom;
            statistics.Location = new Point(0, 151);
            statistics.Name = "displayStatsControl1";
            statistics.Size = new Size(359, 78);
            statistics.TabIndex = 3;
            // 
            // BaseControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(legend);
            Controls.Add(statistics);
            Name = "BaseControl";
            Size = new Size(359, 229);
            ResumeLayout(false);
        }

        /// <summary>
        /// The setter only swaps the field: the panel already in Controls stays attached, while
        /// later MouseClick subscriptions, ApplyConfig and AdvanceTime use the new object.
        /// </summary>
        public DisplayControlLegend Legend
        {
            get
            {
                return legend;
            }
            set
            {
                legend = value;
            }
        }

        /// <summary>
        /// Works like Legend: the setter swaps only the reference this class uses, not the panel in
        /// Controls.
        /// </summary>
        public DisplayStatsControl Statistics
        {
            get
            {
                return statistics;
            }
            set
            {
                statistics = value;
            }
        }
        #endregion ComponentDesigner generated code
        
        #region Render and init
        /// <summary>
        /// Set by subclasses. OnSizeChanged adds the heights of the visible legend and statistics
        /// panels to this value before enforcing it.
        /// </summary>
        protected int MinHeight
        {
            get
            {
                return minHeight;
            }
            set
            {
                minHeight = value;
            }
        }

        protected int MinWidth
        {
            get
            {
                return minWidth;
            }
            set
            {
                minWidth = value;
            }
        }

        protected bool FixedHeight
        {
            get
            {
                return fixedHeight;
            }
            set
            {
                fixedHeight = value;
            }
        }

        protected bool FixedWidth
        {
            get
            {
                return fixedWidth;
            }
            set
            {
                fixedWidth = value;
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers that add or remove keys change which
        /// channels every loop here visits.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, ChannelData> Channels
        {
            get { return channels; }
        }

        /// <summary>Sets the channel data</summary>
        public void SetChannelData(uint no, ChannelData channelData)
        {
            // Only replaces an existing channel number; unknown numbers are ignored, so this
            // cannot create channels. channelData must be non-null, because its Ctrl is set to
            // this control before it is stored.
            if (channels.ContainsKey(no))
            {
                channelData.Ctrl = this;
                channels[no] = channelData;
            }
        }

        /// <summary>Gets the channel data</summary>
        public ChannelData GetChannelData(uint no)
        {
            // Returns null for a channel number that is not in the dictionary.
            if (channels.ContainsKey(no))
                return channels[no];
            return null;
        }

        ///<summary>needed so that the ChannelData-objects that were serialized have references again to the
        ///DisplayControls they belong to (especially important for Reports running on Service</summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void SetControlForChannels(System.Runtime.Serialization.StreamingContext context)
        {
            foreach (ChannelData cd in channels.Values)
                cd.Ctrl = this;
        }

        /// <summary>Raises the <see cref="E:SizeChanged"/> event.</summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Worked case with both panels visible at their designer heights: reserved is 71 + 78
            // = 149. With MinHeight 80, a fixed-height control becomes 229 and a free one is
            // raised to at least 229.
            int reservedHeight = 0;
            if (legend.Visible)
                reservedHeight += legend.Height;
            if (statistics.Visible)
                reservedHeight += statistics.Height;

            // Setting Height here raises SizeChanged again. The second pass finds the height
            // already at the target and leaves it unchanged, which ends the recursion.
            Height = FixedHeight ? MinHeight + reservedHeight : Math.Max(Height, MinHeight + reservedHeight);
            // No panel space is reserved for width: FixedWidth pins it to MinWidth, otherwise
            // MinWidth is only a floor.
            Width = FixedWidth ? MinWidth : Math.Max(Width, MinWidth);

            base.OnSizeChanged(e);
        }

        /// <summary>Raised when one of the embedded controls has been clicked</summary>
        public virtual event MouseEventHandler MouseClick
        {
            // Hides the base event so a single subscription also reaches the legend and statistics
            // panels; clicks on either child arrive with that child as sender.
            add
            {
                base.MouseClick += value;
                legend.MouseClick += value;
                statistics.MouseClick += value;
            }
            // Removal mirrors add on the same three sources. It uses the current panel fields, so
            // after a Legend or Statistics swap, handlers added to the old panel stay on it.
            remove
            {
                base.MouseClick -= value;
                legend.MouseClick -= value;
                statistics.MouseClick -= value;
            }
        }

        /// <summary>Raised when one of the embedded controls has been clicked</summary>
        public virtual event MouseEventHandler MouseDoubleClick
        {
            // Same fan-out to the control and both panels as MouseClick, for double clicks.
            add
            {
                base.MouseDoubleClick += value;
                legend.MouseDoubleClick += value;
                statistics.MouseDoubleClick += value;
            }
            remove
            {
                base.MouseDoubleClick -= value;
                legend.MouseDoubleClick -= value;
                statistics.MouseDoubleClick -= value;
            }
        }

        #region ApplyLimits()
        /// <summary>
        /// Returns the object containing the specified field
        /// </summary>
        public virtual void GetFieldObject(string field, out object elem, out object property, out object fixedValue)
        {
            // Base implementation reports nothing: all three outputs are null.
            elem = null;
            property = null;
            fixedValue = null;
        }

        /// <summary>
        /// Returns true if this control supports multiple selectable Signal indexes
        /// </summary>
        protected virtual bool IsFieldObjectPathIsIndexed(uint chanNo, string field)
        {
            return false;
        }

        /// <summary>
        /// The Signal index for this control and channel ( may return -1 )
        /// </summary>
        protected virtual int GetFieldObjectPathIndex(uint chanNo, string field)
        {
            return -1;
        }

        /// <summary>
        /// Needed for determination of object names ( because of renaming)
        /// </summary>
        protected virtual string GetFieldObjectPath(uint chanNo, string field)
        {
            return null;
        }

        /// <summary>Retrieves a single value from the specified channel data</summary>
        protected float GetValue(DateTime timeRef, uint channelNo)
        {
            // Non-relative form, so the result is clamped to the channel's current minimum and
            // maximum.
            return this.GetValue(timeRef, false, channelNo);
        }

        /// <summary>Retrieves a single value from the specified channel data</summary>
        protected virtual float GetValue(DateTime timeRef, bool relative, uint channelNo)
        {
            // Returns NaN when the channel has no value signal, the signal has no data, or the
            // data's available range is empty.
            qualelia.Client.Data.IChannelData data = null;
            if (GetValueChannel(channelNo) != null)
            {
                data = GetValueChannel(channelNo).Data;
                if (data != null)
                {
                    if (!data.AvailableTimeRange.IsEmpty)
                    {
                        // Reads the signal at the requested time rather than at its latest sample,
                        // unlike AdvanceTime.
                        float val = data.GetValue(timeRef.Ticks);
                        // The absolute case clamps: with minimum 0 and maximum 100, a reading of
                        // 120 gives 100. The relative case maps to a 0..1 fraction without
                        // clamping: minimum 0, maximum 200 and reading 50 give (100 - 150 / 200 *
                        // 100) / 100 = 0.25.
                        if (!relative)
                            return Math.Max(Math.Min(val, this.GetMaximum(channelNo)), this.GetMinimum(channelNo));
                        else
                            return (100 - (this.GetMaximum(channelNo) - val) / (this.GetMaximum(channelNo) - this.GetMinimum(channelNo)) * 100) / 100;
                    }
                }
            }
            return float.NaN;
        }
        #endregion ApplyLimits()

        #endregion Render and init

        #region Properties

        /// <summary>Gets an object that can be used to lock critical sections</summary>
        public object LockObject
        {
            // Exposed so that outside code can synchronize on the same Monitor the channel setters
            // and limit getters here use.
            get
            {
                return lockObject;
            }
        }

        /// <summary>
        /// Gets or sets the configuration.
        /// </summary>
        /// <value>The configuration.</value>
        [NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual PreferencesDisplayControl Configuration
        {
            get
            {
                return config;
            }
            // Passing null keeps the current configuration but still reruns the layout, name and
            // limit updates.
            set
            {
                ApplyConfig(value);
            }
        }

        #region Limits
        /// <summary>
        /// The minimum value of the specified value
        /// </summary>
        public virtual float GetMinimum(uint channelNo)
        {
            // Unknown channel numbers yield 0, which pairs with GetMaximum's 1 to form a default
            // 0..1 range.
            if (!channels.ContainsKey(channelNo))
                return 0;

            object lockResource;
            // Equivalent to a lock block on lockObject; the local keeps Exit bound to the same
            // object that was entered.
            Monitor.Enter(lockResource = lockObject);
            try
            {
                qualelia.Client.Data.IChannelData minData = null;
                float minimumVal = float.NaN;
                ChannelRef minSignal = channels[channelNo].Signal;
                // Auto-scale needs a configuration, the channel's AutoScale flag and a value
                // signal. Otherwise the minimum comes from the minimum signal or from the fixed
                // value.
                if (this.config != null && channels[channelNo].AutoScale && minSignal != null)
                {
                    // fetch online data for statements, if nothing may be retrieved use 0..1
                    if (minSignal != null && minSignal.Data != null)
                    {
                        // Looks back 15 minutes from the wall clock, not from the display time
                        // passed to AdvanceTime, and asks for the signal's minimum and maximum
                        // over that window.
                        DateTime timeRef = DateTime.Now.Subtract(new TimeSpan(0, 15, 0));
                        System.Drawing.PointF minMax = minSignal.GetMinMax(new qualelia.Client.Data.TimeRange(timeRef.Ticks, new TimeSpan(0, 15, 0)), true);
                        // X carries the minimum. The int cast truncates toward zero, so -2.6
                        // becomes -2 and 3.7 becomes 3.
                        return (int)(minMax.X);
                    }
                    else
                        return 0;
                }
                else
                {
                    if (GetMinimumChannel(channelNo) != null)
                    {
                        minData = GetMinimumChannel(channelNo).Data;
                        // Reads the minimum signal one Timebase before the end of its available
                        // range.
                        if (minData != null)
                            minimumVal = minData.GetValue(minData.AvailableTimeRange.End - minData.Timebase);
                    }
                    // The sample is used only when the range is non-empty and the value is not
                    // NaN; like the auto-scale result, it is truncated to int.
                    if (this.GetMinimumChannel(channelNo) != null && minData != null && !minData.AvailableTimeRange.IsEmpty && !float.IsNaN(minimumVal))
                        return (int)(minimumVal);
                    else
                    {
                        // Without a configuration the fallback is 0; otherwise the channel's
                        // FixedMinimum is returned as is, including any fractional part.
                        if (config == null)
                            return 0;
                        return channels[channelNo].FixedMinimum;
                    }
                }
            }
            finally
            {
                Monitor.Exit(lockResource);
            }
        }

        /// <summary>
        /// The minimum value of the specified value
        /// </summary>
        public virtual void SetMinimum(uint channelNo, float value)
        {
            // Throws KeyNotFoundException for an unknown channel. It only stores the value;
            // elements pick it up on the next ApplyLimits, which AdvanceTime and ApplyConfig run.
            channels[channelNo].FixedMinimum = value;
        }

        /// <summary>
        /// The maximum value of the specified value
        /// </summary>
        public virtual float GetMaximum(uint channelNo)
        {
            // Unknown channel numbers yield 1.
            if (!channels.ContainsKey(channelNo))
                return 1;

            object lockResource;
            Monitor.Enter(lockResource = lockObject);
            try
            {
                qualelia.Client.Data.IChannelData maxData = null;
                float maximumVal = float.NaN;
                ChannelRef maxSignal = channels[channelNo].Signal;
                if (this.config != null && channels[channelNo].AutoScale && maxSignal != null)
                {
                    // fetch online data for statements, if nothing may be retrieved use 0..1
                    if (maxSignal != null && maxSignal.Data != null)
                    {
                        DateTime timeRef = DateTime.Now.Subtract(new TimeSpan(0, 15, 0));
                        System.Drawing.PointF minMax = maxSignal.GetMinMax(new qualelia.Client.Data.TimeRange(timeRef.Ticks, new TimeSpan(0, 15, 0)), true);
                        // Y carries the maximum and is truncated like the minimum, so 99.8 becomes
                        // 99.
                        return (int)(minMax.Y);
                    }
                    else
                        return 1;
                }
                else
                {
                    if (GetMaximumChannel(channelNo) != null)
                    {
                        maxData = GetMaximumChannel(channelNo).Data;
                        if (maxData != null)
                            maximumVal = maxData.GetValue(maxData.AvailableTimeRange.End - maxData.Timebase);
                    }
                    // Unlike GetMinimum, the value from the maximum signal is returned without an
                    // int cast, so 99.8 stays 99.8.
                    if (this.GetMaximumChannel(channelNo) != null && maxData != null && !maxData.AvailableTimeRange.IsEmpty && !float.IsNaN(maximumVal))
                        return (maximumVal);
                    else
                    {
                        // Without a configuration the fallback is 1; otherwise it is FixedMaximum.
                        if (config == null)
                            return 1;
                        return channels[channelNo].FixedMaximum;
                    }
                }
            }
            finally
            {
                Monitor.Exit(lockResource);
            }
        }

        /// <summary>
        /// The maximum value of the specified value
        /// </summary>
        public virtual void SetMaximum(uint channelNo, float value)
        {
            // Throws KeyNotFoundException for an unknown channel; limits are not reapplied until
            // the next ApplyLimits.
            channels[channelNo].FixedMaximum = value;
        }

        /// <summary>
        /// The Signal ref of the specified minimum value
        /// </summary>
        public virtual ChannelRef GetMinimumChannel(uint channelNo)
        {
            if (channels.ContainsKey(channelNo))
                return channels[channelNo].MinSignal;
            else
                return null;
        }

        /// <summary>
        /// The Signal ref of the specified minimum value
        /// </summary>
        public virtual void SetMinimumChannel(uint channelNo, ChannelRef value)
        {
            // The slot is cleared before the old reference is disposed, and the lock keeps
            // lock-taking readers such as GetMinimum out during the swap.
            object lockResource;
            Monitor.Enter(lockResource = lockObject);
            try
            {
                if (!channels.ContainsKey(channelNo))
                    return;

                ChannelRef old = GetMinimumChannel(channelNo);
                // clear previous channel, if any
                channels[channelNo].MinSignal = null;
                // Afterwards, a null value or an empty Id leaves the slot empty; otherwise the
                // slot gets a new ChannelRef built from value.Id, so the caller keeps ownership of
                // the object it passed in.
                if (old != null)
                    old.Dispose();

                // set new channel if any
                if (value != null && value.Id != null && value.Id.Length > 0)
                    channels[channelNo].MinSignal = new ChannelRef(value.Id);

                // Runs while the lock is still held; ApplyConfig reaches ApplyLimits, which
                // already sees the new minimum signal.
                ApplyConfig(config);
            }
            finally
            {
                Monitor.Exit(lockResource);
            }
            GC.Collect();
        }

        /// <summary>
        /// The Signal ref of the specified maximum value
        /// </summary>
        public virtual ChannelRef GetMaximumChannel(uint channelNo)
        {
            if (channels.ContainsKey(channelNo))
                return channels[channelNo].MaxSignal;
            else
                return null;
        }

        /// <summary>
        /// The Signal ref of the specified maximum value
        /// </summary>
        public virtual void SetMaximumChannel(uint channelNo, ChannelRef value)
        {
            object lockResource;
            Monitor.Enter(lockResource = lockObject);
            try
            {
                if (!channels.ContainsKey(channelNo))
                    return;

                // Same sequence as SetMinimumChannel: clear the slot, dispose the old reference,
                // store a fresh ChannelRef built from the Id, then reapply the configuration under
                // the lock.
                ChannelRef old = GetMaximumChannel(channelNo);

                // clear previous channel, if any
                channels[channelNo].MaxSignal = null;
                if (old != null)
                    old.Dispose();

                // set new channel if any
                if (value != null && value.Id != null && value.Id.Length > 0)
                    channels[channelNo].MaxSignal = new ChannelRef(value.Id);

                ApplyConfig(config);
            }
            finally
            {
                Monitor.Exit(lockResource);
            }
            GC.Collect();
        }

        /// <summary>
        /// The value of the specified value
        /// </summary>
        public virtual ChannelRef GetValueChannel(uint channelNo)
        {
            if (!channels.ContainsKey(channelNo))
                return null;

            return channels[channelNo].Signal;
        }

        /// <summary>
        /// The Signal ref of the specified Signal value
        /// </summary>
        public virtual void SetValueChannel(uint channelNo, ChannelRef value)
        {
            object lockResource;
            Monitor.Enter(lockResource = lockObject);
            try
            {
                if (!channels.ContainsKey(channelNo))
                    return;

                // Unlike the other slot setters, this stores the passed ChannelRef itself, so the
                // control takes ownership of it: it is disposed when the slot is next replaced or
                // when the control is disposed.
                ChannelRef old = GetValueChannel(channelNo);

                // clear previous channel, if any
                channels[channelNo].Signal = null;
                if (old != null)
                    old.Dispose();

                // set new channel if any
                if (value != null)
                    if (value.Id != null && value.Id.Length > 0)
                        channels[channelNo].Signal = value;
            }
            finally
            {
                Monitor.Exit(lockResource);
            }

            // Runs outside the lock, and only when a configuration exists: legend and statistics
            // are redrawn at the last legend time, then ApplyConfig updates names, units and
            // limits for the new signal.
            if (this.Configuration != null)
            {
                legend.UpdateLegend(lastLegendTime);
                statistics.UpdateData(lastLegendTime);
                ApplyConfig(config);
            }

            GC.Collect();
        }

        /// <summary>
        /// The Signal ref of the specified warning level
        /// </summary>
        public virtual ChannelRef GetWarningLevelChannel(uint channelNo)
        {
            if (channels.ContainsKey(channelNo))
                return channels[channelNo].WarningLevelSignal;
            else
                return null;
        }

        /// <summary>
        /// The Signal ref of the specified warning level
        /// </summary>
        public virtual void SetWarningLevelChannel(uint channelNo, ChannelRef value)
        {
            object lockResource;
            Monitor.Enter(lockResource = lockObject);
            try
            {
                if (!channels.ContainsKey(channelNo))
                    return;

                // Copies the Id into a new ChannelRef, like the minimum and maximum setters; the
                // caller keeps its own object.
                ChannelRef old = GetWarningLevelChannel(channelNo);

                // clear previous channel, if any
                channels[channelNo].WarningLevelSignal = null;
                if (old != null)
                    old.Dispose();

                // set new channel if any
                if (value != null)
                    if (value.Id != null && value.Id.Length > 0)
                        channels[channelNo].WarningLevelSignal = new ChannelRef(value.Id);

                ApplyConfig(config);
            }
            finally
            {
                Monitor.Exit(lockResource);
            }

            GC.Collect();
        }

        /// <summary>
        /// The Signal ref of the specified danger level
        /// </summary>
        public virtual ChannelRef GetDangerLevelChannel(uint channelNo)
        {
            if (channels.ContainsKey(channelNo))
                return channels[channelNo].DangerLevelSignal;
            else
                return null;
        }

        /// <summary>
        /// The Signal ref of the specified danger level
        /// </summary>
        public virtual void SetDangerLevelChannel(uint channelNo, ChannelRef value)
        {
            object lockResource;
            Monitor.Enter(lockResource = lockObject);
            try
            {
                if (!channels.ContainsKey(channelNo))
                    return;

                // Same clear, dispose and copy sequence as the warning level setter.
                ChannelRef old = GetDangerLevelChannel(channelNo);

                // clear previous channel, if any
                channels[channelNo].DangerLevelSignal = null;
                if (old != null)
                    old.Dispose();

                // set new channel if any
                if (value != null && value.Id != null && value.Id.Length > 0)
                    channels[channelNo].DangerLevelSignal = new ChannelRef(value.Id);

                ApplyConfig(config);
            }
            finally
            {
                Monitor.Exit(lockResource);
            }

            GC.Collect();
        }

        /// <summary>
        /// The normal line color
        /// </summary>
        [Browsable(false)]
        public virtual Color NormalColor
        {
            // Without a configuration the colours fall back to green, yellow and red, and the
            // setters do nothing.
            get
            {
                if (this.config == null)
                    return Color.Green;
                return config.NormalColor;
            }
            set
            {
                if (this.config != null)
                    config.NormalColor = value;
            }
        }

        /// <summary>
        /// The warning line color
        /// </summary>
        [Browsable(false)]
        public virtual Color WarningColor
        {
            get
            {
                if (this.config == null)
                    return Color.Yellow;
                return config.WarningColor;
            }
            set
            {
                if (this.config != null)
                    config.WarningColor = value;
            }
        }

        /// <summary>
        /// The danger line color
        /// </summary>
        [Browsable(false)]
        public virtual Color DangerColor
        {
            get
            {
                if (this.config == null)
                    return Color.Red;
                return config.DangerColor;
            }
            set
            {
                if (this.config != null)
                    config.DangerColor = value;
            }
        }


        /// <summary>
        /// The warning level of the specified value
        /// </summary>
        public virtual float GetWarningLevel(uint channelNo)
        {
            // The lock stays held while GetMaximum is called in the auto-scale fallback; Monitor
            // lets the same thread re-enter, so this does not block.
            object lockResource;
            Monitor.Enter(lockResource = lockObject);
            try
            {
                // Falls back when there is no warning signal, the signal has no data, or its range
                // is empty. Otherwise it returns the signal's value one Timebase before the range
                // end, truncated to int.
                if (GetWarningLevelChannel(channelNo) == null ||
                    GetWarningLevelChannel(channelNo).Data == null ||
                    GetWarningLevelChannel(channelNo).Data.AvailableTimeRange.IsEmpty)
                {
                    // With no configuration the level is 100. When AutoScale is on and the fixed
                    // warning and danger levels are equal, the level follows the current maximum:
                    // a maximum of 200 gives 140. Otherwise FixedWarning is used. With a
                    // configuration set, an unknown channel number throws here.
                    if (config == null)
                        return 100;
                    if (channels[channelNo].AutoScale && channels[channelNo].FixedDanger == channels[channelNo].FixedWarning)
                        return GetMaximum(channelNo) * 0.7f;
                    else
                        return channels[channelNo].FixedWarning;
                }
                else
                    return (int)GetWarningLevelChannel(channelNo).Data.GetValue(GetWarningLevelChannel(channelNo).Data.AvailableTimeRange.End - GetWarningLevelChannel(channelNo).Data.Timebase);
            }
            finally
            {
                System.Threading.Monitor.Exit(lockResource);
            }
        }

        /// <summary>
        /// The warning level of the specified value
        /// </summary>
        public virtual void SetWarningLevel(uint channelNo, float value)
        {
            // Truncates to int before storing, so 72.9 becomes 72; throws for an unknown channel.
            channels[channelNo].FixedWarning = (int)value;
        }

        /// <summary>
        /// The danger level of the specified value
        /// </summary>
        public virtual float GetDangerLevel(uint channelNo)
        {
            object lockResource;
            Monitor.Enter(lockResource = lockObject);
            try
            {
                // Same fallback order as GetWarningLevel, except the auto-scale danger level is 90
                // percent of the maximum: 180 for a maximum of 200.
                if (GetDangerLevelChannel(channelNo) == null ||
                    GetDangerLevelChannel(channelNo).Data == null ||
                    GetDangerLevelChannel(channelNo).Data.AvailableTimeRange.IsEmpty)
                {
                    if (config == null)
                        return 100;
                    if (channels[channelNo].AutoScale && channels[channelNo].FixedDanger == channels[channelNo].FixedWarning)
                        return GetMaximum(channelNo) * 0.9f;
                    else
                        return channels[channelNo].FixedDanger;
                }
                else
                    return (int)GetDangerLevelChannel(channelNo).Data.GetValue(GetDangerLevelChannel(channelNo).Data.AvailableTimeRange.End - GetDangerLevelChannel(channelNo).Data.Timebase);
            }
            finally
            {
                Monitor.Exit(lockResource);
            }
        }

        /// <summary>
        /// The danger level of the specified value
        /// </summary>
        public virtual void SetDangerLevel(uint channelNo, float value)
        {
            // Truncates to int like SetWarningLevel, and throws for an unknown channel.
            channels[channelNo].FixedDanger = (int)value;
        }


        /// <summary>
        /// The data manager
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual DisplayControlManager parent
        {
            get
            {
                return mgr;
            }
            set
            {
                // Detaches the previous manager's handler. A new delegate over the same target and
                // method compares equal, so this removal matches the earlier add.
                if (mgr != null)
                    MouseClick -= new MouseEventHandler(mgr.HandlerMouseClick);

                mgr = value;

                // Goes through the overridden MouseClick, so the manager hears clicks on the
                // control and on both panels. value must be non-null, because a delegate is bound
                // to its method.
                MouseClick += new MouseEventHandler(mgr.HandlerMouseClick);
            }
        }

        /// <summary>
        /// Applies the specified configuration
        /// </summary>
        public virtual void ApplyConfig(PreferencesDisplayControl newConfig)
        {
            // A null argument keeps the current configuration, which lets setters call
            // ApplyConfig(config) just to refresh.
            if (newConfig != null)
                config = newConfig;

            if (config != null)
            {
                this.BackColor = config.BackgroundColor;

                // Hiding the legend shrinks the control by the legend's height only if more than
                // 10 pixels would remain: with height 229 and legend 71, 229 > 81, so the height
                // becomes 158. Showing it adds the height back. The Height change raises
                // OnSizeChanged before Visible is updated below, so that pass still counts the old
                // visibility.
                if (legend.Visible && !config.ShowLegend && Height > legend.Height + 10)
                    Height -= legend.Height;
                else
                if (!legend.Visible && config.ShowLegend)
                    Height += legend.Height;

                // Same grow and shrink rule for the statistics panel.
                if (statistics.Visible && !config.ShowStats && Height > statistics.Height + 10)
                    Height -= statistics.Height;
                else
                if (!statistics.Visible && config.ShowStats)
                    Height += statistics.Height;

                legend.Visible = config.ShowLegend;
                statistics.Visible = config.ShowStats;
            }

            // Legend font and background come from the manager's configuration, so they take
            // effect only after parent is set.
            if (parent != null && parent.config != null)
            {
                legend.Font = parent.config.LegendFont;
                legend.BackColor = parent.config.LegendBackgroundColor;
            }

            // Redrawn at the last legend time rather than the current time, so the instant shown
            // does not move.
            legend.UpdateLegend(lastLegendTime);

            // update the value names
            uint[] indices = this.GetValidChannelIndexes();
            foreach (uint i in indices)
            {
                // Unit text is written only when the target is a string PropertyInfo; without a
                // value signal it is cleared to an empty string.
                if (channels[i].UnitElement != null &&
                    channels[i].UnitField != null &&
                    channels[i].UnitField is System.Reflection.PropertyInfo &&
                    ((System.Reflection.PropertyInfo)channels[i].UnitField).PropertyType == typeof(string))
                {
                    if (channels[i].Signal != null)
                        ((System.Reflection.PropertyInfo)channels[i].UnitField).SetValue(channels[i].UnitElement, channels[i].Signal.Unit, null);
                    else
                        ((System.Reflection.PropertyInfo)channels[i].UnitField).SetValue(channels[i].UnitElement, "", null);
                }

                // update the name
                if (channels[i].NameElement != null &&
                    channels[i].NameField != null &&
                    channels[i].NameField is System.Reflection.PropertyInfo &&
                    ((System.Reflection.PropertyInfo)channels[i].NameField).PropertyType == typeof(string))
                {
                    // Display name priority: the signal's Name, then its Id when the name is
                    // empty, then an empty string when there is no signal.
                    if (channels[i].Signal != null &&
                        !(String.IsNullOrEmpty(channels[i].Signal.Name)) &&
                        channels[i].Signal.Name.Length > 0)
                        ((System.Reflection.PropertyInfo)channels[i].NameField).SetValue(channels[i].NameElement, channels[i].Signal.Name, null);
                    else if (channels[i].Signal != null)
                        ((System.Reflection.PropertyInfo)channels[i].NameField).SetValue(channels[i].NameElement, channels[i].Signal.Id, null);
                    else
                        ((System.Reflection.PropertyInfo)channels[i].NameField).SetValue(channels[i].NameElement, "", null);
                }
            }

            // Limits are reapplied last, so they reflect the signals and configuration just set.
            ApplyLimits();
        }

        /// <summary>
        /// Applies the limits as specified in ChannelData to the elements
        /// </summary>
        public virtual void ApplyLimits()
        {
            uint[] indices = this.GetValidChannelIndexes();
            foreach (uint i in indices)
            {
                // Channels without a value signal, or without any minimum or maximum target, are
                // skipped entirely.
                if (channels[i].Signal != null &&
                    (channels[i].MaxElement != null ||
                     channels[i].MaxField != null ||
                     channels[i].MinElement != null ||
                     channels[i].MinField != null))
                {
                    // NegativeInfinity means 'not read' for the current values and 'no new value'
                    // for the targets; each later step checks for it before acting.
                    float minVal = float.NegativeInfinity, maxVal = float.NegativeInfinity, newMin = float.NegativeInfinity, newMax = float.NegativeInfinity;

                    // get the current min and max values
                    if (channels[i].MaxElement != null && channels[i].MaxField != null && channels[i].MaxField is System.Reflection.PropertyInfo)
                    {
                        // The current value is read only when the element's runtime type has a
                        // member with the property's name. The float cast requires a float, double
                        // or SmartValue property; for other types GetValue returns null or a
                        // non-float and the cast fails.
                        Type type_ = channels[i].MaxElement.GetType();
                        System.Reflection.MemberInfo[] members = type_.GetMember(((System.Reflection.PropertyInfo)channels[i].MaxField).Name);

                        if (members != null && members.Length > 0)
                            maxVal = (float)GetValue(channels[i].MaxElement, channels[i].MaxField, channels[i].ValueIndex);
                    }

                    if (channels[i].MinElement != null && channels[i].MinField != null && channels[i].MinField is System.Reflection.PropertyInfo)
                    {
                        Type type_ = channels[i].MinElement.GetType();
                        System.Reflection.MemberInfo[] members = type_.GetMember(((System.Reflection.PropertyInfo)channels[i].MinField).Name);

                        if (members != null && members.Length > 0)
                            minVal = (float)GetValue(channels[i].MinElement, channels[i].MinField, channels[i].ValueIndex);
                    }

                    // Nothing is written unless both current limits could be read.
                    if (!float.IsNegativeInfinity(maxVal) && !float.IsNegativeInfinity(minVal))
                    {
                        // The new maximum comes from the first matching source: with auto-scale,
                        // the largest value over the value signal's whole available range;
                        // otherwise the latest sample of the maximum signal; otherwise
                        // FixedMaximum when it is not NaN. Each is rounded to a whole number with
                        // Math.Round's default to-even rule, so 2.5 gives 2 and 3.5 gives 4.
                        if (channels[i].AutoScale && channels[i].Signal != null && channels[i].Signal.Data != null)
                        {
                            qualelia.Client.Data.IChannelData yAxisData = channels[i].Signal.Data;
                            System.Drawing.PointF yAxisBounds = channels[i].Signal.GetMinMax(yAxisData.AvailableTimeRange, false);

                            if (CanSetValue(channels[i].MaxElement, channels[i].MaxField, channels[i].ValueIndex, yAxisBounds.Y))
                                newMax = (float)Math.Round(yAxisBounds.Y, 0);
                        }
                        else if (channels[i].MaxSignal != null && channels[i].MaxSignal.Data != null)
                        {
                            qualelia.Client.Data.IChannelData dData = channels[i].MaxSignal.Data;
                            float dVal = dData.GetValue(dData.AvailableTimeRange.End - dData.Timebase);
                            if (CanSetValue(channels[i].MaxElement, channels[i].MaxField, channels[i].ValueIndex, dVal))
                                newMax = (float)Math.Round(dVal, 0);
                        }
                        else if (channels[i].MaxElement != null &&
                                 channels[i].MaxField != null &&
                                 channels[i].MaxField is System.Reflection.PropertyInfo &&
                                 !float.IsNaN(channels[i].FixedMaximum) &&
                                 CanSetValue(channels[i].MaxElement, channels[i].MaxField, channels[i].ValueIndex, channels[i].FixedMaximum))
                            newMax = (float)Math.Round(channels[i].FixedMaximum, 0);

                        // The new minimum uses the same source order, taking the smallest value,
                        // the minimum signal and FixedMinimum.
                        if (channels[i].AutoScale && channels[i].Signal != null && channels[i].Signal.Data != null)
                        {
                            qualelia.Client.Data.IChannelData yAxisData = channels[i].Signal.Data;
                            System.Drawing.PointF yAxisBounds = channels[i].Signal.GetMinMax(yAxisData.AvailableTimeRange, false);

                            if (CanSetValue(channels[i].MinElement, channels[i].MinField, channels[i].ValueIndex, yAxisBounds.X))
                                newMin = (float)Math.Round(yAxisBounds.X, 0);
                        }
                        else if (channels[i].MinSignal != null && channels[i].MinSignal.Data != null)
                        {
                            qualelia.Client.Data.IChannelData dData = channels[i].MinSignal.Data;
                            float dVal = dData.GetValue(dData.AvailableTimeRange.End - dData.Timebase);
                            if (CanSetValue(channels[i].MinElement, channels[i].MinField, channels[i].ValueIndex, dVal))
                                newMin = (float)Math.Round(dVal, 0);
                        }
                        else if (channels[i].MinElement != null &&
                                 channels[i].MinField != null &&
                          channels[i].MinField is System.Reflection.PropertyInfo &&
                                 !float.IsNaN(channels[i].FixedMinimum))
                        {
                            // The fixed minimum is applied only when it differs from the element's
                            // value at two decimals. When they already match, newMin stays unset,
                            // so the whole write step below is skipped for this channel, including
                            // any new maximum.
                            float currentVal = float.NaN;
                            object val = GetValue(channels[i].MinElement, channels[i].MinField, channels[i].ValueIndex);
                            if (val is double)
                                currentVal = (float)(double)val;
                            else if (val is float)
                                currentVal = (float)val;
                            if (!float.IsNaN(currentVal) &&
                                Math.Round(currentVal, 2) != Math.Round(channels[i].FixedMinimum, 2) &&
                                CanSetValue(channels[i].MinElement, channels[i].MinField, channels[i].ValueIndex, channels[i].FixedMinimum))
                                newMin = (float)Math.Round(channels[i].FixedMinimum, 0);
                        }

                        // Writes only a strictly increasing pair, in an order that keeps the
                        // element's minimum below its maximum at each step. Element at 50..60,
                        // target 0..40: since 40 <= 50 the minimum first moves to 39, then the
                        // maximum to 40, then the minimum to 0. Element at 0..10, target 20..30:
                        // maximum 30, then minimum 20.
                        if (!float.IsNegativeInfinity(newMax) && !float.IsNegativeInfinity(newMin) && newMax > newMin)
                        {
                            if (newMax <= minVal)
                            {
                                // move min val first
                                if (CanSetValue(channels[i].MinElement, channels[i].MinField, channels[i].ValueIndex, newMax - 1))
                                    SetValue(channels[i].MinElement, channels[i].MinField, channels[i].ValueIndex, newMax - 1);
                            }
                            // Re-read so the next comparison uses what the element now holds
                            // rather than the requested value.
                            minVal = (float)GetValue(channels[i].MinElement, channels[i].MinField, channels[i].ValueIndex);

                            if (newMax > minVal)
                                SetValue(channels[i].MaxElement, channels[i].MaxField, channels[i].ValueIndex, newMax);
                            maxVal = (float)GetValue(channels[i].MaxElement, channels[i].MaxField, channels[i].ValueIndex);

                            // If the new minimum would reach the current maximum, the maximum is
                            // first lifted to newMin + 1.
                            if (newMin >= maxVal)
                            {
                                if (CanSetValue(channels[i].MaxElement, channels[i].MaxField, channels[i].ValueIndex, newMin + 1))
                                    SetValue(channels[i].MaxElement, channels[i].MaxField, channels[i].ValueIndex, newMin + 1);
                            }
                            maxVal = (float)GetValue(channels[i].MaxElement, channels[i].MaxField, channels[i].ValueIndex);

                            if (newMin < maxVal)
                                SetValue(channels[i].MinElement, channels[i].MinField, channels[i].ValueIndex, newMin);
                        }
                    }
                }
            }

            // Repaints once after all channels are processed, whether or not any value changed.
            this.Invalidate();
        }

        /// <summary>
        /// Gets or sets the time of the last legend update
        /// </summary>
        /// <value>The last time.</value>
        public DateTime LastLegendTime
        {
            get
            {
                return lastLegendTime;
            }
            set
            {
                lastLegendTime = value;
            }
        }

        /// <summary>
        /// Advances the time, updates all values
        /// </summary>
        /// <param name="timeRef">The time ref.</param>
        public virtual void AdvanceTime(DateTime timeRef)
        {
            // Limits are reapplied on every tick, before values are clamped against them below.
            ApplyLimits();

            // Legend and statistics are throttled: with the last update at time t, a tick at t +
            // 200 ms skips the refresh and one at t + 250 ms performs it. A timeRef before the
            // last update gives a negative span and also skips.
            if (timeRef.Subtract(lastLegendTime).TotalMilliseconds >= 250)
            {
                lastLegendTime = timeRef;

                // update legend
                legend.UpdateLegend(lastLegendTime);
                statistics.UpdateData(lastLegendTime);
            }

            uint[] indices = this.GetValidChannelIndexes();
            for (int i = 0; i < indices.Length; i++)
            {
                // get the specified Signal value
                float val = float.NaN;
                if (GetValueChannel(indices[i]) != null)
                {
                    qualelia.Client.Data.IChannelData data = GetValueChannel(indices[i]).Data;
                    // Takes the sample one Timebase before the range end. If there is no data or
                    // the range is empty, the value stays NaN and is not written.
                    if (data != null)
                        if (!data.AvailableTimeRange.IsEmpty)
                            val = data.GetValue(data.AvailableTimeRange.End - data.Timebase);
                    // Clamping applies only without auto-scale: with limits 0..100, a reading of
                    // -5 becomes 0 and 130 becomes 100. A NaN reading fails both comparisons and
                    // stays NaN.
                    float max = GetMaximum(indices[i]), min = GetMinimum(indices[i]);
                    if (!channels[indices[i]].AutoScale && val > GetMaximum(indices[i]))
                        val = max;
                    if (!channels[indices[i]].AutoScale && val < min)
                        val = min;
                }

                // set the values of the element
                if (channels[indices[i]].ValueElement != null &&
                    channels[indices[i]].ValueField != null &&
                    !float.IsNaN(val) &&
                    CanSetValue(channels[indices[i]].ValueElement, channels[indices[i]].ValueField, channels[indices[i]].ValueIndex, val))
                    SetValue(channels[indices[i]].ValueElement, channels[indices[i]].ValueField, channels[indices[i]].ValueIndex, val);
            }
        }

        #region Element reflection
        /// <summary>If true it says if the property can be set to that value</summary>
        protected static bool CanSetValue(object elem, object field, int index, float value)
        {
            // The only rule: negative values are refused for Odometer elements; any other element
            // and value is accepted.
            if (elem is Odometer && value < 0)
                return false;

            // default is yes
            return true;
        }

        /// <summary>Retrieves a single value from the specified element</summary>
        protected static object GetValue(object elem, object field, int index)
        {
            // Returns null when field is null, is not a PropertyInfo, cannot be read, or has a
            // type other than those handled below.
            object val = null;

            if (field == null)
                return null;

            if (field is System.Reflection.PropertyInfo)
            {
                System.Reflection.PropertyInfo info = (System.Reflection.PropertyInfo)field;

                if (info.CanRead)
                {
                    // A negative index reads a plain property, while an index of 0 or more is
                    // passed as the indexer argument. double, float and SmartValue results come
                    // back boxed as float; strings are returned unchanged.
                    if (info.PropertyType == typeof(double))
                        val = (float)(double)info.GetValue(elem, index < 0 ? null : new object[] { index });
                    else if (info.PropertyType == typeof(float))
                        val = (float)info.GetValue(elem, index < 0 ? null : new object[] { index });
                    else if (info.PropertyType == typeof(string))
                        val = info.GetValue(elem, index < 0 ? null : new object[] { index });
                    else if (info.PropertyType == typeof(PerpetuumSoft.Charts.SeriesValueCollection))
                    {
                        // The collection property is always read without an index. index selects
                        // the item when it is in range, otherwise the first item is returned; an
                        // empty collection gives null.
                        PerpetuumSoft.Charts.SeriesValueCollection coll = (PerpetuumSoft.Charts.SeriesValueCollection)info.GetValue(elem, null);
                        if (coll.Count > 0)
                            val = (index >= 0 && index < coll.Count) ? coll[index] : coll[0];
                    }
                    else if (info.PropertyType == typeof(PerpetuumSoft.Instrumentation.Model.SmartValue))
                    {
                        PerpetuumSoft.Instrumentation.Model.SmartValue smartVal = (PerpetuumSoft.Instrumentation.Model.SmartValue)info.GetValue(elem, index < 0 ? null : new object[] { index });
                        val = (float)smartVal.Value;
                    }
                }
            }

            return val;
        }

        /// <summary>Sets a single value to the specified element</summary>
        protected static void SetValue(object elem, object field, int index, float value)
        {
            // Does nothing for a null field or element, a non-PropertyInfo field, a read-only
            // property or an unhandled property type.
            if (field == null || elem == null)
                return;

            if (field is System.Reflection.PropertyInfo)
            {
                System.Reflection.PropertyInfo info = (System.Reflection.PropertyInfo)field;

                // CanSetValue is checked again here, so callers that skip the check still cannot
                // write a negative value to an Odometer.
                if (info != null && CanSetValue(elem, field, index, value))
                {
                    if (info.CanWrite)
                    {
                        // The float is widened for double properties and formatted with the
                        // current UI culture for string properties, so 3.5 is written as 3,5 where
                        // the comma is the decimal separator.
                        if (info.PropertyType == typeof(double))
                            info.SetValue(elem, (double)value, index < 0 ? null : new object[] { index });
                        else if (info.PropertyType == typeof(float))
                            info.SetValue(elem, value, index < 0 ? null : new object[] { index });
                        else if (info.PropertyType == typeof(string))
                            info.SetValue(elem, value.ToString(CultureInfo.CurrentUICulture), index < 0 ? null : new object[] { index });
                        else if (info.PropertyType == typeof(PerpetuumSoft.Charts.SeriesValueCollection))
                        {
                            // Only the first item of a non-empty collection is replaced, with a
                            // SeriesValue built from 1 and the value; index plays no part for
                            // collections, and an empty collection is left unchanged.
                            PerpetuumSoft.Charts.SeriesValueCollection coll = (PerpetuumSoft.Charts.SeriesValueCollection)info.GetValue(elem, null);
                            if (coll.Count > 0)
                            {
                                coll[0] = new PerpetuumSoft.Charts.SeriesValue(1, value);
                            }
                        }
                        else if (info.PropertyType == typeof(PerpetuumSoft.Instrumentation.Model.SmartValue))
                        {
                            // A new SmartValue wrapping the value replaces the property's current
                            // value.
                            PerpetuumSoft.Instrumentation.Model.SmartValue smartVal = new PerpetuumSoft.Instrumentation.Model.SmartValue(value);
                            info.SetValue(elem, smartVal, index < 0 ? null : new object[] { index });
                        }
                    }
                }

            }
        }
        #endregion Element reflection
        #endregion Limits
        #endregion Properties

        /// <summary>Returns the Signal indexes that are valid in this control</summary>
        public virtual uint[] GetValidChannelIndexes()
        {
            // Returns a copy of the current keys, so loops here can call setters without
            // enumerating the live dictionary; the order follows the dictionary's enumeration.
            uint[] ret = new uint[channels.Keys.Count];
            channels.Keys.CopyTo(ret, 0);
            return ret;
        }

        #region ICustomTypeDescriptor Members

        public AttributeCollection GetAttributes()
        {
            // Attributes are always taken from BaseControl, not from the runtime subclass, so
            // attributes declared on a subclass are not reported here.
            return TypeDescriptor.GetAttributes(typeof(BaseControl));
        }

        public String GetClassName()
        {
            // Uses the runtime type's full name, so subclasses report their own class.
            return this.GetType().FullName;
        }

        public String GetComponentName()
        {
            return null;
        }

        public TypeConverter GetConverter()
        {
            return null;
        }

        public EventDescriptor GetDefaultEvent()
        {
            return null;
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            // Searches the IDisplayControl properties for ValueChannel, ignoring case; Find
            // returns null when no such property exists.
            return this.GetProperties().Find("ValueChannel", true);
        }

        public object GetEditor(Type editorBaseType)
        {
            // The same plain UITypeEditor kind is returned for any requested editor base type.
            return new System.Drawing.Design.UITypeEditor();
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            // No events are exposed through the type descriptor, with or without an attribute
            // filter.
            return new EventDescriptorCollection(new EventDescriptor[] { });
        }

        public EventDescriptorCollection GetEvents()
        {
            return new EventDescriptorCollection(new EventDescriptor[] { });
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Property browsers see the properties declared on the IDisplayControl interface, not
            // those of this class; the same set is returned for any attribute filter.
            return TypeDescriptor.GetProperties(typeof(IDisplayControl));
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return TypeDescriptor.GetProperties(typeof(IDisplayControl));
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every descriptor is resolved against this instance.
            return this;
        }

        public virtual bool Designable
        {
            // Base values for subclasses: the base control is not designable, and RunDesigner does
            // nothing.
            get { return false; }
        }

        public virtual void RunDesigner()
        {
        }

        /// <summary>
        /// Hides the Control member and forwards to it. Code holding a BaseControl reference
        /// reaches this property, while code holding a Control reference reaches the base member
        /// directly, with the same result. Width, Left, Top, Location and Size below follow the
        /// same pattern.
        /// </summary>
        public new int Height
        {
            get
            {
                return base.Height;
            }

            set
            {
                base.Height = value;
            }
        }

        public new int Width
        {
            get
            {
                return base.Width;
            }

            set
            {
                base.Width = value;
            }
        }

        public new int Left
        {
            get
            {
                return base.Left;
            }

            set
            {
                base.Left = value;
            }
        }

        public new int Top
        {
            get
            {
                return base.Top;
            }

            set
            {
                base.Top = value;
            }
        }

        public new Point Location
        {
            get
            {
                return base.Location;
            }

            set
            {
                base.Location = value;
            }
        }


        public new Size Size
        {
            get
            {
                return base.Size;
            }

            set
            {
                base.Size = value;
            }
        }

        #endregion
    }
}
