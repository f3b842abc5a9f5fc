/*
 * Callback that shows a Profibus validation dialog and returns a ContinueModeEnum choice.
 */
namespace qualelia
{
    public interface IProfibusValidateCallback
    {
        ContinueModeEnum ShowProfibusValidateDialog(IProfibusInfoProvider infoProvider);
    }
}
