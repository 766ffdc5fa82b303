/*
 * Carries the detail model built on the detail screen into the signature screen, and the Flat
 * value read there is inherited rather than declared here.
 */
using TorteZa.Core.Services;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    public class GestionAnulacionImpuestosFirmaViewModelArgs : BaseViewModelArgs
    {
        
        public ImpuestoDetalleItemViewModel DatosImpuestoOperacion { get; set; }
    }
}
