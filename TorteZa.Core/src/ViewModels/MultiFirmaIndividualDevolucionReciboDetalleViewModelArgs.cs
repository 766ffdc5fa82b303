/*
 * Navigation argument carrying the pending-signature item for the receipt-return detail screen.
 */
namespace TorteZa.Core.ViewModels;

public class MultiFirmaIndividualDevolucionReciboDetalleViewModelArgs
{
    public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
}
