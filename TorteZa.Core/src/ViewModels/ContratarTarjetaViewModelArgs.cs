/*
 * Navigation arguments carrying the simulator card message selected for contracting.
 */
using TorteZa.Core.ViewModels.Simuladores.Model;

namespace TorteZa.Core.ViewModels;

public class ContratarTarjetaViewModelArgs : BaseViewModelArgs
{
    public SimuladorContratarTarjetaMensaje TarjetaSeleccionada { get; set; }
}
