/*
 * Holds one FirmasPendientesItemViewModel in a settable property, so it travels as a single
 * argument object.
 */
namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualFactoringDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
