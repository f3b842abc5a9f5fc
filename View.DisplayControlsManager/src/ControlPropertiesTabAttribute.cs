using System;
using System.Collections.Generic;

using System.Windows.Forms;
using qualelia.Utility;

using qualelia.Client.DisplayControls.Properties;

namespace qualelia.Client.DisplayControls
{    
    /// <summary>
    /// DisplayControl belonging to a properties tab
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ControlPropertiesTabAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="propertiesTabType">The properties tab type</param>
        public ControlPropertiesTabAttribute(Type propertiesTabType)
        {
            // The attribute goes on a display control class, at most once, and names the
            // properties tab type used for it. The type is stored as given.
            this.propertiesTabType = propertiesTabType;
        }

        private Type propertiesTabType;
        /// <summary>
        /// Gets the type of the properties tab
        /// </summary>
        public Type PropertiesTabType
        {
            get { return propertiesTabType; }
        }
    }

    /// <summary>
    /// Properties Tab for a LCD Meter
    /// </summary>
    public partial class LcdMeterPropertiesTab : DisplayControlPropertiesTab
    {
        /// <summary>
        /// Interface method returning the hierarchical name of the channel signal for this DisplayControlPropertyTab object
        /// </summary>
        public override string NodeName
        {
            get { return Resources.Control_LCDMeter; }
        }

        /// <summary>
        /// Interface method returning the image of this DisplayControlPropertyTab object
        /// </summary>
        public override System.Drawing.Image NodeImage
        {
            get { return Resources.DigitalLEDMeter; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public LcdMeterPropertiesTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load properties
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="bPreferences"></param>
        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            // In preferences mode the global digital meter defaults are edited and the passed
            // datasource is ignored.
            if (bPreferences)
                base.LoadDatasource(Preferences.DisplayControlDigitalMeter, bPreferences);
            else
                base.LoadDatasource(datasource, bPreferences);

            // After the base load, Config must be a PreferencesDisplayControlDigitalMeter.
            // Otherwise the cast gives null and the reads below throw.
            PreferencesDisplayControlDigitalMeter config = Config as PreferencesDisplayControlDigitalMeter;
            Dictionary<NumericUpDown, int> nums = new Dictionary<NumericUpDown, int>();
            nums.Add(spDecimals, config.Decimals);
            nums.Add(spDigitWidth, config.DigitWidth);
            nums.Add(spDigitHeight, config.DigitHeight);
            nums.Add(spDigitSpace, config.DigitSpace);
            nums.Add(spSegmentSpace, config.SegmentSpace);
            nums.Add(spSegmentThickness, config.SegmentThickness);

            // Each stored value is clamped into its spinner's range, because NumericUpDown.Value
            // throws outside Minimum..Maximum. For example, a stored DigitWidth of 80 against a
            // Maximum of 50 shows 50, and saving then writes 50 back.
            foreach (NumericUpDown key in nums.Keys)
                key.Value = Math.Max(Math.Min(nums[key], key.Maximum), key.Minimum);

            clActive.SelectedColor = config.ActiveColor;
            clInactive.SelectedColor = config.InactiveColor;
        }

        /// <summary>
        /// Save Properties
        /// </summary>
        /// <param name="bApplyToPreferences"></param>
        public override void SaveDatasource(bool bApplyToPreferences)
        {
            // The same Config cast as in LoadDatasource applies here.
            PreferencesDisplayControlDigitalMeter config = Config as PreferencesDisplayControlDigitalMeter;

            config.Decimals = (int)spDecimals.Value;
            config.DigitWidth = (int)spDigitWidth.Value;
            config.DigitHeight = (int)spDigitHeight.Value;
            config.DigitSpace = (int)spDigitSpace.Value;
            config.SegmentSpace = (int)spSegmentSpace.Value;
            config.SegmentThickness = (int)spSegmentThickness.Value;

            config.ActiveColor = clActive.SelectedColor;
            config.InactiveColor = clInactive.SelectedColor;

            // The config fields are written before the base save, so the base sees the edited
            // values.
            base.SaveDatasource(bApplyToPreferences);
        }
    }
}
