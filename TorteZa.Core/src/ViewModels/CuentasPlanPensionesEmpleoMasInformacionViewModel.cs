namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// More information about employer pension plan accounts, opened from an account of the
    /// employer plan accounts' carousel.
    /// </summary>
    public class CuentasPlanPensionesEmpleoMasInformacionViewModel : BaseViewModel
    {
    }
}
