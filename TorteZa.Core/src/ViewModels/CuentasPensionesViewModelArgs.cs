namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the pension plan accounts screen; Numero, when given, is the account the carousel opens on.
    /// </summary>
    public class CuentasPensionesViewModelArgs : BaseViewModelArgs
    {
        public string Numero { get; set; }
    }
}
