/*
 * Holds the bindable data for one fund subclass entry: short name, description, optional minimum
 * amount, a key value and whether it is selected, each stored through SetProperty so bound views
 * are notified of changes. Its selection command is assigned from outside and takes the item
 * itself as parameter, so the assigned handler decides what selecting the entry does.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class FondoSubClaseItemViewModel : ParcialBaseViewModel
    {
        #region VARIABLES

        string nombreAbreviado;
        string descripcion;
        /// <summary>
        /// Nullable, so the entry can carry no minimum amount at all, and bindings must allow for
        /// null.
        /// </summary>
        decimal? importeMinimo;
        string claveValor;

        IMvxAsyncCommand<FondoSubClaseItemViewModel> seleccionarSubClaseCommand;

        #endregion

        #region PROPERTIES
        public string NombreAbreviado
        {
            get { return nombreAbreviado; }
            set { SetProperty(ref nombreAbreviado, value); }
        }

        public string Descripcion
        {
            get { return descripcion; }
            set { SetProperty(ref descripcion, value); }
        }

        public decimal? ImporteMinimo
        {
            get { return importeMinimo; }
            set { SetProperty(ref importeMinimo, value); }
        }

        public string ClaveValor
        {
            get { return claveValor; }
            set { SetProperty(ref claveValor, value); }
        }

        public IMvxAsyncCommand<FondoSubClaseItemViewModel> SeleccionarSubClaseCommand
        {
            get { return seleccionarSubClaseCommand; }
            set { SetProperty(ref seleccionarSubClaseCommand, value); }
        }


        bool _seleccionado;
        /// <summary>
        /// Variable para saber si el boton del fondo es seleccionado o no seleccionado
        /// </summary>
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { SetProperty(ref _seleccionado, value); }
        }
        #endregion
    }
}
