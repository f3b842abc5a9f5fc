/*
 * Archive file states: stopped, waiting for a trigger, recording, and post-trigger.
 */
namespace qualelia.Server.Archiver
{
    public enum ArchiverFileStatusEnum 
    {
        Stopped,
        WaitForTrigger,
        Recording,
        PostTrigger
    }
}
