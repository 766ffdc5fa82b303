/*
 * Bindable state for one fund family while buying a fund: the family name, the chosen fund's name,
 * the fund list, and commands to view the family's funds and to remove the chosen fund. Both
 * commands take this object as their parameter, so a handler knows which family row was used.
 * Every setter notifies bindings through SetProperty.
 */
using MvvmCross.Commands;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class CompraFondoInversionFamiliasViewModel:ParcialBaseViewModel
    {
        private string familia;
        private string nombreFondoSeleccionado;
        private IList<FondoItemViewModel> fondoValores;
        private IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> verFondosCommand;
        private IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> eliminarFondoSeleccionadoCommand;

        public string Familia{get { return familia; }set { SetProperty(ref familia,value); }}
        public string NombreFondoSeleccionado{get { return nombreFondoSeleccionado; }set { SetProperty(ref nombreFondoSeleccionado,value); }}
        public IList<FondoItemViewModel> FondoValores{get { return fondoValores; }set { SetProperty(ref fondoValores,value); }}
        public IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel>VerFondosCommand{get { return verFondosCommand; }set { SetProperty(ref verFondosCommand,value); }}
        public IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel>EliminarFondoSeleccionadoCommand{get { return eliminarFondoSeleccionadoCommand; }set { SetProperty(ref eliminarFondoSeleccionadoCommand,value); }}
    }
}
