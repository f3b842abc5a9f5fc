namespace qualelia.Client.DisplayControls
{
	partial class PdfViewerPropertiesTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfViewerPropertiesTab));
            this.chkShowToolbar = new System.Windows.Forms.CheckBox();
            this.nupZoomLevel = new System.Windows.Forms.NumericUpDown();
            this.lblZoomlevel = new System.Windows.Forms.Label();
            this.chkShowStatusbar = new System.Windows.Forms.CheckBox();
            this.chkShowBookmarks = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRotate = new System.Windows.Forms.Label();
            this.nupRotate = new System.Windows.Forms.NumericUpDown();
            this.nupGoToPage = new System.Windows.Forms.NumericUpDown();
            this.chkIncludeSubdirectories = new System.Windows.Forms.CheckBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();

            this.GroupSpecific.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupZoomLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupGoToPage)).BeginInit();
            this.SuspendLayout();

            this.GroupSpecific.Controls.Add(btnBrowse);
            this.GroupSpecific.Controls.Add(txtPath);
            this.GroupSpecific.Controls.Add(lblPath);
            this.GroupSpecific.Controls.Add(chkIncludeSubdirectories);
            this.GroupSpecific.Controls.Add(nupGoToPage);
            this.GroupSpecific.Controls.Add(nupRotate);
            this.GroupSpecific.Controls.Add(lblRotate);
            this.GroupSpecific.Controls.Add(label2);
            this.GroupSpecific.Controls.Add(chkShowBookmarks);
            this.GroupSpecific.Controls.Add(chkShowStatusbar);
            this.GroupSpecific.Controls.Add(chkShowToolbar);
            this.GroupSpecific.Controls.Add(nupZoomLevel);
            this.GroupSpecific.Controls.Add(lblZoomlevel);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
            // 
            // chkShowToolbar
            // 
            resources.ApplyResources(this.chkShowToolbar, "chkShowToolbar");
            this.chkShowToolbar.Name = "chkShowToolbar";
            this.chkShowToolbar.UseVisualStyleBackColor = true;
            // 
            // nupZoomLevel
            // 
            resources.ApplyResources(this.nupZoomLevel, "nupZoomLevel");
            this.nupZoomLevel.Maximum = new decimal(new int[] {
            1600,
            0,
            0,
            0});
            this.nupZoomLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupZoomLevel.Name = "nupZoomLevel";
            this.nupZoomLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblZoomlevel
            // 
            resources.ApplyResources(this.lblZoomlevel, "lblZoomlevel");
            this.lblZoomlevel.Name = "lblZoomlevel";
            // 
            // chkShowStatusbar
            // 
            resources.ApplyResources(this.chkShowStatusbar, "chkShowStatusbar");
            this.chkShowStatusbar.Name = "chkShowStatusbar";
            this.chkShowStatusbar.UseVisualStyleBackColor = true;
            // 
            // chkShowBookmarks
            // 
            resources.ApplyResources(this.chkShowBookmarks, "chkShowBookmarks");
            this.chkShowBookmarks.Name = "chkShowBookmarks";
            this.chkShowBookmarks.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblRotate
            // 
            resources.ApplyResources(this.lblRotate, "lblRotate");
            this.lblRotate.Name = "lblRotate";
            // 
            // nupRotate
            // 
            this.nupRotate.Increment = new decimal(new int[] {
            90,
            0,
            0,
            0});
            resources.ApplyResources(this.nupRotate, "nupRotate");
            this.nupRotate.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.nupRotate.Name = "nupRotate";
            // 
            // nupGoToPage
            // 
            this.nupGoToPage.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nupGoToPage, "nupGoToPage");
            this.nupGoToPage.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nupGoToPage.Name = "nupGoToPage";
            // 
            // chkIncludeSubdirectories
            // 
            resources.ApplyResources(this.chkIncludeSubdirectories, "chkIncludeSubdirectories");
            this.chkIncludeSubdirectories.Name = "chkIncludeSubdirectories";
            this.chkIncludeSubdirectories.UseVisualStyleBackColor = true;
            // 
            // lblPath
            // 
            resources.ApplyResources(this.lblPath, "lblPath");
            this.lblPath.Name = "lblPath";
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // PDFViewerPropertiesTab
            // 
            this.Name = "PDFViewerPropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupZoomLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupGoToPage)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private System.Windows.Forms.CheckBox chkShowToolbar;
        private System.Windows.Forms.NumericUpDown nupZoomLevel;
        private System.Windows.Forms.Label lblZoomlevel;
        private System.Windows.Forms.CheckBox chkShowBookmarks;
        private System.Windows.Forms.CheckBox chkShowStatusbar;
        private System.Windows.Forms.Label lblRotate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nupRotate;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.CheckBox chkIncludeSubdirectories;
        private System.Windows.Forms.NumericUpDown nupGoToPage;
	}
}
