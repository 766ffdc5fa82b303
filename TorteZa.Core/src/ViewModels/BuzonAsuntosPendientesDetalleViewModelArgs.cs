/*
 * Carries the selected list item into the detail screen.
 */
namespace TorteZa.Core.ViewModels
{
    public class BuzonAsuntosPendientesDetalleViewModelArgs : BaseViewModelArgs
    {

        public AsuntoListItemViewModel AsuntoSeleccionado { get; set; }

       
        

    }
}
