/*
 * Archive subfolder grouping: none, or by hour, day, month or week.
 */
namespace qualelia.Server.Archiver
{
    public enum SubdirectoryOrganization
    {
        None = 0,
        Hour = 1,
        Day = 2,
        Month = 3,
        Week = 4,
    }
}
