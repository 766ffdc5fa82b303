/*
 * Carries the operation data item handed to the request detail screen.
 */
using TorteZa.Core.ViewModels.Bizum.Parcial;

namespace TorteZa.Core.ViewModels
{
    public class BizumSolicitarDetalleViewModelArgs : BaseViewModelArgs
    {
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
    }
}
