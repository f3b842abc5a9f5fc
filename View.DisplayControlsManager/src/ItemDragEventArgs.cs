/*
 * Carries the toolbox item involved in a drag as a small value type.
 */
using System.Drawing.Design;

namespace qualelia.Client.DisplayControls
{
    internal struct ItemDragEventArgs
    {
        public ToolboxItem item;
        public ItemDragEventArgs (ToolboxItem item)
        {
            this.item = item;
        }
    }
}
