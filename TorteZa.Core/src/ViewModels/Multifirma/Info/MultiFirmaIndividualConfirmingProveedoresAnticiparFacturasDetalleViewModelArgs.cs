/*
 * Carries the pending signature item that an invoice-advance detail screen receives as its
 * argument.
 */
namespace TorteZa.Core.ViewModels.Multifirma.Info
{
    public class MultiFirmaIndividualConfirmingProveedoresAnticiparFacturasDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
