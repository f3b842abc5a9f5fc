namespace qualelia.Utility
{
    /// <summary>
    /// The process-wide drag image list held by Drag.List.
    /// </summary>
    public class ImageListDrag
    {
    }
}
