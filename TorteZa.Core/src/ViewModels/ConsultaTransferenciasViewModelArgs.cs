/*
 * Navigation arguments carrying an optional CuentaSeleccionada string on top of BaseViewModelArgs.
 */
namespace TorteZa.Core.ViewModels
{
    public class ConsultaTransferenciasViewModelArgs : BaseViewModelArgs
    {
        public string? CuentaSeleccionada { get; set; }
    }
}
