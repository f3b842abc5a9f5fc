/*
 * Trigger conditions: rising or falling edge, or above or below a level.
 */
namespace qualelia.Server.Archiver
{
    public enum TriggerType : int
    {
        RisingEdge = 0,
        FallingEdge = 1,
        AboveLevel = 2,
        BelowLevel = 3,
    }
}
