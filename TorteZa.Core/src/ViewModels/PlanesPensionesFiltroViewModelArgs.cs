/*
 * Argument object holding one settable pension-plan filter item,
 * PlanesPensionesFiltroItemViewModel.
 */
using TorteZa.Core.ViewModels.Pensiones.PlanesPensiones.Parcial;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesFiltroViewModelArgs
    {
        public PlanesPensionesFiltroItemViewModel Filtro { get; set; }

    }
}
