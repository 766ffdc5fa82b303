/*
 * Carries a pending operation item and a flag saying whether it is already signed.
 */
namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaTraspasosTarjetasInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }

        public bool EsOperacionFirmada { get; set; }
    }
}
