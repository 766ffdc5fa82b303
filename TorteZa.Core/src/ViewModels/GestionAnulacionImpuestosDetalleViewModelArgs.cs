/*
 * Carries the operation picked from the list into the detail screen, which reads its IdOperacion,
 * IdOperacionPadre and Nombre.
 */
namespace TorteZa.Core.ViewModels
{
    public class GestionAnulacionImpuestosDetalleViewModelArgs : BaseViewModelArgs
    {
        public ImpuestoOperacionItemViewModel ImpuestoSeleccionado { get; set; }
    }
}
