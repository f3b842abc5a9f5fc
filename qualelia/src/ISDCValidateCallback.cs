/*
 * Shows an SDC dialog, flagged for TDC, or reports fatal SDC errors.
 */
namespace qualelia
{
    public interface ISDCValidateCallback
    {
        void ShowSDCValidateDialog(bool bTdc, ISDCRequestInfoProvider infoProvider);

        void FatalSDCErrorOccured(string msg);
    }
}
