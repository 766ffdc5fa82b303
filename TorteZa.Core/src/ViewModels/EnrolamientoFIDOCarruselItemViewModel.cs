namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A step of the security key enrolment carousel, one page each.
    /// </summary>
    public class EnrolamientoFIDOCarruselItemViewModel : ParcialBaseViewModel
    {
    }
}
