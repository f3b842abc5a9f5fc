/*
 * Provides the matrix display's property tab, which moves scroll and digit-font settings between a
 * PreferencesDisplayControlMatrix and its editors. LoadDatasource lets the base class load first,
 * then copies Config into the check box, number box, style list and font editor. SaveDatasource
 * copies the editors back into Config and only then calls the base save. The font editor is built
 * in the constructor rather than by the designer, because it covers a designer-placed label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using qualelia.Client.DisplayControls;
using qualelia.Utility;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Edits scroll on/off, scroll interval, scroll style and digit font of the matrix display.
    /// </summary>
    public class MatrixPropertiesTab : DisplayControlPropertiesTab
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblFontDigit;
        private System.Windows.Forms.NumericUpDown nupScrollInterval;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkScrollText;
        private System.Windows.Forms.ComboBox cboScrollStyle;
        private System.Windows.Forms.Label lblOrientation;
        /// <summary>
        /// Created in code, not by InitializeComponent.
        /// </summary>
        private Utility.Controls.GenericValueEditor edFontDigit;

        public MatrixPropertiesTab()
        {
            InitializeComponent();
            // Items are the enum's names, so ScrollStyle is saved and matched as a name string.
            this.cboScrollStyle.Items.Clear();
            String[] names = Enum.GetNames(typeof(PerpetuumSoft.Widgets.TextScrollStyle));
            this.cboScrollStyle.Items.AddRange(names);

            // The editor takes the label's place and bounds.
            edFontDigit = new Utility.Controls.GenericValueEditor();
            // Typed as Font so SaveDatasource can cast its Value back to Font.
            edFontDigit.EditedType = typeof(System.Drawing.Font);
            edFontDigit.Size = lblFontDigit.Size;
            edFontDigit.Location = lblFontDigit.Location;
            // As a child of GroupSpecific it is laid out and disposed with that group.
            this.GroupSpecific.Controls.Add(edFontDigit);
            // Raises it above the label it covers in z-order, so the label stays hidden behind it.
            edFontDigit.BringToFront();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Sets the 90..360 range of nupScrollInterval, with a default of 90, that LoadDatasource
        /// clamps to.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixPropertiesTab));
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.label10 = new System.Windows.Forms.Label();
            this.lblFontDigit = new System.Windows.Forms.Label();
            this.nupScrollInterval = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.chkScrollText = new System.Windows.Forms.CheckBox();
            this.cboScrollStyle = new System.Windows.Forms.ComboBox();
            this.lblOrientation = new System.Windows.Forms.Label();
            this.GroupSpecific.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupScrollInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupSpecific
            // 
            this.GroupSpecific.Controls.Add(this.cboScrollStyle);
            this.GroupSpecific.Controls.Add(this.lblOrientation);
            this.GroupSpecific.Controls.Add(this.chkScrollText);
            this.GroupSpecific.Controls.Add(this.nupScrollInterval);
            this.GroupSpecific.Controls.Add(this.label8);
            this.GroupSpecific.Controls.Add(this.label10);
            this.GroupSpecific.Controls.Add(this.lblFontDigit);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lblFontDigit
            // 
            resources.ApplyResources(this.lblFontDigit, "lblFontDigit");
            this.lblFontDigit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontDigit.Name = "lblFontDigit";
            // 
            // nupScrollInterval
            // 
            resources.ApplyResources(this.nupScrollInterval, "nupScrollInterval");
            this.nupScrollInterval.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.nupScrollInterval.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nupScrollInterval.Name = "nupScrollInterval";
            this.nupScrollInterval.Value = new decimal(new int[] {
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
            // chkScrollText
            // 
            resources.ApplyResources(this.chkScrollText, "chkScrollText");
            this.chkScrollText.Name = "chkScrollText";
            this.chkScrollText.UseVisualStyleBackColor = true;
            // 
            // cboScrollStyle
            // 
            this.cboScrollStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScrollStyle.FormattingEnabled = true;
            resources.ApplyResources(this.cboScrollStyle, "cboScrollStyle");
            this.cboScrollStyle.Name = "cboScrollStyle";
            // 
            // lblOrientation
            // 
            resources.ApplyResources(this.lblOrientation, "lblOrientation");
            this.lblOrientation.Name = "lblOrientation";
            // 
            // MatrixPropertiesTab
            // 
            this.Name = "MatrixPropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupScrollInterval)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Tab node caption, read from the project resources.
        /// </summary>
        public override string NodeName
        {
            get { return Properties.Resources.Control_Matrix; }
        }
        #region properties
        public override System.Drawing.Image NodeImage
        {
            get { return Properties.Resources.Matrix; }
        }

        #endregion

        /// <summary>
        /// Config is read only after the base load, so the editors show whatever that load left in
        /// Config.
        /// </summary>
        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            // In preferences mode the global matrix defaults are edited instead of the given
            // datasource.
            if (bPreferences)
                base.LoadDatasource(Preferences.DisplayControlMatrix, bPreferences);
            else
                base.LoadDatasource(datasource, bPreferences);
            // load Matrix Config
            PreferencesDisplayControlMatrix config = Config as PreferencesDisplayControlMatrix;

            // Config must be a PreferencesDisplayControlMatrix here.
            this.chkScrollText.Checked = config.ScrollText;
            // Clamped to 90..360 because NumericUpDown rejects values outside its range; 30 loads
            // as 90, 500 as 360.
            this.nupScrollInterval.Value = Math.Max(Math.Min(config.ScrollInterval, nupScrollInterval.Maximum), nupScrollInterval.Minimum);
            // An unknown style name leaves the selection unchanged.
            foreach (string str in cboScrollStyle.Items)
            {
                // Exact, case-sensitive match against the enum names loaded in the constructor.
                if (str == config.ScrollStyle)
                { cboScrollStyle.SelectedItem = str; break; }
            }
            edFontDigit.Value = config.DigitFont;
        }

        public override void SaveDatasource(bool bApplyToPreferences)
        {
            PreferencesDisplayControlMatrix config = Config as PreferencesDisplayControlMatrix;

            // With nothing selected, null is stored.
            config.ScrollStyle = cboScrollStyle.SelectedItem as string;
            // The cast drops any fraction, and the control keeps the value within 90..360.
            config.ScrollInterval = (int)this.nupScrollInterval.Value;
            config.ScrollText = this.chkScrollText.Checked;
            // A null Value stores a null font; any other non-Font value makes this cast throw.
            config.DigitFont = (Font)(edFontDigit.Value);

            // Fields are copied into Config before the base call saves it.
            base.SaveDatasource(bApplyToPreferences);
        }
    }
}
