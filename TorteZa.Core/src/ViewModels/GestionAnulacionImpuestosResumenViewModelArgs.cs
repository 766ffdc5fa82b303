/*
 * Carries the operation's detail data from the confirmation screen into the summary screen.
 */
namespace TorteZa.Core.ViewModels
{
    public class GestionAnulacionImpuestosResumenViewModelArgs : BaseViewModelArgs
    {
        public ImpuestoDetalleItemViewModel DatosImpuestoOperacion { get; set; }
    }
}
