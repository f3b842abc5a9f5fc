/*
 * Edits an image viewer's settings, which choose one of three image sources: a directory, a single
 * static image file, or a table of cases mapping float values to strings. The browse buttons and
 * the case editor each check the matching radio button when the user accepts a choice.
 * LoadDatasource fills the controls from Config after the base load. SaveDatasource writes back
 * only the checked source, blanking the others, and then hands over to the base save.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace qualelia.Client.DisplayControls
{
    public partial class ImageViewerPropertiesTab : DisplayControlPropertiesTab
    {
        /// <summary>
        /// Case table being edited; it is replaced whole by the editor's result or by the loaded
        /// config, and stored as-is on save.
        /// </summary>
        private Dictionary<float, string> cases = new Dictionary<float, string>();

        /// <summary>
        /// Value mode passed to and returned from the case editor, kept alongside the case table.
        /// </summary>
        private int casesValueMode = 1;
        
        public ImageViewerPropertiesTab() : base()
        {
            InitializeComponent();
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            // Seeding the dialog with the current path lets it open on the last choice.
            openFileDialog.FileName = txtStaticImage.Text;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtStaticImage.Text = openFileDialog.FileName;
                // Accepting a file also selects the static image source; cancelling changes
                // nothing.
                radUseStaticImage.Checked = true;
            }
        }

        private void btnDirectory_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = txtDirectory.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtDirectory.Text = folderBrowserDialog.SelectedPath;
                radUseDirectory.Checked = true;
            }
        }

        private void btnCases_Click(object sender, EventArgs e)
        {
            CustomCaseImageEditorForm f = new CustomCaseImageEditorForm(cases, casesValueMode);
            f.StartPosition = FormStartPosition.CenterParent;
            DialogResult res = f.ShowDialog(this);
            // Any result other than Cancel is taken as acceptance.
            if (res != DialogResult.Cancel)
            {
                cases = f.Cases;
                casesValueMode = f.CasesValueMode;
                radUseCases.Checked = true;
            }
        }

        public override string NodeName
        {
            get
            {
                return qualelia.Client.DisplayControls.Properties.Resources.Control_ImageViewer;
            }
        }

        public override Image NodeImage
        {
            get
            {
                return qualelia.Client.DisplayControls.Properties.Resources.ImageControl;
            }
        }

        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            // For preferences, the global image viewer defaults are loaded in place of the given
            // datasource.
            if (bPreferences)
                base.LoadDatasource(Preferences.DisplayControlImageViewer, bPreferences);
            else 
                base.LoadDatasource(datasource, bPreferences);
            PreferencesDisplayControlImageViewer pref = (Config as PreferencesDisplayControlImageViewer);
            // Directory takes priority over static image, and cases are used when neither flag is
            // set. Only the chosen source's fields are copied into the controls.
            if (pref.UseDirectory)
            {
                radUseDirectory.Checked = true;
                txtDirectory.Text = pref.Directory;
            }
            else if (pref.UseStaticImage)
            {
                radUseStaticImage.Checked = true;
                txtStaticImage.Text = pref.StaticImage;
            }
            else // radUseCases
            {
                radUseCases.Checked = true;
                cases = pref.Cases;
                casesValueMode = pref.CasesValueMode;
            }
        }

        public override void SaveDatasource(bool bApplyToPreferences)
        {
            PreferencesDisplayControlImageViewer pref = (Config as PreferencesDisplayControlImageViewer);
            // Only the checked source is kept; the other fields are blanked so the saved config
            // carries a single source. When in cases mode, the case table and value mode are both
            // written.
            if (radUseDirectory.Checked)
            {
                pref.Directory = txtDirectory.Text;
                pref.Cases = null;
                pref.StaticImage = string.Empty;
            }
            else if (radUseStaticImage.Checked)
            {
                pref.StaticImage = txtStaticImage.Text;
                pref.Cases = null;
                pref.Directory = string.Empty;
            }
            else
            {
                pref.StaticImage = string.Empty;
                pref.Directory = string.Empty;
                pref.Cases = cases;
                pref.CasesValueMode = casesValueMode;
            }
            // The base save runs only after the fields are written, with the same flag.
            base.SaveDatasource(bApplyToPreferences);
        }
    }
}
