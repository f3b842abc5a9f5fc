/*
 * Edits the fields of a PreferencesDisplayControlPdfViewer settings object through the tab's
 * controls. LoadDatasource hands a source to the base class, then reads Config to fill the path,
 * subdirectory flag, rotation, page, zoom and three show toggles. SaveDatasource writes the same
 * fields back into Config before the base save runs. The browse button fills the path box from a
 * folder dialog.
 */
using System;
using System.Windows.Forms;

namespace qualelia.Client.DisplayControls
{
    public partial class PdfViewerPropertiesTab : DisplayControlPropertiesTab
    {
        public PdfViewerPropertiesTab() : base()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The dialog opens at the folder currently typed, and the text box changes only on OK,
            // so Cancel keeps the old path.
            dlg.SelectedPath = txtPath.Text;
            dlg.RootFolder = Environment.SpecialFolder.MyComputer;
            dlg.ShowNewFolderButton = false;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtPath.Text = dlg.SelectedPath;
            }
        }


        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            // With bPreferences set, the datasource argument is ignored and the global PDF viewer
            // preferences are loaded instead.
            if (bPreferences)
                base.LoadDatasource(Preferences.DisplayControlPdfViewer, bPreferences);
            else
                base.LoadDatasource(datasource, bPreferences);
            
            PreferencesDisplayControlPdfViewer prefs = Config as PreferencesDisplayControlPdfViewer;

            txtPath.Text = prefs.Directory;
            chkIncludeSubdirectories.Checked = prefs.IncludeSubdirectories;

            System.Collections.Generic.Dictionary<NumericUpDown, int> edits = new System.Collections.Generic.Dictionary<NumericUpDown, int>(); 
            edits.Add(nupRotate, prefs.Rotate);
            edits.Add(nupGoToPage, prefs.GoToPage);
            edits.Add(nupZoomLevel, prefs.ZoomLevel);
            foreach (NumericUpDown num in edits.Keys)
            {
                // Setting NumericUpDown.Value outside Minimum..Maximum throws, so stored values
                // are clamped first: a zoom of 0 becomes 1, and a rotation of 450 becomes 360.
                num.Value = Math.Max(Math.Min(edits[num],num.Maximum), num.Minimum);
            }
            chkShowToolbar.Checked = prefs.ShowToolbar;
            chkShowStatusbar.Checked = prefs.ShowStatusbar;
            chkShowBookmarks.Checked = prefs.ShowBookmarks;            
        }

        public override void SaveDatasource(bool bApplyToPreferences)
        {
            PreferencesDisplayControlPdfViewer prefs = Config as PreferencesDisplayControlPdfViewer;

            prefs.Directory = txtPath.Text;
            prefs.IncludeSubdirectories = chkIncludeSubdirectories.Checked;
            // Rotation stays within 0..360, which fits in a short.
            prefs.Rotate = (short)nupRotate.Value;
            prefs.GoToPage = (int)nupGoToPage.Value;
            prefs.ZoomLevel = (int)nupZoomLevel.Value;
            prefs.ShowToolbar = chkShowToolbar.Checked;
            prefs.ShowStatusbar = chkShowStatusbar.Checked;
            prefs.ShowBookmarks = chkShowBookmarks.Checked;
            // The base save runs last, after Config already holds the edited values.
            base.SaveDatasource(bApplyToPreferences);
        }

        public override string NodeName 
        {
            get
            {
                return qualelia.Client.DisplayControls.Properties.Resources.Control_PDFViewer; 
            }
        }

        public override System.Drawing.Image NodeImage 
        {
            get 
            {
                return qualelia.Client.DisplayControls.Properties.Resources.PDFViewer;
            }
        }
    }
}
