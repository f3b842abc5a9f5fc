/*
 * Builds the tab's interface: two check boxes are created inside one group box, which is added to
 * the control, with text, position and size taken from the class's resources. Dispose releases the
 * components container first.
 */
namespace qualelia.Client
{
    partial class PreferencesPropertiesTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkSuppressScreenSaver;
        private System.Windows.Forms.GroupBox grpMisc;
        private System.Windows.Forms.CheckBox chkMinimizeToTray;

        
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
            // This runs even when not disposing, so the base control still releases its handle and
            // child controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesPropertiesTab));
            this.chkSuppressScreenSaver = new System.Windows.Forms.CheckBox();
            this.grpMisc = new System.Windows.Forms.GroupBox();
            this.chkMinimizeToTray = new System.Windows.Forms.CheckBox();
            this.grpMisc.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSuppressScreenSaver
            // 
            resources.ApplyResources(this.chkSuppressScreenSaver, "chkSuppressScreenSaver");
            this.chkSuppressScreenSaver.Name = "chkSuppressScreenSaver";
            this.chkSuppressScreenSaver.UseVisualStyleBackColor = true;
            // 
            // grpMisc
            // 
            this.grpMisc.Controls.Add(this.chkMinimizeToTray);
            this.grpMisc.Controls.Add(this.chkSuppressScreenSaver);
            resources.ApplyResources(this.grpMisc, "grpMisc");
            this.grpMisc.Name = "grpMisc";
            this.grpMisc.TabStop = false;
            // 
            // chkMinimizeToTray
            // 
            resources.ApplyResources(this.chkMinimizeToTray, "chkMinimizeToTray");
            this.chkMinimizeToTray.Name = "chkMinimizeToTray";
            this.chkMinimizeToTray.UseVisualStyleBackColor = true;
            // 
            // PreferencesPropertiesTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMisc);
            this.Name = "PreferencesPropertiesTab";
            this.grpMisc.ResumeLayout(false);
            this.grpMisc.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
