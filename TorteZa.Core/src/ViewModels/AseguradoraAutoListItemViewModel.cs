/*
 * Holds one selectable row of an insurer list: its code, name, logo and a selected flag, each
 * raising a change notification through SetProperty so a bound view refreshes. The row also
 * carries a command that is assigned from outside.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AseguradoraAutoListItemViewModel : ParcialBaseViewModel
    {

        #region Properties

        private string _codigo = string.Empty;

        public string Codigo
        {
            get { return _codigo; }
            set { SetProperty(ref _codigo, value); }
        }

        private string _nombre = string.Empty;

        public string Nombre
        {
            get { return _nombre; }
            set { SetProperty(ref _nombre, value); }
        }


        private bool _seleccionada;
        public bool Seleccionada
        {
            get { return _seleccionada; }
            set { SetProperty(ref _seleccionada, value); }
        }
        /// <summary>
        /// The command is typed to this row class, so whoever assigns it can receive the tapped row
        /// itself as the parameter.
        /// </summary>
        private IMvxCommand<AseguradoraAutoListItemViewModel> _seleccionarAseguradoraCommand;
        public IMvxCommand<AseguradoraAutoListItemViewModel> SeleccionarAseguradoraCommand
        {
            get { return _seleccionarAseguradoraCommand; }
            set { SetProperty(ref _seleccionarAseguradoraCommand, value); }
        }

        private string _logo;
        public string Logo
        {
            get { return _logo; }
            set { SetProperty(ref _logo, value); }
        }
        #endregion

    }
}
