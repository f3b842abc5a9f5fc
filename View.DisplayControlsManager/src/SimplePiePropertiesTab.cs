/*
 * Properties tab for the simple pie control that edits one setting, the start angle.
 * LoadDatasource lets the base load the config (the shared pie preferences when bPreferences is
 * true), then fills the spinner; SaveDatasource copies the spinner back before the base save.
 */
using System;
using System.Windows.Forms;

namespace qualelia.Client.DisplayControls
{
    public partial class SimplePiePropertiesTab : DisplayControlPropertiesTab
    {
        public SimplePiePropertiesTab()
        {
            InitializeComponent();
        }

        public override string NodeName
        {
            get { return qualelia.Client.DisplayControls.Properties.Resources.Controls_Pie; }
        }

        public override System.Drawing.Image NodeImage
        {
            get { return qualelia.Client.DisplayControls.Properties.Resources.Pie; }
        }

        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            if (bPreferences)
                base.LoadDatasource(Preferences.DisplayControlSimplePie, bPreferences);
            else
                base.LoadDatasource(datasource, bPreferences);
            PreferencesDisplayControlSimplePie config = Config as PreferencesDisplayControlSimplePie;
            // Clamped to the designer range of 90 to 360, since NumericUpDown rejects out-of-range
            // values; a stored 45 shows as 90.
            this.spStartAngle.Value = Math.Max(Math.Min(config.StartAngle, spStartAngle.Maximum), spStartAngle.Minimum);
        }

        public override void SaveDatasource(bool bApplyToPreferences)
        {
            PreferencesDisplayControlSimplePie config = Config as PreferencesDisplayControlSimplePie;
            // Set before the base save runs, so the config already holds the new angle.
            config.StartAngle = (int)spStartAngle.Value;
            base.SaveDatasource(bApplyToPreferences);
        }
    }
}
