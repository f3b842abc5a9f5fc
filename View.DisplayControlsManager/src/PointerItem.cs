/*
 * Toolbox item labelled with the cursor resource text, passing 2 and false to the base.
 */
namespace qualelia.Client.DisplayControls
{
    internal class PointerItem : ToolboxItem
    {
        public PointerItem() : base(qualelia.Client.DisplayControls.Properties.Resources.CursorText, 2, false) 
        {
        }
    }
}
