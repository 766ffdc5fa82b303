/*
 * Carries the pending signature item whose operation the repurchase detail screen loads.
 */
namespace TorteZa.Core.ViewModels.Multifirma.Info
{
    public class MultiFirmaIndividualConfirmingOrdenantesAnulacionRecompraDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
