/*
 * Holds a trigger type and a name-to-value property bag, starting from the defaults of a
 * TriggerFixed trigger. Loading and saving use the fixed profile section "Trigger" instead of the
 * section field, and treat every value name found there as a property.
 */
using System;
using System.Collections.Generic;


using qualelia.Utility;
using qualelia.Client.GraphMan.Interfaces;

namespace qualelia.Client.GraphMan
{
    [Serializable]
    class PrefTrigger
    {
        protected string section;
        public Type triggerType;
        public Dictionary<string, object> Properties;

        public PrefTrigger(string section)
        {
            this.section = section;
            SetDefaults();
        }

        /// <summary>
        /// Builds a TriggerFixed with fixed arguments only to take its Properties dictionary as the
        /// default bag.
        /// </summary>
        private void SetDefaults()
        {
            triggerType = typeof(TriggerFixed);
            Properties = new TriggerFixed(null, null, 0, TriggerSlopeTypes.Either, TriggerModes.Auto, 500).Properties;
        }

        public PrefTrigger Clone()
        {
            return (PrefTrigger)CloneHelper.Clone(this);
        }

        #region Serialization
        public void LoadFromRegistry()
        {
            // Properties is cleared first, so stored names replace the defaults rather than
            // merging with them; stored values that read back as null are skipped.
            string[] names = Profiler.GetValueNames("Trigger");
            Properties.Clear();
            if (names != null && names.Length > 0)
            {
                foreach (string name in names)
                {
                    object o = Profiler.ReadProfileObject("Trigger", name, null);
                    if (o != null)
                        Properties.Add(name, o);
                }
            }
            // The stored "Type" entry stays in Properties, and Type.GetType returns null when the
            // name cannot be resolved. If no Type was stored, the bag is reset to the defaults,
            // which discards any other stored names.
            if (Properties.ContainsKey("Type"))
                triggerType = Type.GetType((string)Properties["Type"]);
            else
                SetDefaults();
        }

        /// <summary>
        /// Writes every entry, then writes Type last, so it overwrites any "Type" entry that came
        /// from Properties.
        /// </summary>
        public void SaveToRegistry()
        {
            foreach (string key in Properties.Keys)
                Profiler.WriteProfileObject("Trigger", key, Properties[key]);
            Profiler.WriteProfileObject("Trigger", "Type", triggerType.ToString());
        }
        #endregion
    }
}
