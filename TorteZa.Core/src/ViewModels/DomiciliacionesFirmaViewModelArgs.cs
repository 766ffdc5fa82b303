/*
 * Carries the Modificacion and the multiple-item flag to the signing step.
 */
namespace TorteZa.Core.ViewModels
{
    public class DomiciliacionesFirmaViewModelArgs : BaseViewModelArgs
    {
        public DomiciliacionesActualizarViewModel Modificacion { get; set; }

        public bool EsOperacionMultiple { get; set; }
    }
}
