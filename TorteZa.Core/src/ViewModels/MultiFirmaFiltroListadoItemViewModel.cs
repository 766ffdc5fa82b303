/*
 * One row of a checkable option list. Opcion is the text shown and Seleccionado is the check
 * state. SeleccionarOpcionCommand is assigned by the owning screen, so every row can share one
 * command that is run with the row itself.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaFiltroListadoItemViewModel : ParcialBaseViewModel
    {
        private string _opcion;
        public string Opcion
        {
            get => _opcion;
            set => SetProperty(ref _opcion, value);
        }

        private bool _seleccionado;
        public bool Seleccionado
        {
            get => _seleccionado;
            set => SetProperty(ref _seleccionado, value);
        }

        private IMvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel> _seleccionarOpcionCommand;
        public IMvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel> SeleccionarOpcionCommand
        {
            set => SetProperty(ref _seleccionarOpcionCommand, value);
            get => _seleccionarOpcionCommand;
        }
    }
}
