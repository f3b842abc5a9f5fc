/*
 * Edits the settings of a multi-position switch display control: LoadDatasource copies a
 * configuration object into spinners, color buttons and two private fields, and SaveDatasource
 * writes them back before calling the base save. The switch cases and their value mode are kept
 * only in fields, and the modal case editor opened from btnCases changes them. InitializeComponent
 * builds the controls inside the inherited GroupSpecific box and sets the spinner ranges that
 * loading clamps against.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace qualelia.Client.DisplayControls
{
    public class MultiPositionSwitchPropertiesTab : DisplayControlPropertiesTab
    {
        private IContainer components;

        
        private NumericUpDown spRadiusDial;
        private Label label11;
        private qualelia.Utility.Controls.ButtonColorEdit clDial;
        private ColorDialog colorDialog1;
        private Label label8;
        private NumericUpDown spRadiusPointer;
        private Label label10;
        private qualelia.Utility.Controls.ButtonColorEdit clPointer;
        private Label label7;
        private NumericUpDown spTotalAngle;
        private Label label13;
        private Button btnCases;
        
        /// <summary>
        /// Holds the case table between load, edit and save; LoadDatasource and the editor replace
        /// it with their own dictionaries.
        /// </summary>
        private Dictionary<string, float> cases = new Dictionary<string,float>();
        private int casesValueMode = 1;

        public MultiPositionSwitchPropertiesTab()
        {
            InitializeComponent();
        }

        public override string NodeName
        {
            get { return global::qualelia.Client.DisplayControls.Properties.Resources.Control_MultiPositionSwitch; }
        }

        public override Image NodeImage
        {
            get { return global::qualelia.Client.DisplayControls.Properties.Resources.MultiPositionSwitch; }
        }

        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            // When loading preferences, the datasource argument is ignored and the shared
            // preferences entry is loaded instead.
            if (bPreferences)
                base.LoadDatasource(Preferences.DisplayControlMultiPositionSwitch, bPreferences);
            else
                base.LoadDatasource(datasource, bPreferences);

            // The code assumes Config is this preferences type; any other type leaves conf null
            // and the next reads throw.
            PreferencesDisplayControlMultiPositionSwitch conf = Config as PreferencesDisplayControlMultiPositionSwitch;

            Dictionary<NumericUpDown, int> dct = new Dictionary<NumericUpDown, int>();
            dct.Add(spRadiusPointer, conf.PointerRadius);
            dct.Add(spRadiusDial, conf.DialRadius);
            dct.Add(spTotalAngle, conf.TotalAngle);
            
            // Values are clamped first because NumericUpDown rejects values outside its range,
            // e.g. a stored angle of 400 becomes 360 and a pointer radius of 0 becomes 1.
            foreach (NumericUpDown key in dct.Keys)
                key.Value = Math.Max(Math.Min(dct[key], key.Maximum), key.Minimum);

            clDial.SelectedColor = conf.DialColor;
            clPointer.SelectedColor = conf.PointerColor;

            cases = conf.Cases;
            casesValueMode = conf.CasesValueMode;
        }

        public override void SaveDatasource(bool bApplyToPreferences)
        {
            PreferencesDisplayControlMultiPositionSwitch conf = Config as PreferencesDisplayControlMultiPositionSwitch;

            conf.PointerRadius = (int)spRadiusPointer.Value;
            conf.DialRadius = (int)spRadiusDial.Value;
            conf.TotalAngle = (int)spTotalAngle.Value;
            conf.DialColor = clDial.SelectedColor;
            conf.PointerColor = clPointer.SelectedColor;
            conf.CasesValueMode = casesValueMode;
            conf.Cases = cases;

            // The fields are written into Config before the base save runs, so the base works on
            // the updated values.
            base.SaveDatasource(bApplyToPreferences);
        }

        private void btnCases_Click(object sender, EventArgs e)
        {
            CustomCaseEditorForm frmEditor = new CustomCaseEditorForm(cases, casesValueMode);
            frmEditor.StartPosition = FormStartPosition.CenterParent;
            // Any result other than Cancel keeps the editor's cases and mode; cancelling leaves
            // both fields as they were.
            if (frmEditor.ShowDialog(this) != DialogResult.Cancel)
            {
                cases = frmEditor.Cases;
                casesValueMode = frmEditor.CasesValueMode;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (this.components != null)
                    this.components.Dispose();
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiPositionSwitchPropertiesTab));
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.spRadiusPointer = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.clPointer = new qualelia.Utility.Controls.ButtonColorEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.clDial = new qualelia.Utility.Controls.ButtonColorEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.spRadiusDial = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.spTotalAngle = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.btnCases = new System.Windows.Forms.Button();
            this.GroupSpecific.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spRadiusPointer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spRadiusDial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spTotalAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupSpecific
            // 
            this.GroupSpecific.Controls.Add(this.btnCases);
            this.GroupSpecific.Controls.Add(this.spTotalAngle);
            this.GroupSpecific.Controls.Add(this.label13);
            this.GroupSpecific.Controls.Add(this.spRadiusDial);
            this.GroupSpecific.Controls.Add(this.label11);
            this.GroupSpecific.Controls.Add(this.clDial);
            this.GroupSpecific.Controls.Add(this.label8);
            this.GroupSpecific.Controls.Add(this.spRadiusPointer);
            this.GroupSpecific.Controls.Add(this.label10);
            this.GroupSpecific.Controls.Add(this.clPointer);
            this.GroupSpecific.Controls.Add(this.label7);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // spRadiusPointer
            // 
            resources.ApplyResources(this.spRadiusPointer, "spRadiusPointer");
            this.spRadiusPointer.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spRadiusPointer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spRadiusPointer.Name = "spRadiusPointer";
            this.spRadiusPointer.Value = new decimal(new int[] {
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
            // clPointer
            // 
            this.clPointer.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clPointer, "clPointer");
            this.clPointer.Name = "clPointer";
            this.clPointer.SelectedColor = System.Drawing.Color.Black;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // clDial
            // 
            this.clDial.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clDial, "clDial");
            this.clDial.Name = "clDial";
            this.clDial.SelectedColor = System.Drawing.Color.White;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // spRadiusDial
            // 
            resources.ApplyResources(this.spRadiusDial, "spRadiusDial");
            this.spRadiusDial.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spRadiusDial.Name = "spRadiusDial";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // spTotalAngle
            // 
            resources.ApplyResources(this.spTotalAngle, "spTotalAngle");
            this.spTotalAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.spTotalAngle.Name = "spTotalAngle";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // btnCases
            // 
            resources.ApplyResources(this.btnCases, "btnCases");
            this.btnCases.Name = "btnCases";
            this.btnCases.UseVisualStyleBackColor = true;
            this.btnCases.Click += new System.EventHandler(this.btnCases_Click);
            // 
            // MultiPositionSwitchPropertiesTab
            // 
            this.Name = "MultiPositionSwitchPropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spRadiusPointer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spRadiusDial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spTotalAngle)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
