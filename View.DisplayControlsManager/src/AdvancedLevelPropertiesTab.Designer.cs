namespace qualelia.Client.DisplayControls
{
    partial class AdvancedLevelPropertiesTab
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedLevelPropertiesTab));
            this.chkLabels = new System.Windows.Forms.CheckBox();
            this.nupTicksLength = new System.Windows.Forms.NumericUpDown();
            this.nupTicksPerDivision = new System.Windows.Forms.NumericUpDown();
            this.nupIndicatorWidth = new System.Windows.Forms.NumericUpDown();
            this.nupBarIndent = new System.Windows.Forms.NumericUpDown();
            this.nupBarWidth = new System.Windows.Forms.NumericUpDown();
            this.nupDivisions = new System.Windows.Forms.NumericUpDown();
            this.cboScaleMode = new System.Windows.Forms.ComboBox();
            this.cboOrientation = new System.Windows.Forms.ComboBox();
            this.lblTicksLength = new System.Windows.Forms.Label();
            this.lblScaleMode = new System.Windows.Forms.Label();
            this.lblTicksPerDivision = new System.Windows.Forms.Label();
            this.lblDivisions = new System.Windows.Forms.Label();
            this.lblIndicatorWidth = new System.Windows.Forms.Label();
            this.lblBarIndent = new System.Windows.Forms.Label();
            this.lblBarWidth = new System.Windows.Forms.Label();
            this.lblOrientation = new System.Windows.Forms.Label();
            this.btnEditLabels = new System.Windows.Forms.Button();
            this.GroupSpecific.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupTicksLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTicksPerDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupIndicatorWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBarIndent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBarWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDivisions)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupSpecific
            // 
            this.GroupSpecific.Controls.Add(this.btnEditLabels);
            this.GroupSpecific.Controls.Add(this.chkLabels);
            this.GroupSpecific.Controls.Add(this.nupTicksLength);
            this.GroupSpecific.Controls.Add(this.nupTicksPerDivision);
            this.GroupSpecific.Controls.Add(this.nupIndicatorWidth);
            this.GroupSpecific.Controls.Add(this.nupBarIndent);
            this.GroupSpecific.Controls.Add(this.nupBarWidth);
            this.GroupSpecific.Controls.Add(this.nupDivisions);
            this.GroupSpecific.Controls.Add(this.cboScaleMode);
            this.GroupSpecific.Controls.Add(this.cboOrientation);
            this.GroupSpecific.Controls.Add(this.lblTicksLength);
            this.GroupSpecific.Controls.Add(this.lblScaleMode);
            this.GroupSpecific.Controls.Add(this.lblTicksPerDivision);
            this.GroupSpecific.Controls.Add(this.lblDivisions);
            this.GroupSpecific.Controls.Add(this.lblIndicatorWidth);
            this.GroupSpecific.Controls.Add(this.lblBarIndent);
            this.GroupSpecific.Controls.Add(this.lblBarWidth);
            this.GroupSpecific.Controls.Add(this.lblOrientation);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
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
            this.nupTicksLength.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // nupTicksPerDivision
            // 
            resources.ApplyResources(this.nupTicksPerDivision, "nupTicksPerDivision");
            this.nupTicksPerDivision.Name = "nupTicksPerDivision";
            this.nupTicksPerDivision.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // nupIndicatorWidth
            // 
            resources.ApplyResources(this.nupIndicatorWidth, "nupIndicatorWidth");
            this.nupIndicatorWidth.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nupIndicatorWidth.Name = "nupIndicatorWidth";
            this.nupIndicatorWidth.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // nupBarIndent
            // 
            resources.ApplyResources(this.nupBarIndent, "nupBarIndent");
            this.nupBarIndent.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nupBarIndent.Name = "nupBarIndent";
            this.nupBarIndent.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // nupBarWidth
            // 
            resources.ApplyResources(this.nupBarWidth, "nupBarWidth");
            this.nupBarWidth.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nupBarWidth.Name = "nupBarWidth";
            this.nupBarWidth.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // nupDivisions
            // 
            resources.ApplyResources(this.nupDivisions, "nupDivisions");
            this.nupDivisions.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nupDivisions.Name = "nupDivisions";
            this.nupDivisions.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupDivisions.ValueChanged += new System.EventHandler(this.nupDivisions_ValueChanged);
            // 
            // cboScaleMode
            // 
            this.cboScaleMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScaleMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboScaleMode, "cboScaleMode");
            this.cboScaleMode.Name = "cboScaleMode";
            // 
            // cboOrientation
            // 
            this.cboOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrientation.FormattingEnabled = true;
            resources.ApplyResources(this.cboOrientation, "cboOrientation");
            this.cboOrientation.Name = "cboOrientation";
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
            // lblOrientation
            // 
            resources.ApplyResources(this.lblOrientation, "lblOrientation");
            this.lblOrientation.Name = "lblOrientation";
            // 
            // btnEditLabels
            // 
            resources.ApplyResources(this.btnEditLabels, "btnEditLabels");
            this.btnEditLabels.Name = "btnEditLabels";
            this.btnEditLabels.UseVisualStyleBackColor = true;
            this.btnEditLabels.Click += new System.EventHandler(this.btnEditLabels_Click);
            // 
            // AdvancedLevelPropertiesTab
            // 
            this.Name = "AdvancedLevelPropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupTicksLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTicksPerDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupIndicatorWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBarIndent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBarWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDivisions)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkLabels;
        private System.Windows.Forms.NumericUpDown nupTicksLength;
        private System.Windows.Forms.NumericUpDown nupTicksPerDivision;
        private System.Windows.Forms.NumericUpDown nupIndicatorWidth;
        private System.Windows.Forms.NumericUpDown nupBarIndent;
        private System.Windows.Forms.NumericUpDown nupBarWidth;
        private System.Windows.Forms.NumericUpDown nupDivisions;
        private System.Windows.Forms.ComboBox cboScaleMode;
        private System.Windows.Forms.ComboBox cboOrientation;
        private System.Windows.Forms.Label lblTicksLength;
        private System.Windows.Forms.Label lblScaleMode;
        private System.Windows.Forms.Label lblTicksPerDivision;
        private System.Windows.Forms.Label lblDivisions;
        private System.Windows.Forms.Label lblIndicatorWidth;
        private System.Windows.Forms.Label lblBarIndent;
        private System.Windows.Forms.Label lblBarWidth;
        private System.Windows.Forms.Label lblOrientation;
        private System.Windows.Forms.Button btnEditLabels;
    }
}
