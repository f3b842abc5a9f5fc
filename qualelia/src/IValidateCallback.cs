/*
 * Callback that receives a batch of validation messages in one array.
 */
namespace qualelia
{
    public interface IValidateCallback
    {
        void Report(ValidationMessage[] messages);
    }
}
