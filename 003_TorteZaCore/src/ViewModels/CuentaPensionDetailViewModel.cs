namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Detail of a pension plan account, opened from the pension accounts' carousel. The
    /// operations menu starts its operations from the account shown here.
    /// </summary>
    public class CuentaPensionDetailViewModel : BaseViewModel<CuentaPensionDetailViewModelArgs>
    {
        /// <summary>Number of the account shown; null until the screen has its argument.</summary>
        public string NumeroCuenta => InputParameter?.Cuenta?.Numero;
    }
}
