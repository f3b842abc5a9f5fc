/*
 * Selects the archive cleanup rule: quota, minimum free space, or file count.
 */
namespace qualelia.Server.Archiver
{
    public enum CleanupModeEnum
    {
        Quota = 0,
        MinFreeSpace = 1,
        MaxNrFiles = 2,
    }
}
