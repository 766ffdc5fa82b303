/*
 * Wraps a direct-debit modification as the navigation argument for the detail view model.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class DomiciliacionesDetalleViewModelArgs : BaseViewModelArgs
    {
        public DomiciliacionesActualizarViewModel Modificacion { get; set; }
    }
}
