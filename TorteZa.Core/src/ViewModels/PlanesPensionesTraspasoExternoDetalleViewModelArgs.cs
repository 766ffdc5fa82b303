
/*
 * Navigation arguments carrying the external transfer data to its detail screen.
 */
namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoDetalleViewModelArgs : BaseViewModelArgs
    {
        public TraspasoExternoPensionesItemViewModel DatosTraspasoExterno { get; set; }
    }
}
