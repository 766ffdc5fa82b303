/*
 * Navigation argument carrying the pending-signature item to show in detail.
 */
namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualDomiciliacionReciboB2BDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
