namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// More information about pension plan accounts, opened from an account of the pension
    /// accounts' carousel.
    /// </summary>
    public class CuentasPensionesMasInformacionViewModel : BaseViewModel
    {
    }
}
