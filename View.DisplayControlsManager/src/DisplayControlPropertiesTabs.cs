/*
 * Two settings pages for gauge display controls, one for tanks and one for analog meters, each
 * derived from DisplayControlPropertiesTab. Both pages follow the same cycle. LoadDatasource has
 * the base class set Config, from either the global Preferences object or the passed datasource,
 * and then copies Config's fields into the controls. SaveDatasource copies the control values back
 * into Config and then calls the base method. The tank page also keeps a list of custom labels in
 * a field, which a dialog edits and a save writes back. Spinner values are clamped into range on
 * load and cast to int on save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Settings page for tank gauges. It edits a PreferencesDisplayControlTank, either the global
    /// default or the one passed as datasource.
    /// </summary>
    public class TankPropertiesTab : DisplayControlPropertiesTab
    {
        /// <summary>
        /// Nothing in this class creates this container, so it stays null and Dispose only reaches
        /// the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnEditLabels;
        private System.Windows.Forms.CheckBox chkLabels;
        private System.Windows.Forms.NumericUpDown nupTicksLength;
        private System.Windows.Forms.NumericUpDown nupTicksPerDivision;
        private System.Windows.Forms.NumericUpDown nupIndicatorWidth;
        private System.Windows.Forms.NumericUpDown nupBarIndent;
        private System.Windows.Forms.NumericUpDown nupBarWidth;
        private System.Windows.Forms.NumericUpDown nupDivisions;
        private System.Windows.Forms.ComboBox cboScaleMode;
        private System.Windows.Forms.Label lblTicksLength;
        private System.Windows.Forms.Label lblScaleMode;
        private System.Windows.Forms.Label lblTicksPerDivision;
        private System.Windows.Forms.Label lblDivisions;
        private System.Windows.Forms.Label lblIndicatorWidth;
        private System.Windows.Forms.Label lblBarIndent;
        private System.Windows.Forms.Label lblBarWidth;
        private System.Windows.Forms.NumericUpDown nupDepth;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nupTankWidth;
        private System.Windows.Forms.Label label7;
        private qualelia.Utility.Controls.ButtonColorEdit clTankColor;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// A single dialog, opened fully expanded, that is handed to clTankColor as its colour
        /// picker.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tank-specific controls inside the inherited GroupSpecific box. Texts,
        /// positions and sizes come from resources, while ranges and start values are set here.
        /// LoadDatasource later overwrites these start values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TankPropertiesTab));
            this.btnEditLabels = new System.Windows.Forms.Button();
            this.chkLabels = new System.Windows.Forms.CheckBox();
            this.nupTicksLength = new System.Windows.Forms.NumericUpDown();
            this.nupTicksPerDivision = new System.Windows.Forms.NumericUpDown();
            this.nupIndicatorWidth = new System.Windows.Forms.NumericUpDown();
            this.nupBarIndent = new System.Windows.Forms.NumericUpDown();
            this.nupBarWidth = new System.Windows.Forms.NumericUpDown();
            this.nupDivisions = new System.Windows.Forms.NumericUpDown();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.cboScaleMode = new System.Windows.Forms.ComboBox();
            this.lblTicksLength = new System.Windows.Forms.Label();
            this.lblScaleMode = new System.Windows.Forms.Label();
            this.lblTicksPerDivision = new System.Windows.Forms.Label();
            this.lblDivisions = new System.Windows.Forms.Label();
            this.lblIndicatorWidth = new System.Windows.Forms.Label();
            this.lblBarIndent = new System.Windows.Forms.Label();
            this.lblBarWidth = new System.Windows.Forms.Label();
            this.nupTankWidth = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.nupDepth = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.clTankColor = new qualelia.Utility.Controls.ButtonColorEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.GroupSpecific.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupTicksLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTicksPerDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupIndicatorWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBarIndent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBarWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDivisions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTankWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDepth)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupSpecific
            // 
            this.GroupSpecific.Controls.Add(this.clTankColor);
            this.GroupSpecific.Controls.Add(this.label10);
            this.GroupSpecific.Controls.Add(this.nupDepth);
            this.GroupSpecific.Controls.Add(this.label8);
            this.GroupSpecific.Controls.Add(this.nupTankWidth);
            this.GroupSpecific.Controls.Add(this.label7);
            this.GroupSpecific.Controls.Add(this.btnEditLabels);
            this.GroupSpecific.Controls.Add(this.chkLabels);
            this.GroupSpecific.Controls.Add(this.nupTicksLength);
            this.GroupSpecific.Controls.Add(this.nupTicksPerDivision);
            this.GroupSpecific.Controls.Add(this.nupIndicatorWidth);
            this.GroupSpecific.Controls.Add(this.nupBarIndent);
            this.GroupSpecific.Controls.Add(this.nupBarWidth);
            this.GroupSpecific.Controls.Add(this.nupDivisions);
            this.GroupSpecific.Controls.Add(this.cboScaleMode);
            this.GroupSpecific.Controls.Add(this.lblTicksLength);
            this.GroupSpecific.Controls.Add(this.lblScaleMode);
            this.GroupSpecific.Controls.Add(this.lblTicksPerDivision);
            this.GroupSpecific.Controls.Add(this.lblDivisions);
            this.GroupSpecific.Controls.Add(this.lblIndicatorWidth);
            this.GroupSpecific.Controls.Add(this.lblBarIndent);
            this.GroupSpecific.Controls.Add(this.lblBarWidth);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
            // 
            // btnEditLabels
            // 
            resources.ApplyResources(this.btnEditLabels, "btnEditLabels");
            this.btnEditLabels.Name = "btnEditLabels";
            this.btnEditLabels.UseVisualStyleBackColor = true;
            this.btnEditLabels.Click += new System.EventHandler(this.btnEditLabels_Click);
            // 
            // chkLabels
            // 
            resources.ApplyResources(this.chkLabels, "chkLabels");
            this.chkLabels.Name = "chkLabels";
            this.chkLabels.UseVisualStyleBackColor = true;
            // 
            // nupTicksLength
            // 
            resources.ApplyResources(this.nupTicksLength, "nupTicksLength");
            this.nupTicksLength.Name = "nupTicksLength";
            this.nupTicksLength.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // nupTicksPerDivision
            // 
            resources.ApplyResources(this.nupTicksPerDivision, "nupTicksPerDivision");
            this.nupTicksPerDivision.Name = "nupTicksPerDivision";
            this.nupTicksPerDivision.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // nupIndicatorWidth
            // 
            resources.ApplyResources(this.nupIndicatorWidth, "nupIndicatorWidth");
            this.nupIndicatorWidth.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nupIndicatorWidth.Name = "nupIndicatorWidth";
            this.nupIndicatorWidth.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // nupBarIndent
            // 
            resources.ApplyResources(this.nupBarIndent, "nupBarIndent");
            this.nupBarIndent.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nupBarIndent.Name = "nupBarIndent";
            this.nupBarIndent.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // nupBarWidth
            // 
            resources.ApplyResources(this.nupBarWidth, "nupBarWidth");
            this.nupBarWidth.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nupBarWidth.Name = "nupBarWidth";
            this.nupBarWidth.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // nupDivisions
            // 
            resources.ApplyResources(this.nupDivisions, "nupDivisions");
            this.nupDivisions.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nupDivisions.Name = "nupDivisions";
            this.nupDivisions.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // cboScaleMode
            // 
            this.cboScaleMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScaleMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboScaleMode, "cboScaleMode");
            this.cboScaleMode.Name = "cboScaleMode";
            // 
            // lblTicksLength
            // 
            resources.ApplyResources(this.lblTicksLength, "lblTicksLength");
            this.lblTicksLength.Name = "lblTicksLength";
            // 
            // lblScaleMode
            // 
            resources.ApplyResources(this.lblScaleMode, "lblScaleMode");
            this.lblScaleMode.Name = "lblScaleMode";
            // 
            // lblTicksPerDivision
            // 
            resources.ApplyResources(this.lblTicksPerDivision, "lblTicksPerDivision");
            this.lblTicksPerDivision.Name = "lblTicksPerDivision";
            // 
            // lblDivisions
            // 
            resources.ApplyResources(this.lblDivisions, "lblDivisions");
            this.lblDivisions.Name = "lblDivisions";
            // 
            // lblIndicatorWidth
            // 
            resources.ApplyResources(this.lblIndicatorWidth, "lblIndicatorWidth");
            this.lblIndicatorWidth.Name = "lblIndicatorWidth";
            // 
            // lblBarIndent
            // 
            resources.ApplyResources(this.lblBarIndent, "lblBarIndent");
            this.lblBarIndent.Name = "lblBarIndent";
            // 
            // lblBarWidth
            // 
            resources.ApplyResources(this.lblBarWidth, "lblBarWidth");
            this.lblBarWidth.Name = "lblBarWidth";
            // 
            // nupTankWidth
            // 
            resources.ApplyResources(this.nupTankWidth, "nupTankWidth");
            this.nupTankWidth.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nupTankWidth.Name = "nupTankWidth";
            this.nupTankWidth.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // nupDepth
            // 
            resources.ApplyResources(this.nupDepth, "nupDepth");
            this.nupDepth.Name = "nupDepth";
            this.nupDepth.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // clTankColor
            // 
            this.clTankColor.ColorDialog = this.colorDialog;
            resources.ApplyResources(this.clTankColor, "clTankColor");
            this.clTankColor.Name = "clTankColor";
            this.clTankColor.SelectedColor = System.Drawing.Color.White;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // TankPropertiesTab
            // 
            this.Name = "TankPropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupTicksLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTicksPerDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupIndicatorWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBarIndent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBarWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDivisions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTankWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDepth)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Label texts held between load and save. After LoadDatasource this field refers to the
        /// same collection object as prefs.Labels, so changes made in place reach Config before any
        /// save. The editor dialog instead replaces the field with whatever its Data returns.
        /// </summary>
        System.Collections.Specialized.StringCollection collLabels = new System.Collections.Specialized.StringCollection();

        public TankPropertiesTab() : base()
        {
            InitializeComponent();

            // Each item carries a bool tag: true for section colours, false for a single colour.
            // SaveDatasource casts the selected item's tag to bool, so every item needs one.
            // Section colours starts selected.
            TaggedString item = new TaggedString(Properties.Resources.SectionColors, true);
            cboScaleMode.Items.Add(item);
            cboScaleMode.SelectedItem = item;
            item = new TaggedString(Properties.Resources.SingleColor, false);
            cboScaleMode.Items.Add(item);
        }

        public override string NodeName
        {
            get { return Properties.Resources.Control_Tank; }
        }

        public override System.Drawing.Image NodeImage
        {
            get { return Properties.Resources.Tank; }
        }



        /// <summary>
        /// In preferences mode the datasource argument is ignored and the global tank defaults are
        /// loaded instead.
        /// </summary>
        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            if (bPreferences)
            {
                base.LoadDatasource(Preferences.DisplayControlTank, bPreferences);
            }
            else
                base.LoadDatasource(datasource, bPreferences);

            // Config must be a PreferencesDisplayControlTank here; the result is used without a
            // null check.
            PreferencesDisplayControlTank prefs = this.Config as PreferencesDisplayControlTank;

            foreach (TaggedString val in cboScaleMode.Items)
            {
                // If no tag matches, the earlier selection stays.
                if (val.Tag is bool && ((bool)val.Tag) == prefs.ScaleSections)
                {
                    cboScaleMode.SelectedItem = val;
                    break;
                }
            }

            // Pairing each spinner with its stored int lets a single loop clamp them all. Each key
            // must be distinct, because Dictionary.Add throws on a duplicate.
            Dictionary<NumericUpDown, int> inums = new Dictionary<NumericUpDown, int>();
            inums.Add(nupDivisions, prefs.DivisionCount);
            inums.Add(nupBarWidth, prefs.BarWidth);
            inums.Add(nupBarIndent, prefs.BarIndent);
            inums.Add(nupIndicatorWidth, prefs.IndicatorWidth);
            inums.Add(nupTicksPerDivision, prefs.TicksPerDivision);
            inums.Add(nupTicksLength, prefs.TicksLength);
            inums.Add(nupTankWidth, prefs.TankWidth);
            inums.Add(nupDepth, prefs.Depth);

            // NumericUpDown.Value throws outside Minimum..Maximum, so stored values are clamped
            // first: a DivisionCount of 30 shows as 20.
            foreach (NumericUpDown nup in inums.Keys)
            {
                nup.Value = Math.Max(Math.Min(inums[nup], nup.Maximum), nup.Minimum);
            }

            clTankColor.SelectedColor = prefs.TankColor;
            
            chkLabels.Checked = prefs.UseCustomLabels;
            this.collLabels = prefs.Labels;
            
        }

        /// <summary>
        /// Writes every control back into Config. Casting a spinner's decimal Value to int drops
        /// any fractional part.
        /// </summary>
        public override void SaveDatasource(bool bApplyToPreferences)
        {
            PreferencesDisplayControlTank prefs = this.Config as PreferencesDisplayControlTank;

            // Requires a selected item; the constructor always selects one.
            prefs.ScaleSections = (bool)((TaggedString)cboScaleMode.SelectedItem).Tag;
            prefs.DivisionCount = (int)nupDivisions.Value;
            prefs.BarWidth = (int)nupBarWidth.Value;
            prefs.BarIndent = (int)nupBarIndent.Value;
            prefs.IndicatorWidth = (int)nupIndicatorWidth.Value;
            prefs.TicksPerDivision = (int)nupTicksPerDivision.Value;
            prefs.TicksLength = (int)nupTicksLength.Value;
            prefs.UseCustomLabels = chkLabels.Checked;
            prefs.TankWidth = (int)nupTankWidth.Value;
            prefs.Depth = (int)nupDepth.Value;
            prefs.TankColor = clTankColor.SelectedColor;

            // Labels are kept even when custom labels are switched off, so they return when the
            // box is ticked again.
            prefs.Labels = this.collLabels;

            // The base call comes last so it acts on the values just written into Config.
            base.SaveDatasource(bApplyToPreferences);
        }

        private void btnEditLabels_Click(object sender, EventArgs e)
        {
            // The editor gets the division count shown in the spinner, not the saved one. Every
            // result other than Cancel, not only OK, replaces the labels.
            CustomLabelEditorForm frm = new CustomLabelEditorForm(collLabels, (int)nupDivisions.Value);
            frm.StartPosition = FormStartPosition.CenterParent;
            if (frm.ShowDialog(this) != DialogResult.Cancel)
            {
                collLabels = frm.Data;
            }
        }

        /// <summary>
        /// Trims labels from the end so that no more labels remain than divisions. With 10 labels
        /// and the value lowered to 7, the loop runs for i = 3, 2 and 1 and removes the last three.
        /// Raising the value adds no labels.
        /// </summary>
        private void nupDivisions_ValueChanged(object sender, EventArgs e)
        {
            // cleanup the customlabels if less is required
            if(nupDivisions.Value < collLabels.Count)
            {
                for(int i = collLabels.Count - (int) nupDivisions.Value; i > 0; i--)
                {
                    collLabels.RemoveAt(collLabels.Count - 1);
                }
            }
        }

        
    }

    /// <summary>
    /// Settings page for analog-meter gauges. It edits a PreferencesDisplayControlAnalogMeter taken
    /// from the global defaults or the given datasource.
    /// </summary>
    public class AnalogMeterPropertiesTab : DisplayControlPropertiesTab
    {
        /// <summary>
        /// Nothing in this class creates this container, so Dispose only reaches the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown spTotalAngle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown spSmallTicksFrequency;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown spNumberFrequency;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkShowNumbers;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the meter controls inside GroupSpecific. The total angle is limited to 90..175,
        /// and both frequency spinners have a minimum of 1 and start at 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogMeterPropertiesTab));
            this.spNumberFrequency = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.spSmallTicksFrequency = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.spTotalAngle = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.chkShowNumbers = new System.Windows.Forms.CheckBox();
            this.GroupSpecific.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spNumberFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spSmallTicksFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spTotalAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupSpecific
            // 
            this.GroupSpecific.Controls.Add(this.chkShowNumbers);
            this.GroupSpecific.Controls.Add(this.spTotalAngle);
            this.GroupSpecific.Controls.Add(this.label8);
            this.GroupSpecific.Controls.Add(this.spSmallTicksFrequency);
            this.GroupSpecific.Controls.Add(this.label7);
            this.GroupSpecific.Controls.Add(this.spNumberFrequency);
            this.GroupSpecific.Controls.Add(this.label10);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
            // 
            // spNumberFrequency
            // 
            resources.ApplyResources(this.spNumberFrequency, "spNumberFrequency");
            this.spNumberFrequency.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.spNumberFrequency.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spNumberFrequency.Name = "spNumberFrequency";
            this.spNumberFrequency.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // spSmallTicksFrequency
            // 
            resources.ApplyResources(this.spSmallTicksFrequency, "spSmallTicksFrequency");
            this.spSmallTicksFrequency.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.spSmallTicksFrequency.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spSmallTicksFrequency.Name = "spSmallTicksFrequency";
            this.spSmallTicksFrequency.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // spTotalAngle
            // 
            resources.ApplyResources(this.spTotalAngle, "spTotalAngle");
            this.spTotalAngle.Maximum = new decimal(new int[] { 175, 0, 0, 0 });
            this.spTotalAngle.Minimum = new decimal(new int[] { 90, 0, 0, 0 });
            this.spTotalAngle.Name = "spTotalAngle";
            this.spTotalAngle.Value = new decimal(new int[] { 90, 0, 0, 0 });
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // chkShowNumbers
            // 
            resources.ApplyResources(this.chkShowNumbers, "chkShowNumbers");
            this.chkShowNumbers.Name = "chkShowNumbers";
            this.chkShowNumbers.UseVisualStyleBackColor = true;
            // 
            // AnalogMeterPropertiesTab
            // 
            this.Name = "AnalogMeterPropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spNumberFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spSmallTicksFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spTotalAngle)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The controls keep their designer defaults until LoadDatasource fills them.
        /// </summary>
        public AnalogMeterPropertiesTab()
            : base()
        {
            InitializeComponent();
        }

        public override string NodeName
        {
            get { return Properties.Resources.Control_AnalogMeter; }
        }

        public override System.Drawing.Image NodeImage
        {
            get { return Properties.Resources.AnalogMeter; }
        }

        /// <summary>
        /// As in the tank page, preferences mode loads the global analog-meter defaults and ignores
        /// the datasource argument.
        /// </summary>
        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            if (bPreferences)
            {
                base.LoadDatasource(Preferences.DisplayControlAnalogMeter, bPreferences);
            }
            else
                base.LoadDatasource(datasource, bPreferences);

            // Config must be a PreferencesDisplayControlAnalogMeter here; the result is used
            // without a null check.
            PreferencesDisplayControlAnalogMeter prefs = this.Config as PreferencesDisplayControlAnalogMeter;

            
            Dictionary<NumericUpDown, int> inums = new Dictionary<NumericUpDown, int>();
            inums.Add(spNumberFrequency, prefs.NumberFrequency);
            inums.Add(spSmallTicksFrequency, prefs.SmallTicksFrequency);
            inums.Add(spTotalAngle, prefs.TotalAngle);
            

            // Clamped because NumericUpDown.Value throws outside its range: a stored TotalAngle of
            // 180 shows as 175, and a NumberFrequency of 0 as 1.
            foreach (NumericUpDown nup in inums.Keys)
            {
                nup.Value = Math.Max(Math.Min(inums[nup], nup.Maximum), nup.Minimum);
            }
            this.chkShowNumbers.Checked = prefs.ShowNumbers;
            
        }

        /// <summary>
        /// Copies the three spinners and the checkbox into Config, then lets the base class finish
        /// the save with those values in place.
        /// </summary>
        public override void SaveDatasource(bool bApplyToPreferences)
        {
            PreferencesDisplayControlAnalogMeter prefs = this.Config as PreferencesDisplayControlAnalogMeter;
            
            prefs.NumberFrequency = (int)spNumberFrequency.Value;
            prefs.SmallTicksFrequency = (int)spSmallTicksFrequency.Value;
            prefs.TotalAngle = (int)spTotalAngle.Value;
            prefs.ShowNumbers = chkShowNumbers.Checked;

            base.SaveDatasource(bApplyToPreferences);
        }
    }
}
