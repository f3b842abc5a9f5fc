/*
 * Editor tab for oscilloscope settings. Two spinners in the inherited GroupSpecific box hold the
 * horizontal and vertical grid steps, each limited to 1..10000000. LoadDatasource lets the base
 * class set Config, either to the global oscilloscope preferences or to the given datasource, then
 * copies GridStepX and GridStepY into the spinners. SaveDatasource copies them back before calling
 * the base.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using qualelia.Client.DisplayControls.Properties;

namespace qualelia.Client.DisplayControls
{
    public class OscilloscopePropertiesTab : DisplayControlPropertiesTab
    {
        System.ComponentModel.IContainer components;
        private NumericUpDown nupGridStepX;
        private Label lblGridStepX;
        private NumericUpDown nupGridStepY;
        private Label lblGridStepY;

        /// <summary>
        /// InitializeComponent adds controls to GroupSpecific, which must already exist when the
        /// base constructor finishes.
        /// </summary>
        public OscilloscopePropertiesTab()
            : base()
        {
            InitializeComponent();
        }

        #region Base properties

        public override string NodeName
        {
            get { return Resources.Control_Oscilloscope; }
        }

        public override Image NodeImage
        {
            get { return Resources.Oscilloscope; }
        }

        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            if (bPreferences)
                base.LoadDatasource(Preferences.DisplayControlOscilloscope, bPreferences);
            else
                base.LoadDatasource(datasource, bPreferences);

            // Config must be a PreferencesDisplayControlOscilloscope; otherwise the as-cast gives
            // null and the reads below throw.
            PreferencesDisplayControlOscilloscope config = Config as PreferencesDisplayControlOscilloscope;

            // NumericUpDowns
            Dictionary<NumericUpDown, int> toBeSet = new Dictionary<NumericUpDown, int>();
            toBeSet.Add(nupGridStepX, config.GridStepX);
            toBeSet.Add(nupGridStepY, config.GridStepY);
            // Stored steps are clamped to 1..10000000 before assignment, since NumericUpDown
            // rejects out-of-range values; a stored GridStepX of 0 shows as 1.
            foreach (NumericUpDown control in toBeSet.Keys)
                control.Value = Math.Max(Math.Min(toBeSet[control], control.Maximum), control.Minimum);
        }

        public override void SaveDatasource(bool bApplyToPreferences)
        {
            PreferencesDisplayControlOscilloscope config = Config as PreferencesDisplayControlOscilloscope;

            config.GridStepX = (int)nupGridStepX.Value;
            config.GridStepY = (int)nupGridStepY.Value;

            // Both steps are stored in Config before the base call, so the base sees the new grid
            // values.
            base.SaveDatasource(bApplyToPreferences);
        }
        #endregion Base properties

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Automated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OscilloscopePropertiesTab));
            this.nupGridStepX = new System.Windows.Forms.NumericUpDown();
            this.lblGridStepX = new System.Windows.Forms.Label();
            this.nupGridStepY = new System.Windows.Forms.NumericUpDown();
            this.lblGridStepY = new System.Windows.Forms.Label();
            this.GroupSpecific.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupGridStepX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupGridStepY)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupSpecific
            // 
            this.GroupSpecific.Controls.Add(this.nupGridStepY);
            this.GroupSpecific.Controls.Add(this.lblGridStepY);
            this.GroupSpecific.Controls.Add(this.nupGridStepX);
            this.GroupSpecific.Controls.Add(this.lblGridStepX);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
            // 
            // nupGridStepX
            // 
            resources.ApplyResources(this.nupGridStepX, "nupGridStepX");
            this.nupGridStepX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nupGridStepX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupGridStepX.Name = "nupGridStepX";
            this.nupGridStepX.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblGridStepX
            // 
            resources.ApplyResources(this.lblGridStepX, "lblGridStepX");
            this.lblGridStepX.Name = "lblGridStepX";
            // 
            // nupGridStepY
            // 
            resources.ApplyResources(this.nupGridStepY, "nupGridStepY");
            this.nupGridStepY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nupGridStepY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupGridStepY.Name = "nupGridStepY";
            this.nupGridStepY.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblGridStepY
            // 
            resources.ApplyResources(this.lblGridStepY, "lblGridStepY");
            this.lblGridStepY.Name = "lblGridStepY";
            // 
            // OscilloscopePropertiesTab
            // 
            this.Name = "OscilloscopePropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupGridStepX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupGridStepY)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Automated code
    }
}
