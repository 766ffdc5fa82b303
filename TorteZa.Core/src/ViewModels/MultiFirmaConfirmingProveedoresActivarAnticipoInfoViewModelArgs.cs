/*
 * Navigation arguments carrying the pending operation and whether it is already signed.
 */
namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaConfirmingProveedoresActivarAnticipoInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }

        public bool EsOperacionFirmada { get; set; }
    }
}
