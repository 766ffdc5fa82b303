/*
 * Tag section of a PFM transaction: shows the transaction's labels and a menu that a toggle
 * command opens and closes. The delete and edit commands are supplied from outside, while the tag
 * list can only be set through Create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.PFM;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels.PFM
{
    public class PfmParcialEtiquetasViewModel:ParcialBaseViewModel
    {
        private IEnumerable<string>? _tags;

        /// <summary>
        /// The menu starts hidden, and each run of ActivarMenuCommand flips it.
        /// </summary>
        private bool _menuVisible = false;

        private IMvxCommand? _activarMenuCommand;

        private IMvxCommand? _eliminarCommand;
        
        private IMvxCommand? _editarCommand;
        
        public IEnumerable<string>? Tags
        {
            get { return _tags; }
            private set
            {
                SetProperty(ref _tags, value);
            }
        }

        public bool MenuVisible
        {
            get { return _menuVisible; }
            set
            {
                SetProperty(ref _menuVisible, value);
            }
        }

        public IMvxCommand ActivarMenuCommand
        {
            get
            {
                // Built once and cached. Its CanExecute always returns true, so the toggle is
                // always enabled.
                return _activarMenuCommand ?? (_activarMenuCommand = new MvxCommand(ExecuteActivarMenuCommand,
                    () => CanExecuteActivarMenuCommand()));
            }
        }

        void ExecuteActivarMenuCommand()
        {
            MenuVisible = !MenuVisible;
        }

        bool CanExecuteActivarMenuCommand()
        {
            return true;
        }
        
        public IMvxCommand? EliminarCommand
        {
            get => _eliminarCommand;
            set => SetProperty(ref _eliminarCommand, value);
        }
        
        public IMvxCommand? EditarCommand
        {
            get => _editarCommand;
            set => SetProperty(ref _editarCommand, value);
        }

        public static PfmParcialEtiquetasViewModel Create(PFMTransaccion transaccion)
        {
            return new PfmParcialEtiquetasViewModel
            {
                Tags = transaccion.Etiquetas.Select(x => x.Etiqueta.Trim('#')).ToList()
            };
        }
    }
}
