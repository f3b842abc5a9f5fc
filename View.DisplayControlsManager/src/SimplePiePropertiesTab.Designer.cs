namespace qualelia.Client.DisplayControls
{
    partial class SimplePiePropertiesTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimplePiePropertiesTab));
            this.spStartAngle = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.GroupSpecific.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spStartAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.GroupSpecific.Controls.Add(this.spStartAngle);
            this.GroupSpecific.Controls.Add(this.label8);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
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
            // SimplePiePropertiesTab
            // 
            this.Name = "SimplePiePropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spStartAngle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown spStartAngle;
        private System.Windows.Forms.Label label8;
    }
}
