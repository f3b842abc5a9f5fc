/*
 * Builds a delayed trigger out of three fixed-level triggers. It fires on a crossing of trigger B
 * that comes after a crossing of trigger A. The search for B starts DelayTime after A, and the
 * trigger fires on the DelayN-th B hit unless the reset trigger crosses in between or that hit
 * falls outside the ResetTime window. FindX calls FindX on A first, then repeatedly on B (each
 * search starting from the previous B hit), then once on the reset trigger over the span from A to
 * the last B hit. Properties flattens the three children's property maps under prefixes and splits
 * them back, and Save/Load nests each child in its own element. The level and channel this trigger
 * exposes are trigger B's.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

using qualelia.Client.Data;

namespace qualelia.Client.GraphMan
{
    internal class TriggerDelay : Trigger
    {
        private TriggerFixed triggerA = new TriggerFixed(null, null, 0, TriggerSlopeTypes.Rising, TriggerModes.Normal, 500);
        private TriggerFixed triggerB = new TriggerFixed(null, null, 0, TriggerSlopeTypes.Rising, TriggerModes.Normal, 500);
        /// <summary>
        /// Optional when ResetTime is positive; when present, a crossing on it between A's crossing
        /// and the last B hit cancels the match.
        /// </summary>
        private TriggerFixed resetTrigger;
        /// <summary>
        /// Window after A's crossing; when positive, the counted B hit must fall before A's
        /// timestamp plus this value.
        /// </summary>
        private int resetTime;
        /// <summary>
        /// Offset added to A's timestamp to get the start of the first B search.
        /// </summary>
        private int delayTime;
        /// <summary>
        /// Number of B hits to count; the last one counted becomes the result timestamp.
        /// </summary>
        private int delayN;

        public TriggerFixed TriggerA
        {
            get { return triggerA; }
            set { triggerA = value; }
        }

        public TriggerFixed TriggerB
        {
            get { return triggerB; }
            // Setting B also copies B's graph into this trigger; setting A or the reset trigger
            // does not.
            set
            {
                triggerB = value;
                if (triggerB != null)
                    graph = triggerB.Graph;
        }
        }

        public override string ToString()
        {
            return "Delayed";
        }

        public TriggerFixed ResetTrigger
        {
            get { return resetTrigger; }
            set { resetTrigger = value; }
        }

        /// <summary>
        /// Reports B's level, or 0 without B; only the getter is overridden, so assigning Value
        /// goes to the base setter and stores nothing.
        /// </summary>
        public override float Value
        {
            get
            {
                if (TriggerB == null)
                    return 0;
                else
                    return TriggerB.Value;
            }
        }

        public int ResetTime
        {
            get { return resetTime; }
            set { resetTime = value; }
        }

        public int DelayTime
        {
            get { return delayTime; }
            set { delayTime = value; }
        }

        public int DelayN
        {
            get { return delayN; }
            set { delayN = value; }
        }

        /// <summary>
        /// Reads and writes only B's channel; A and the reset trigger keep their own channels, so a
        /// change here leaves A searching its old channel.
        /// </summary>
        public override ChannelRef Channel
        {
            get
            {
                if (TriggerB != null)
                    return TriggerB.Channel;
                return null;
            }
            set
            {
                if (TriggerB != null)
                    TriggerB.Channel = value;
            }
        }

        #region Trigger members

        public override Dictionary<string, object> Properties
        {
            // Each present child contributes its keys with a prefix, and the three timing values
            // are added unprefixed; e.g. A's "Value" becomes "A_Value" and the reset trigger's
            // "Mode" becomes "Reset_Mode".
            get
            {
                Dictionary<string, object> ret = new Dictionary<string, object>();
                Dictionary<string, object> db;
                if (triggerA != null)
                {
                    db = triggerA.Properties;
                    foreach (string k in db.Keys)
                        ret.Add("A_" + k, db[k]);
                }
                if (triggerB != null)
                {
                    db = triggerB.Properties;
                    foreach (string k in db.Keys)
                        ret.Add("B_" + k, db[k]);
                }
                if (resetTrigger != null)
                {
                    db = resetTrigger.Properties;
                    foreach (string k in db.Keys)
                        ret.Add("Reset_" + k, db[k]);
                }
                ret.Add("ResetTime", resetTime);
                ret.Add("DelayTime", delayTime);
                ret.Add("DelayN", delayN);
                return ret;
            }
            // Applies nothing unless all three children exist, the three timing keys are present,
            // and each prefix group gets at least one key; the timing values are then unboxed as
            // int, so they must be boxed ints.
            set
            {
                if (triggerA != null && triggerB != null && resetTrigger != null &&
                    value.ContainsKey("ResetTime") && value.ContainsKey("DelayTime") && value.ContainsKey("DelayN"))
                {
                    Dictionary<string, object> dbA = new Dictionary<string, object>();
                    Dictionary<string, object> dbB = new Dictionary<string, object>();
                    Dictionary<string, object> dbR = new Dictionary<string, object>();
                    ICollection<string> keys = value.Keys;
                    // Prefixes match case-insensitively; keys with none of the three prefixes, the
                    // timing keys among them, go to no child.
                    foreach (string k in keys)
                    {
                        if (k.StartsWith("A_", StringComparison.InvariantCultureIgnoreCase))
                            dbA.Add(k.Substring("A_".Length), value[k]);
                        else if (k.StartsWith("B_", StringComparison.InvariantCultureIgnoreCase))
                            dbB.Add(k.Substring("B_".Length), value[k]);
                        else if (k.StartsWith("Reset_", StringComparison.InvariantCultureIgnoreCase))
                            dbR.Add(k.Substring("Reset_".Length), value[k]);
                    }
                    if (dbA.Count > 0 && dbB.Count > 0 && dbR.Count > 0)
                    {
                        triggerA.Properties = dbA;
                        triggerB.Properties = dbB;
                        resetTrigger.Properties = dbR;

                        resetTime = (int)value["ResetTime"];
                        delayTime = (int)value["DelayTime"];
                        delayN = (int)value["DelayN"];
                    }
                }
            }
        }

        /// <summary>
        /// Parameterless form needed by Trigger.LoadFromXml; the children stay null until
        /// LoadFromXmlInternal rebuilds them, and the graph stays null until the loader sets it.
        /// </summary>
        public TriggerDelay() : base(null)
        {
            triggerA = null;
            triggerB = null;
            resetTrigger = null;
            this.resetTime = 100;
            this.delayTime = 50;
            this.delayN = 1;
        }

        /// <summary>
        /// All three children watch the same channel on the same graph, each with TriggerFixed's
        /// per-channel defaults.
        /// </summary>
        public TriggerDelay(ChannelRef chan, GraphScope grph)
            : base(grph)
        {
            this.resetTime = 100;
            this.delayTime = 50;
            this.delayN = 1;
            triggerA = new TriggerFixed(chan, grph);
            triggerB = new TriggerFixed(chan, grph);
            resetTrigger = new TriggerFixed(chan, grph);
        }

        /// <summary>
        /// The graph is taken from B, as in the TriggerB setter; with a null B it stays null.
        /// </summary>
        public TriggerDelay(TriggerFixed chanA, TriggerFixed chanB, TriggerFixed resetTrigger,
            int resetTime, int delayTime, int delayN)
            : base(null)
        {
            this.triggerA = chanA;
            this.triggerB = chanB;
            this.resetTrigger = resetTrigger;
            this.resetTime = resetTime;
            this.delayTime = delayTime;
            this.delayN = delayN;
            if (triggerB != null)
                graph = triggerB.Graph;
        }

        /// <summary>
        /// Worked case: A at 1000, DelayTime 50, DelayN 2, ResetTime 100. B is sought from 1050 and
        /// hits 1060 (n=1, under 1100), then is sought from 1060 and hits 1080 (n=2), so with no
        /// reset crossing the result is 1080. If the second hit were at 1120 instead, it would
        /// count as n=2 but fail the ResetTime check. timestamp stays lastTimestamp unless both A
        /// and B succeed.
        /// </summary>
        public override bool FindX(long lastTimestamp, long endStamp, out long timestamp)
        {
            bool findTrigA = false;
            bool findTrigB = false;
            long timestampA = 0;
            long timestampB = 0;
            long timestampReset = 0;

            timestamp = lastTimestamp;
            if (TriggerA != null && TriggerB != null && TriggerA.Channel != null && TriggerB.Channel != null)
            {
                // Either a positive ResetTime window or a reset trigger with a channel is required
                // before searching.
                if (this.ResetTime > 0 || (this.ResetTrigger != null && this.ResetTrigger.Channel != null))
                {
                    if (this.DelayTime >= 0 || this.DelayN >= 0)
                    {
                        findTrigA = TriggerA.FindX(lastTimestamp, endStamp, out timestampA);
                        if (findTrigA)
                        {
                            long ni = 0;
                            // Each later pass restarts from the previous B hit, and
                            // TriggerFixed.FindX steps over the point at or before its start, so
                            // the same hit is not counted twice.
                            timestampB = timestampA + this.DelayTime;
                            do
                            {
                                // On a miss, TriggerFixed.FindX returns its start timestamp, so
                                // timestampB then holds the last search start and findTrigB ends
                                // the loop.
                                findTrigB = TriggerB.FindX(timestampB, endStamp, out timestampB);
                                if (findTrigB && timestampB <= endStamp)
                                    ni++;
                            }
                            while (
                                ni < this.DelayN &&                         // n < DelayN
                                findTrigB &&                                // trigB is found
                                timestampB <= endStamp &&                   // in this data set
                                timestampB < timestampA + ResetTime);       // within ResetTime

                            // The reset trigger searches only from A's crossing to the last B hit.
                            if (findTrigB && ResetTrigger != null && ResetTrigger.FindX(timestampA, timestampB, out timestampReset))
                                findTrigB = false; // We reset...

                            // Fewer than DelayN counted hits, a last hit past endStamp, or (with a
                            // positive ResetTime) a last hit at or after A plus ResetTime gives no
                            // trigger.
                            if (findTrigB && (timestampB > endStamp || ni < this.DelayN ||
                                (ResetTime > 0 && timestampB >= timestampA + ResetTime)))
                                findTrigB = false;
                            else
                                timestamp = timestampB;
                        }
                    }
                }
            }
            // Both flags must hold; a match cancelled above has findTrigB cleared, so it returns
            // false.
            return findTrigA && findTrigB;
        }

        #endregion

        #region Save/Load

        /// <summary>
        /// Timing attributes go on the current element, then one element per child; a null child
        /// leaves its element empty, and a present child writes its own Type attribute inside it.
        /// </summary>
        public override void SaveToXmlInternal(XmlTextWriter xmlOut)
        {
            xmlOut.WriteAttributeString("DelayN", delayN.ToString());
            xmlOut.WriteAttributeString("DelayTime", delayTime.ToString());
            xmlOut.WriteAttributeString("ResetTime", resetTime.ToString());
            xmlOut.WriteStartElement("TriggerA");
            if (triggerA != null)
                triggerA.SaveToXml(xmlOut);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("TriggerB");
            if (triggerB != null)
                triggerB.SaveToXml(xmlOut);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("TriggerReset");
            if (resetTrigger != null)
                resetTrigger.SaveToXml(xmlOut);
            xmlOut.WriteEndElement();
        }

        /// <summary>
        /// All three timing attributes must exist or parsing throws. Children are rebuilt through
        /// Trigger.LoadFromXml with this trigger's graph, which the loader assigns before calling
        /// here, and each result is cast to TriggerFixed.
        /// </summary>
        public override void LoadFromXmlInternal(XmlNode triggerNode)
        {
            delayN = int.Parse(triggerNode.Attributes["DelayN"].Value);
            delayTime = int.Parse(triggerNode.Attributes["DelayTime"].Value);
            resetTime = int.Parse(triggerNode.Attributes["ResetTime"].Value);
            foreach (XmlNode xmlNode in triggerNode.ChildNodes)
            {
                if (xmlNode.Name == "TriggerA")
                {
                    triggerA = (TriggerFixed)Trigger.LoadFromXml(xmlNode, graph);
                }
                if (xmlNode.Name == "TriggerB")
                {
                    triggerB = (TriggerFixed)Trigger.LoadFromXml(xmlNode, graph);
                }
                if (xmlNode.Name == "TriggerReset")
                {
                    ResetTrigger = (TriggerFixed)Trigger.LoadFromXml(xmlNode, graph);
                }
            }
        }

        #endregion
    }
}
