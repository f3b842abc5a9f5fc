/*
 * Supplies SDC request info and takes a continue mode when closed.
 */
namespace qualelia
{
    public interface ISDCRequestInfoProvider
    {
        CSDCRequestInfo GetInfo();
        void Close(ContinueModeEnum continueMode);
    }
}
