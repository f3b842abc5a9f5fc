/*
 * Declares a single-method source that returns a ProfibusInfo object.
 */
namespace qualelia
{
    public interface IProfibusInfoProvider
    {
        ProfibusInfo GetInfo();
    }
}
