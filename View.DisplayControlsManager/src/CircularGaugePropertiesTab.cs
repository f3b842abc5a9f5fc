/*
 * Editor tab for circular gauge settings. It builds six numeric spinners and two checkboxes inside
 * the inherited GroupSpecific box, fills them from a PreferencesDisplayControlCircularGauge in
 * LoadDatasource and writes them back in SaveDatasource. Loading goes through the base class
 * first, which sets Config either to the global circular-gauge preferences or to the given
 * datasource. Both methods then read Config, so LoadDatasource must run before SaveDatasource.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using qualelia.Client.DisplayControls.Properties;

namespace qualelia.Client.DisplayControls
{
    public class CircularGaugePropertiesTab : DisplayControlPropertiesTab
    {
        System.ComponentModel.IContainer components;
        private CheckBox chkUseRoundValues;
        private NumericUpDown spStartAngle;
        private Label label8;
        private NumericUpDown spSubdivisions;
        private Label label7;
        private NumericUpDown spDivisions;
        private Label label10;
        private NumericUpDown spTotalAngle;
        private Label label11;
        private NumericUpDown spSubticksLength;
        private Label label14;
        private NumericUpDown spTicksLength;
        private Label label13;
        private CheckBox chkSingleColor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Automated code

        /// <summary>
        /// BeginInit and EndInit bracket each spinner so its Minimum, Maximum and Value are applied
        /// as a set. spStartAngle and spTotalAngle are limited to 90..360 and spSubdivisions to
        /// 1..20, while spDivisions sets only a minimum of 1 and the two tick lengths only a
        /// maximum.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CircularGaugePropertiesTab));
            this.chkUseRoundValues = new System.Windows.Forms.CheckBox();
            this.spStartAngle = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.spSubdivisions = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.spDivisions = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.spTotalAngle = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.spTicksLength = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.spSubticksLength = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.chkSingleColor = new System.Windows.Forms.CheckBox();
            this.GroupSpecific.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spStartAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spSubdivisions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDivisions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spTotalAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spTicksLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spSubticksLength)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupSpecific
            // 
            this.GroupSpecific.Controls.Add(this.chkSingleColor);
            this.GroupSpecific.Controls.Add(this.spSubticksLength);
            this.GroupSpecific.Controls.Add(this.label14);
            this.GroupSpecific.Controls.Add(this.spTicksLength);
            this.GroupSpecific.Controls.Add(this.label13);
            this.GroupSpecific.Controls.Add(this.spTotalAngle);
            this.GroupSpecific.Controls.Add(this.label11);
            this.GroupSpecific.Controls.Add(this.chkUseRoundValues);
            this.GroupSpecific.Controls.Add(this.spStartAngle);
            this.GroupSpecific.Controls.Add(this.label8);
            this.GroupSpecific.Controls.Add(this.spSubdivisions);
            this.GroupSpecific.Controls.Add(this.label7);
            this.GroupSpecific.Controls.Add(this.spDivisions);
            this.GroupSpecific.Controls.Add(this.label10);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
            // 
            // chkUseRoundValues
            // 
            resources.ApplyResources(this.chkUseRoundValues, "chkUseRoundValues");
            this.chkUseRoundValues.Name = "chkUseRoundValues";
            this.chkUseRoundValues.UseVisualStyleBackColor = true;
            // 
            // spStartAngle
            // 
            resources.ApplyResources(this.spStartAngle, "spStartAngle");
            this.spStartAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.spStartAngle.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.spStartAngle.Name = "spStartAngle";
            this.spStartAngle.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // spSubdivisions
            // 
            resources.ApplyResources(this.spSubdivisions, "spSubdivisions");
            this.spSubdivisions.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spSubdivisions.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spSubdivisions.Name = "spSubdivisions";
            this.spSubdivisions.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // spDivisions
            // 
            resources.ApplyResources(this.spDivisions, "spDivisions");
            this.spDivisions.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spDivisions.Name = "spDivisions";
            this.spDivisions.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // spTotalAngle
            // 
            resources.ApplyResources(this.spTotalAngle, "spTotalAngle");
            this.spTotalAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.spTotalAngle.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.spTotalAngle.Name = "spTotalAngle";
            this.spTotalAngle.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // spTicksLength
            // 
            resources.ApplyResources(this.spTicksLength, "spTicksLength");
            this.spTicksLength.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.spTicksLength.Name = "spTicksLength";
            this.spTicksLength.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // spSubticksLength
            // 
            resources.ApplyResources(this.spSubticksLength, "spSubticksLength");
            this.spSubticksLength.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spSubticksLength.Name = "spSubticksLength";
            this.spSubticksLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // chkSingleColor
            // 
            resources.ApplyResources(this.chkSingleColor, "chkSingleColor");
            this.chkSingleColor.Name = "chkSingleColor";
            this.chkSingleColor.UseVisualStyleBackColor = true;
            // 
            // CircularGaugePropertiesTab
            // 
            this.Name = "CircularGaugePropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spStartAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spSubdivisions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDivisions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spTotalAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spTicksLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spSubticksLength)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Automated code

        public CircularGaugePropertiesTab()
            : base()
        {
            InitializeComponent();
        }

        #region Base properties

        public override string NodeName
        {
            get { return Resources.Control_CircularGauge; }
        }

        public override Image NodeImage
        {
            get { return Resources.CircularGauge; }
        }

        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            if (bPreferences)
                base.LoadDatasource(Preferences.DisplayControlCircularGauge, bPreferences);
            else
                base.LoadDatasource(datasource, bPreferences);

            // Config must be a PreferencesDisplayControlCircularGauge; for any other type the
            // as-cast gives null and the reads below throw.
            PreferencesDisplayControlCircularGauge config = Config as PreferencesDisplayControlCircularGauge;

            // NumericUpDowns
            Dictionary<NumericUpDown, int> toBeSet = new Dictionary<NumericUpDown, int>();
            toBeSet.Add(spDivisions, config.Divisions);
            toBeSet.Add(spSubdivisions, config.SubDivisions);
            toBeSet.Add(spStartAngle, config.StartAngle);
            toBeSet.Add(spTotalAngle, config.TotalAngle);
            toBeSet.Add(spTicksLength, config.TicksLength);
            toBeSet.Add(spSubticksLength, config.SubTicksLength);
            // Each stored value is clamped to its spinner's range, because NumericUpDown throws on
            // an out-of-range Value. A stored StartAngle of 45 gives Min(45, 360) = 45, then
            // Max(45, 90) = 90, so the tab shows 90 and a later save writes 90 back.
            foreach (NumericUpDown control in toBeSet.Keys)
                control.Value = Math.Max(Math.Min(toBeSet[control], control.Maximum), control.Minimum);
            
            // CheckBoxes
            chkUseRoundValues.Checked = config.UseRoundValues;
            chkSingleColor.Checked = config.SingleColorMode;
        }

        public override void SaveDatasource(bool bApplyToPreferences)
        {
            PreferencesDisplayControlCircularGauge config = Config as PreferencesDisplayControlCircularGauge;

            config.Divisions = (int)spDivisions.Value;
            config.SubDivisions = (int)spSubdivisions.Value;
            config.StartAngle = (int)spStartAngle.Value;
            config.TotalAngle = (int)spTotalAngle.Value;
            config.UseRoundValues = chkUseRoundValues.Checked;
            config.TicksLength = (int)spTicksLength.Value;
            config.SubTicksLength = (int)spSubticksLength.Value;
            config.SingleColorMode = chkSingleColor.Checked;

            // The fields are copied into Config before this call, so the base works on the edited
            // values.
            base.SaveDatasource(bApplyToPreferences);
        }

        #endregion Base properties
    }
}
