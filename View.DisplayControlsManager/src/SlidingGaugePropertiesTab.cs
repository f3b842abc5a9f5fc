/*
 * Editor tab for sliding gauge settings, with one checkbox, chkGradient, placed in the inherited
 * GroupSpecific box and bound to ShowGradient. LoadDatasource lets the base set Config, using the
 * global sliding-gauge preferences when bPreferences is true, and then ticks the box to match.
 * SaveDatasource stores the box state before calling the base.
 */
using System.Windows.Forms;
using System.Drawing;
using qualelia.Client.DisplayControls.Properties;



namespace qualelia.Client.DisplayControls
{
    public class SlidingGaugePropertiesTab : DisplayControlPropertiesTab
    {
        System.ComponentModel.IContainer components;
        private CheckBox chkGradient;
        private ColorDialog colorDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Automated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlidingGaugePropertiesTab));
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.chkGradient = new System.Windows.Forms.CheckBox();
            this.GroupSpecific.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupSpecific
            // 
            this.GroupSpecific.Controls.Add(this.chkGradient);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // chkGradient
            // 
            resources.ApplyResources(this.chkGradient, "chkGradient");
            this.chkGradient.Name = "chkGradient";
            this.chkGradient.UseVisualStyleBackColor = true;
            // 
            // SlidingGaugePropertiesTab
            // 
            this.Name = "SlidingGaugePropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Automated code


        public SlidingGaugePropertiesTab()
            : base()
        {
            InitializeComponent();
        }

        #region Base properties

        public override string NodeName
        {
            get { return Resources.Control_SlidingGauge; }
        }

        public override Image NodeImage
        {
            get { return Resources.RotarySlider; }
        }

        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            if (bPreferences)
                base.LoadDatasource(Preferences.DisplayControlSlidingGauge, bPreferences);
            else
                base.LoadDatasource(datasource, bPreferences);

            // Config must be a PreferencesDisplayControlSlidingGauge; the as-cast gives null for
            // any other type and the read below throws.
            PreferencesDisplayControlSlidingGauge config = Config as PreferencesDisplayControlSlidingGauge;

            chkGradient.Checked = config.ShowGradient;
        }

        public override void SaveDatasource(bool bApplyToPreferences)
        {
            PreferencesDisplayControlSlidingGauge config = Config as PreferencesDisplayControlSlidingGauge;

            config.ShowGradient = chkGradient.Checked;

            // ShowGradient is written before this call so the base works on the updated Config.
            base.SaveDatasource(bApplyToPreferences);
        }

        #endregion Base properties
    }
}
