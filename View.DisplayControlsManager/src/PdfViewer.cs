/*
 * Shows PDF files in an embedded ActiveX reader and opens each new .pdf file that appears in a
 * configured directory. ApplyConfig points the file system watcher at that directory and sets the
 * reader's bars. It also stores the page, zoom and rotation in fields, which UpdatePDFSettings
 * applies after every configuration change and every opened file. The watcher's
 * SynchronizingObject is this control, so its Created events run on the UI thread. A new file is
 * opened only while the parent is in realtime mode.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

using System.IO;
using AxSDK_AXLib;

namespace qualelia.Client.DisplayControls
{
    [ControlPropertiesTab(typeof(PdfViewerPropertiesTab))]
    [DisplayName("Control_PDFViewer")]
    [ControlPropertiesType(typeof(PreferencesDisplayControlPdfViewer))]
    public class PdfViewer : BaseControl
    {
        private System.ComponentModel.IContainer components;
        private AxSDK_AXLib.AxEvviriaReaderSDK ctrlPdf;
        private System.IO.FileSystemWatcher fileSysWatcher;
        /// <summary>
        /// Last page, zoom and rotation taken from the configuration. They are kept so they can be
        /// applied again to each newly opened file.
        /// </summary>
        private short rotate;
        private int page;
        private int zoomlevel;

        /// <summary>
        /// The watcher is stopped and its Created handler removed before the watcher is disposed.
        /// This way no file event is delivered to a control that is being torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();              
            }
            if (disposing && fileSysWatcher != null)
            {
                fileSysWatcher.EnableRaisingEvents = false;
                fileSysWatcher.Created -= new System.IO.FileSystemEventHandler(this.fileSysWatcher_Created);
                fileSysWatcher.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfViewer));
            this.ctrlPdf = new AxSDK_AXLib.AxEvviriaReaderSDK();
            this.fileSysWatcher = new System.IO.FileSystemWatcher();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPdf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSysWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlPdf
            // 
            this.ctrlPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPdf.Enabled = true;
            this.ctrlPdf.Location = new System.Drawing.Point(0, 71);
            this.ctrlPdf.Name = "ctrlPDF";
            this.ctrlPdf.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ctrlPDF.OcxState")));
            this.ctrlPdf.Size = new System.Drawing.Size(359, 159);
            this.ctrlPdf.TabIndex = 4;
            // 
            // fileSysWatcher
            // 
            this.fileSysWatcher.EnableRaisingEvents = true;
            this.fileSysWatcher.Filter = "*.pdf";
            this.fileSysWatcher.SynchronizingObject = this;
            this.fileSysWatcher.Created += new System.IO.FileSystemEventHandler(this.fileSysWatcher_Created);
            // 
            // PDFViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.ctrlPdf);
            this.Name = "PDFViewer";
            this.Size = new System.Drawing.Size(359, 308);
            this.Controls.SetChildIndex(this.ctrlPdf, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPdf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSysWatcher)).EndInit();
            this.ResumeLayout(false);            
        }

        #endregion

        public PdfViewer()
        {
            InitializeComponent();
            // The channel list is emptied before the configuration is applied.
            Channels.Clear();

            ApplyConfig(Preferences.DisplayControlPdfViewer.Clone());

            PerformLayout();
        }

        /// <summary>
        /// Handlers go only to this control and are not forwarded to the embedded reader. Clicks
        /// that land inside the reader do not reach them.
        /// </summary>
        public override event MouseEventHandler MouseClick
        {
            add
            {
                base.MouseClick += value;                
            }

            remove
            {
                base.MouseClick -= value;                
            }
        }

        public override event MouseEventHandler MouseDoubleClick
        {
            add
            {
                base.MouseDoubleClick += value;
            }

            remove
            {
                base.MouseDoubleClick -= value;
            }
        }

        /// <summary>
        /// Does nothing unless the reader's current file path exists on disk. Arguments are passed
        /// as page, zoom, rotation.
        /// </summary>
        private void UpdatePDFSettings() 
        {
            if (ctrlPdf != null && File.Exists(ctrlPdf.FilePath))
                ctrlPdf.GotoPage(page, zoomlevel, rotate);
        }

        public override void ApplyConfig(PreferencesDisplayControl newConfig)
        {
            base.ApplyConfig(newConfig);
            if (Configuration != null && ctrlPdf != null && fileSysWatcher != null)
            {
                PreferencesDisplayControlPdfViewer config = Configuration as PreferencesDisplayControlPdfViewer;
                if (config == null) return;
                // A null, empty or missing directory makes Exists return false. In that case the
                // watcher is disabled and its previous Path is kept. The Path is set before events
                // are enabled, because enabling needs a valid path.
                if (System.IO.Directory.Exists(config.Directory))
                {
                    fileSysWatcher.Path = config.Directory;
                    fileSysWatcher.EnableRaisingEvents = true;
                }
                else
                {
                    fileSysWatcher.EnableRaisingEvents = false;
                }
                fileSysWatcher.IncludeSubdirectories = config.IncludeSubdirectories;

                this.rotate = config.Rotate;
                this.page = config.GoToPage;
                this.zoomlevel = config.ZoomLevel;
                // The booleans become 1 or 0 shorts for the reader's methods. The title bar is
                // always hidden.
                ctrlPdf.ShowToolBar((short)(config.ShowToolbar?1:0));
                ctrlPdf.ShowStatusBar((short)(config.ShowStatusbar ? 1 : 0));
                ctrlPdf.ShowTitleBar(0);
                ctrlPdf.ShowBookmark((short)(config.ShowBookmarks ? 1 : 0));
                // Applies the new page, zoom and rotation to a file that is already open.
                UpdatePDFSettings();
            }
        }


        /// <summary>
        /// Files created while not in realtime mode are skipped and are not opened later.
        /// </summary>
        private void fileSysWatcher_Created(object sender, FileSystemEventArgs e)
        {
            if (ctrlPdf != null && parent != null && parent.Realtime)
            {
                ctrlPdf.OpenFile(e.FullPath, null);
                UpdatePDFSettings();
            }
        }
    }
}
