/*
 * Pairs a designer toolbox item with an integer image number, exposes both read-only and shows the
 * item's display name as its text.
 */
using System.Drawing.Design;

namespace qualelia.Client.DisplayControls
{
    internal class ToolboxItemWithImage
    {
        System.Drawing.Design.ToolboxItem item;
        int image;
        public System.Drawing.Design.ToolboxItem Item
        {
            get { return item; }
        }
        public int Image
        {
            get { return image; }
        }

        public override string ToString()
        {
            // Lists that display objects through ToString show the toolbox item's display name.
            return item.DisplayName;
        }

        public ToolboxItemWithImage(System.Drawing.Design.ToolboxItem item, int image)
        {
            this.item = item;
            this.image = image;
        }
    }
}
