namespace qualelia.Client.DisplayControls
{
    partial class ImageViewerPropertiesTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewerPropertiesTab));
            radUseDirectory = new System.Windows.Forms.RadioButton();
            radUseCases = new System.Windows.Forms.RadioButton();
            txtDirectory = new System.Windows.Forms.TextBox();
            btnDirectory = new System.Windows.Forms.Button();
            btnCases = new System.Windows.Forms.Button();
            folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            btnFile = new System.Windows.Forms.Button();
            txtStaticImage = new System.Windows.Forms.TextBox();
            radUseStaticImage = new System.Windows.Forms.RadioButton();
            openFileDialog = new System.Windows.Forms.OpenFileDialog();
            GroupSpecific.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupSpecific
            // 
            GroupSpecific.Controls.Add(btnFile);
            GroupSpecific.Controls.Add(txtStaticImage);
            GroupSpecific.Controls.Add(radUseStaticImage);
            GroupSpecific.Controls.Add(btnCases);
            GroupSpecific.Controls.Add(btnDirectory);
            GroupSpecific.Controls.Add(txtDirectory);
            GroupSpecific.Controls.Add(radUseCases);
            GroupSpecific.Controls.Add(radUseDirectory);
            // 
            // radUseDirectory
            // 
            resources.ApplyResources(radUseDirectory, "radUseDirectory");
            radUseDirectory.Name = "radUseDirectory";
            radUseDirectory.UseVisualStyleBackColor = true;
            // 
            // radUseCases
            // 
            resources.ApplyResources(radUseCases, "radUseCases");
            radUseCases.Checked = true;
            radUseCases.Name = "radUseCases";
            radUseCases.TabStop = true;
            radUseCases.UseVisualStyleBackColor = true;
            // 
            // txtDirectory
            // 
            resources.ApplyResources(txtDirectory, "txtDirectory");
            txtDirectory.Name = "txtDirectory";
            // 
            // btnDirectory
            // 
            resources.ApplyResources(btnDirectory, "btnDirectory");
            btnDirectory.Name = "btnDirectory";
            btnDirectory.UseVisualStyleBackColor = true;
            btnDirectory.Click += btnDirectory_Click;
            // 
            // btnCases
            // 
            resources.ApplyResources(btnCases, "btnCases");
            btnCases.Name = "btnCases";
            btnCases.UseVisualStyleBackColor = true;
            btnCases.Click += btnCases_Click;
            // 
            // folderBrowserDialog
            // 
            resources.ApplyResources(folderBrowserDialog, "folderBrowserDialog");
            folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // btnFile
            // 
            resources.ApplyResources(btnFile, "btnFile");
            btnFile.Name = "btnFile";
            btnFile.UseVisualStyleBackColor = true;
            btnFile.Click += btnFile_Click;
            // 
            // txtStaticImage
            // 
            resources.ApplyResources(txtStaticImage, "txtStaticImage");
            txtStaticImage.Name = "txtStaticImage";
            // 
            // radUseStaticImage
            // 
            resources.ApplyResources(radUseStaticImage, "radUseStaticImage");
            radUseStaticImage.Name = "radUseStaticImage";
            radUseStaticImage.UseVisualStyleBackColor = true;
            // 
            // openFileDialog
            // 
            openFileDialog.DefaultExt = "png";
            openFileDialog.FileName = "image";
            resources.ApplyResources(openFileDialog, "openFileDialog");
            openFileDialog.SupportMultiDottedExtensions = true;
            // 
            // ImageViewerPropertiesTab
            // 
            Name = "ImageViewerPropertiesTab";
            GroupSpecific.ResumeLayout(false);
            GroupSpecific.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton radUseCases;
        private System.Windows.Forms.RadioButton radUseDirectory;
        private System.Windows.Forms.Button btnCases;
        private System.Windows.Forms.Button btnDirectory;
        private System.Windows.Forms.TextBox txtDirectory;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.TextBox txtStaticImage;
        private System.Windows.Forms.RadioButton radUseStaticImage;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
