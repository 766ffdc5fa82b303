/*
 * Passes a CorreosCashMisOperacionesFiltro filter to a view model as navigation input.
 */
namespace TorteZa.Core.ViewModels
{
    public class CorreosCashMisOperacionesFiltroIngresoViewModelArgs : BaseViewModelArgs
    {
        public CorreosCashMisOperacionesFiltro Filtro { get; set; }
    }
}
