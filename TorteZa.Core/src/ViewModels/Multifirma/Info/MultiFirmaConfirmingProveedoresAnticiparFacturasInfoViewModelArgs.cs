/*
 * Carries the pending signature and its signed flag as navigation arguments.
 */
namespace TorteZa.Core.ViewModels.Multifirma.Info
{
    public class MultiFirmaConfirmingProveedoresAnticiparFacturasInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
