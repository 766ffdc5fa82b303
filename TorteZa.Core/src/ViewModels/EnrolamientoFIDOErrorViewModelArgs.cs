namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries only the base argument data, such as Flat, into the enrolment error screen.
    /// </summary>
    public class EnrolamientoFIDOErrorViewModelArgs : BaseViewModelArgs
    {
    }
}
