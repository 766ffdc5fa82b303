/*
 * Navigation argument holding one settable string for the selected account.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoViewModelArgs : BaseViewModelArgs
    {
        public string CuentaSeleccionada { get; set; }
    }
}
