using System.ComponentModel;
using System.Windows.Forms;
using qualelia.Utility;

using qualelia.Client.DisplayControls.Properties;


namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Properties Tab for a LCD Meter
    /// </summary>
    public partial class LcdMeterPropertiesTab : DisplayControlPropertiesTab
    {
        #region Protected methods

        /// <summary>
        /// This method releases resources used by the control.
        /// </summary>
        /// <param name="disposing">If true, also dispose all subcontrols.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// This method initializes all sub controls
        /// inside this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LcdMeterPropertiesTab));
            this.clActive = new qualelia.Utility.Controls.ButtonColorEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.clInactive = new qualelia.Utility.Controls.ButtonColorEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.spDigitWidth = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.spDigitHeight = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.spDigitSpace = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.spSegmentSpace = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.spSegmentThickness = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.spDecimals = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.GroupSpecific.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spDigitWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDigitHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDigitSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spSegmentSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spSegmentThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDecimals)).BeginInit();
            this.SuspendLayout();
            this.GroupSpecific.Controls.Add(this.spDecimals);
            this.GroupSpecific.Controls.Add(this.label16);
            this.GroupSpecific.Controls.Add(this.spSegmentThickness);
            this.GroupSpecific.Controls.Add(this.label15);
            this.GroupSpecific.Controls.Add(this.spSegmentSpace);
            this.GroupSpecific.Controls.Add(this.label14);
            this.GroupSpecific.Controls.Add(this.spDigitSpace);
            this.GroupSpecific.Controls.Add(this.label13);
            this.GroupSpecific.Controls.Add(this.spDigitHeight);
            this.GroupSpecific.Controls.Add(this.label11);
            this.GroupSpecific.Controls.Add(this.spDigitWidth);
            this.GroupSpecific.Controls.Add(this.label10);
            this.GroupSpecific.Controls.Add(this.clInactive);
            this.GroupSpecific.Controls.Add(this.label8);
            this.GroupSpecific.Controls.Add(this.clActive);
            this.GroupSpecific.Controls.Add(this.label7);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
            // 
            // clActive
            // 
            this.clActive.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clActive, "clActive");
            this.clActive.Name = "clActive";
            this.clActive.SelectedColor = System.Drawing.Color.White;
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // clInactive
            // 
            this.clInactive.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clInactive, "clInactive");
            this.clInactive.Name = "clInactive";
            this.clInactive.SelectedColor = System.Drawing.Color.DimGray;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // spDigitWidth
            // 
            resources.ApplyResources(this.spDigitWidth, "spDigitWidth");
            this.spDigitWidth.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spDigitWidth.Name = "spDigitWidth";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // spDigitHeight
            // 
            resources.ApplyResources(this.spDigitHeight, "spDigitHeight");
            this.spDigitHeight.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spDigitHeight.Name = "spDigitHeight";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // spDigitSpace
            // 
            resources.ApplyResources(this.spDigitSpace, "spDigitSpace");
            this.spDigitSpace.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spDigitSpace.Name = "spDigitSpace";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // spSegmentSpace
            // 
            resources.ApplyResources(this.spSegmentSpace, "spSegmentSpace");
            this.spSegmentSpace.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spSegmentSpace.Name = "spSegmentSpace";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // spSegmentThickness
            // 
            resources.ApplyResources(this.spSegmentThickness, "spSegmentThickness");
            this.spSegmentThickness.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spSegmentThickness.Name = "spSegmentThickness";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // spDecimals
            // 
            resources.ApplyResources(this.spDecimals, "spDecimals");
            this.spDecimals.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spDecimals.Name = "spDecimals";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // LcdMeterPropertiesTab
            // 
            this.Name = "LCDMeterPropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spDigitWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDigitHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDigitSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spSegmentSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spSegmentThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDecimals)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Designer members

        private System.ComponentModel.IContainer components;
        private qualelia.Utility.Controls.ButtonColorEdit clActive;
        private System.Windows.Forms.Label label7;
        private qualelia.Utility.Controls.ButtonColorEdit clInactive;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown spSegmentThickness;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown spSegmentSpace;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown spDigitSpace;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown spDigitHeight;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown spDigitWidth;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.NumericUpDown spDecimals;
        private System.Windows.Forms.Label label16;
        #endregion
    }
}
