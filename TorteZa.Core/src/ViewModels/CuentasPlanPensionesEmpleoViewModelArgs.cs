namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the employer pension plan accounts screen; Numero, when given, is the account the carousel opens on.
    /// </summary>
    public class CuentasPlanPensionesEmpleoViewModelArgs : BaseViewModelArgs
    {
        public string Numero { get; set; }
    }
}
