/*
 * Bundles the fund families view model and the chosen fund item into one object with plain
 * auto-properties that raise no change notification.
 */
namespace TorteZa.Core.ViewModels
{
  public class TraspasarFondoInversionBuscadorViewModelArgs
    {
        public CompraFondoInversionFamiliasViewModel Fondos
        {
            get; set;
        }

        public FondoItemViewModel FondoSeleccionado
        {
            get; set;
        }
    }
}
