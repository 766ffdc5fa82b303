/*
 * Carries the pending signature item and the signed flag into the financing detail screen.
 */
namespace TorteZa.Core.ViewModels.Multifirma.Info
{
    public class MultiFirmaConfirmingOrdenantesFinanciacionVencimientoInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
