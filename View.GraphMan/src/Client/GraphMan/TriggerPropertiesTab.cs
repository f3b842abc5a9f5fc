/*
 * Edits one trigger's settings in a two-tab control: a fixed tab for a single level trigger, and a
 * delayed tab with A, B and reset stages plus delay time, event count and reset time.
 * LoadDatasource fills every control either from the saved preference property bag or from the
 * Trigger held by a TriggerContainer (given directly or through a ScopeManager). It records which
 * source it used in triggerContainer and bPreferences. SaveDatasource later reads those two
 * fields, reuses or creates a trigger of the type matching the selected tab, and writes it to the
 * preferences, the container or both, so LoadDatasource must run first. Mode handlers switch the
 * auto-sample inputs on and off, and channel handlers narrow the value range for digital channels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using qualelia.Client.View;

namespace qualelia.Client.GraphMan
{
    internal partial class TriggerPropertiesTab : System.Windows.Forms.UserControl, IViewPropertiesNode, IViewPreferencesNode
    {
        /// <summary>
        /// Combo box item that pairs a TriggerSlopeTypes value with its display text; the ComboBox
        /// shows whatever ToString returns.
        /// </summary>
        private class SlopeObject
        {
            private String text;
            private TriggerSlopeTypes slopetype;
            public TriggerSlopeTypes SlopeType { get { return slopetype; } }
            /// <summary>
            /// Looks up the resource named TriggerSlope_ plus the enum name. If the lookup throws
            /// or finds nothing, the plain enum name is used instead, so a missing resource never
            /// leaves an empty entry in the list.
            /// </summary>
            public SlopeObject(TriggerSlopeTypes slopetype)
            {
                ResourceManager MyResourceClass = Properties.Resources.ResourceManager;
                try
                {
                    text = MyResourceClass.GetString("TriggerSlope_" + slopetype.ToString());
                }
                catch
                {
                    text = null;
                }
                if (text == null) text = slopetype.ToString();
                this.slopetype = slopetype;
            }
            override public String ToString()
            {
                return text;
            }
        }

        /// <summary>
        /// Same pattern as SlopeObject, for TriggerModes, with resource keys that start with
        /// TriggerMode_.
        /// </summary>
        private class ModeObject
        {
            private String text;
            private TriggerModes mode;
            public String Text { get { return text; } }
            public TriggerModes Mode { get { return mode; } }
            public ModeObject(TriggerModes mode)
            {
                ResourceManager MyResourceClass = Properties.Resources.ResourceManager;
                try
                {
                    text = MyResourceClass.GetString("TriggerMode_" + mode.ToString());
                }
                catch
                {
                    text = null;
                }
                if (text == null) text = mode.ToString();
                this.mode = mode;
            }
            override public String ToString()
            {
                return text;
            }
        }

        /// <summary>
        /// Trigger holder being edited. It is null while preferences are edited, and LoadDatasource
        /// only replaces it when it is given a TriggerContainer or a ScopeManager.
        /// </summary>
        private TriggerContainer triggerContainer;

        /// <summary>
        /// True when the last LoadDatasource call loaded preferences; SaveDatasource then writes to
        /// Preferences.Trigger and leaves any container alone.
        /// </summary>
        private bool bPreferences;
        #region IViewPropertiesNode Members

        public string NodeName { get { return Properties.Resources.Recorder_Trigger; } }

        public Image NodeImage { get { return Preferences.ImageList.Images[6]; } }

        public Control PreferencesControl { get { return this; } }

        /// <summary>
        /// Child nodes for the properties tree; this node adds none.
        /// </summary>
        private List<IViewPreferencesNode> nodes = new List<IViewPreferencesNode>();

        public System.Collections.Generic.List<IViewPreferencesNode> Nodes { get { return nodes; } }

        #endregion

        public TriggerPropertiesTab()
        {
            // Designer setup must run first so that the combos and channel selectors exist before
            // handlers are attached and items are added.
            InitializeComponent();

            // Each channel selector adjusts the range of its own value spinner when its selection
            // changes.
            channelInfoDelayA.ChannelSelectEvent += new ChannelInformation.ChannelSelected(channelInfoDelayA_ChannelSelectEvent);
            channelInfoDelayB.ChannelSelectEvent += new ChannelInformation.ChannelSelected(channelInfoDelayB_ChannelSelectEvent);
            channelInfoDelayReset.ChannelSelectEvent += new ChannelInformation.ChannelSelected(channelInfoDelayReset_ChannelSelectEvent);
            channelInfoFixed.ChannelSelectEvent += new ChannelInformation.ChannelSelected(channelInfoFixed_ChannelSelectEvent);

            // One SlopeObject per enum value is shared by all four slope combos. Selection code
            // therefore searches each combo's own Items list, as LoadDatasource does.
            SlopeObject tso = null;
            foreach (TriggerSlopeTypes tst in Enum.GetValues(typeof(TriggerSlopeTypes)))
            {
                tso = new SlopeObject(tst);
                cboDelayAslope.Items.Add(tso);
                cboDelayBslope.Items.Add(tso);
                cboDelayResetSlope.Items.Add(tso);
                cboFixedSlope.Items.Add(tso);
            }

            // Index 0 gives every combo a selection, which SaveDatasource relies on when it casts
            // SelectedItem. Each enum needs at least one value, or setting the index throws.
            cboDelayAslope.SelectedIndex = 0;
            cboDelayBslope.SelectedIndex = 0;
            cboDelayResetSlope.SelectedIndex = 0;
            cboFixedSlope.SelectedIndex = 0;

            ModeObject tmo = null;
            foreach (TriggerModes tm in Enum.GetValues(typeof(TriggerModes)))
            {
                tmo = new ModeObject(tm);
                cboDelayAmode.Items.Add(tmo);
                cboDelayBmode.Items.Add(tmo);
                cboDelayResetMode.Items.Add(tmo);
                cboFixedMode.Items.Add(tmo);
            }

            // Selecting index 0 raises SelectedIndexChanged through the handlers wired in
            // InitializeComponent, so the auto-sample inputs start enabled or disabled to match
            // the first mode.
            cboDelayAmode.SelectedIndex = 0;
            cboDelayBmode.SelectedIndex = 0;
            cboDelayResetMode.SelectedIndex = 0;
            cboFixedMode.SelectedIndex = 0;
        }


        /// <summary>
        /// Fills the controls from one of two sources, chosen by bPreferences; datasource is
        /// ignored in the preferences case. Channel lists are cleared first, so an early return
        /// never leaves channels from an earlier source on offer.
        /// </summary>
        public void LoadDatasource(Object datasource, bool bPreferences)
        {
            channelInfoFixed.AvailableChannels = null;
            channelInfoDelayA.AvailableChannels = null;
            channelInfoDelayB.AvailableChannels = null;
            channelInfoDelayReset.AvailableChannels = null;
            this.bPreferences = bPreferences;

            if (bPreferences)
            {
                // Preferences carry no real channels, so the selectors are offered only the
                // default-signal placeholder, and no container is kept for SaveDatasource.
                this.triggerContainer = null;
                List<Object> tempList = new List<Object>(1);
                tempList.Add(Client.GraphMan.Properties.Resources.DefaultSignal);
                channelInfoFixed.AvailableChannels = tempList;
                channelInfoDelayA.AvailableChannels = tempList;
                channelInfoDelayB.AvailableChannels = tempList;
                channelInfoDelayReset.AvailableChannels = tempList;

                // The saved property bag is keyed by plain strings and every key is optional; a
                // missing key leaves its control at the value it already had.
                if (Preferences.Trigger.triggerType == typeof(TriggerFixed))
                {
                    tabControl.SelectedTab = tabTriggerFixed;
                    if (Preferences.Trigger.Properties.ContainsKey("Mode"))
                    {
                        foreach (ModeObject mo in cboFixedMode.Items)
                        {
                            // Saved modes are compared as ints. A stored value boxed as another
                            // type, such as a float, makes this unboxing cast throw
                            // InvalidCastException.
                            if ((int)mo.Mode == (int)Preferences.Trigger.Properties["Mode"])
                            {
                                cboFixedMode.SelectedItem = mo;
                                // Called directly so the auto-sample inputs match the chosen mode
                                // even when that item was already selected and no event fires.
                                cboFixedMode_SelectedIndexChanged(cboFixedMode, null);
                                break;
                            }
                        }
                    }
                    if (Preferences.Trigger.Properties.ContainsKey("Slope"))
                    {
                        foreach (SlopeObject so in cboFixedSlope.Items)
                        {
                            if ((int)so.SlopeType == (int)Preferences.Trigger.Properties["Slope"])
                            {
                                cboFixedSlope.SelectedItem = so;
                                break;
                            }
                        }
                    }
                    if (Preferences.Trigger.Properties.ContainsKey("Value"))
                    {
                        // Clamps into the spinner's current range before assigning, because
                        // NumericUpDown.Value throws ArgumentOutOfRangeException outside
                        // Minimum..Maximum. The int is widened to decimal for the comparison.
                        spFixedValue.Value = Math.Max(spFixedValue.Minimum, Math.Min((int)Preferences.Trigger.Properties["Value"], spFixedValue.Maximum));
                    }
                    if (Preferences.Trigger.Properties.ContainsKey("AutoTriggerSamples"))
                    {
                        // Example: this spinner allows 1..5000, so a stored 8000 loads as 5000 and
                        // a stored 0 loads as 1.
                        spFixedAutosamples.Value = Math.Max(spFixedAutosamples.Minimum, Math.Min((int)Preferences.Trigger.Properties["AutoTriggerSamples"], spFixedAutosamples.Maximum));
                    }
                }
                else if (Preferences.Trigger.triggerType == typeof(TriggerDelay))
                {
                    // Keys for the delayed trigger carry an A_ or B_ prefix for its two stages;
                    // the reset stage and timing keys are read after this branch.
                    tabControl.SelectedTab = tabTriggerDelayed;

                    if (Preferences.Trigger.Properties.ContainsKey("A_Mode"))
                    {
                        foreach (ModeObject mo in cboDelayAmode.Items)
                        {
                            if ((int)mo.Mode == (int)Preferences.Trigger.Properties["A_Mode"])
                            {
                                cboDelayAmode.SelectedItem = mo;
                                cboDelayAmode_SelectedIndexChanged(cboDelayAmode, null);
                                break;
                            }
                        }
                    }
                    if (Preferences.Trigger.Properties.ContainsKey("A_Slope"))
                    {
                        foreach (SlopeObject so in cboDelayAslope.Items)
                        {
                            if ((int)so.SlopeType == (int)Preferences.Trigger.Properties["A_Slope"])
                            {
                                cboDelayAslope.SelectedItem = so;
                                break;
                            }
                        }
                    }
                    if (Preferences.Trigger.Properties.ContainsKey("A_Value"))
                    {
                        spDelayValueA.Value = Math.Max(spDelayValueA.Minimum, Math.Min((int)Preferences.Trigger.Properties["A_Value"], spDelayValueA.Maximum));
                    }
                    if (Preferences.Trigger.Properties.ContainsKey("A_AutoTriggerSamples"))
                    {
                        spDelayAautoSamples.Value = Math.Max(spDelayAautoSamples.Minimum, Math.Min((int)Preferences.Trigger.Properties["A_AutoTriggerSamples"], spDelayAautoSamples.Maximum));
                    }
                    if (Preferences.Trigger.Properties.ContainsKey("B_Mode"))
                    {
                        foreach (ModeObject mo in cboDelayBmode.Items)
                        {
                            if ((int)mo.Mode == (int)Preferences.Trigger.Properties["B_Mode"])
                            {
                                cboDelayBmode.SelectedItem = mo;
                                cboDelayBmode_SelectedIndexChanged(cboDelayBmode, null);
                                break;
                            }
                        }
                    }
                    if (Preferences.Trigger.Properties.ContainsKey("B_Slope"))
                    {
                        foreach (SlopeObject so in cboDelayBslope.Items)
                        {
                            if ((int)so.SlopeType == (int)Preferences.Trigger.Properties["B_Slope"])
                            {
                                cboDelayBslope.SelectedItem = so;
                                break;
                            }
                        }
                    }
                    if (Preferences.Trigger.Properties.ContainsKey("B_Value"))
                    {
                        spDelayValueB.Value = Math.Max(spDelayValueB.Minimum, Math.Min((int)Preferences.Trigger.Properties["B_Value"], spDelayValueB.Maximum));
                    }
                    if (Preferences.Trigger.Properties.ContainsKey("B_AutoTriggerSamples"))
                    {
                        spDelayBautoSamples.Value = Math.Max(spDelayBautoSamples.Minimum, Math.Min((int)Preferences.Trigger.Properties["B_AutoTriggerSamples"], spDelayBautoSamples.Maximum));
                    }
                }
                // The reset and timing keys sit outside the type branches, so they are applied
                // whenever present, even when the saved trigger type is the fixed one.
                if (Preferences.Trigger.Properties.ContainsKey("Reset_Mode"))
                {
                    foreach (ModeObject mo in cboDelayResetMode.Items)
                    {
                        if ((int)mo.Mode == (int)Preferences.Trigger.Properties["Reset_Mode"])
                        {
                            cboDelayResetMode.SelectedItem = mo;
                            cboDelayResetMode_SelectedIndexChanged(cboDelayResetMode, null);
                            break;
                        }
                    }
                }
                if (Preferences.Trigger.Properties.ContainsKey("Reset_Slope"))
                {
                    foreach (SlopeObject so in cboDelayResetSlope.Items)
                    {
                        if ((int)so.SlopeType == (int)Preferences.Trigger.Properties["Reset_Slope"])
                        {
                            cboDelayResetSlope.SelectedItem = so;
                            break;
                        }
                    }
                }
                if (Preferences.Trigger.Properties.ContainsKey("Reset_Value"))
                {
                    spDelayResetValue.Value = Math.Max(spDelayResetValue.Minimum, Math.Min((int)Preferences.Trigger.Properties["Reset_Value"], spDelayResetValue.Maximum));
                }
                if (Preferences.Trigger.Properties.ContainsKey("Reset_AutoTriggerSamples"))
                {
                    spDelayResetAutoSamples.Value = Math.Max(spDelayResetAutoSamples.Minimum, Math.Min((int)Preferences.Trigger.Properties["Reset_AutoTriggerSamples"], spDelayResetAutoSamples.Maximum));
                }
                if (Preferences.Trigger.Properties.ContainsKey("ResetTime"))
                {
                    // The reset time spinner allows 0..5000, so a stored 6000 loads as 5000.
                    spDelayResetTime.Value = Math.Max(spDelayResetTime.Minimum, Math.Min((int)Preferences.Trigger.Properties["ResetTime"], spDelayResetTime.Maximum));
                }


                if (Preferences.Trigger.Properties.ContainsKey("DelayTime"))
                {
                    spDelayTime.Value = Math.Max(spDelayTime.Minimum, Math.Min((int)Preferences.Trigger.Properties["DelayTime"], spDelayTime.Maximum));
                }
                if (Preferences.Trigger.Properties.ContainsKey("DelayN"))
                {
                    // The designer sets no limits on this spinner, so it keeps the NumericUpDown
                    // defaults of 0..100, and a stored 250 loads as 100.
                    spDelayEvent.Value = Math.Max(spDelayEvent.Minimum, Math.Min((int)Preferences.Trigger.Properties["DelayN"], spDelayEvent.Maximum));
                }
            }
            else
            {
                // Accepts a TriggerContainer directly or takes the one owned by a ScopeManager.
                // Any other type returns with the channel lists empty and triggerContainer still
                // holding whatever an earlier load set.
                if (datasource is TriggerContainer)
                {
                    triggerContainer = datasource as TriggerContainer;
                }
                else if (datasource is ScopeManager)
                {
                    triggerContainer = ((ScopeManager)datasource).TriggerContainer;
                }
                else return;


                // A null container ends the load here, with no channels offered.
                if (triggerContainer == null) return;
                // Channels are copied into a List<Object> because AvailableChannels takes that
                // type and a List<ChannelRef> cannot be passed in its place. All four selectors
                // share the same list instance.
                List<ChannelRef> souwieso = new List<ChannelRef>();
                triggerContainer.manager.GetAllChannels(souwieso);
                List<Object> souwieso2 = new List<Object>(souwieso.Count);
                for (int i = 0; i < souwieso.Count; i++)
                {
                    souwieso2.Add(souwieso[i]);
                }
                channelInfoFixed.AvailableChannels = souwieso2;
                channelInfoDelayA.AvailableChannels = souwieso2;
                channelInfoDelayB.AvailableChannels = souwieso2;
                channelInfoDelayReset.AvailableChannels = souwieso2;

                // For a fixed trigger only the fixed tab's settings are loaded. The delayed tab
                // keeps its current values, but its three channel selectors get the same channel,
                // so switching tabs starts from it.
                if (triggerContainer.Trigger is TriggerFixed)
                {
                    TriggerFixed tf = triggerContainer.Trigger as TriggerFixed;
                    channelInfoFixed.SelectedChannel = tf.Channel;

                    #region fixed
                    foreach (ModeObject mo in cboFixedMode.Items)
                    {
                        if (mo.Mode == tf.Mode)
                        {
                            cboFixedMode.SelectedItem = mo;
                            cboFixedMode_SelectedIndexChanged(cboFixedMode, null);
                            break;
                        }
                    }

                    foreach (SlopeObject so in cboFixedSlope.Items)
                    {
                        if (so.SlopeType == tf.Slope)
                        {
                            cboFixedSlope.SelectedItem = so;
                            break;
                        }
                    }

                    // Clamped in float because the trigger value is a float. With a 0..1 range,
                    // for example, a stored 3.5 loads as 1.
                    spFixedValue.Value = (decimal)Math.Max((float)spFixedValue.Minimum, Math.Min((float)tf.Value, (float)spFixedValue.Maximum));
                    spFixedAutosamples.Value = Math.Max(spFixedAutosamples.Minimum, Math.Min(spFixedAutosamples.Maximum, tf.AutoTriggerSamples));
                    #endregion

                    channelInfoDelayA.SelectedChannel = tf.Channel;
                    channelInfoDelayB.SelectedChannel = tf.Channel;
                    channelInfoDelayReset.SelectedChannel = tf.Channel;
                    tabControl.SelectedTab = tabTriggerFixed;
                }
                else if (triggerContainer.Trigger is TriggerDelay)
                {
                    // Each stage follows the same order as the fixed case: channel first, then
                    // mode, slope, value and auto-sample count.
                    TriggerDelay td = triggerContainer.Trigger as TriggerDelay;

                    #region A
                    channelInfoDelayA.SelectedChannel = td.TriggerA.Channel;
                    foreach (ModeObject mo in cboDelayAmode.Items)
                    {
                        if (mo.Mode == td.TriggerA.Mode)
                        {
                            cboDelayAmode.SelectedItem = mo;
                            cboDelayAmode_SelectedIndexChanged(cboDelayAmode, null);
                            break;
                        }
                    }

                    foreach (SlopeObject so in cboDelayAslope.Items)
                    {
                        if (so.SlopeType == td.TriggerA.Slope)
                        {
                            cboDelayAslope.SelectedItem = so;
                            break;
                        }
                    }
                    // Arguments to Min come in the opposite order from the fixed case, but the
                    // clamp is the same.
                    spDelayValueA.Value = (decimal)Math.Max((float)spDelayValueA.Minimum, Math.Min((float)spDelayValueA.Maximum, td.TriggerA.Value));
                    spDelayAautoSamples.Value = Math.Max(spDelayAautoSamples.Minimum, Math.Min(spDelayAautoSamples.Maximum, td.TriggerA.AutoTriggerSamples));
                    #endregion
                    #region B
                    channelInfoDelayB.SelectedChannel = td.TriggerB.Channel;
                    foreach (ModeObject mo in cboDelayBmode.Items)
                    {
                        if (mo.Mode == td.TriggerB.Mode)
                        {
                            cboDelayBmode.SelectedItem = mo;
                            cboDelayBmode_SelectedIndexChanged(cboDelayBmode, null);
                            break;
                        }
                    }

                    foreach (SlopeObject so in cboDelayBslope.Items)
                    {
                        if (so.SlopeType == td.TriggerB.Slope)
                        {
                            cboDelayBslope.SelectedItem = so;
                            break;
                        }
                    }
                    spDelayValueB.Value = (decimal)Math.Max((float)spDelayValueB.Minimum, Math.Min((float)spDelayValueB.Maximum, td.TriggerB.Value));
                    spDelayBautoSamples.Value = Math.Max(spDelayBautoSamples.Minimum, Math.Min(spDelayBautoSamples.Maximum, td.TriggerB.AutoTriggerSamples));

                    // Delay time is clamped to 0..5000, and the event count to the spinner's
                    // default limits.
                    spDelayTime.Value = Math.Max(spDelayTime.Minimum, Math.Min(spDelayTime.Maximum, td.DelayTime));
                    spDelayEvent.Value = Math.Max(spDelayEvent.Minimum, Math.Min(spDelayEvent.Maximum, td.DelayN));
                    #endregion
                    #region Reset
                    channelInfoDelayReset.SelectedChannel = td.ResetTrigger.Channel;
                    foreach (ModeObject mo in cboDelayResetMode.Items)
                    {
                        if (mo.Mode == td.ResetTrigger.Mode)
                        {
                            cboDelayResetMode.SelectedItem = mo;
                            cboDelayResetMode_SelectedIndexChanged(cboDelayResetMode, null);
                            break;
                        }
                    }

                    foreach (SlopeObject so in cboDelayResetSlope.Items)
                    {
                        if (so.SlopeType == td.ResetTrigger.Slope)
                        {
                            cboDelayResetSlope.SelectedItem = so;
                            break;
                        }
                    }
                    spDelayResetValue.Value = (decimal)Math.Max((float)spDelayResetValue.Minimum, Math.Min((float)spDelayResetValue.Maximum, td.ResetTrigger.Value));
                    spDelayResetAutoSamples.Value = Math.Max(spDelayResetAutoSamples.Minimum, Math.Min(spDelayResetAutoSamples.Maximum, td.ResetTrigger.AutoTriggerSamples));
                    spDelayResetTime.Value = Math.Max(spDelayResetTime.Minimum, Math.Min(spDelayResetTime.Maximum, td.ResetTime));
                    #endregion
                    // The fixed selector takes the delay trigger's own Channel. A trigger of any
                    // other type leaves all controls and the selected tab unchanged.
                    channelInfoFixed.SelectedChannel = td.Channel;
                    tabControl.SelectedTab = tabTriggerDelayed;
                }
            }    
        }

        /// <summary>
        /// Builds a trigger from whichever tab is selected and stores it, using triggerContainer
        /// and bPreferences from the last LoadDatasource call. bApplyToPreferences also saves to
        /// the preferences when a container is being edited.
        /// </summary>
        public void SaveDatasource(bool bApplyToPreferences)
        {
            // Any tab other than the fixed one maps to TriggerDelay here. The check below returns
            // before anything is written when neither known tab is selected, for example when
            // SelectedTab is null.
            Type de = null;
            if (tabControl.SelectedTab == tabTriggerFixed)
            {
                de = typeof(TriggerFixed);                
            }
            else
            {
                de = typeof(TriggerDelay);
            }
            if (tabControl.SelectedTab != tabTriggerFixed && tabControl.SelectedTab != tabTriggerDelayed)
                return;

            Trigger tr;
            // An existing trigger of the same type is edited in place; otherwise a new one is
            // created through its parameterless constructor, which happens after a tab switch. In
            // preferences mode triggerContainer is null, so a new instance is always made.
            if (triggerContainer != null && de == triggerContainer.Trigger.GetType())
                tr = triggerContainer.Trigger;
            else tr = Activator.CreateInstance(de) as Trigger;
            #region setproperties
            // Each SelectedItem cast depends on every combo keeping a selection, which index 0 in
            // the constructor and the DropDownList style provide. The three delay stages are
            // always replaced by new TriggerFixed objects, even on a reused trigger, so none of
            // their earlier state carries over.
            if (tr is TriggerFixed)
            {
                ((TriggerFixed)tr).Mode = ((ModeObject)cboFixedMode.SelectedItem).Mode;
                ((TriggerFixed)tr).Slope = ((SlopeObject)cboFixedSlope.SelectedItem).SlopeType;
                ((TriggerFixed)tr).Value = (float)spFixedValue.Value;
                ((TriggerFixed)tr).AutoTriggerSamples = (int)spFixedAutosamples.Value;
            }
            else
            {
                ((TriggerDelay)tr).TriggerA = new TriggerFixed();
                ((TriggerDelay)tr).TriggerA.Mode = ((ModeObject)cboDelayAmode.SelectedItem).Mode;
                ((TriggerDelay)tr).TriggerA.Slope = ((SlopeObject)cboDelayAslope.SelectedItem).SlopeType;
                ((TriggerDelay)tr).TriggerA.Value = (float)spDelayValueA.Value;
                ((TriggerDelay)tr).TriggerA.AutoTriggerSamples = (int)spDelayAautoSamples.Value;
                ((TriggerDelay)tr).TriggerB = new TriggerFixed();
                ((TriggerDelay)tr).TriggerB.Mode = ((ModeObject)cboDelayBmode.SelectedItem).Mode;
                ((TriggerDelay)tr).TriggerB.Slope = ((SlopeObject)cboDelayBslope.SelectedItem).SlopeType;
                ((TriggerDelay)tr).TriggerB.Value = (float)spDelayValueB.Value;
                ((TriggerDelay)tr).TriggerB.AutoTriggerSamples = (int)spDelayBautoSamples.Value;
                ((TriggerDelay)tr).ResetTrigger = new TriggerFixed();
                ((TriggerDelay)tr).ResetTrigger.Mode = ((ModeObject)cboDelayResetMode.SelectedItem).Mode;
                ((TriggerDelay)tr).ResetTrigger.Slope = ((SlopeObject)cboDelayResetSlope.SelectedItem).SlopeType;
                ((TriggerDelay)tr).ResetTrigger.Value = (float)spDelayResetValue.Value;
                ((TriggerDelay)tr).ResetTrigger.AutoTriggerSamples = (int)spDelayResetAutoSamples.Value;
                ((TriggerDelay)tr).ResetTime = (int)spDelayResetTime.Value;
                ((TriggerDelay)tr).DelayN = (int)spDelayEvent.Value;
                ((TriggerDelay)tr).DelayTime = (int)spDelayTime.Value;
            }
            #endregion
            // The saved type decides which branch LoadDatasource takes next time; the property bag
            // comes from the trigger itself.
            if (bApplyToPreferences || bPreferences)
            {
                Preferences.Trigger.triggerType = de;
                Preferences.Trigger.Properties = tr.Properties;
            }
            // Channels and the container's trigger are only touched when a container with a
            // manager is being edited. In that case the selectors were filled from GetAllChannels,
            // so the ChannelRef casts apply to real channels or to null.
            if (!bPreferences && triggerContainer != null && triggerContainer.manager != null)
            {
                if ((tr is TriggerFixed))
                {
                    ((TriggerFixed)tr).Channel = (ChannelRef)channelInfoFixed.SelectedChannel;
                }
                else
                {
                    ((TriggerDelay)tr).TriggerA.Channel = (ChannelRef)channelInfoDelayA.SelectedChannel;
                    ((TriggerDelay)tr).TriggerB.Channel = (ChannelRef)channelInfoDelayB.SelectedChannel;
                    ((TriggerDelay)tr).ResetTrigger.Channel = (ChannelRef)channelInfoDelayReset.SelectedChannel;
                }
                // Assigned even when tr is the container's own instance, so that a trigger newly
                // created after a tab switch replaces the old one.
                triggerContainer.Trigger = tr;
            }
        }

        #region event handlers
        /// <summary>
        /// The auto-sample count only applies outside Normal mode, so its label and spinner are
        /// disabled for Normal and enabled for every other mode. The type test skips the case where
        /// nothing is selected.
        /// </summary>
        private void cboDelayAmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboDelayAmode.SelectedItem is ModeObject)
            {
                lblDelayAautoSamples.Enabled = ((ModeObject)cboDelayAmode.SelectedItem).Mode != TriggerModes.Normal;
                spDelayAautoSamples.Enabled = ((ModeObject)cboDelayAmode.SelectedItem).Mode != TriggerModes.Normal;
            }
        }

        /// <summary>
        /// Same rule as stage A, for the stage B auto-sample inputs.
        /// </summary>
        private void cboDelayBmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboDelayBmode.SelectedItem is ModeObject)
            {
                lblDelayBautoSamples.Enabled = ((ModeObject)cboDelayBmode.SelectedItem).Mode != TriggerModes.Normal;
                spDelayBautoSamples.Enabled = ((ModeObject)cboDelayBmode.SelectedItem).Mode != TriggerModes.Normal;
            }
        }

        /// <summary>
        /// Same rule as stage A, for the reset stage auto-sample inputs.
        /// </summary>
        private void cboDelayResetMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboDelayResetMode.SelectedItem is ModeObject)
            {
                lblDelayResetAutoSamples.Enabled = ((ModeObject)cboDelayResetMode.SelectedItem).Mode != TriggerModes.Normal;
                spDelayResetAutoSamples.Enabled = ((ModeObject)cboDelayResetMode.SelectedItem).Mode != TriggerModes.Normal;
            }
        }

        /// <summary>
        /// Same rule as stage A, for the fixed trigger's auto-sample inputs.
        /// </summary>
        private void cboFixedMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFixedMode.SelectedItem is ModeObject)
            {
                lblFixedAutoSamples.Enabled = ((ModeObject)cboFixedMode.SelectedItem).Mode != TriggerModes.Normal;
                spFixedAutosamples.Enabled = ((ModeObject)cboFixedMode.SelectedItem).Mode != TriggerModes.Normal;
            }
        }

        /// <summary>
        /// Sets the fixed value spinner's range from the chosen channel: 0..1 for a digital
        /// ChannelRef, otherwise the full int range, which also covers null and the preference
        /// placeholder. NumericUpDown pulls its Value into the new range, so a value of 3.00
        /// becomes 1.00 when a digital channel is picked.
        /// </summary>
        private void channelInfoFixed_ChannelSelectEvent(Object channel)
        {
            int min, max;
            min = int.MinValue;
            max = int.MaxValue;
            if (channel is ChannelRef && ((ChannelRef)channel).Digital)
            {
                min = 0;
                max = 1;
            }
            spFixedValue.Minimum = min;
            spFixedValue.Maximum = max;
        }

        /// <summary>
        /// Same range rule, for the reset stage value spinner.
        /// </summary>
        private void channelInfoDelayReset_ChannelSelectEvent(Object channel)
        {
            int min, max;
            min = int.MinValue;
            max = int.MaxValue;
            if (channel is ChannelRef && ((ChannelRef)channel).Digital)
            {
                min = 0;
                max = 1;
            }
            spDelayResetValue.Minimum = min;
            spDelayResetValue.Maximum = max;
        }

        /// <summary>
        /// Same range rule, for the stage B value spinner.
        /// </summary>
        private void channelInfoDelayB_ChannelSelectEvent(Object channel)
        {
            int min, max;
            min = int.MinValue;
            max = int.MaxValue;
            if (channel is ChannelRef && ((ChannelRef)channel).Digital)
            {
                min = 0;
                max = 1;
            }
            spDelayValueB.Minimum = min;
            spDelayValueB.Maximum = max;
        }

        /// <summary>
        /// Same range rule, for the stage A value spinner.
        /// </summary>
        private void channelInfoDelayA_ChannelSelectEvent(Object channel)
        {
            int min, max;
            min = int.MinValue;
            max = int.MaxValue;
            if (channel is ChannelRef && ((ChannelRef)channel).Digital)
            {
                min = 0;
                max = 1;
            }
            spDelayValueA.Minimum = min;
            spDelayValueA.Maximum = max;
        }
        #endregion
    }
}
