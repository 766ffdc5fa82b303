/*
 * Item view model for one note on a PFMTransaccion. Create builds it from a transaction, and its
 * own command toggles the item's menu. The delete and edit commands are supplied from outside.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System.Linq;

namespace TorteZa.Core.ViewModels.PFM
{
	public class PfmParcialMisNotasViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Takes only the first comment of the transaction; with no comments, Descripcion is null.
        /// Comentarios itself must not be null.
        /// </summary>
        public static PfmParcialMisNotasViewModel Create(PFMTransaccion transaccion)
        {
            return new PfmParcialMisNotasViewModel()
            {
                Descripcion = transaccion.Comentarios.FirstOrDefault()?.Comentario
            };
        }

        #region Propiedades
        string _descripcion;
        public string Descripcion { get { return _descripcion; } set { SetProperty(ref _descripcion, value); } }

        bool _menuVisible;
        public bool MenuVisible { get { return _menuVisible; } set { SetProperty(ref _menuVisible, value); } }        
        #endregion

        #region Comandos
        IMvxCommand _activarMenuCommand;
        public IMvxCommand ActivarMenuCommand
        {
            get
            {
                return _activarMenuCommand ?? (_activarMenuCommand = new MvxCommand(
                    () => ExecuteActivarMenuCommand(),
                   () => CanExecuteActivarMenuCommand()));
            }
        }

        /// <summary>
        /// Each execution flips MenuVisible, so two taps return it to its previous state.
        /// </summary>
        void ExecuteActivarMenuCommand()
        {
            MenuVisible = !MenuVisible;
        }

        bool CanExecuteActivarMenuCommand()
        {
            return true;
        }

        /// <summary>
        /// Unlike ActivarMenuCommand, these commands are not created here: whoever builds the item
        /// must assign EliminarCommand and EditarCommand, or they stay null.
        /// </summary>
        IMvxCommand _eliminarCommand;

        public IMvxCommand EliminarCommand { get => _eliminarCommand; set => SetProperty(ref _eliminarCommand, value); }

        IMvxCommand _editarCommand;
        public IMvxCommand EditarCommand { get => _editarCommand; set => SetProperty(ref _editarCommand, value); }
        #endregion
    }
}
