/*
 * Holds the Y axis number display mode and scale mode, kept as integers under one profile section
 * and converted to their enums on load.
 */
using System;

using qualelia.Utility;

using qualelia.Client.GraphMan.Interfaces;

namespace qualelia.Client.GraphMan
{
    /// <summary>
    /// GraphPreferences 
    /// </summary>
    [Serializable]
    class PrefYAxis
    {
        public ScientificMode DisplayMode;
        public ScaleModeEnum ScaleMode;

        public PrefYAxis(string section)
        {
            this.section = section;
        }

        public PrefYAxis Clone()
        {
            return (PrefYAxis)CloneHelper.Clone(this);
        }

        #region Serialization
        public void LoadFromRegistry()
        {
            // The integers are cast to the enums without validation, so any stored number is
            // accepted, even one that matches no defined member.
            DisplayMode = (ScientificMode)Profiler.ReadProfileInt(section, "DisplayMode", (int)ScientificMode.Off);
            ScaleMode = (ScaleModeEnum)Profiler.ReadProfileInt(section, "AutoScale", (int)ScaleModeEnum.Auto);
            // A User scale mode is never restored: it reloads as Auto.
            if (ScaleMode == ScaleModeEnum.User)
                ScaleMode = ScaleModeEnum.Auto;
        }

        public void SaveToRegistry()
        {
            Profiler.WriteProfileInt(section, "DisplayMode", (int)DisplayMode);
            // AutoScale is written as decimal text through WriteProfileString, while DisplayMode
            // is written with WriteProfileInt.
            Profiler.WriteProfileString(section, "AutoScale", ((int)ScaleMode).ToString());
        }
        #endregion
        protected string section;

    }
}
