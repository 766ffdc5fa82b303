/*
 * Carries a pending signature item and a signed flag as navigation arguments for a screen.
 */
namespace TorteZa.Core.ViewModels.Multifirma.Info
{
    public class MultiFirmaConfirmingOrdenantesModificacionFinanciacionInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
