/*
 * Category entry in the toolbox: the expanded flag picks base argument 0 or 1 and sets the
 * matching CategoryState tag.
 */
namespace qualelia.Client.DisplayControls
{
    internal class CategoryItem : ToolboxItem
    {
        public CategoryItem(string text, bool expanded)
            : base(text, expanded ? 0 : 1, true)
        {
            this.tag = expanded ? ToolboxControl.CategoryState.Expanded : ToolboxControl.CategoryState.Unexpanded; 
        }
    }
}
