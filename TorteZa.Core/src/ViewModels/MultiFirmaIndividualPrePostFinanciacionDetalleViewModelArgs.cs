/*
 * Holds the pending signature item given as navigation input to a detail screen.
 */
namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualPrePostFinanciacionDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
