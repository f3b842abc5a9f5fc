/*
 * Shows two client settings as check boxes on a preferences page. The constructor copies them from
 * the shared configuration, and Save writes them back only when called. The page also supplies its
 * localized name, an icon and itself as the control, and it has no child nodes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using qualelia.Client.View;
using System.Drawing;
namespace qualelia.Client
{
    public partial class PreferencesPropertiesTab : UserControl, IViewPreferencesNode
    {
        private ImageList imgList;
        ClientConfiguration config;

        public PreferencesPropertiesTab(ClientConfiguration config)
        {
            imgList = new ImageList();
            imgList.ColorDepth = ColorDepth.Depth8Bit;
            imgList.ImageSize = new Size(24, 24);
            imgList.TransparentColor = Color.Magenta;
            // ImageSize must be set first, because AddStrip cuts the strip into 24×24 tiles by
            // that size.
            imgList.Images.AddStrip(Properties.Resources.Toolbars24);
           
            // The check boxes exist only after this call, so their values are set afterwards.
            InitializeComponent();
            this.config = config;
            this.chkSuppressScreenSaver.Checked = config.SuppressScreenSaver;
            chkMinimizeToTray.Checked = config.MinimizeToTray;
        }

        #region IViewPreferencesNode Members

        public void Save()
        {
            config.SuppressScreenSaver = chkSuppressScreenSaver.Checked;
            config.MinimizeToTray = chkMinimizeToTray.Checked;
        }

        public string NodeName
        {
            get { return Utility.Localizer.GetString("Settings"); }
        }

        public Image NodeImage
        {
            // Index 27 is the 28th tile, so the strip must be at least 672 pixels wide.
            get { return imgList.Images[27]; }
        }

        public Control PreferencesControl
        {
            get { return this; }
        }

        public List<IViewPreferencesNode> Nodes
        {
            // A new empty list is returned on each call, so items added to it are not kept.
            get { return new List<IViewPreferencesNode>(); }
        }
        #endregion
    }
}
