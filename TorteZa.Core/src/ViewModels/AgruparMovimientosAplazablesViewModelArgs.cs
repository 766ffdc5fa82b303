/*
 * Plain argument holder carrying a single settable account string.
 */
namespace TorteZa.Core.ViewModels
{
  public class AgruparMovimientosAplazablesViewModelArgs
  {
    public string CuentaSeleccionada { get; set; }
  }
}
