/*
 * Bindable row for a fund distributor, holding its name, NIF, entity and whether it is selected.
 * The select command is typed on this same class, so the view passes the row itself to the
 * command. Whoever assigns the command decides what happens to Seleccionada, because nothing in
 * this class changes it.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ComercializadorasFondosExternosViewModel:ParcialBaseViewModel
    {
        private string nombre;
        private string nif;
        private string entidad;
        private bool seleccionada;
        private IMvxAsyncCommand<ComercializadorasFondosExternosViewModel> seleccionarComercializadoraCommand;

        public string Nombre{get { return nombre; }set { SetProperty(ref nombre,value); }}
        public string NIF{get { return nif; }set { SetProperty(ref nif,value); }}
        public string Entidad{get { return entidad; }set { SetProperty(ref entidad,value); }}
        public bool Seleccionada{get { return seleccionada; }set { SetProperty(ref seleccionada,value); }}
        public IMvxAsyncCommand<ComercializadorasFondosExternosViewModel>SeleccionarComercializadoraCommand{get { return seleccionarComercializadoraCommand; }set { SetProperty(ref seleccionarComercializadoraCommand,value); }}
    }
}
