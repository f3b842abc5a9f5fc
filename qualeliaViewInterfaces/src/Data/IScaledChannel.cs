/*
 * Extends IChannel with Min and Max bounds, given as doubles.
 */
namespace qualelia.Client.Data
{
    public interface IScaledChannel : IChannel
    {
        double Min { get; }
        double Max { get; }
    }
}
