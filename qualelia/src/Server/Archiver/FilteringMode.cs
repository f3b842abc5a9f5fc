/*
 * Archive filtering choice: none, or the average, minimum or maximum of values.
 */
namespace qualelia.Server.Archiver
{
    public enum FilteringMode 
    {
        None = 0,
        Average = 1,
        Min = 2,
        Max = 3,
    }
}
