/*
 * Supplies the view layer's services for a logic server. The only differences from the files host
 * are that it builds its own channel image list from an embedded bitmap strip, reads clipboard
 * data in the logic argument format and creates a logic channel tree. The data provider is the
 * shared GlobalDataStore.
 */
using qualelia.Client.Data;
using System.Windows.Forms;
using qualelia.qualeliaLogic;
using qualelia.Utility;
using Crownwood.DotNetMagic.Controls;
using System.Drawing;

namespace qualelia.Client.View
{
    internal class qualeliaLogicViewHost : IViewHost2
    {
        private ImageList imgList;
        private GlobalDataStore dataStore;

        public qualeliaLogicViewHost(GlobalDataStore gds)
        {
            dataStore = gds;

            imgList = new ImageList();
            // AddStrip splits the bitmap horizontally into 16x16 images, with magenta treated as
            // transparent: a strip 64 pixels wide gives four icons, indexed 0 to 3.
            Bitmap bmp = Localizer.GetBitmap("qualelia.Client.ServerClasses.qualeliaLogic.qualeliaLogicImageList.bmp");
            imgList = new ImageList();
            imgList.ImageSize = new Size(16, 16);
            imgList.TransparentColor = Color.Magenta;
            imgList.Images.AddStrip(bmp);
        }

        public qualelia.Client.Data.IDataProvider DataProvider
        {
            get { return dataStore; }
        }

        public ImageList GetChannelImageList()
        {
            return imgList;
        }

        public string GetChannelIdFromClipboard(IDataObject dataObject)
        {
            if (dataObject.GetDataPresent("qualelia.qualeliaLogic.ClipboardArgData"))
            {
                ClipboardArgData data = (ClipboardArgData)dataObject.GetData("qualelia.qualeliaLogic.ClipboardArgData");
                // The channel id joins the two names with '#': type name "Int32" and qualified
                // name "Plc.Counter" give "Int32#Plc.Counter".
                return data.ArgDataTypeName + "#" + data.ArgFullyQualifiedName;
            }
            return null;
        }

        public void Style(object control)
        {
            Crownwood.DotNetMagic.Controls.TabControl tc = control as Crownwood.DotNetMagic.Controls.TabControl;
            if (tc != null)
                Mainfrm.Style(tc);
        }

        public string HelpNamespace
        {
            get
            {
                return null;
            }
        }

        public IChannelTree CreateChannelTree()
        {
            return new qualeliaLogicViewChannelTree();
        }
    }
}
